namespace FennoRel.FileObjects
{
    /// <summary>
    /// Vector ASCII trace file. The writer itself belongs to a later step.
    /// </summary>
    public class ASC
    {
        public static readonly string Extension = ".asc";

        public static readonly string Filter = "Vector ASCII trace (*.asc)|*.asc";
    }
}
