namespace FennoRel.FileObjects
{
    /// <summary>
    /// Vector binary logging file; BLFWriter writes it.
    /// </summary>
    public class BLF
    {
        public static readonly string Extension = ".blf";

        public static readonly string Filter = "Vector binary logging file (*.blf)|*.blf";
    }
}
