/*
 * Bus for generated traffic: periodic CAN messages, internal-parameter messages and sync
 * parameters, each kept in a list that Bus.RemoveBlock can clear. AddInternalParams and
 * AddSyncParams fill their lists with a fixed set of parameters, but only when the list is empty,
 * so repeated calls add no duplicates. GetCaption reports which CAN channels the periodic messages
 * use. For the internal-parameter messages, it reads only the channel flags of the first entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using EllaNor.Blocks;
using EllaNor.Objects;
using FennoRel.FileObjects;
using RXD.Blocks;
using static RXD.Blocks.BinInternalParameter;

namespace EllaNor.Busses
{
    public class CustomBus : Bus
    {
        public override string GetCaption()
        {
            string r = "";

            string canStrings = "";

            if (CanMessages.Count > 0)
            {
                // Each channel is listed once if any message targets it. For example, messages on
                // CAN0 and CAN2 build " CAN0, CAN2,", and the trailing-comma trim below turns that
                // into " CAN0, CAN2".
                if (CanMessages.Where(x => x.Can0).Any())
                {
                    canStrings += " CAN0,";
                }
                if (CanMessages.Where(x => x.Can1).Any())
                {
                    canStrings += " CAN1,";
                }
                if (CanMessages.Where(x => x.Can2).Any())
                {
                    canStrings += " CAN2,";
                }
                if (CanMessages.Where(x => x.Can3).Any())
                {
                    canStrings += " CAN3,";
                }
                // If messages exist but none has a channel flag set, no periodic-message line is
                // written at all.
                if (canStrings != "")
                {
                    if (canStrings[canStrings.Length - 1] == ',')
                    {
                        canStrings = canStrings.Remove(canStrings.Length - 1);
                    }

                    r += "Periodic messages (" + CanMessages.Count.ToString() + " items) to " + canStrings + Environment.NewLine;
                }
            }

            if (this.InternalParams.Count > 0)
            {
                // Only the first parameter's channel flags are read. CAN 0 and CAN 1 exclude each
                // other here: when Can0 is set, Can1 is not reported. CAN 2 and CAN 3 are added
                // independently of the others.
                if (InternalParams[0].Can0)
                {
                    r += $"Hardware Information messages on CAN 0" + Environment.NewLine;
                }
                else if (InternalParams[0].Can1)
                {
                    r += $"Hardware Information messages on CAN 1" + Environment.NewLine;
                }
                if (this.InternalParams[0].Can2)
                {
                    r += $"Hardware Information messages on CAN 2" + Environment.NewLine;
                }
                if (this.InternalParams[0].Can3)
                {
                    r += $"Hardware Information messages on CAN 3" + Environment.NewLine;
                }
            }

            return r;
        }

        public List<OutputMessage> CanMessages { get; set; } = new List<OutputMessage>();
        public List<InternalParam> InternalParams { get; set; } = new List<InternalParam>();
        public List<InternalParam> SyncParams { get; set; } = new List<InternalParam>();

        /// <summary>
        /// Creates five parameters in the order Firmware, Config, Serial, RTC and Timestamp. The
        /// later four take their IDs from the Firmware entry with offsets 1 to 4, so inputs run
        /// 0x101 to 0x105 and outputs 0x201 to 0x205. Example: Serial gets 0x101 + 2 = 0x103 in and
        /// 0x203 out.
        /// </summary>
        public void AddInternalParams()
        {
            //Firmware
            //Serial
            //RTC
            //Timestamp
            //Config

            if (InternalParams.Count == 0)
            {
                InternalParam fw = new InternalParam("Firmware");
                fw.InputCanID = 0x101;
                fw.CanID = 0x201;
                InternalSignal fwSignal;
                // The two numbers in each signal advance together, and each signal begins where
                // the previous one ends: 0 and 16, then 16 and 8, 24 and 8, 32 and 8.
                fwSignal = new InternalSignal("FW_Major", 0, 16, Value_Type.ui16, Parameter_Type.Firmware_Major);
                fw.Parameters.Add(fwSignal);

                fwSignal = new InternalSignal("FW_Minor", 16, 8, Value_Type.ui16, Parameter_Type.Firmware_Minor);
                fw.Parameters.Add(fwSignal);

                fwSignal = new InternalSignal("FW_Branch", 24, 8, BinInternalParameter.Value_Type.ui8, BinInternalParameter.Parameter_Type.Firmware_Branch);
                fw.Parameters.Add(fwSignal);

                fwSignal = new InternalSignal("FW_Type", 32, 8, BinInternalParameter.Value_Type.ui8, BinInternalParameter.Parameter_Type.Firmware_Type);
                fw.Parameters.Add(fwSignal);
                InternalParams.Add(fw);

                InternalParam config = new InternalParam("Config");
                // Config takes the next ID pair after Firmware, which is 0x102 in and 0x202 out.
                config.InputCanID = fw.InputCanID + 1;
                config.CanID = fw.CanID + 1;
                fwSignal = new InternalSignal("ConfigVersion", 0, 32, Value_Type.ui32, Parameter_Type.ConfigVersionNumber);
                config.Parameters.Add(fwSignal);
                InternalParams.Add(config);

                InternalParam serial = new InternalParam("Serial");
                serial.InputCanID = fw.InputCanID + 2;
                serial.CanID = fw.CanID + 2;
                fwSignal = new InternalSignal("Product", 0, 8, Value_Type.ui8, Parameter_Type.ProductNumber);
                serial.Parameters.Add(fwSignal);

                fwSignal = new InternalSignal("Assembly", 8, 8, Value_Type.ui8, Parameter_Type.AssemblyNumber);
                serial.Parameters.Add(fwSignal);

                fwSignal = new InternalSignal("Batch", 16, 16, Value_Type.ui16, Parameter_Type.BatchNumber);
                serial.Parameters.Add(fwSignal);

                fwSignal = new InternalSignal("Serial", 32, 32, Value_Type.ui32, Parameter_Type.SerialNumber);
                serial.Parameters.Add(fwSignal);

                InternalParams.Add(serial);

                InternalParam rtc = new InternalParam("RTC");
                rtc.InputCanID = fw.InputCanID + 3;
                rtc.CanID = fw.CanID + 3;
                fwSignal = new InternalSignal("RTC", 0, 32, Value_Type.ui32, Parameter_Type.RTC);
                rtc.Parameters.Add(fwSignal);
                InternalParams.Add(rtc);

                InternalParam timestamp = new InternalParam("Timestamp");
                timestamp.InputCanID = fw.InputCanID + 4;
                timestamp.CanID = fw.CanID + 4;
                fwSignal = new InternalSignal("Timestamp", 0, 32, Value_Type.ui32, Parameter_Type.CurrMsgTimeStamp);
                timestamp.Parameters.Add(fwSignal);
                InternalParams.Add(timestamp);
            }
        }

        /// <summary>
        /// Builds only RTC and Timestamp, with the same IDs that AddInternalParams derives for them
        /// (0x104/0x204 and 0x105/0x205). They are separate objects kept in SyncParams.
        /// </summary>
        public void AddSyncParams()
        {
            if (SyncParams.Count == 0)
            {
                InternalSignal fwSignal;
                InternalParam rtc = new InternalParam("RTC");
                rtc.InputCanID = 0x104;
                rtc.CanID = 0x204;
                fwSignal = new InternalSignal("RTC", 0, 32, Value_Type.ui32, Parameter_Type.RTC);
                rtc.Parameters.Add(fwSignal);

                InternalParam timestamp = new InternalParam("Timestamp");
                timestamp.InputCanID = 0x105;
                timestamp.CanID = 0x205;
                fwSignal = new InternalSignal("Timestamp", 0, 32, Value_Type.ui32, Parameter_Type.CurrMsgTimeStamp);
                timestamp.Parameters.Add(fwSignal);

                SyncParams.Add(rtc);
                SyncParams.Add(timestamp);
            }
        }
    }
}
