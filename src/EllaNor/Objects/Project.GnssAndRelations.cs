/*
 * Imports GNSS settings from a binary RXD block set into the first channel bus. It also saves and
 * restores trigger-to-DBC links and reference DBC/LDF channels as .srl files in ProjectDir,
 * switches the LIN bus between master and slave, and reports whether every bus is empty. Saving
 * stores each trigger's name, file, type, CAN ID and parameter name. Loading matches these by name
 * against the existing Triggers and resolves them in Library.DBCFiles, so Triggers and the library
 * must be filled before LoadRelations runs. Loaded reference channels are appended to
 * BusChannelsConfig rather than replacing its contents.
 */
using System.Collections.Generic;
using System;
using EllaNor.Busses;
using FennoRel.FileObjects;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using EllaNor.Blocks;
using RXD.Base;
using RXD.Blocks;
using static System.Windows.Forms.VisualStyles.VisualStyleElement.Window;
using static EllaNor.Busses.ChannelBus;

namespace EllaNor.Objects
{
    public partial class Project 
    {
        private void ReadGNSSBlock(BinRXD rxd)
        {
            // The bus is changed only when at least one GNSS message block exists; otherwise
            // nothing is added.
            if (rxd.Where(x => x.Value is BinGNSSMessage).Count() > 0)
            {
                var channelBus = Busses.OfType<ChannelBus>().FirstOrDefault();
                channelBus.AddBlock(EllaNor.Blocks.BlockType.GNSS);
                // The interface is the first block whose type is GNSSInterface, and its
                // PhysicalNumber is copied into every GNSSItem built below.
                var interf = rxd.Where(x => x.Value.BinType == RXD.Blocks.BlockType.GNSSInterface).FirstOrDefault();
                var gnssIface = (BinGNSSInterface)interf.Value;
                channelBus.GNSS.FromRxd(gnssIface);
                var gnssItems = rxd.Where(x => x.Value is BinGNSSMessage);
                foreach (var item in gnssItems )
                {
                    BinGNSSMessage gnssItem = item.Value as BinGNSSMessage;
                    // Each GNSS message becomes one GNSSItem that pairs the interface's
                    // PhysicalNumber with the message's own Type, added in the order rxd
                    // enumerates them.
                    GNSSItem gnssMessage = new GNSSItem()
                    {
                        PhysicalNumber = gnssIface[BinGNSSInterface.BinProp.PhysicalNumber],
                        Type = gnssItem[BinGNSSMessage.BinProp.Type]
                    };                
                    channelBus.GNSSItems.Add(gnssMessage);
                }
            }
        }
        internal void SaveRelations()
        {
            // CanID is filled for CAN-ID triggers. For parameter triggers, ParamName is kept only
            // when the parameter is a DbcItem, and CanID only when its parent is a DbcMessage. Any
            // other trigger type keeps just its name, file and type.
            List<SerializedTrigger> serializedTriggers = new List<SerializedTrigger>();
            foreach (var item in Triggers)
            {
                SerializedTrigger serializedTrigger = new SerializedTrigger();
                serializedTrigger.Name = item.Name;
                serializedTrigger.FileNameSerialized = item.FileNameSerialized;
                serializedTrigger.Type = item.Condition.Type;
                if(serializedTrigger.Type == TriggerType.ByCANId)
                {
                    serializedTrigger.CanID = (item.Condition as TriggerByCANId).CANId;
                }
                else if (serializedTrigger.Type == TriggerType.ByParameter)
                {
                    if((item.Condition as TriggerByParameter).Parameter is DbcItem)
                    {
                        if ((item.Condition as TriggerByParameter).Parent is DbcMessage)
                        {
                            serializedTrigger.CanID = ((item.Condition as TriggerByParameter).Parent as DbcMessage).CANID;
                        }
                        serializedTrigger.ParamName = ((item.Condition as TriggerByParameter).Parameter as DbcItem).Name;
                    }

                }
                serializedTriggers.Add(serializedTrigger);
            }
            // File names are appended directly to ProjectDir, so ProjectDir has to end with a path
            // separator.
            ObjectWriter.Write(serializedTriggers, ProjectDir + "Triggers.srl");

            // Only ReferenceDbcChannel and ReferenceLdfChannel entries are written, each to its
            // own file; other channel types in BusChannelsConfig are not saved.
            var dbcChannels = BusChannelsConfig.OfType<ReferenceDbcChannel>().ToList();
            ObjectWriter.Write(dbcChannels, ProjectDir + "ReferenceDbcChannel.srl");
            var ldfChannels = BusChannelsConfig.OfType<ReferenceLdfChannel>().ToList();
            ObjectWriter.Write(ldfChannels, ProjectDir + "ReferenceLdfChannel.srl");
        }

