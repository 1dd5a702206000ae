using System;
using System.IO;

namespace A2lParserLib
{
    /// <summary>
    /// An A2L (ASAM MCD-2 MC) description in the library, kept as an entry by its file names; no
    /// caller reads its content (measurements, characteristics), so none is parsed.
    /// </summary>
    public class A2lParser
    {
        /// <summary>
        /// The imported file (usually its full path).
        /// </summary>
        public string FileName { get; set; } = "";

        /// <summary>
        /// Name of the library copy (.isf) in the project; identifies the description.
        /// </summary>
        public string FileNameSerialized { get; set; } = "";

        /// <summary>
        /// Same library entry: the same FileNameSerialized (case-insensitive); without one, only
        /// the same object is equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(this, obj))
                return true;
            if (!(obj is A2lParser other))
                return false;
            if (string.IsNullOrEmpty(FileNameSerialized) || string.IsNullOrEmpty(other.FileNameSerialized))
                return false;
            return string.Equals(FileNameSerialized, other.FileNameSerialized, StringComparison.OrdinalIgnoreCase);
        }

        public override int GetHashCode()
        {
            if (string.IsNullOrEmpty(FileNameSerialized))
                return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);
            return StringComparer.OrdinalIgnoreCase.GetHashCode(FileNameSerialized);
        }

        public override string ToString()
        {
            try
            {
                return Path.GetFileNameWithoutExtension(FileName) ?? "";
            }
            catch (ArgumentException)
            {
                return FileName ?? "";
            }
        }
    }
}
