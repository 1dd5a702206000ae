// Stand-in for Syncfusion's AppStateSerializer (part of the paid Syncfusion library that no registry
// here serves), written from the program's use of it: the docking manager's state kept in an XML
// file. In XMLFile mode the store is a path without extension; ".xml" is added.
using System.IO;
using System.Xml.Linq;

namespace Syncfusion.Runtime.Serialization
{
    public enum SerializeMode
    {
        XMLFile
    }

    public class AppStateSerializer
    {
        private readonly string fileName;

        internal XDocument Document { get; }

        /// <summary>
        /// Reads the state already in the file, when there is one.
        /// </summary>
        public AppStateSerializer(SerializeMode mode, object store)
        {
            fileName = store + ".xml";
            Document = File.Exists(fileName) ? XDocument.Load(fileName) : new XDocument(new XElement("DockState"));
        }

        /// <summary>
        /// Writes the state to the file.
        /// </summary>
        public void PersistNow()
        {
            Document.Save(fileName);
        }
    }
}
