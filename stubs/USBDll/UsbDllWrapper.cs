// STAND-IN for the low-level ("DPUSB") entry points of the logger maker's native USB library, which does not exist
// on this machine. Written from the program's call sites (src/USBDll/UsbInterface.cs, src/Dalnono/Objects/RexConsole.cs);
// only the members they call. Same setting and state folder as USBDllComm (see the top of USBDllComm.cs).
// Live data follows the socket interface's conventions: Start/Stop return 1 = OK, GetLiveData returns 0 = a block
// was copied, 1 = no data. While started, GetLiveData copies the next block of live.bin (USBDllComm.LiveBlock),
// at most one every 100 ms.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;

namespace USBDll
{
    internal static class UsbDllWrapper
    {
        const byte CommError = 6; // RexCmds.USB_COMMUNICATION_ERROR
        static readonly Dictionary<byte, int> LiveChannels = new Dictionary<byte, int>();

        public static byte DPUSBStartLiveData(byte ch)
        {
            if (USBDllComm.Folder == null) return CommError;
            lock (LiveChannels) LiveChannels[ch] = 0;
            return 1;
        }

        public static byte DPUSBStopLiveData(byte ch)
        {
            if (USBDllComm.Folder == null) return CommError;
            lock (LiveChannels) LiveChannels.Remove(ch);
            return 1;
        }

        /// <summary>0 = the next block is in <paramref name="buf"/> (512 bytes), 1 = no data, 6 = not connected.</summary>
        public static byte DPUSBGetLiveData(byte ch, IntPtr buf)
        {
            if (USBDllComm.Folder == null) return CommError;
            Thread.Sleep(100);
            byte[] block;
            lock (LiveChannels)
            {
                block = LiveChannels.TryGetValue(ch, out int n) ? USBDllComm.LiveBlock(n) : null;
                if (block != null) LiveChannels[ch] = n + 1;
            }
            if (block == null) return 1;
            Marshal.Copy(block, 0, buf, block.Length);
            return 0;
        }

        /// <summary>1 when a (simulated) logger is attached and ready, 0 otherwise; RexConsole tests it with "> 0".</summary>
        public static int DeviceIsReady() => USBDllComm.Folder != null ? 1 : 0;
    }
}
