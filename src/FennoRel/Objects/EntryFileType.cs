/*
 * Declares a byte-backed entry file kind and a callback type receiving a Plugged flag.
 */
namespace FennoRel.Objects
{
    public enum EntryFileType : byte
    {
        General,
        ConfigXml,
        Library,
        ModuleXml,
    }

    public delegate void RexChangedNotify(bool Plugged);
}
