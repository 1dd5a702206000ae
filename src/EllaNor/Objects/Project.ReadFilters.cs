using System;
using System.Linq;
using System.Windows.Forms;

using EllaNor.Blocks;
using BlockType = EllaNor.Blocks.BlockType;
using System.Data;
using EllaNor.Busses;
using RXD.Blocks;
using System.Diagnostics.Eventing;
using System.Security.AccessControl;
using System.Linq.Expressions;
using Syncfusion.Windows.Forms;
using System.Drawing.Printing;
using System.IO.Ports;
using RXD.Base;

namespace EllaNor.Objects
{
    public partial class Project
    {
        private void ReadFiltersBlock(BinRXD rxd)
        {
            // Hardware filters come first so UseHwFilters is set before message-derived filters
            // are considered.
            var rxdExternInt = rxd.Where(x => x.Value is BinCanInterface)
                .Select(x => x.Value as BinCanInterface)
                .ToList();
            if (rxdExternInt.Count > 0)
            {
                foreach (var rxdInt in rxdExternInt)
                {
                    // The physical number is used directly as an index into Busses with no range
                    // check, unlike the message loop below.
                    byte phys = rxdInt[BinCanInterface.BinProp.PhysicalNumber];
                    for (int i = 0; i < rxdInt[BinCanInterface.BinProp.FilterCount]; i++)
                    {
                        (Busses[phys] as EllaNor.Busses.CANBus).UseHwFilters = true;
                        // A RANGE entry runs from ID1 to ID2; any other covers ID1 alone. Stop is
                        // the inverse of Accept.
                        CANFilter fil = new CANFilter()
                        {
                            Index = (uint)(Busses[phys] as EllaNor.Busses.CANBus).FilterList.Count,
                            IDLow = rxdInt[BinCanInterface.BinProp.ID1][i],
                            IDHigh = rxdInt[BinCanInterface.BinProp.FilterType][i] == FilterType.RANGE ? rxdInt[BinCanInterface.BinProp.ID2][i] : rxdInt[BinCanInterface.BinProp.ID1][i],
                            Stop = !rxdInt[BinCanInterface.BinProp.Accept][i],
                            Active = true,
                            Accept = rxdInt[BinCanInterface.BinProp.Accept][i],
                            Extended = rxdInt[BinCanInterface.BinProp.Extended][i],
                        };
                        (Busses[phys] as EllaNor.Busses.CANBus).FilterList.Add(fil);
                    }
                }
            }
            // Messages whose range starts at 0 or ends at uint.MaxValue are left out, so catch-all
            // ranges never become filters.
            var receivedMessages = rxd.Where(x => x.Value is BinCanMessage)
                .Where(ml => (ml.Value as BinCanMessage)[BinCanMessage.BinProp.MessageIdentStart] != 0
                    && (ml.Value as BinCanMessage)[BinCanMessage.BinProp.MessageIdentEnd] != uint.MaxValue
                    && (ml.Value as BinCanMessage)[BinCanMessage.BinProp.Direction] == DirectionType.Input);
            // The filters only apply to messages we receive, not ones we transmit.
            // In order to build the exclude list, we therefore find which messages do not respond to other messages, and which other
            // messages are not triggered by signals contained in those responses.
            // We do it this way around because all responses _should_ have trigger signals contained in their payload - if they do not,
            // we therefore don't _need_ to filter for them, so we can remove them from the exclusion list.
            // This may well be in general OTT, but it is unlikely that users will have that many messages to worry about.
            var excludedMessages = rxd.Where(r => r.Value is BinTrigger).Select(r => (ushort)(r.Value as BinTrigger)[BinTrigger.BinProp.InputUID1])
                .Union(rxd.Where(r => r.Value is BinCanSignal).Select(r => (ushort)(r.Value as BinCanSignal)[BinCanSignal.BinProp.MessageUID]))
                .Union(rxd.Where(r => r.Value is BinCanMessage).Select(r => (ushort)(r.Value as BinCanMessage)[BinCanMessage.BinProp.TriggeringMessageUniqueID]));
            // A received message survives only if no trigger input, signal or triggering-message
            // reference names its unique id, so a message already used elsewhere gets no filter of
            // its own.
            var remainingMessages = receivedMessages.Where(m => !excludedMessages.Any(u => u == m.Value.header.uniqueid)).Select(m => m.Value).ToList();
            var transmittedMessages = rxd.Where(x => x.Value is BinCanMessage)
                .Where(ml => (ml.Value as BinCanMessage)[BinCanMessage.BinProp.Direction] == DirectionType.OutputEvent
                    && (ml.Value as BinCanMessage)[BinCanMessage.BinProp.ResponseUID] > 0);
            // Finally remove anything responded to by transmitted messages.
            for (int idx = remainingMessages.Count - 1; idx >= 0; idx--)
            {
                BinCanMessage msg = remainingMessages[idx] as BinCanMessage;
                // Iterating backwards keeps earlier indices valid while RemoveAt shifts the tail
                // of the list.
                if (transmittedMessages.Any(y => (y.Value as BinCanMessage)[BinCanMessage.BinProp.ResponseUID] == msg.header.uniqueid))
                    remainingMessages.RemoveAt(idx);
            }
            foreach (BinCanMessage binMsg in remainingMessages)
            {
                // DetectBusChannel can return an index past the configured busses; such messages
                // are skipped rather than indexed out of range.
                byte idx = rxd.DetectBusChannel(binMsg[BinCanMessage.BinProp.InterfaceUID]);
                if (idx < Busses.Count)
                {
                    if (binMsg[BinCanMessage.BinProp.isJ1939])
                    {
                        // J1939 messages that feed a diagnostic block get no PGN filter here; only
                        // the rest are filtered by source, destination and PGN.
                        if (rxd.Where(x => x.Value is BinJ1939DM).Where(j => (j.Value as BinJ1939DM)[BinJ1939DM.BinProp.InputUID] == binMsg.header.uniqueid).ToList().Count <= 0)
                        {
                            // The J1939 block is added to the bus only once, when its filter list
                            // is still empty.
                            if ((Busses[idx] as EllaNor.Busses.CANBus).J1939Filters.Count == 0)
                                Busses[idx].AddBlock(BlockType.J1939);
                            var newfilter = new J1939Filter
                            {
                                Active = true,
                                SourceAddress = binMsg[BinCanMessage.BinProp.J1939Source],
                                DestinationAddress = binMsg[BinCanMessage.BinProp.J1939Destination],
                                PGN = binMsg[BinCanMessage.BinProp.MessageIdentStart],
                            };
                            (Busses[idx] as EllaNor.Busses.CANBus).J1939Filters.Add(newfilter);
                        }
                    }
                    else
                    {
                        // Once any interface supplied hardware filters for this bus,
                        // message-derived ID ranges are not added, so the hardware list stays as
                        // loaded.
                        if (!(Busses[idx] as EllaNor.Busses.CANBus).UseHwFilters)
                        {
                            // As with J1939, the filter block is created only on the first filter
                            // for the bus.
                            if ((Busses[idx] as EllaNor.Busses.CANBus).FilterList.Count == 0)
                                Busses[idx].AddBlock(BlockType.Filter);
                            var newfilter = new CANFilter
                            {
                                Index = (uint)(Busses[idx] as EllaNor.Busses.CANBus).FilterList.Count,
                                IDLow = binMsg[BinCanMessage.BinProp.MessageIdentStart],
                                IDHigh = binMsg[BinCanMessage.BinProp.MessageIdentEnd],
                                Stop = false,
                                Active = true,
                            };
                            (Busses[idx] as EllaNor.Busses.CANBus).FilterList.Add(newfilter);
                        }
                    }
                }
            }
        }
    }
}
