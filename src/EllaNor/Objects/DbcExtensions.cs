/*
 * Converts CAN message and signal definitions between the DBC object model and binary RXD blocks,
 * in both directions, and deep-copies DBC objects. Each FromRxd fills an existing DBC object from
 * a block's properties. Each ToRxd builds a new block, stamps it with the caller's unique id, adds
 * it to the given BinRXD container and returns it. The message and signal conversions run
 * independently of each other. The Copy methods clone an object by serializing it and
 * deserializing it again.
 */
using FennoRel.FileObjects;
using FennoRel.Generic;
using RXD.Base;
using RXD.Blocks;
using System;

namespace EllaNor.Objects
{
    internal static class DbcExtensions
    {
        /// <summary>
        /// Chooses the message type by first match. An extended, normal CAN block becomes Extended.
        /// An extended FD block becomes CanFDExtended. Any other FD block becomes CanFDStandard.
        /// Only then is the J1939 flag checked, and Standard remains if nothing matches.
        /// </summary>
        public static void FromRxd(this DbcMessage dbcMsg, BinCanMessage binMsg)
        {
            dbcMsg.CANID = binMsg[BinCanMessage.BinProp.MessageIdentStart];
            dbcMsg.DLC = binMsg[BinCanMessage.BinProp.DLC];
            dbcMsg.Name = binMsg[BinCanMessage.BinProp.Name];

            dbcMsg.MsgType = DBCMessageType.Standard;
            if (binMsg[BinCanMessage.BinProp.IsExtended] && binMsg[BinCanMessage.BinProp.CANFD_Option] == CanFDMessageType.NORMAL_CAN)
            {
                dbcMsg.MsgType = DBCMessageType.Extended;
                return;
            }
            if (binMsg[BinCanMessage.BinProp.IsExtended] && binMsg[BinCanMessage.BinProp.CANFD_Option] == CanFDMessageType.FD_CAN)
            {
                dbcMsg.MsgType = DBCMessageType.CanFDExtended;
                return;
            }

            if (binMsg[BinCanMessage.BinProp.CANFD_Option] == CanFDMessageType.FD_CAN)
            {
                dbcMsg.MsgType = DBCMessageType.CanFDStandard;
                return;
            }


            // Reached only for non-extended, non-FD blocks, so a J1939 flag on an extended or FD
            // block is not read back; such a block comes out as Extended or CanFD instead of
            // J1939PG.
            if (binMsg[BinCanMessage.BinProp.isJ1939])
                dbcMsg.MsgType = DBCMessageType.J1939PG;
        }

        public static BinCanMessage ToRxd(this DbcMessage dbcMsg, BinRXD rxd, ushort UID, ushort interfaceUID)
        {
            BinCanMessage retval = new BinCanMessage(null);
            retval.header.uniqueid = UID;


            // The block is added to the container before any of its properties below are filled
            // in.
            rxd.Add(retval);

            retval[BinCanMessage.BinProp.InterfaceUID] = interfaceUID;
            // Start and end of the identifier range are both CANID, so the block covers exactly
            // one identifier, for example 0x100 to 0x100.
            retval[BinCanMessage.BinProp.MessageIdentStart] = dbcMsg.CANID;
            retval[BinCanMessage.BinProp.MessageIdentEnd] = dbcMsg.CANID;
            // IsExtended comes from isExtended, not from MsgType, so a J1939PG message with
            // isExtended true is read back by FromRxd as Extended.
            retval[BinCanMessage.BinProp.IsExtended] = dbcMsg.isExtended;

            // Defaults to normal CAN; only the two CanFD message types switch it to FD.
            retval[BinCanMessage.BinProp.CANFD_Option] = CanFDMessageType.NORMAL_CAN;
            if (dbcMsg.MsgType == DBCMessageType.CanFDStandard || dbcMsg.MsgType == DBCMessageType.CanFDExtended)
                retval[BinCanMessage.BinProp.CANFD_Option] = CanFDMessageType.FD_CAN;

            retval[BinCanMessage.BinProp.DLC] = dbcMsg.DLC;
            // Always eight zero bytes, whatever the DLC.
            retval[BinCanMessage.BinProp.DefaultHex] = new byte[8];
            retval[BinCanMessage.BinProp.Direction] = DirectionType.Input;
            retval[BinCanMessage.BinProp.Name] = dbcMsg.Name;
            retval[BinCanMessage.BinProp.isJ1939] = dbcMsg.MsgType == DBCMessageType.J1939PG;

            

            return retval;
        }
        /// <summary>
        /// Signal fields map one to one, except the conversion. ParA becomes CoeffB and ParB
        /// becomes CoeffC, and the other coefficients are fixed at 0 or 1. Any block type other
        /// than FLOAT32, FLOAT64 or SIGNED reads as Unsigned.
        /// </summary>
        public static void FromRxd(this DbcItem dbcSig, BinCanSignal binSig)
        {
            dbcSig.StartBit = binSig[BinCanSignal.BinProp.StartBit];
            dbcSig.BitCount = binSig[BinCanSignal.BinProp.BitCount];
            dbcSig.Name = binSig[BinCanSignal.BinProp.Name];
            if (binSig[BinCanSignal.BinProp.Endian] == SignalByteOrder.INTEL)
            {
                dbcSig.ByteOrder = DBCByteOrder.Intel;
            }
            else
            {
                dbcSig.ByteOrder = DBCByteOrder.Motorola;
            }
            dbcSig.Conversion.Type = ConversionType.Formula;
            dbcSig.Conversion.Formula.CoeffA = 0;
            dbcSig.Conversion.Formula.CoeffB = binSig[BinCanSignal.BinProp.ParA];
            dbcSig.Conversion.Formula.CoeffC = binSig[BinCanSignal.BinProp.ParB];
            dbcSig.Conversion.Formula.CoeffD = 0;
            dbcSig.Conversion.Formula.CoeffE = 0;
            dbcSig.Conversion.Formula.CoeffF = 1;

            if (binSig[BinCanSignal.BinProp.SignalType] == SignalDataType.FLOAT32)
            {
                dbcSig.ValueType = DBCValueType.IEEEFloat;
                return;
            }

            if (binSig[BinCanSignal.BinProp.SignalType] == SignalDataType.FLOAT64)
            {
                dbcSig.ValueType = DBCValueType.IEEEDouble;
                return;
            }

            if (binSig[BinCanSignal.BinProp.SignalType] == SignalDataType.SIGNED)
            {
                dbcSig.ValueType = DBCValueType.Signed;
                return;
            }
            dbcSig.ValueType = DBCValueType.Unsigned;


        }

