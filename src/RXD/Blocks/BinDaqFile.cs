using RXD.Base;

namespace RXD.Blocks
{
    /// <summary>
    /// The file a snapshot group is written to: format, the block it takes its data from (type
    /// InputTypeID, UID InputUID) and the upload period in ms.
    /// </summary>
    public class BinDaqFile : BinBase
    {
        /// <summary>
        /// The block's settings, in the order of its binary layout.
        /// </summary>
        public enum BinProp
        {
            NameSize,
            Name,
            FileType,
            InputTypeID,
            InputUID,
            UploadRate
        }

        public enum FileType : byte
        {
            JSON = 0
        }

        public BinDaqFile(BinHeader header = null) : base(header, BlockType.DAQFILE, 1)
        {
            AddProperty(BinProp.NameSize, typeof(ushort));
            AddProperty(BinProp.Name, typeof(string), BinProp.NameSize);
            AddProperty(BinProp.FileType, typeof(FileType));
            AddProperty(BinProp.InputTypeID, typeof(BlockType));
            AddProperty(BinProp.InputUID, typeof(ushort));
            AddProperty(BinProp.UploadRate, typeof(uint));
        }
    }
}
