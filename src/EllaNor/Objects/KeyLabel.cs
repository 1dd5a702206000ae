namespace EllaNor.Objects
{
    /// <summary>
    /// One encryption key the user keeps: its label names the key container
    /// ("DalnonoKey_" + Label), and Active marks the key last chosen for the logger. The list is
    /// stored with GroBuf (public properties) in IniFilesPath\strings.
    /// </summary>
    public class KeyLabel
    {
        public KeyLabel()
        {
            Label = "";
        }

        public bool Active { get; set; }

        public string Label { get; set; }

        public override string ToString()
        {
            return Label;
        }
    }
}
