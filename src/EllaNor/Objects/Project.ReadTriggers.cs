/*
 * Rebuilds the project's triggers and channel-bus inputs from an RXD block collection keyed by
 * unique id. Each trigger block becomes a Trigger. Its condition kind is chosen by the block that
 * its first input id points to: a CAN message, a CAN signal, a J1939 DM or a digital input. Its
 * bus comes from the index that DetectBusChannel returns into Busses, so Busses must already be
 * filled before this runs. An optional SD setup block decides the start or stop action and the
 * logging times, and LED status blocks that reference the trigger are attached to it. Later passes
 * retag CAN messages that feed J1939 DM blocks and copy digital, ADC and temperature inputs onto
 * the first ChannelBus.
 */
using RXD.Blocks;
using RXD.Base;
using System;
using System.Linq;
using System.Xml.Serialization;
using System.Xml.Xsl;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Xml.XPath;
using GroBuf;

namespace EllaNor.Objects
{
    public partial class Project
    {
        /// <summary>
        /// The dbc argument is only read when isProjectFile is false. DBCMsgList and DBCSigList map
        /// RXD blocks to their DBC objects for the signal-linking step.
        /// </summary>
        private void ReadRXDTriggers(BinRXD rxd, BinSDInterface binSD, bool isProjectFile, System.Collections.Generic.Dictionary<BinCanMessage, FennoRel.FileObjects.DbcMessage> DBCMsgList, System.Collections.Generic.Dictionary<BinCanSignal, FennoRel.FileObjects.DbcItem> DBCSigList, FennoRel.FileObjects.DBC dbc)
        {
            // Triggers are appended to Triggers in the order rxd enumerates them.
            foreach (KeyValuePair<long, BinBase> block in rxd.Where(x => x.Value.BinType == BlockType.Trigger))
            {
                BinTrigger binTrigger = block.Value as BinTrigger;
                Trigger trigger = new Trigger();
                if (!isProjectFile)
                {
                    // This file name is the key used later by the library's CAN-id lookup. When
                    // reading a project file, FileNameSerialized keeps its default value.
                    trigger.FileNameSerialized = dbc.FileNameSerialized;
                }

                trigger.Active = true;

                //Fetch values from SD setup block
                if (binSD != null)
                {
                    // Only the trigger whose unique id equals the SD block's EnableUID starts
                    // logging, and every other trigger becomes a stop trigger. Without an SD
                    // block, Action keeps its default.
                    if (binSD[BinSDInterface.BinProp.EnableUID] == binTrigger.header.uniqueid)
                    {
                        trigger.Action = TriggerAction.StartLogging;

                        // The post-log and pre-log times are copied only for the start trigger.
                        trigger.LogTime = binSD[BinSDInterface.BinProp.PostLogTime];
                        trigger.PreTrigger = binSD[BinSDInterface.BinProp.PreLogTime];
                    }
                    else
                    {
                        trigger.Action = TriggerAction.StopLogging;
                    }
                }

                trigger.Name = binTrigger[BinTrigger.BinProp.Name];
                if (binSD != null)
                    trigger.LogTimeAfterLastEvent = !binSD[BinSDInterface.BinProp.IsPostTimeFromEnableStart];
                trigger.DoNotActivateTimeout = binTrigger[BinTrigger.BinProp.DoNotActivateTimeout];
                if (binSD != null)
                    trigger.CreateNewFile = binSD[BinSDInterface.BinProp.IsEnableCreateNewLog];

                BinBase binInput1;
                // If the id is absent, binInput1 stays null. The trigger then gets no condition
                // and no LED, but it is still added with its header values.
                rxd.TryGetValue(binTrigger[BinTrigger.BinProp.InputUID1], out binInput1);
                if (binInput1 != null)
                {
                    if (binInput1.BinType == BlockType.CANMessage)
                    {
                        // This marks the message block inside rxd itself, so the change is visible
                        // to anything that reads rxd afterwards.
                        binInput1.SubType = BinBase.BlockSubType.MessageTrigger;

                        trigger.Condition = new TriggerByCANId();
                        // An index at or beyond Busses.Count leaves Bus unset rather than
                        // throwing. For example, with two busses, index 2 is skipped.
                        byte busIndex = rxd.DetectBusChannel((binInput1 as BinCanMessage)[BinCanMessage.BinProp.InterfaceUID]); //The source of a Message CAN is a BUS
                        if (busIndex < Busses.Count)
                        {
                            trigger.Condition.Bus = Busses[busIndex];
                        }
                        (trigger.Condition as TriggerByCANId).CANId = (binInput1 as BinCanMessage)[BinCanMessage.BinProp.MessageIdentEnd];

                        (trigger.Condition as TriggerByCANId).CANIdHex = (trigger.Condition as TriggerByCANId).CANId.ToString("X2");

                        //Link to DBC
                        (trigger.Condition as TriggerByCANId).DbcMessage = Globals.MainProject.Library.GetDbcMessage(trigger.FileNameSerialized, (trigger.Condition as TriggerByCANId).CANId);
                    }
                    else if (binInput1.BinType == BlockType.CANSignal)
                    {
                        trigger.Condition = new TriggerByParameter();
                        // The signal's MessageUID names the CAN message that carries it, and that
                        // message supplies the bus.
                        BinCanMessage binMsg = rxd[(binInput1 as BinCanSignal)[BinCanSignal.BinProp.MessageUID]];
                        if (binMsg != null)
                        {
                            byte busIndex = rxd.DetectBusChannel(binMsg[BinCanMessage.BinProp.InterfaceUID]);
                            if (busIndex < Busses.Count)
                            {
                                trigger.Condition.Bus = Busses[busIndex];
                            }

                            (trigger.Condition as TriggerByParameter).Condition = binTrigger[BinTrigger.BinProp.OperatorCondition];

                            // The comparison value comes only from a BinConstant second input. Any
                            // other block type, or a missing id, leaves Value at its default.
                            BinBase binInput2;
                            rxd.TryGetValue(binTrigger[BinTrigger.BinProp.InputUID2], out binInput2);
                            if (binInput2 is BinConstant)
                            {
                                (trigger.Condition as TriggerByParameter).Value = (binInput2 as BinConstant)[BinConstant.BinProp.Value];
                            }
                            (trigger.Condition as TriggerByParameter).ParamType = ParameterType.Signal;
                        }

                        // DBC objects are attached only for non-project files. The dictionary
                        // indexers need both the signal and its message to be mapped, or they
                        // throw.
                        if (!isProjectFile)
                        {
                            //attach DBC signal and DBC message
                            if (rxd.ContainsKey(binTrigger[BinTrigger.BinProp.InputUID1]))
                            {
                                if (rxd[binTrigger[BinTrigger.BinProp.InputUID1]] is BinCanSignal)
                                {
                                    BinCanSignal BinSig = rxd[binTrigger[BinTrigger.BinProp.InputUID1]] as BinCanSignal;
                                    (trigger.Condition as TriggerByParameter).Parameter = DBCSigList[BinSig];
                                    (trigger.Condition as TriggerByParameter).Parent = DBCMsgList[binMsg];
                                }
                            }
                        }
                    }
                    else if (binInput1.BinType == BlockType.J1939DM)
                    {
                        trigger.Condition = new TriggerByDM1();

                        // The DM block's InputUID names the CAN message that carries the
                        // diagnostic frames, and that message decides the bus.
                        BinCanMessage binMsg = rxd[(binInput1 as BinJ1939DM)[BinJ1939DM.BinProp.InputUID]];
                        byte busIndex = rxd.DetectBusChannel(binMsg[BinCanMessage.BinProp.InterfaceUID]);
                        if (busIndex < Busses.Count)
                        {
                            trigger.Condition.Bus = Busses[busIndex];
                        }

                        (trigger.Condition as TriggerByDM1).DMType = 1;
                        (trigger.Condition as TriggerByDM1).SourceAddress = (binInput1 as BinJ1939DM)[BinJ1939DM.BinProp.Source];

                        (trigger.Condition as TriggerByDM1).Condition = binTrigger[BinTrigger.BinProp.OperatorCondition];

                    }
                    else if (binInput1.BinType == BlockType.Digital_Input)
                    {
                        trigger.Condition = new TriggerByDigital();
                        BinDigitalIn di = (BinDigitalIn)rxd[(binInput1 as BinDigitalIn).header.uniqueid];
                        // Digital conditions always use the first ChannelBus in Busses.
                        // FirstOrDefault yields null when there is none.
                        EllaNor.Busses.ChannelBus bus = Busses.OfType<EllaNor.Busses.ChannelBus>().FirstOrDefault();
                        (trigger.Condition as TriggerByDigital).Bus = bus;
                        (trigger.Condition as TriggerByDigital).PhysicalNumber = di[BinDigitalIn.BinProp.PhysicalNumber];

                        (trigger.Condition as TriggerByDigital).Condition = binTrigger[BinTrigger.BinProp.OperatorCondition];
                    }

                    //Read attached LED

                    foreach (KeyValuePair<long, BinBase> block3 in rxd.Where(x => x.Value is BinLEDStatus))
                    {
                        BinLEDStatus binLed = block3.Value as BinLEDStatus;

                        // An LED belongs to this trigger if either its activate or its deactivate
                        // input points here. When several LEDs match, the last one enumerated
                        // wins, because each match overwrites trigger.Led.
                        if (!(binLed[BinLEDStatus.BinProp.InputUIDActive] == binTrigger.header.uniqueid || binLed[BinLEDStatus.BinProp.InputUIDDeactive] == binTrigger.header.uniqueid))
                        {
                            continue;
                        }

                        LED led = new LED();

                        led.UseLed = true;
                        led.FromRXD(binLed);

                        trigger.Led = led;
                    }
                }

                // The trigger is added even when no condition was resolved.
                Triggers.Add(trigger);
            }

            // This second pass covers every J1939 DM block, whether or not a trigger uses it.
            foreach (KeyValuePair<long, BinBase> block in rxd.Where(x => x.Value is BinJ1939DM))
            {
                BinJ1939DM binJ1939DM = block.Value as BinJ1939DM;

                BinBase binInput;
                if (rxd.TryGetValue(binJ1939DM[BinJ1939DM.BinProp.InputUID], out binInput))
                {
                    //Flag the Input as a J1939DM 
                    if (binInput is BinCanMessage)
                    {
                        // Because this pass runs after the trigger loop, a message that was tagged
                        // MessageTrigger earlier and also feeds a DM block ends up as
                        // MessageJ1939DM.
                        binInput.SubType = BinBase.BlockSubType.MessageJ1939DM;
                    }
                }
            }

            //Read Digital Inputs from RXD

            if (rxd.Where(x => x.Value is BinDigitalIn).Count() > 0)
            {

                // A ChannelBus is assumed to exist whenever digital input blocks are present. The
                // block type is activated on the bus before its list is filled.
                EllaNor.Busses.ChannelBus bus = Busses.OfType<EllaNor.Busses.ChannelBus>().FirstOrDefault();
                bus.AddBlock(EllaNor.Blocks.BlockType.DigitalInput); //Activate digital in

                foreach (KeyValuePair<long, BinBase> block in rxd.Where(x => x.Value is BinDigitalIn))
                {
                    BinDigitalIn binDI = block.Value as BinDigitalIn;

                    DigitalIn digi = new DigitalIn();
                    digi.ReadFromRXD(binDI);

                    bus.DigitalInList.Add(digi);
                }
            }

            if (rxd.Where(x => x.Value is BinADC).Count() > 0)
            {

                EllaNor.Busses.ChannelBus bus = Busses.OfType<EllaNor.Busses.ChannelBus>().FirstOrDefault();
                // The same pattern applies to analog inputs: ADC is activated once, then one
                // Analog is added per BinADC block.
                bus.AddBlock(EllaNor.Blocks.BlockType.ADC); //Activate ADC

                foreach (KeyValuePair<long, BinBase> block in rxd.Where(x => x.Value is BinADC))
                {
                    BinADC binAdc = block.Value as BinADC;

                    Analog adc = new Analog();
                    adc.ReadFromRXD(binAdc);

                    bus.ADCList.Add(adc);
                }
            }

            // Temperature inputs have no block on the panel; they are kept on the channel bus so
            // a loaded configuration exports them again.
            foreach (KeyValuePair<long, BinBase> block in rxd.Where(x => x.Value is BinTC))
            {
                Tc tc = new Tc();
                tc.ReadFromRXD(block.Value as BinTC);
                // The first ChannelBus is looked up again on every pass. The lookup only runs when
                // temperature blocks exist.
                Busses.OfType<EllaNor.Busses.ChannelBus>().FirstOrDefault().TcList.Add(tc);
            }

        }
    }
}
