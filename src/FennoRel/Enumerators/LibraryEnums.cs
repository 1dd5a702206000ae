namespace FennoRel.Enumerators
{
    /// <summary>
    /// Indexes of the library tree's image list (FormDbcLibrary.imageList1).
    /// </summary>
    public enum LibraryItemImage
    {
        dbc_unlinked = 0,
        message = 1,
        item = 2,
        dbc_linked = 4,
        ldf_linked = 6,
        ldf_unlinked = 8,
        a2l_unlinked = 9,
        a2l_linked = 10,
    }

    /// <summary>
    /// Sub-item indexes of the library tree's columns; sub-item i is column i + 1, column 0 being
    /// the tree. Messages and signals share columns: size/length, type, transmitter/units, comment.
    /// A file node shows its location in the comment column.
    /// </summary>
    public enum LibraryColumnIndex
    {
        Length = 0,
        MessageType = 1,
        MessageChannel = 2,
        Units = 2,
        StartBit = 3,
        BitCount = 4,
        ByteOrder = 5,
        MessageValueType = 6,
        Conversion = 7,
        Comment = 8,
        FileLocation = 8,
    }
}
