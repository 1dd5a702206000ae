/*
 * Abstract bus holding a list of blocks. AddBlock creates a block of the class mapped from its
 * type, stamps that type on it and links it back to this bus. RemoveBlock first resets the state
 * the block stands for, either on the concrete bus subclass or on the global project, and then
 * drops the block. GetBusClass maps a bus type to the subclass to instantiate, and each subclass
 * supplies its own caption text.
 */
using System;
using System.Collections.Generic;
using EllaNor.Blocks;
using EllaNor.xmlObjects;
using System.Windows.Forms;
using EllaNor.Objects;

namespace EllaNor.Busses
{
    public abstract class Bus
    {
        public string Name { get; set; }
        public BusType Type { get; set; }
        
        public byte Index { get; set; }
        public List<BaseBlock> Blocks { get; set; }
        
        /// <summary>
        /// Type is set again after construction because the mapped class may be plain BaseBlock,
        /// whose constructor leaves Type at its default. The block is added to the list before
        /// ParentBus is set, and the same instance is returned.
        /// </summary>
        public BaseBlock AddBlock(BlockType blockType)
        {
            BaseBlock item = (BaseBlock)Activator.CreateInstance(BaseBlock.GetBlockClassType(blockType));
            item.Type = blockType;
            this.Blocks.Add(item);
            item.ParentBus = this;
            return item;
        }

        public Bus()
        {
            Blocks = new List<BaseBlock>();
        }

        /// <summary>
        /// FlexRay and any unlisted bus type both resolve to CANBus, so a bus created from this
        /// lookup for them is a CANBus.
        /// </summary>
        public static Type GetBusClass(BusType busType)
        {
            switch (busType)
            {
                case BusType.Can:
                    return typeof(CANBus);
                case BusType.FlexRay:
                    return typeof(CANBus);
                case BusType.Channels:
                    return typeof(ChannelBus);
                case BusType.Partitions:
                    return typeof(PartitionBus);
                case BusType.Custom:
                    return typeof(CustomBus);
                case BusType.Lin:
                    return typeof(LinBus);
                default:
                    return typeof(CANBus);
            }
        }

        /// <summary>
        /// Finds the block by reference, and an item that is not in the list changes nothing. Each
        /// branch requires the bus to be the subclass it casts to: otherwise 'as' yields null and
        /// the member access throws. Resetting the matching bus data first means captions and
        /// emptiness checks stop reporting the feature.
        /// </summary>
        public void RemoveBlock(BaseBlock item)
        {
            foreach (BaseBlock lib in this.Blocks)
            {
                if (item == lib)
                {
                    // LogAll exists on both CANBus and PartitionBus, so the bus type picks which
                    // flag to clear. Other bus types keep their state for this block type.
                    if (item.Type == BlockType.LogAll)
                    {
                        if (this.Type == BusType.Can)
                        {
                            (this as CANBus).LogAll = false;
                        }else if(this.Type == BusType.Partitions)
                        {
                            (this as PartitionBus).LogAll = false;
                        }
                    }

                    if (item.Type == BlockType.LogErrors)
                    {
                        (this as CANBus).LogErrors = false;
                    }

                    if (item.Type == BlockType.Filter)
                    {
                        (this as CANBus).FilterList.Clear();
                    }

                    if (item.Type == BlockType.J1939)
                    {
                        (this as CANBus).J1939Filters.Clear();
                    }

                    if (item.Type == BlockType.PID)
                    {
                        (this as CANBus).SingleEventMsgs.Clear();
                        (this as CANBus).RepeatEventMsgs.Clear();
                    }

                    if (item.Type == BlockType.DigitalInput)
                    {
                        (this as ChannelBus).DigitalInList.Clear();
                    }
                    if (item.Type == BlockType.Accelerometer)
                    {
                        (this as ChannelBus).Accel = null;
                    }
                    if (item.Type == BlockType.Gyro)
                    {
                        (this as ChannelBus).Gyro = null;
                    }

                    if (item.Type == BlockType.GNSS)
                    {
                        (this as ChannelBus).GNSSItems.Clear();
                    }

                    if (item.Type == BlockType.ADC)
                    {
                        (this as ChannelBus).ADCList.Clear();
                    }

                    if (item.Type == BlockType.InternalParam)
                    {
                        (this as CustomBus).InternalParams.Clear();
                    }

                    if (item.Type == BlockType.LINLogAll)
                    {
                        (this as LinBus).LogAll = false;
                    }

                    if (item.Type == BlockType.LINMaster)
                    {
                        // The LIN schedule table is project-wide, so removing the master block
                        // clears it for the whole project. This also makes LinBus.GetCaption drop
                        // its schedule-table line.
                        Globals.MainProject.LinTable = null;
                    }

                    if (item.Type == BlockType.DAQ)
                    {
                        // Snapshots are project-wide state too, so they are cleared on the project
                        // rather than on this bus.
                        Globals.MainProject.Snapshots.Clear();
                    }

                    if (item.Type == BlockType.Periodic)
                    {
                        (this as CustomBus).CanMessages.Clear();
                        // The messages window is hidden only when it exists and has not been
                        // disposed.
                        if (Globals.FrmMessages != null && !Globals.FrmMessages.IsDisposed)
                        {
                            Globals.DockManager.SetDockVisibility(Globals.FrmMessages, false);
                        }
                    }

                    // Removing and then returning at once matters here. If the foreach kept going
                    // after the list was modified, the next iteration would throw.
                    this.Blocks.Remove(item);
                    return;
                }
            }
        }

        public abstract string GetCaption();

        /// <summary>
        /// True only when no blocks are attached, whatever flags or lists the subclass still holds.
        /// </summary>
        public bool BusEmpty()
        {
            return Blocks.Count == 0;
        }
    }
}
