using System;
using System.Runtime.InteropServices;

namespace FennoRel.Generic
{
    /// <summary>
    /// Pins a byte array so its address can be handed to Marshal calls; the pin is released on
    /// Dispose. Use with using: using (PinObj pin = new PinObj(buff)) Marshal.StructureToPtr(s, pin, false);
    /// </summary>
    public sealed class PinObj : IDisposable
    {
        private GCHandle handle;

        public PinObj(byte[] data)
        {
            if (data == null)
            {
                throw new ArgumentNullException(nameof(data));
            }
            handle = GCHandle.Alloc(data, GCHandleType.Pinned);
        }

        /// <summary>
        /// The address of the array's first element (IntPtr.Zero once disposed).
        /// </summary>
        public IntPtr Address
        {
            get { return handle.IsAllocated ? handle.AddrOfPinnedObject() : IntPtr.Zero; }
        }

        public static implicit operator IntPtr(PinObj pin)
        {
            return pin == null ? IntPtr.Zero : pin.Address;
        }

        public void Dispose()
        {
            if (handle.IsAllocated)
            {
                handle.Free();
            }
        }
    }
}
