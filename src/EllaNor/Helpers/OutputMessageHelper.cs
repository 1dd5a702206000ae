/*
 * Converts between the application's OutputMessage and the RXD file's BinCanMessage block, in both
 * directions. AddToRXD creates a CAN message block under the caller's UID, adds it to the RXD and
 * copies the message fields into it. It then adds blocks for linked internal parameters, and when
 * a USB or SD interface block is present it adds message blocks that point back to the new CAN
 * block by its unique ID. FromRXD reads a CAN block's properties back into an OutputMessage and
 * looks up the linked response block to fill the receive identifier.
 */
using EllaNor.Objects;
using FennoRel.FileObjects;
using FennoRel.Generic;
using RXD.Base;
using RXD.Blocks;
using System;
using System.Linq;

namespace EllaNor.Helpers
{
    public static class OutputMessageHelper
    {
        /// <summary>
        /// Converts the application layer OutputMessage into an RXD file equivalent BinCanMessage
        /// </summary>
        /// <param name="msg">Message to Convert</param>
        /// <param name="rxd">RXD file to which the message should be added</param>
        /// <param name="UID">Unique ID of the message</param>
        /// <param name="interfaceUID">Unique ID of target CAN interface</param>
        /// <returns>BinCanMessage that was created</returns>
        public static BinCanMessage AddToRXD(this OutputMessage msg, BinRXD rxd, ushort UID, ushort interfaceUID)
        {
            var bm = new BinCanMessage(null);
            // The unique ID is assigned here because the USB and SD message blocks created below
            // refer to this block through bm.header.uniqueid.
            bm.header.uniqueid = UID;
            rxd.Add(bm);
            bm[BinCanMessage.BinProp.InterfaceUID] = interfaceUID;
            // Start and end identifiers both take the same CanID, so the block covers a range of
            // exactly one identifier.
            bm[BinCanMessage.BinProp.MessageIdentStart] = msg.CanID;
            bm[BinCanMessage.BinProp.MessageIdentEnd] = msg.CanID;
            // Both classic and CAN FD extended types set IsExtended, for example CanFDExtended
            // gives true; whether the frame is FD is carried separately by CANFD_Option.
            bm[BinCanMessage.BinProp.IsExtended] = (msg.CanMsgType == DBCMessageType.Extended || msg.CanMsgType == DBCMessageType.CanFDExtended);
            bm[BinCanMessage.BinProp.CANFD_Option] = msg.CanFDOption;
            bm[BinCanMessage.BinProp.DLC] = msg.DLC;
            bm[BinCanMessage.BinProp.DefaultHex] = msg.Data;
            bm[BinCanMessage.BinProp.Period] = msg.Period;
            bm[BinCanMessage.BinProp.Delay] = msg.Delay;
            bm[BinCanMessage.BinProp.ResponseTimeout] = msg.Timeout;
            bm[BinCanMessage.BinProp.ResponseAttempts] = msg.Attempts;

            bm[BinCanMessage.BinProp.Protocol_Type] = msg.ProtocolType;

            if (msg.LinkedParameters.Count > 0)
            {
                foreach (var param in msg.LinkedParameters)
                {
                    if (param is InternalParam)
                    {
                        foreach (InternalSignal internalParameter in (param as InternalParam).Parameters)
                        {
                            // Each signal becomes its own block and receives this CAN message's
                            // UID. Its sampling rate defaults to 1000 and drops to 1 for voltage
                            // parameters.
                            var ip = internalParameter.AddToRXD(rxd, UID);
                            ip[BinInternalParameter.BinProp.SamplingRate] = 1000;

                            if (ip[BinInternalParameter.BinProp.Parameter_Type] == BinInternalParameter.Parameter_Type.Voltage)
                            {
                                ip[BinInternalParameter.BinProp.SamplingRate] = 1;
                            }
                        }
                        // Only the first USB interface block found is used. A USB message block is
                        // added once for each InternalParam in LinkedParameters, so two such
                        // parameters add two USB blocks.
                        var listfird = rxd.Where(x => x.Value is BinUsbInterface).ToList();
                        if (listfird.Count > 0)
                        {
                            var um = new BinUsbMessage(null);
                            um.header.uniqueid = rxd.NewUID;
                            um[BinUsbMessage.BinProp.InterfaceUID] = listfird[0].Value.header.uniqueid;
                            um[BinUsbMessage.BinProp.InputUID] = bm.header.uniqueid;
                           
                            rxd.Add(um);
                        }
                    }
                }
            }

            // If the RXD has no SD interface block, LogTx has no effect and no SD message block is
            // added.
            if (msg.LogTx)
            {
                var l = rxd.Where(x => x.Value is BinSDInterface).ToList();
                if (l.Count > 0)
                {
                    var sdMsg = new BinSDMessage(null);
                    sdMsg.header.uniqueid = rxd.NewUID;
                    sdMsg[BinSDMessage.BinProp.InterfaceUID] = l[0].Value.header.uniqueid;
                    sdMsg[BinSDMessage.BinProp.InputMessageUID] = bm.header.uniqueid;
                    rxd.Add(sdMsg);
                }
            }

            return bm;
        }