        internal void LoadRelations()
        {
            if(File.Exists(ProjectDir + "Triggers.srl"))
            {
                List<SerializedTrigger> serializedTriggers = ObjectReader.Read<List<SerializedTrigger>>(ProjectDir + "Triggers.srl");

                // Triggers absent from the file stay unchanged, and stored entries with no
                // matching trigger name are ignored. If several stored entries share a name, each
                // is applied in turn, so the last one decides FileNameSerialized.
                foreach (var item in Triggers)
                {
                    foreach (var serTrigger in serializedTriggers)
                    {
                        if(serTrigger.Name == item.Name)
                        {
                            // Candidates are all messages from library files with the stored
                            // serialized file name and the stored CAN ID. If two such files both
                            // contain ID 0x100, only the first message found, dbcMsg[0], is used.
                            var dbcMsg = Library.DBCFiles
                                 .Where(dbc => dbc.FileNameSerialized == serTrigger.FileNameSerialized)
                                 .SelectMany(libDbc => libDbc.Messages)
                                 .Where(libMsg => libMsg.CANID == serTrigger.CanID).ToList();
                            item.FileNameSerialized = serTrigger.FileNameSerialized;
                            if (dbcMsg.Count > 0)
                            {
                                // A CAN-ID trigger just gets the message. A parameter trigger gets
                                // the message as Parent even when no item name matches, and in
                                // that case its Parameter stays as it was.
                                if (item.Condition is TriggerByCANId && dbcMsg != null)
                                {
                                    (item.Condition as TriggerByCANId).DbcMessage = dbcMsg[0];
                                }
                                else if (item.Condition is TriggerByParameter && dbcMsg != null)
                                {
                                    (item.Condition as TriggerByParameter).Parent = dbcMsg[0];
                                    foreach (var dbcParam in dbcMsg[0].Items)
                                    {
                                        if (dbcParam.Name == serTrigger.ParamName)
                                        {
                                            (item.Condition as TriggerByParameter).Parent = dbcMsg[0];
                                            (item.Condition as TriggerByParameter).Parameter = dbcParam;
                                            // The search stops at the first item whose name equals
                                            // the stored parameter name.
                                            break;
                                        }
                                    }
                                }
                            }
                        }


                    }
                }
            }
            if (File.Exists(ProjectDir + "ReferenceDbcChannel.srl"))
            {
                List<ReferenceDbcChannel> dbcChannels = ObjectReader.Read<List<ReferenceDbcChannel>>(ProjectDir + "ReferenceDbcChannel.srl");
                foreach(var item in dbcChannels)
                {                    
                    // Channels are appended, so loading twice without clearing BusChannelsConfig
                    // leaves duplicate entries.
                    BusChannelsConfig.Add(item);
                }
            } 
            if (File.Exists(ProjectDir + "ReferenceLdfChannel.srl"))
            {
                List<ReferenceLdfChannel> ldfChannels = ObjectReader.Read<List<ReferenceLdfChannel>>(ProjectDir + "ReferenceLdfChannel.srl");
                foreach (var item in ldfChannels)
                {
                    BusChannelsConfig.Add(item);
                }
            }
        }

        public void SetLinMaster(bool linMaster)
        {
            // Only the first LinBus is changed: true sets Master, false sets Slave. Without a
            // LinBus the call does nothing.
            var port = Busses.OfType<LinBus>().FirstOrDefault();
            if(port != null)
            {
                if (linMaster)
                {
                    port.MasterMode = LinMasterType.Master;
                }
                else
                {
                    port.MasterMode = LinMasterType.Slave;
                }
            }
        }

        public bool IsEmpty()
        {
            // Returns false at the first non-empty bus; with no busses at all it returns true.
            foreach(var bus in Busses)
            {
                if(!bus.BusEmpty())
                {
                    return false;
                }
            }
            return true;
        }
    }
}
