/*
 * Defines byte-exact binary records: Pack = 1 removes padding and fields follow declaration order,
 * so each layout matches a packed byte sequence. BinHeader takes 8 bytes, binBus_Beg 35 when
 * marshalled, and binBus_End one.
 */
using System.Runtime.InteropServices;

namespace EllaNor.xmlObjects
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct BinHeader
    {
        public ushort ID;
        public ushort Version;
        public ushort Size;
        public ushort UniqueID;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct binBus_Beg
    {
        public BinHeader hdr;
        public BusType BusType;
        public byte PhysicalNumber;
        public uint CANBusSpeed;
        public uint CANFDBusSpeed;
        /// <summary>
        /// U1 marshals the bool as one byte instead of the default four-byte form; each bool in
        /// this struct relies on that for the 35-byte size.
        /// </summary>
        [MarshalAs(UnmanagedType.U1)]
        public bool CANFDNonISO;
        public byte TSeg1;
        public byte TSeg2;
        public byte SJW;
        public byte TSeg1FD;
        public byte TSeg2FD;
        public byte SJWFD;
        [MarshalAs(UnmanagedType.U1)]
        public bool SilentMode;
        [MarshalAs(UnmanagedType.U1)]
        public bool AutoDetect;
        public byte WakeUpOption;
        public byte SleepOption;
        public ushort SleepNoActivityTime;
        public byte Prescaler;
        public byte PrescalerFD;
        [MarshalAs(UnmanagedType.U1)]
        public bool UseBitTiming;
        public byte FilterCount;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct binBus_End
    {
        public byte CRC;
    }
}
