/*
 * Packed binary record layouts, plus enums for value type and byte order. Every struct uses
 * sequential layout with Pack = 1, so fields sit back to back in declaration order with no
 * padding. Reordering, adding or retyping a field therefore changes the byte image. Most record
 * structs open with a BinHeader and end with a CRC byte; binConfig_P3 ends with a CRC but has no
 * header, and binConfig_P1 has neither. An enum field takes the width of its underlying type.
 */
using System;
using System.Runtime.InteropServices;
using FennoRel.FileObjects;
using System.Diagnostics.Eventing.Reader;
using FennoRel;
using FennoRel.Helpers;
using RXD.DataRecords;
using EllaNor.xmlObjects;
using System.ComponentModel;

namespace EllaNor.xmlObjects
{
	#region enums
	/// <summary>
	/// Declared as int, so a field of this type, such as binSignal.DataType, takes four bytes in
	/// the packed layout.
	/// </summary>
	public enum enValueType : int
	{ 
		vtUnsigned = 0,
		vtSigned = 1,
		vtIEEEFloat = 2,
		vtDouble = 3
   }

	public enum enByteOrder : int
	{
		btIntel = 0,
		btMotorola = 1
	}
#endregion

	#region  Binary Structure
	/// <summary>
	/// With Pack = 1 this struct is 25 bytes: three ushorts (6), a 16-byte Guid, one more ushort
	/// (2) and a byte (1).
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
   public struct binConfig_P1
	{
        public ushort ID;
        public ushort Version;
        public ushort Size;
        public Guid GUID;
        public ushort InterfaceCount;
        public byte NameSize;
        
    }

    /// <summary>
    /// Six bytes in all: the uint sits at offset 1 with no alignment padding because of Pack = 1.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct binConfig_P3
    {
        public byte TimeStampSize;
        public uint TimeStampPrecision;
        public byte CRC;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct binError
    {
        public BinHeader hdr;
        public UInt16 InterfaceID;
        public Byte CRC;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct binMessage
    {
        public BinHeader hdr;
        public uint IdentStart;
        public uint IdentEnd;
        public MessageDirection Direction;
        public byte DLC;
        /// <summary>
        /// U1 marshals the bool as a single byte; the default four-byte BOOL would shift every
        /// later field by three bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.U1)]
        public Boolean IsExtended;
        public ushort InterfaceID;
        public uint Period;
        public ushort TriggeringMessageID;
        /// <summary>
        /// ByValArray with SizeConst 8 stores the array inline as exactly 8 bytes, so the managed
        /// array is expected to hold 8 elements when marshalled.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] DefaultHex;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] ChecksumAlgorithm;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] ChecksumBytePosition;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] ChecksumDataSize;
        public MessageType MessageType;
        public ushort InputMessageID;
        public Byte CRC;
    }

    /// <summary>
    /// The on/off settings here, such as IsEnableCreateNewLog and InitialEnableState, are plain
    /// bytes rather than marshalled bools.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct binSDInterface
    {
        public BinHeader hdr;
        public uint MaxLogSize;
        public uint MaxLogTime;
        public byte LogInterface;
        public uint PreLogTime;
        public uint PosLogTime;
        public byte IsPostTimeFromEnableStart;
        public uint NumberOfLogs;
        public byte IsEnableCreateNewLog;
        public byte InitialEnableState;
        public ushort EnableUID;
        public ushort DisableUID;
        public byte CRC;
    }


    /// <summary>
    /// Shares binMessage's leading fields through DefaultHex, but has no checksum arrays and no
    /// MessageType, so InputMessageID follows DefaultHex directly.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct binSDMessage
    {
        public BinHeader hdr;
        public uint IdentStart; 
        public uint IdentEnd;  
        public MessageDirection Direction;  
        public byte DLC;  
        [MarshalAs(UnmanagedType.U1)]
        public Boolean IsExtended;  
        public ushort InterfaceID;  
        public uint Period;  
        public ushort TriggeringMessageID;  
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] DefaultHex;
        public ushort InputMessageID;
        public Byte CRC;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct binSignal
    {
        public BinHeader hdr;
        public SignalInputType InputType;
        public UInt16 InputUID;
        public UInt16 MessageUID;
        public UInt16 StartBit;
        public Byte BitCount;
        public EndianType ByteOrder;
        public Single DefaultValue;
        public Single CoeffA;
        public Single CoeffB;
        public enValueType DataType;
        public Byte CRC;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct binTrigger
    {
        public BinHeader hdr;
        public uint KeepActiveTime;
        public uint DoNotActivateTimeOut;
        public UInt16 InputUID1;
        public UInt16 InputUID2;
        public Byte OperatorCondition;
        public Byte CRC;
    }

    /// <summary>
    /// Carries only the header and the CRC.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct binUSBInterface
    {
        public BinHeader hdr;
        public Byte CRC;
    }

    /// <summary>
    /// Like binSDMessage but without TriggeringMessageID, so DefaultHex starts two bytes earlier.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct binUSBMessage
    {
        public BinHeader hdr;
        public uint IdentStart;
        public uint IdentEnd;
        public MessageDirection Direction;
        public byte DLC;
        [MarshalAs(UnmanagedType.U1)]
        public Boolean IsExtended;
        public ushort InterfaceID;
        public uint Period;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] DefaultHex;
        public ushort InputMessageID;
        public Byte CRC;
    }

    #endregion

}
