using System;
using System.IO;

namespace FennoRel.FileObjects
{
    /// <summary>
    /// File naming shared by the library's signal databases (DBC, LDF, A2L).
    /// FileName is the imported file (usually its full path); FileNameSerialized is the name of
    /// the library copy (.isf) in the project and identifies the database in the library, in
    /// bus-channel references and in triggers.
    /// </summary>
    public abstract class SignalDatabaseFile
    {
        public string FileName { get; set; } = "";
        public string FileNameSerialized { get; set; } = "";

        /// <summary>
        /// FileName without folder and extension (the library tree's node text).
        /// </summary>
        public string FileNameNoExt
        {
            get { return SafePath(() => Path.GetFileNameWithoutExtension(FileName)); }
        }

        /// <summary>
        /// The folder FileName was imported from; empty when FileName has none.
        /// </summary>
        public string FileLocation
        {
            get { return SafePath(() => Path.GetDirectoryName(FileName)); }
        }

        static string SafePath(Func<string> f)
        {
            try
            {
                return f() ?? "";
            }
            catch (ArgumentException)
            {
                return "";
            }
        }

        /// <summary>
        /// Two databases are the same library entry when they have the same FileNameSerialized
        /// (case-insensitive); without one, only the same object is equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(this, obj))
                return true;
            if (obj == null || obj.GetType() != GetType())
                return false;
            var other = (SignalDatabaseFile)obj;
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
            return FileNameNoExt;
        }
    }
}
