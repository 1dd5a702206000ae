using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Xml;

namespace FennoRel.Objects
{
    /// <summary>
    /// A project file (.rpf): a ZIP of the project folder. Each file entry gets a type: .xml
    /// files at the top of the archive by their root element (a module file or else a
    /// configuration XML, see GetXmlType), .isf library copies as Library, the rest (relation
    /// files, files in sub-folders such as Screen\layout.xml) as General. The archive stays open
    /// until Close.
    /// </summary>
    public class RexdeskProjectFile : IDisposable
    {
        private ZipArchive archive;
        private readonly List<KeyValuePair<string, EntryFileType>> entries = new List<KeyValuePair<string, EntryFileType>>();

        public RexdeskProjectFile(string fileName)
        {
            FileName = fileName;
            archive = ZipFile.OpenRead(fileName);
            foreach (ZipArchiveEntry entry in archive.Entries)
            {
                // Folder entries have no name part.
                if (entry.Name == "")
                {
                    continue;
                }
                entries.Add(new KeyValuePair<string, EntryFileType>(Normalize(entry.FullName), Classify(entry)));
            }
        }

        /// <summary>
        /// The .rpf file.
        /// </summary>
        public string FileName { get; private set; }

        /// <summary>
        /// The path (relative to the project folder, with this system's separator) of the
        /// index-th entry of that type, in archive order; null when there is no such entry.
        /// </summary>
        public string GetFileName(EntryFileType fileType, int index)
        {
            int found = 0;
            foreach (KeyValuePair<string, EntryFileType> entry in entries)
            {
                if (entry.Value == fileType)
                {
                    if (found == index)
                    {
                        return entry.Key;
                    }
                    found++;
                }
            }
            return null;
        }

        /// <summary>
        /// The type of the entry named fileName: its path in the archive, or just its file name
        /// (case ignored). General when the archive has no such entry.
        /// </summary>
        public EntryFileType GetFileType(string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                return EntryFileType.General;
            }
            string wanted = Normalize(fileName);
            foreach (KeyValuePair<string, EntryFileType> entry in entries)
            {
                if (string.Equals(entry.Key, wanted, StringComparison.OrdinalIgnoreCase))
                {
                    return entry.Value;
                }
            }
            foreach (KeyValuePair<string, EntryFileType> entry in entries)
            {
                if (string.Equals(Path.GetFileName(entry.Key), wanted, StringComparison.OrdinalIgnoreCase))
                {
                    return entry.Value;
                }
            }
            return EntryFileType.General;
        }

        /// <summary>
        /// Closes the archive; the entry types stay known.
        /// </summary>
        public void Close()
        {
            if (archive != null)
            {
                archive.Dispose();
                archive = null;
            }
        }

        public void Dispose()
        {
            Close();
        }

        /// <summary>
        /// ModuleXml when the file's root element is ModuleXml.RootElementName, ConfigXml when it
        /// is any other XML root, General when the file is missing or not XML.
        /// </summary>
        public static EntryFileType GetXmlType(string path)
        {
            try
            {
                using (FileStream stream = File.OpenRead(path))
                {
                    return GetXmlType(stream);
                }
            }
            catch (IOException)
            {
                return EntryFileType.General;
            }
            catch (UnauthorizedAccessException)
            {
                return EntryFileType.General;
            }
        }

        /// <summary>
        /// GetXmlType for XML read from a stream; only the start up to the root element is read.
        /// </summary>
        public static EntryFileType GetXmlType(Stream stream)
        {
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.DtdProcessing = DtdProcessing.Ignore;
            settings.IgnoreComments = true;
            settings.IgnoreProcessingInstructions = true;
            settings.IgnoreWhitespace = true;
            try
            {
                using (XmlReader reader = XmlReader.Create(stream, settings))
                {
                    if (reader.MoveToContent() != XmlNodeType.Element)
                    {
                        return EntryFileType.General;
                    }
                    return reader.LocalName == ModuleXml.RootElementName ? EntryFileType.ModuleXml : EntryFileType.ConfigXml;
                }
            }
            catch (XmlException)
            {
                return EntryFileType.General;
            }
        }

        private static EntryFileType Classify(ZipArchiveEntry entry)
        {
            string extension = Path.GetExtension(entry.Name).ToLowerInvariant();
            if (extension == ".isf")
            {
                return EntryFileType.Library;
            }
            bool topLevel = entry.FullName.IndexOfAny(new char[] { '/', '\\' }) < 0;
            if (extension == ".xml" && topLevel)
            {
                using (Stream stream = entry.Open())
                {
                    return GetXmlType(stream);
                }
            }
            return EntryFileType.General;
        }

        private static string Normalize(string name)
        {
            return name.Replace('\\', Path.DirectorySeparatorChar).Replace('/', Path.DirectorySeparatorChar);
        }
    }
}