        /// <summary>
        /// Converts the RXD file representation of a CAN message into an app layer equivalent OutputMessage
        /// </summary>
        /// <param name="msg">CAN message to convert</param>
        /// <param name="binMsg">Source RXD file object</param>
        /// <param name="rxd">RXD file contaning the message (used to populate cross-references)</param>
        public static void FromRXD(this OutputMessage msg, BinCanMessage binMsg, BinRXD rxd)
        {
            msg.CanID = binMsg[BinCanMessage.BinProp.MessageIdentStart];
            // Four cases, traced: IsExtended false with NORMAL_CAN gives Standard, and with any
            // other option gives CanFDStandard. IsExtended true with NORMAL_CAN gives Extended,
            // and otherwise gives CanFDExtended.
            msg.CanMsgType = (binMsg[BinCanMessage.BinProp.IsExtended]) ? ((binMsg[BinCanMessage.BinProp.CANFD_Option]== CanFDMessageType.NORMAL_CAN)  ? DBCMessageType.Extended: (DBCMessageType.CanFDExtended)) : ((binMsg[BinCanMessage.BinProp.CANFD_Option] == CanFDMessageType.NORMAL_CAN) ? DBCMessageType.Standard : (DBCMessageType.CanFDStandard));
            // BRS is true only for FD_FAST_CAN; any other FD option reads back as false.
            msg.BRS = (binMsg[BinCanMessage.BinProp.CANFD_Option] == CanFDMessageType.FD_FAST_CAN);
            msg.DLC = binMsg[BinCanMessage.BinProp.DLC];
            msg.Data = binMsg[BinCanMessage.BinProp.DefaultHex];
            msg.Period = binMsg[BinCanMessage.BinProp.Period];
            msg.Delay = binMsg[BinCanMessage.BinProp.Delay];
            msg.Timeout = binMsg[BinCanMessage.BinProp.ResponseTimeout];
            msg.Attempts = binMsg[BinCanMessage.BinProp.ResponseAttempts];
            msg.UID = binMsg.header.uniqueid;
            // AddToRXD writes neither NextOutputMessageID nor ResponseUID, so these round-trip
            // only from blocks that already carry them.
            msg.NextOutputID = binMsg[BinCanMessage.BinProp.NextOutputMessageID];
            msg.ProtocolType = binMsg[BinCanMessage.BinProp.Protocol_Type];
            // A ResponseUID of 0 means no response is linked. If the block found is not a
            // BinCanMessage, RxIdent keeps its previous value.
            if (binMsg[BinCanMessage.BinProp.ResponseUID] > 0)
            {
                var rsp = rxd[binMsg[BinCanMessage.BinProp.ResponseUID]] as BinCanMessage;
                if (rsp != null)
                {
                    msg.RxIdent = rsp[BinCanMessage.BinProp.MessageIdentStart];
                }
            }
        }
    }
}
