namespace FennoRel.Helpers
{
    /// <summary>
    /// The XML configuration file type.
    /// </summary>
    public static class XmlHandler
    {
        /// <summary>
        /// Lower case: the console compares it with an already lower-cased extension.
        /// </summary>
        public static readonly string Extension = ".xml";
    }
}
