/*
 * Byte-backed enums for database file, message, signal, byte-order and value kinds, a message
 * contract with signals and a property comparison, and notification delegates. ConversionType is a
 * bit-flag set with two combined members.
 */
using System;
using System.Collections.Generic;

namespace FennoRel.FileObjects
{
	#region enums

	public enum DBCFileType : byte
	{ None, Generic, CAN, CANFD, LIN, J1939, Ethernet, FlexRay, KanCan }

	public enum DBCMessageType : byte
	{ Standard, Extended, CanFDStandard, CanFDExtended, J1939PG, Lin, KanCan, reserved};

	public enum DBCSignalType : byte
	{ Standard, Mode, ModeDependent };//0-Std; 1-Mode; 2-Mode-Dependent

	public enum DBCByteOrder : byte
	{ Intel, Motorola };

	public enum DBCValueType : byte
	{ Unsigned, Signed, IEEEFloat, IEEEDouble, ASCII, BYTES }


    public enum TimeFormatType
    {Seconds, DateTime}

    /// <summary>
    /// FormulaAndTableNumeric is 0x03 and FormulaAndTableVerbal is 0x05, so test single bits with
    /// HasFlag or a mask rather than equality.
    /// </summary>
    [Flags]
    public enum ConversionType : byte
    {
	    None = 0,
	    Formula = 0x01,
	    TableNumeric = 0x02,
	    TableVerbal = 0x04,
		FormulaAndTableNumeric = Formula | TableNumeric,
	    FormulaAndTableVerbal = Formula | TableVerbal
    }

    public enum StorageCacheType : byte
    {
	    Disk,
	    Memory
    }

    public interface ICanMessage
    {

        string Name { get; set; }
        uint CANID { get; set; }
        byte DLC { get; set; }
        DBCMessageType MsgType { get; set; }
        string Transmitter { get; set; }
        string Comment { get; set; }
        List<ICanSignal> Signals { get; }
        bool EqualProps(object obj);
        bool Log { get; set; }
    }

    #endregion

    public delegate void ChangeNotifier();
    /// <summary>
    /// AbortOperation is passed by ref, so a handler can set it to true to signal that the removal
    /// should not go ahead.
    /// </summary>
    public delegate void BeforeRemoveNotifier(object node, ref bool AbortOperation);

    public enum ServiceType : byte
    { UDS, XCP }
}
