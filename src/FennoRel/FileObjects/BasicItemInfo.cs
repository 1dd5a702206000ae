namespace FennoRel.FileObjects
{
    /// <summary>
    /// What every signal-database item (a DBC or LDF signal) has in common: its name, units and
    /// comment. Snapshot.Item holds one of these.
    /// </summary>
    public class BasicItemInfo
    {
        public string Name { get; set; } = "";
        public string Units { get; set; } = "";
        public string Comment { get; set; } = "";

        /// <summary>
        /// The item's name; trigger texts (TriggerByParameter.GetText) print the item this way.
        /// </summary>
        public override string ToString()
        {
            return Name ?? "";
        }
    }
}
