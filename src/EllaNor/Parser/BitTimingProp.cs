using System;
using System.Globalization;
using System.IO;
using System.Xml;

namespace EllaNor.Parser
{
    /// <summary>
    /// The user's own bit timing for one CAN bus. BitTimingArr[0] holds the nominal (arbitration)
    /// phase and BitTimingArr[1] the CAN FD data phase; callers change the entries in place
    /// (by ref), so it is an array of structs.
    /// </summary>
    public class BitTimingProp : XMLBase
    {
        /// <summary>
        /// The element names of the two phases, in BitTimingArr order.
        /// </summary>
        private static readonly string[] PhaseName = new string[] { "ARBITER", "DATA" };

        /// <summary>
        /// On: the bus uses the values in BitTimingArr instead of the ones derived from its speed.
        /// </summary>
        public bool UseBitTiming;

        /// <summary>
        /// On: the bus is CAN FD, so the data phase (BitTimingArr[1]) is used as well.
        /// </summary>
        public bool FDFlag;

        public OneBitTimingProp[] BitTimingArr;

        public BitTimingProp()
        {
            BitTimingArr = new OneBitTimingProp[2];
        }

        /// <summary>
        /// A readable dump, one "Name: value" line per field, each line ended by a new line.
        /// </summary>
        public string PropToString()
        {
            string endLine = Environment.NewLine;
            string text = "UseBitTiming: " + Convert.ToString(UseBitTiming) + endLine +
                "FDFlag: " + Convert.ToString(FDFlag) + endLine;
            for (int i = 0; i < BitTimingArr.Length; i++)
            {
                string prefix = i < PhaseName.Length ? PhaseName[i] : "PHASE" + i;
                OneBitTimingProp p = BitTimingArr[i];
                text += prefix + " TSeg1: " + Convert.ToString(p.TSeg1) + endLine +
                    prefix + " TSeg2: " + Convert.ToString(p.TSeg2) + endLine +
                    prefix + " SJW: " + Convert.ToString(p.SJW) + endLine +
                    prefix + " BRP: " + Convert.ToString(p.BRP) + endLine +
                    prefix + " SP: " + Convert.ToString(p.SP) + endLine +
                    prefix + " BR: " + Convert.ToString(p.BR) + endLine;
            }
            return text;
        }

        /// <summary>
        /// Writes the settings to fileName (overwritten), creating its folder if needed:
        /// &lt;BIT-TIMINGS use-bit-timing=".." fd=".."&gt; with one &lt;BIT-TIMING phase="ARBITER|DATA"&gt;
        /// per entry holding TSEG1, TSEG2, SJW, BRP, SAMPLING and BAUD-RATE, the element names
        /// ParserXML uses for a bus's bit timing. Numbers are written invariantly.
        /// </summary>
        public void XMLSave(string fileName)
        {
            XmlDocument = new XmlDocument();
            XmlDocument.AppendChild(XmlDocument.CreateXmlDeclaration("1.0", "UTF-8", null));
            XmlNode root = XmlDocument.CreateElement("BIT-TIMINGS");
            XmlDocument.AppendChild(root);
            AddAttr(root, "use-bit-timing", UseBitTiming);
            AddAttr(root, "fd", FDFlag);
            for (int i = 0; i < BitTimingArr.Length; i++)
            {
                OneBitTimingProp p = BitTimingArr[i];
                XmlNode node = XmlDocument.CreateElement("BIT-TIMING");
                AddAttr(node, "phase", i < PhaseName.Length ? PhaseName[i] : Convert.ToString(i));
                AddNode(node, "TSEG1", Convert.ToString(p.TSeg1, CultureInfo.InvariantCulture));
                AddNode(node, "TSEG2", Convert.ToString(p.TSeg2, CultureInfo.InvariantCulture));
                AddNode(node, "SJW", Convert.ToString(p.SJW, CultureInfo.InvariantCulture));
                AddNode(node, "BRP", Convert.ToString(p.BRP, CultureInfo.InvariantCulture));
                AddNode(node, "SAMPLING", p.SP.ToString(CultureInfo.InvariantCulture));
                AddNode(node, "BAUD-RATE", p.BR.ToString(CultureInfo.InvariantCulture));
                root.AppendChild(node);
            }
            string dir = Path.GetDirectoryName(fileName);
            if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            XmlDocument.Save(fileName);
        }
    }
}
