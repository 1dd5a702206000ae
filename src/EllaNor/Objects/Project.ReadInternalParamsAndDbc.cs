using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using EllaNor.xmlObjects;
using EllaNor.Blocks;
using EllaNor.Busses;
using FennoRel;
using FennoRel.FileObjects;
using RXD.Blocks;
using RXD.Base;
using BlockType = RXD.Blocks.BlockType;

namespace EllaNor.Objects
{
    public partial class Project
    {
        //Routines to read/write different part of data, within the RXD binary format
        #region RXD binary read/write

        private void ReadInternalParams(BinRXD rxd)
        {
            // Internal params are kept on the single custom bus; it is created once if the project
            // has none, so later params reuse it.
            var cb = (CustomBus)Busses.Where(x => x.Type == BusType.Custom).FirstOrDefault();
            if (cb == null)
            {
                cb = new CustomBus();
                Busses.Add(cb);
            }

            //Internal params are stored in binary file as BinInternalParameter (this block ALWAYS has a linked BinCanSignal)
            foreach (var ip in rxd.Where(x => x.Value.BinType == BlockType.INTERNAL_PARAMETER))
            {
                try
                {
                    //Link internal params at binary level using BinCanSignal "InputUID" (which is exclusive to BinInternalParameter), to BinCanMessage "Direction"
                    // Expected - Sending from message with type of inter-ecu signal
                    var cs = rxd.Where(x => x.Value.BinType == BlockType.CANSignal && (x.Value as BinCanSignal)[BinCanSignal.BinProp.InputUID] == ip.Value.header.uniqueid).ToList();
                    // Only the first signal found is checked; a param whose message is not Sending
                    // is skipped, while lookup errors are swallowed and the param is still
                    // processed.
                    if (cs != null && cs.Count > 0)
                    {
                        var m = rxd[(cs[0].Value as BinCanSignal)[BinCanSignal.BinProp.MessageUID]];
                        if ((m as BinCanMessage)[BinCanMessage.BinProp.Direction] != DirectionType.OutputEvent)
                            continue;
                    }
                }
                catch (Exception) { }


                // Exactly one InternalParam block is added to the custom bus, on the first param
                // that passes the direction check.
                if (cb.Blocks.Where(x => x.Type == Blocks.BlockType.InternalParam).Count() == 0)
                    cb.AddBlock(Blocks.BlockType.InternalParam);

                var binParam = ip.Value as BinInternalParameter;

                var binSignal = rxd.Where(x => x.Value.BinType == BlockType.CANSignal).Where(y => ((y.Value as BinCanSignal)[BinCanSignal.BinProp.InputUID] == binParam.header.uniqueid)).FirstOrDefault();
                var bcs = binSignal.Value as BinCanSignal;
                // A param with no linked signal ends the whole method, so params after it in the
                // file are not read.
                if (bcs == null) return;
                var bcm = rxd[bcs[BinCanSignal.BinProp.MessageUID]] as BinCanMessage;

                // The interface UID from the message is turned into a bus channel number before
                // being stored on the param.
                byte interface_uid = rxd.DetectBusChannel(bcm[BinCanMessage.BinProp.InterfaceUID]);

                //Get in-message
                var inMsg = rxd[bcm[BinCanMessage.BinProp.TriggeringMessageUniqueID]] as BinCanMessage;
                //Read data and save as internal param in bus
                var p = cb.InternalParams.Where(x => x.InputCanID == inMsg[BinCanMessage.BinProp.MessageIdentStart]).FirstOrDefault();
                // Params are matched by the triggering message's start ident, so params sharing an
                // input message update one InternalParam instead of adding duplicates.
                if (p == null)
                {
                    p = new InternalParam();
                    cb.InternalParams.Add(p);
                }

                p.ReadFromRXD(rxd, binParam, bcs, bcm[BinCanMessage.BinProp.Name], inMsg[BinCanMessage.BinProp.MessageIdentStart], bcm[BinCanMessage.BinProp.MessageIdentStart], interface_uid);
            }
        }

        //Read signal data within given .rxd file, and add the signals to their associated messages after transforming it into xml-readable object
        private static void ReadDBCSignalsBlock(BinRXD rxd, bool isProjectFile, Dictionary<BinCanSignal, DbcItem> DBCSigList, Dictionary<BinCanMessage, DbcMessage> DBCMsgList)
        {
            foreach (var s in rxd.Where(x => x.Value.BinType == BlockType.CANSignal))
            {
                // An InputUID of 0 means the signal belongs to no internal param; inter-ecu
                // signals are left to ReadInternalParams.
                if ((s.Value as BinCanSignal)[BinCanSignal.BinProp.InputUID] == 0) //0 = null guid, ignore any inter-ecu signals
                {
                    var sb = s.Value as BinCanSignal;
                    var nsig = new DbcItem();
                    nsig.FromRxd(sb);

                    if (!isProjectFile)
                    {
                        // Outside project files each signal is attached to its message; DBCMsgList
                        // must already hold that message, or the indexer throws.
                        if (rxd[sb[BinCanSignal.BinProp.MessageUID]] is BinCanMessage binMsg)
                        {
                            binMsg.SubType = BinBase.BlockSubType.MessageDBC;
                            nsig.Parent = DBCMsgList[binMsg];
                            nsig.Ident = DBCMsgList[binMsg].CANID;
                            DBCMsgList[binMsg].Items.Add(nsig);
                        }
                    }

                    // Add throws if the same signal block is seen twice.
                    DBCSigList.Add(sb, nsig);
                }
            }
        }

        /// <summary>
        /// The DBC blocks: a signal of a message the SD card logs is a logged signal of the DBC
        /// block on that message's bus. Its DBC is the library's one that has the message (a
        /// project) or the one built from the configuration.
        /// </summary>
        private void ReadDbcBlocks(BinRXD rxd, bool isProjectFile, Dictionary<BinCanSignal, DbcItem> DBCSigList, DBC dbcFile)
        {
            foreach (var sig in DBCSigList)
            {
                var binMsg = rxd[sig.Key[BinCanSignal.BinProp.MessageUID]] as BinCanMessage;
                if (binMsg == null || !rxd.Any(x => x.Value is BinSDMessage && binMsg.Includes(x.Value)))
                    continue;
                uint ident = binMsg[BinCanMessage.BinProp.MessageIdentStart];
                DBC dbc = isProjectFile ? Library.DBCFiles.FirstOrDefault(d => d.Messages.Any(m => m.CANID == ident)) : dbcFile;
                DbcItem item = dbc?.Messages.Where(m => m.CANID == ident).SelectMany(m => m.Items).FirstOrDefault(i => i.Name == sig.Value.Name);
                byte bus = rxd.DetectBusChannel(binMsg[BinCanMessage.BinProp.InterfaceUID]);
                if (item == null || bus >= Busses.Count)
                    continue;
                item.Log = true;
                if (!Busses[bus].Blocks.OfType<DbcBlock>().Any(b => b.Dbc == dbc))
                    ((DbcBlock)Busses[bus].AddBlock(Blocks.BlockType.Dbc)).Dbc = dbc;
            }
        }
        #endregion
    }
}
