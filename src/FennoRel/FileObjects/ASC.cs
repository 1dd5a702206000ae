namespace FennoRel.FileObjects
{
    /// <summary>
    /// Vector ASCII trace file; DataHelper writes it (the lines are RecBase.asASCII).
    /// </summary>
    public class ASC
    {
        public static readonly string Extension = ".asc";

        public static readonly string Filter = "Vector ASCII trace (*.asc)|*.asc";
    }
}
