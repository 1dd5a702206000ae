/*
 * Turns diagnostic request chains in the binary configuration into CAN output messages.
 * Output-event messages that name a response UID are collected once. Then, for each of the four
 * CAN channels, the bus is found or created. The chain that starts at a UDS block's first message
 * on that channel is walked through its next-message links, and each message is added to the bus
 * as a single or repeating event. A bus that ends up with any event messages gets a PID block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FennoRel.Objects;
using FennoRel.FileObjects;
using EllaNor.Blocks;

namespace EllaNor.Objects
{
    public partial class Project
    {
        /// <summary>
        /// Converts the diagnostic request chains of the configuration to OutputMessages on the CAN busses
        /// </summary>
        private void ReadDiagBlock (RXD.Base.BinRXD rxd)
        {
            // Only output-event CAN messages that name a response UID count as diagnostic
            // requests, and later lookups by UID search only this list.
            var diagMsgs = rxd.Where(x => x.Value is RXD.Blocks.BinCanMessage && (x.Value as RXD.Blocks.BinCanMessage)[RXD.Blocks.BinCanMessage.BinProp.Direction] == RXD.Blocks.DirectionType.OutputEvent && (x.Value as RXD.Blocks.BinCanMessage)[RXD.Blocks.BinCanMessage.BinProp.ResponseUID] > 0).Select(x => x.Value).ToList();

            for (int i = 0; i < 4; i++)
            {
                // A missing channel gets a new bus with that index, so buses for channels 0 to 3
                // all exist afterwards.
                var bus = (EllaNor.Busses.CANBus)Busses.Where(x => x.Type == EllaNor.xmlObjects.BusType.Can && x.Index == i).FirstOrDefault();
                if (bus == null)
                {
                    bus = new EllaNor.Busses.CANBus();
                    bus.Index = (byte)i;
                    Busses.Add(bus);
                }

                List<RXD.Blocks.BinCanMessage> udsList = new List<RXD.Blocks.BinCanMessage>();
                // Yields the same list on every pass of the outer loop.
                var udsIds = rxd.Where(x => x.Value is RXD.Blocks.BinUDS).Select(x => (x.Value as RXD.Blocks.BinUDS)[RXD.Blocks.BinUDS.BinProp.FirstUDSMessageUID]).ToList();
                // The chain starts at the diagnostic message of this bus whose UID is named as the
                // first message of some UDS block.
                var udsFirst = diagMsgs.FirstOrDefault(x => udsIds.Contains(x.Index) && rxd.DetectBusChannel(x[RXD.Blocks.BinCanMessage.BinProp.InterfaceUID]) == i);
                if (udsFirst != null)
                {
                    var udsCurrent = udsFirst as RXD.Blocks.BinCanMessage;
                    // The walk stops when the successor is already collected, which means the
                    // chain loops, or through the break when the successor UID is 0.
                    while (udsList.Contains(rxd[udsCurrent[RXD.Blocks.BinCanMessage.BinProp.NextOutputMessageID]]) == false)
                    {
                        udsList.Add(udsCurrent);
                        // A message without successor stays current, so the break below ends the walk.
                        udsCurrent = (diagMsgs.FirstOrDefault(x => x.Index == udsCurrent[RXD.Blocks.BinCanMessage.BinProp.NextOutputMessageID]) as RXD.Blocks.BinCanMessage) ?? udsCurrent;
                        if (udsCurrent[RXD.Blocks.BinCanMessage.BinProp.NextOutputMessageID] == 0)
                        {
                            break;
                        }
                    }
                    // The last message reached is not added inside the loop, so it is added here.
                    if (udsList.Contains(udsCurrent) == false)
                    {
                        udsList.Add(udsCurrent);
                    }
                    // For a looping chain this moves to the message the loop returns to, while for
                    // a chain that ends the last message stays current.
                    if (udsCurrent[RXD.Blocks.BinCanMessage.BinProp.NextOutputMessageID] > 0)
                    {
                        udsCurrent = diagMsgs.FirstOrDefault(x => x.Index == udsCurrent[RXD.Blocks.BinCanMessage.BinProp.NextOutputMessageID]) as RXD.Blocks.BinCanMessage;
                    }
                    // Example: A→B→C→B gives the list A, B, C and index 1, so A is sent once and B
                    // and C repeat. A→B→0 also gives index 1, but since that chain ends, both are
                    // sent once.
                    var index = udsList.IndexOf(udsCurrent);
                    if (index >= 0)
                    {
                        for (int k = 0; k < udsList.Count; k++)
                        {
                            OutputMessage outputMsg = new OutputMessage();
                            EllaNor.Helpers.OutputMessageHelper.FromRXD(outputMsg, udsList[k], rxd);
                            // The interface's physical number sets exactly one of the four flags,
                            // and a number above 3 sets none.
                            outputMsg.Can0 = (rxd[udsList[k][RXD.Blocks.BinCanMessage.BinProp.InterfaceUID]] as RXD.Blocks.BinCanInterface)[RXD.Blocks.BinCanInterface.BinProp.PhysicalNumber] == 0;
                            outputMsg.Can1 = (rxd[udsList[k][RXD.Blocks.BinCanMessage.BinProp.InterfaceUID]] as RXD.Blocks.BinCanInterface)[RXD.Blocks.BinCanInterface.BinProp.PhysicalNumber] == 1;
                            outputMsg.Can2 = (rxd[udsList[k][RXD.Blocks.BinCanMessage.BinProp.InterfaceUID]] as RXD.Blocks.BinCanInterface)[RXD.Blocks.BinCanInterface.BinProp.PhysicalNumber] == 2;
                            outputMsg.Can3 = (rxd[udsList[k][RXD.Blocks.BinCanMessage.BinProp.InterfaceUID]] as RXD.Blocks.BinCanInterface)[RXD.Blocks.BinCanInterface.BinProp.PhysicalNumber] == 3;

                            // Messages before the start of the loop, or every message of a chain
                            // that ends, go out once.
                            if (k < index || udsCurrent[RXD.Blocks.BinCanMessage.BinProp.NextOutputMessageID] == 0)
                            {
                                bus.SingleEventMsgs.Add(outputMsg);
                                continue;
                            }
                            bus.RepeatEventMsgs.Add(outputMsg);
                        }
                    }
                    // The counts include any messages the bus already held before this method ran.
                    if (bus.SingleEventMsgs.Count > 0 || bus.RepeatEventMsgs.Count > 0)
                    {
                        bus.AddBlock(BlockType.PID);
                    }
                }
            }
        }
    }
}
