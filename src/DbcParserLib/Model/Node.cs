namespace DbcParserLib.Model
{
    /// <summary>
    /// A network node (ECU) named in the BU_ line.
    /// </summary>
    public class Node
    {
        public string Name { get; set; }
        public string Comment { get; set; }
    }
}
