/*
 * Declares library view options: combinable column flags, tree depth levels and save targets.
 */
using System;

namespace EllaNor.Forms
{
    [Flags]
    public enum LibraryColumns
    {
        Tree = 1,
        Message = 2,
        Signal = 4,
        TreeExtended = 8,
        /// <summary>
        /// Full is 7 and leaves out TreeExtended (8).
        /// </summary>
        Full = Tree | Message | Signal,
    }

    public enum LibraryTreeLevel
    {
        File,
        Message,
        Signal,
    }

    public enum SaveAs
    {
        None,
        XML,
        Project,
    }
}
