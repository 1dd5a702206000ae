using System;
using System.Globalization;
using System.Xml;

namespace EllaNor.Parser
{
    /// <summary>
    /// Shared helpers for classes that build or read an XmlDocument: child elements with a text
    /// value, attributes, and the text form of bool values.
    /// </summary>
    public class XMLBase
    {
        /// <summary>
        /// The timing of one CAN bit phase (nominal or CAN FD data phase). TSeg1, TSeg2, SJW and
        /// BRP are the controller values; SP is the sample point in percent and BR the bit rate in
        /// bit/s.
        /// </summary>
        public struct OneBitTimingProp
        {
            public byte TSeg1;
            public byte TSeg2;
            public byte SJW;
            public byte BRP;
            public float SP;
            public ulong BR;
        }

        /// <summary>
        /// The document being built or read. The Add methods create their nodes in the parent's
        /// own document, and in this one (made on first need) when the parent has none.
        /// </summary>
        public XmlDocument XmlDocument { get; set; }

        /// <summary>
        /// Appends an element named name to parent, with the value as its text, and returns it.
        /// With cdata the text is written as a CDATA section, so it may hold markup characters.
        /// </summary>
        public XmlNode AddNode(XmlNode parent, string name, string value, bool cdata)
        {
            XmlDocument doc = OwnerOf(parent);
            XmlNode node = doc.CreateElement(name);
            if (value == null)
            {
                value = "";
            }
            if (cdata)
            {
                node.AppendChild(doc.CreateCDataSection(value));
            }
            else
            {
                node.InnerText = value;
            }
            parent.AppendChild(node);
            return node;
        }

        public XmlNode AddNode(XmlNode parent, string name, string value)
        {
            return AddNode(parent, name, value, false);
        }

        /// <summary>
        /// Bool values are written as "true" or "false", which ToBool reads back.
        /// </summary>
        public XmlNode AddNode(XmlNode parent, string name, bool value)
        {
            return AddNode(parent, name, BoolToStr(value), false);
        }

        /// <summary>
        /// Numbers are written in the current culture, the way the readers parse them back
        /// (Convert.ToDouble, Convert.ToByte).
        /// </summary>
        public XmlNode AddNode(XmlNode parent, string name, double value)
        {
            return AddNode(parent, name, value.ToString(CultureInfo.CurrentCulture), false);
        }

        public XmlNode AddNode(XmlNode parent, string name, float value)
        {
            return AddNode(parent, name, value.ToString(CultureInfo.CurrentCulture), false);
        }

        public XmlNode AddNode(XmlNode parent, string name, long value)
        {
            return AddNode(parent, name, value.ToString(CultureInfo.CurrentCulture), false);
        }

        public XmlNode AddNode(XmlNode parent, string name, ulong value)
        {
            return AddNode(parent, name, value.ToString(CultureInfo.CurrentCulture), false);
        }

        /// <summary>
        /// Adds (or replaces) the attribute name on node, with the value's text.
        /// </summary>
        public void AddAttr(XmlNode node, string name, string value)
        {
            XmlDocument doc = OwnerOf(node);
            XmlAttribute attr = doc.CreateAttribute(name);
            attr.Value = value ?? "";
            node.Attributes.SetNamedItem(attr);
        }

        public void AddAttr(XmlNode node, string name, bool value)
        {
            AddAttr(node, name, BoolToStr(value));
        }

        public void AddAttr(XmlNode node, string name, long value)
        {
            AddAttr(node, name, value.ToString(CultureInfo.CurrentCulture));
        }

        public void AddAttr(XmlNode node, string name, ulong value)
        {
            AddAttr(node, name, value.ToString(CultureInfo.CurrentCulture));
        }

        public void AddAttr(XmlNode node, string name, double value)
        {
            AddAttr(node, name, value.ToString(CultureInfo.CurrentCulture));
        }

        /// <summary>
        /// "true", "1", "yes" and "on" (any case, surrounding spaces ignored) are true; everything
        /// else, including null, is false.
        /// </summary>
        public bool ToBool(string value)
        {
            if (value == null)
            {
                return false;
            }
            switch (value.Trim().ToLowerInvariant())
            {
                case "true":
                case "1":
                case "yes":
                case "on":
                    return true;
                default:
                    return false;
            }
        }

        protected static string BoolToStr(bool value)
        {
            return value ? "true" : "false";
        }

        /// <summary>
        /// Nodes are created in the document that owns the parent; a document node is its own
        /// owner. Without either, the XmlDocument property is used.
        /// </summary>
        private XmlDocument OwnerOf(XmlNode node)
        {
            if (node is XmlDocument document)
            {
                return document;
            }
            if (node != null && node.OwnerDocument != null)
            {
                return node.OwnerDocument;
            }
            if (XmlDocument == null)
            {
                XmlDocument = new XmlDocument();
            }
            return XmlDocument;
        }
    }
}
