/*
 * Holds CAN bus settings plus the filters and outgoing messages the bus logs or sends. IsEmpty and
 * GetCaption both read the LogAll, LogErrors and FilterList state that Bus.RemoveBlock clears when
 * the matching block goes. CANFilter describes one filter entry whose flags start active and
 * accepting. IsEmpty also looks inside attached DBC blocks for any message or signal marked for
 * logging.
 */
using System;
using System.Collections.Generic;
using EllaNor.Blocks;
using EllaNor.Objects;
using EllaNor.Parser;
using FennoRel.FileObjects;
using RXD.Base;
using RXD.Blocks;

namespace EllaNor.Busses
{
    /// <summary>
    /// A filter entry bounded by IDLow and IDHigh. New filters start with both Active and Accept
    /// true.
    /// </summary>
    public class CANFilter
    {
        public UInt32 Index { get; set; }
        public UInt32 IDLow { get; set; }
        public UInt32 IDHigh { get; set; }
        public string Desc { get; set; }
        public bool Active { get; set; }
        public bool Stop { get; set; }
        public bool Extended { get; set; }
        public bool HWFilter { get; set; }
        public bool Accept { get; set; } = true;
        public CANFilter()
        {
            Active = true;
        }
    }

    public class CANBus:Bus
    {

        public bool IsCanFD { get; set; }
        public bool LogAll { get; set; }
        public bool LogErrors { get; set; }
        public bool IsCanFDNonIso { get; set; }
        public bool SilentMode { get; set; }
        public bool AutoDetect { get; set; }
        /// <summary>
        /// The defaults are 500000 for the nominal speed and 8000000 for the FD speed.
        /// </summary>
        public ulong Speed { get; set; } = 500000;
        public ulong SpeedFD { get; set; } = 8000000;
        public ushort RxdUID { get; set; }
        public List<CANFilter> FilterList;

        public List<OutputMessage> SingleEventMsgs { get; set; } = new List<OutputMessage>();
        public List<OutputMessage> RepeatEventMsgs { get; set; } = new List<OutputMessage>();

        public bool UseHwFilters { get; set; }

        public BitTimingProp BitTimingProp;

        /// <summary>
        /// FilterList, BitTimingProp and J1939Filters are created here so that GetCaption and
        /// RemoveBlock can read and clear them without null checks.
        /// </summary>
        public CANBus()
        {
            FilterList = new List<CANFilter>();
            this.BitTimingProp = new BitTimingProp();
            this.J1939Filters = new List<J1939Filter>();
        }

        public List<J1939Filter> J1939Filters 
        { 
            get; 
            set; 
        }

        /// <summary>
        /// The bus counts as not empty once LogAll, LogErrors or any filter is set, or once any DBC
        /// block has a message or one of its items marked Log. J1939 filters and event messages are
        /// not checked. Example: a DBC message whose Log is false but whose second item logs makes
        /// this return false.
        /// </summary>
        public bool IsEmpty()
        {
            //Assume we are empty
            if (LogAll || LogErrors || FilterList.Count > 0)
            {
                return false;
            }

            for (int i = 0; i < this.Blocks.Count; i++)
            {
                if (this.Blocks[i] is DbcBlock)
                {
                    DbcBlock dbcBlock = (this.Blocks[i] as DbcBlock);
                    for (int m = 0; m < dbcBlock.Dbc.Messages.Count; m++)
                    {
                        DbcMessage msg = dbcBlock.Dbc.Messages[m];
                        if (msg.Log)
                        {
                            return false;
                        }

                        for (int d = 0; d < msg.Items.Count; d++)
                        {
                            if (msg.Items[d].Log)
                            {
                                return false;
                            }
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Builds one line per active feature, each ending in a newline, and yields an empty string
        /// when nothing is set. With Index 1 and only LogAll set, the result is "All messages from
        /// CAN1 to Internal Storage Master Partition" followed by a newline.
        /// </summary>
        public override string GetCaption()
        {
            string r = "";
            if (this.LogAll)
            {
                r += "All messages from CAN" + Index.ToString() + " to Internal Storage Master Partition" + Environment.NewLine;
            }
            if (this.LogErrors)
            {
                r += "Errors from CAN" + Index.ToString() + " to Internal Storage Master Partition" + Environment.NewLine;
            }
            if (this.FilterList.Count > 0)
            {
                r += "Filter (" + this.FilterList.Count.ToString() + " items) from CAN" + Index.ToString() + " to Internal Storage Master Partition" + Environment.NewLine;
            }
            if (this.J1939Filters.Count > 0)
            {
                r += "J1939Filter (" + this.J1939Filters.Count.ToString() + " items) from CAN" + Index.ToString() + " to Internal Storage Master Partition" + Environment.NewLine;
            }
            return r;
        }
    }
}
