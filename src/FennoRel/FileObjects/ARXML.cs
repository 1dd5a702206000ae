using System;

namespace FennoRel.FileObjects
{
    /// <summary>
    /// An AUTOSAR system description (ARXML) read for its CAN frames; Library.CANfromARXMLFile
    /// turns those into a DBC.
    /// </summary>
    public class ARXML
    {
        /// <summary>
        /// The file that was read.
        /// </summary>
        public string FileName { get; set; } = "";

        /// <summary>
        /// Reads an ARXML file. The reader is not written yet.
        /// </summary>
        public void LoadFromFile(string fileName)
        {
            throw new NotImplementedException("signal database parsing: next step");
        }
    }
}
