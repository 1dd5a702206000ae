// STAND-IN for the low-level ("DPUSB") entry points of the logger maker's native USB library, which does not exist
// on this machine. Written from the program's call sites (src/USBDll/UsbInterface.cs, src/Dalnono/Objects/RexConsole.cs);
// only the members they call. Same setting and state folder as USBDllComm (see the top of USBDllComm.cs).
// Live data follows the socket interface's conventions: Start/Stop return 1 = OK, GetLiveData returns 0 = a record
// was copied, 1 = no data. The simulated logger produces no live records, so GetLiveData always answers "no data".
using System;
using System.Collections.Generic;

namespace USBDll
{
    internal static class UsbDllWrapper
    {
        const byte CommError = 6; // RexCmds.USB_COMMUNICATION_ERROR
        static readonly HashSet<byte> LiveChannels = new HashSet<byte>();

        public static byte DPUSBStartLiveData(byte ch)
        {
            if (!USBDllComm.Connected) return CommError;
            lock (LiveChannels) LiveChannels.Add(ch);
            return 1;
        }

        public static byte DPUSBStopLiveData(byte ch)
        {
            if (!USBDllComm.Connected) return CommError;
            lock (LiveChannels) LiveChannels.Remove(ch);
            return 1;
        }

        /// <summary>Never writes to <paramref name="buf"/>: 1 = no data (started or not), 6 = not connected.</summary>
        public static byte DPUSBGetLiveData(byte ch, IntPtr buf) => USBDllComm.Connected ? (byte)1 : CommError;

        /// <summary>1 when a (simulated) logger is attached and ready, 0 otherwise; RexConsole tests it with "> 0".</summary>
        public static int DeviceIsReady() => USBDllComm.Folder != null ? 1 : 0;
    }
}
