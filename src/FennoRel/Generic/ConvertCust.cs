namespace FennoRel.Generic
{
    /// <summary>
    /// Number-to-text conversions for files.
    /// </summary>
    public static class ConvertCust
    {
        /// <summary>
        /// Upper-case hex without prefix or padding: 0x7E0 gives "7E0", 0 gives "0".
        /// </summary>
        public static string ToHex(uint value)
        {
            return value.ToString("X");
        }
    }
}
