using System.Collections.Generic;

namespace FennoRel.FileObjects
{
    /// <summary>
    /// A LIN schedule table: the frames the master sends, in order.
    /// </summary>
    public class LdfTable
    {
        public string Name { get; set; } = "";
        public List<LdfSlot> Slots { get; set; } = new List<LdfSlot>();

        public int SlotCount
        {
            get { return Slots == null ? 0 : Slots.Count; }
        }
    }

    /// <summary>
    /// One entry of a schedule table: a frame and the delay before the next slot.
    /// </summary>
    public class LdfSlot
    {
        /// <summary>
        /// Frame name.
        /// </summary>
        public string Frame { get; set; } = "";

        /// <summary>
        /// Frame identifier (0 to 63).
        /// </summary>
        public uint FrameID { get; set; }

        /// <summary>
        /// Slot delay in ms.
        /// </summary>
        public ushort Delay { get; set; }

        public byte DLC { get; set; }
    }
}
