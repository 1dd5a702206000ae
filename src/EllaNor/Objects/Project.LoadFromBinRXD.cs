/*
 * Rebuilds this project's logger settings from a parsed binary RXD configuration by walking its
 * blocks, which are keyed by a long, and filtering them by block type. CAN interface blocks set
 * bus properties and SD interface blocks set SD card limits. Input CAN messages that trigger no
 * other message become DbcMessage objects, and the message map and DBC are then passed to a
 * sequence of Read* helpers. Log-all message ranges then either mark buses for full logging or
 * record per-partition downsampling. CAN error blocks switch on error logging, and outside
 * project-file loading the generated DBC is added to the library.
 */
using FennoRel;
using FennoRel.FileObjects;
using RXD;
using RXD.Base;
using RXD.Blocks;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace EllaNor.Objects
{
    public partial class Project
    {
        /// <summary>
        /// Returns true on every path shown here. isProjectFile decides whether the recovered
        /// messages are also gathered into a standalone DBC named after the project.
        /// </summary>
        public bool LoadFromBinRXD(BinRXD rxd, bool isProjectFile)
        {
            // These dictionaries link binary blocks to the DBC objects created for them. The later
            // helpers receive them so triggers and signals can refer to the same DbcMessage
            // instances.
            Dictionary<BinCanSignal, DbcItem> CANSignals = new Dictionary<BinCanSignal, DbcItem>();
            Dictionary<BinCanMessage, DbcMessage> CANMessages = new Dictionary<BinCanMessage, DbcMessage>();

            BinSDInterface sdInterface = null;
            BinSDInterface sdInterfaceUSBWorkaround = null;

            DBC dbcFile = new DBC();

            if (!isProjectFile)
            {
                // The DBC takes the project name, and its serialized name adds ".isf". For
                // example, a project named "Truck" gives "Truck.isf".
                dbcFile.FileName = this.Name;
                dbcFile.FileNameSerialized = this.Name + ".isf";
            }

            LDF ldfFile = new LDF();

            if (!isProjectFile)
            {
                ldfFile.FileName = this.Name;
                ldfFile.FileNameSerialized = this.Name + ".isf";
            }
			// With no config block, GUID, sleep/wake and encryption settings keep their current
			// values.
			BinConfig binConfig = rxd.Config;
			if (binConfig != null)
			{
                GUID = binConfig.GetGUID;
                Logger.SleepWakeCfg.FromRXD(rxd);
                // Encryption settings are read only when the config header version is above 6.
                // Versions up to 6 leave them unchanged.
                if(binConfig.header.version > 6)
                Logger.Encryption.FromRXD(rxd);
			}
            IEnumerable<KeyValuePair<long, BinBase>> blocksInterfaceToJ1939 = from x in rxd
                                                                              where (x.Value.BinType == BlockType.CANInterface)
                                                                              select x;
            // Each CAN interface is applied to the bus at its physical number. A number equal to
            // or above Busses.Count is skipped instead of indexing past the list.
            foreach (KeyValuePair<long, BinBase> kvp in blocksInterfaceToJ1939)
            {
                BinCanInterface BinCANInterface = kvp.Value as BinCanInterface;
                int CanNum = BinCANInterface[BinCanInterface.BinProp.PhysicalNumber];
                if (CanNum < Busses.Count)
                {
				Busses.CANBus CANBus = Busses[CanNum] as Busses.CANBus;

                    // IsCanFD is true only when the interface type equals CanType.CAN_FD. Every
                    // other type counts as classic CAN.
                    CANBus.IsCanFD = (BinCANInterface[BinCanInterface.BinProp.Type] == CanType.CAN_FD);
                    CANBus.IsCanFDNonIso = BinCANInterface[BinCanInterface.BinProp.CANFDNonISO];
                    CANBus.SilentMode = BinCANInterface[BinCanInterface.BinProp.SilentMode];
                    CANBus.AutoDetect = BinCANInterface[BinCanInterface.BinProp.Autodetect];
                    CANBus.Speed = BinCANInterface[BinCanInterface.BinProp.CANBusSpeed];
                    CANBus.SpeedFD = BinCANInterface[BinCanInterface.BinProp.CANFDBusSpeed];

					CANBus.BitTimingProp.UseBitTiming = BinCANInterface[BinCanInterface.BinProp.UseBitTiming];
					// Custom bit timing is copied only when enabled. Slot 0 takes the nominal-rate
					// values and slot 1 the CAN FD data-rate values. Each cast to byte keeps just
					// the low 8 bits.
					if (CANBus.BitTimingProp.UseBitTiming)
					{
                            CANBus.BitTimingProp.BitTimingArr[0].TSeg1 = (byte)BinCANInterface[BinCanInterface.BinProp.TSeg1];
                            CANBus.BitTimingProp.BitTimingArr[0].TSeg2 = (byte)BinCANInterface[BinCanInterface.BinProp.TSeg2];
                            CANBus.BitTimingProp.BitTimingArr[0].SJW = (byte)BinCANInterface[BinCanInterface.BinProp.SJW];
                            CANBus.BitTimingProp.BitTimingArr[0].BRP = (byte)BinCANInterface[BinCanInterface.BinProp.Prescaler];

                            CANBus.BitTimingProp.BitTimingArr[1].TSeg1 = (byte)BinCANInterface[BinCanInterface.BinProp.TSeg1FD];
                            CANBus.BitTimingProp.BitTimingArr[1].TSeg2 = (byte)BinCANInterface[BinCanInterface.BinProp.TSeg2FD];
                            CANBus.BitTimingProp.BitTimingArr[1].SJW = (byte)BinCANInterface[BinCanInterface.BinProp.SJWFD];
                            CANBus.BitTimingProp.BitTimingArr[1].BRP = (byte)BinCANInterface[BinCanInterface.BinProp.PrescalerFD];
                        }
                }
            }

            IEnumerable<KeyValuePair<long, BinBase>> blocksSDInterface = from x in rxd
                                                                         where (x.Value.BinType == BlockType.SDInterface)
                                                                         select x;
            // Every SD interface overwrites the same SDCard limits, so the last one enumerated
            // wins. One whose PartitionID is 0 is kept for ReadRXDTriggers.
            foreach (KeyValuePair<long, BinBase> kvp in blocksSDInterface)
            {
                sdInterface = kvp.Value as BinSDInterface;
                SDCard.MaxLogSize = sdInterface[BinSDInterface.BinProp.MaxLogSize];
                SDCard.MaxLogTime = sdInterface[BinSDInterface.BinProp.MaxLogTime];
                SDCard.InitialEnableState = sdInterface[BinSDInterface.BinProp.InitialEnableState];
                if (sdInterface[BinSDInterface.BinProp.PartitionID] == 0) sdInterfaceUSBWorkaround = kvp.Value as BinSDInterface;
            }

            // Collects the unique IDs that other messages name as their triggering message. A
            // TriggeringMessageUniqueID of 0 means no trigger and is left out.
            List<uint> linkedMessages = new List<uint>();
            IEnumerable<KeyValuePair<long, BinBase>> blocksCANMessage = from x in rxd where (x.Value.BinType == BlockType.CANMessage)
                                                                        where (x.Value as BinCanMessage)[BinCanMessage.BinProp.TriggeringMessageUniqueID] > 0
                                                                        select x;
            foreach (KeyValuePair<long, BinBase> kvp in blocksCANMessage)
            {
                BinCanMessage BinMessage = kvp.Value as BinCanMessage;
                linkedMessages.Add(BinMessage[BinCanMessage.BinProp.TriggeringMessageUniqueID]);
            }
            foreach (KeyValuePair<long, BinBase> kvp in from x in rxd where (x.Value.BinType == BlockType.CANMessage) select x)
            {
                BinCanMessage BinMessage = kvp.Value as BinCanMessage;
                // Messages with a start identifier of zero are skipped here, which includes every
                // log-all range since those start at 0. J1939 messages are skipped too.
                if (BinMessage[BinCanMessage.BinProp.MessageIdentStart] <= 0 || (bool)BinMessage[BinCanMessage.BinProp.isJ1939]) continue;
                // A message becomes a DBC message only if it is an input and no other message uses
                // it as a trigger. Contains is a linear search for each message.
                if (BinMessage[BinCanMessage.BinProp.Direction] == DirectionType.Input && !linkedMessages.Contains(BinMessage.header.uniqueid)) //Only inputs and not a trigger for other messages
                {
                    DbcMessage dbcMessage = new DbcMessage();
                    dbcMessage.FromRxd(BinMessage);
                    CANMessages.Add(BinMessage, dbcMessage);
                    // Messages are added to the standalone DBC only for non-project loads. The
                    // CANMessages map is filled in both cases.
                    if (!isProjectFile) dbcFile.Messages.Add(dbcMessage);
                }
            }

            // ReadDBCSignalsBlock receives the filled message map before ReadDbcBlocks and
            // ReadRXDTriggers are called with the same collections.
            ReadDBCSignalsBlock(rxd, isProjectFile, CANSignals, CANMessages);
            ReadDbcBlocks(rxd, isProjectFile, CANSignals, dbcFile);
            ReadAccelerometerBlock(rxd);
            ReadGyroscopeBlock(rxd);
            ReadGNSSBlock(rxd);
            ReadPeriodicMsgs(rxd);
            ReadInternalParams(rxd);            
            ReadDiagBlock(rxd);
            ReadFTPSettings(rxd);
            ReadS3Settings(rxd);
            ReadMobileSettings(rxd);
            ReadWiFiSettings(rxd);
            ReadLEDSettings(rxd);
            ReadLINInterface(rxd);
            ReadLINMessages(rxd);
            ReadLINTables(rxd);
            ReadRXDTriggers(rxd, sdInterfaceUSBWorkaround, isProjectFile, CANMessages, CANSignals, dbcFile);
            ReadSnapshots(rxd);

			// A log-all block is any CAN message whose identifier range runs from 0 to
			// uint.MaxValue, covering every identifier.
			IEnumerable<KeyValuePair<long, BinBase>> blocksLogAll = from y in (from x in rxd
																			   where (x.Value is BinCanMessage)
																			   select x)
                                                                    where (((BinCanMessage)y.Value as BinCanMessage)[BinCanMessage.BinProp.MessageIdentStart] == 0 && ((BinCanMessage)y.Value as BinCanMessage)[BinCanMessage.BinProp.MessageIdentEnd] == uint.MaxValue)
                                                                    select y;
			foreach (KeyValuePair<long, BinBase> kvp in blocksLogAll)
			{
				// With no downsampling, each bus gets one LogAll block. The LogAll flag stops a
				// second log-all message on the same bus from adding another block.
				if ((int)((BinCanMessage)kvp.Value)[BinCanMessage.BinProp.Downsampling] == 0)
				{
                    BinCanMessage BinMessage = kvp.Value as BinCanMessage;
					byte interfaceID2 = rxd.DetectBusChannel(BinMessage[BinCanMessage.BinProp.InterfaceUID]);
					if (interfaceID2 < this.Busses.Count && !(this.Busses[(int)interfaceID2] as Busses.CANBus).LogAll)
					{
						this.Busses[(int)interfaceID2].AddBlock(Blocks.BlockType.LogAll);
						(this.Busses[(int)interfaceID2] as Busses.CANBus).LogAll = true;
					}
				}
				else
				{
					// Any downsampled log-all message switches the SD card to partitioned logging.
					SDCard.UsePartitions = true;
                    BinCanMessage BinMessage = kvp.Value as BinCanMessage;

                    byte num_ = (byte)rxd.DetectBusChannel(BinMessage[BinCanMessage.BinProp.InterfaceUID]);
					if (num_ < this.Busses.Count)
					{
						// Bus indexes 0 to 3 set the matching DownsamplingCAN flag. Any other
						// index sets none.
						if (((Busses.CANBus)this.Busses[num_]).Index == 0)
						{
							SDCard.DownsamplingCAN0 = true;
						}
						else if (((Busses.CANBus)this.Busses[num_]).Index == 1)
						{
							SDCard.DownsamplingCAN1 = true;
						}
						else if (((Busses.CANBus)this.Busses[num_]).Index == 2)
						{
							SDCard.DownsamplingCAN2 = true;
						}
						else if (((Busses.CANBus)this.Busses[num_]).Index == 3)
						{
							SDCard.DownsamplingCAN3 = true;
						}
					}
					// The partition is found in two steps. First the SD message whose
					// InputMessageUID equals this CAN message's unique ID, then the SD interface
					// named by that SD message's InterfaceUID.
					KeyValuePair<long, BinBase> sdMessage = (from y in
																 from x in rxd
																 where (x.Value is BinSDMessage)
																 select x
															 where ((BinSDMessage)y.Value)[BinSDMessage.BinProp.InputMessageUID] == ((BinCanMessage)kvp.Value).header.uniqueid
															 select y).FirstOrDefault<KeyValuePair<long, BinBase>>();
					KeyValuePair<long, BinBase> partNo = (from y in
															  from x in rxd
															  where (x.Value is BinSDInterface)
															  select x
														  where ((BinSDInterface)y.Value).header.uniqueid == ((BinSDMessage)sdMessage.Value)[BinSDMessage.BinProp.InterfaceUID]
														  select y).FirstOrDefault<KeyValuePair<long, BinBase>>();
					byte num2 = (byte)((BinSDInterface)partNo.Value)[BinSDInterface.BinProp.PartitionID];
					// Pads PartitionSpeedList with zeros until it holds PartitionID entries, then
					// stores the downsampling value at PartitionID minus 1. For example, an empty
					// list and PartitionID 3 give [0, 0, value].
					if (SDCard.PartitionSpeedList.Count < (int)num2)
					{
						while (SDCard.PartitionSpeedList.Count < (int)num2)
						{
							SDCard.PartitionSpeedList.Add(0U);
						}
					}
					SDCard.PartitionSpeedList[(int)(num2 - 1)] = (uint)((BinCanMessage)kvp.Value)[BinCanMessage.BinProp.Downsampling];
				}
			}
			ReadFiltersBlock(rxd);
            foreach (KeyValuePair<long, BinBase> kvp in from x in rxd
                                                        where (x.Value.BinType == BlockType.CANError)
                                                        select x)
            {
                // Each CAN error block turns on error logging for the bus its interface maps to.
                // Channels at or beyond Busses.Count are ignored.
                BinCanError BinCANError = kvp.Value as BinCanError;


                byte num3 = rxd.DetectBusChannel(BinCANError[BinCanError.BinProp.InterfaceID]);
                if (num3 < this.Busses.Count)
                {

                    // A LogErrors block is added only when the bus has none yet. The LogErrors
                    // flag is set every time.
                    if (this.Busses[(int)num3].Blocks.Where((x) => x.Type == EllaNor.Blocks.BlockType.LogErrors).ToList().Count == 0) {
                        this.Busses[(int)num3].AddBlock(
                            EllaNor.Blocks.BlockType.LogErrors
                            );
                    }
                    (this.Busses[(int)num3] as Busses.CANBus).LogErrors = true;
                }
            }

            //Dirty workaround that LoggerPage loads unusual Logger configurations.
            Globals.MainProject.Logger.SupportLiveData = (rxd.Count(x => ((KeyValuePair<long, BinBase>)x).Value.BinType == BlockType.USBInterface) > 0);
            // Ende des Workarounds


            //For an easier assignemnt the library for dbc files it should be added directly.
            if (!isProjectFile && dbcFile != null && dbcFile.Messages != null && dbcFile.Messages.Count > 0)
            {
                // The DBC reaches the library only for non-project loads with at least one
                // message. OnChange follows the addition so the library reports the change.
                this.Library.DBCFiles.Add(dbcFile);
                this.Library.OnChange();
            }

            return true;

        }
    }
}
