namespace MDF4xx.IO
{
    /// <summary>
    /// ASAM MDF 4 measurement file. The writer itself belongs to a later step.
    /// </summary>
    public class MDF
    {
        public static readonly string Extension = ".mf4";

        public static readonly string Filter = "MDF4 Files (*.mf4)|*.mf4";

        /// <summary>
        /// Write data blocks deflate-compressed (DZ blocks). The console sets it from
        /// Settings.Converter.UseMf4Compression.
        /// </summary>
        public static bool UseCompression { get; set; } = true;
    }
}