        /// <summary>
        /// With a null dbcItem, the block keeps only its UID and the two zero defaults, and it is
        /// still added to rxd. Unlike the message overload, UID comes before rxd here.
        /// </summary>
        public static BinCanSignal ToRxd(this DbcItem dbcItem, ushort UID, BinRXD rxd)
        {
            BinCanSignal retval = new BinCanSignal(null);
            retval.header.uniqueid = UID;
            retval[BinCanSignal.BinProp.InputUID] = 0;
            retval[BinCanSignal.BinProp.DefaultValue] = 0;

            if (dbcItem != null)
            {
                retval[BinCanSignal.BinProp.StartBit] = dbcItem.StartBit;
                retval[BinCanSignal.BinProp.BitCount] = dbcItem.BitCount;
                retval[BinCanSignal.BinProp.Endian] = dbcItem.ByteOrder == DBCByteOrder.Intel ? SignalByteOrder.INTEL : SignalByteOrder.MOTOROLA;
                // Only CoeffB and CoeffC are written, so other coefficients set on the DBC side
                // are lost on the way to the block.
                retval[BinCanSignal.BinProp.ParA] = dbcItem.Conversion.Formula.CoeffB;
                retval[BinCanSignal.BinProp.ParB] = dbcItem.Conversion.Formula.CoeffC;
                // Any value type other than Unsigned, Signed or IEEEFloat ends up as FLOAT64.
                if (dbcItem.ValueType == DBCValueType.Unsigned)
                    retval[BinCanSignal.BinProp.SignalType] = SignalDataType.UNSIGNED;
                else if (dbcItem.ValueType == DBCValueType.Signed)
                    retval[BinCanSignal.BinProp.SignalType] = SignalDataType.SIGNED;
                else if (dbcItem.ValueType == DBCValueType.IEEEFloat)
                    retval[BinCanSignal.BinProp.SignalType] = SignalDataType.FLOAT32;
                else
                    retval[BinCanSignal.BinProp.SignalType] = SignalDataType.FLOAT64;
                retval[BinCanSignal.BinProp.Name] = dbcItem.Name;

            }
            rxd.Add(retval);
            return retval;
        }

        /// <summary>
        /// Makes a deep copy by serializing the message's properties with GroBuf and deserializing
        /// them into a new instance. WriteEmptyObjects writes empty nested objects too, so they are
        /// not dropped from the copy.
        /// </summary>
        public static DbcMessage Copy(this DbcMessage source)
        {
            GroBuf.Serializer mySerializer = new GroBuf.Serializer(new GroBuf.DataMembersExtracters.PropertiesExtractor(), options: GroBuf.GroBufOptions.WriteEmptyObjects);
            var bytes = mySerializer.Serialize(source);
            return mySerializer.Deserialize<DbcMessage>(bytes);

        }
        public static DbcItem Copy(this DbcItem source)
        {
            // A new serializer is built on every call, the same way as in the message Copy above.
            GroBuf.Serializer mySerializer = new GroBuf.Serializer(new GroBuf.DataMembersExtracters.PropertiesExtractor(), options: GroBuf.GroBufOptions.WriteEmptyObjects);
            var bytes = mySerializer.Serialize(source);
            return mySerializer.Deserialize<DbcItem>(bytes);

        }

    }
}
