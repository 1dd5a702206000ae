/*
 * Collects the CAN frames of an ARXML document as DBC messages. LoadFromFile indexes every element
 * that has a SHORT-NAME by its path, then walks each CAN-FRAME-TRIGGERING and follows its
 * references through Ref: from the triggering to the frame, from the frame to its PDUs, and from
 * each PDU to its I-signals. ReadSignal turns each mapped signal into an item, taking the value
 * type from the base type and a linear factor and offset from the compu method. Ref reads byPath,
 * which LoadFromFile rebuilds first on every call, so signals can only be read during a load.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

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
        /// The CAN frames of the file, one for each frame triggering (identifier, addressing mode,
        /// CAN FD or not), with the signals of the I-signal PDUs mapped into the frame.
        /// </summary>
        public List<DbcMessage> CanFrames { get; } = new List<DbcMessage>();

        /// <summary>
        /// Maps paths such as "/Pkg/F1" to elements. When two elements share a path, the later one
        /// in document order wins because the indexer overwrites. The field is null until the first
        /// load.
        /// </summary>
        Dictionary<string, XElement> byPath;

        /// <summary>
        /// Reads an ARXML file. References name an element by the path of SHORT-NAMEs from the
        /// root. A signal's start position is taken as DBC writes it (for most significant byte
        /// first, the most significant bit), moved by the byte position of its PDU in the frame.
        /// </summary>
        public void LoadFromFile(string fileName)
        {
            XDocument doc;
            // Only malformed XML is caught here. A missing or unreadable file still throws, before
            // FileName or CanFrames change.
            try
            {
                doc = XDocument.Load(fileName);
            }
            catch (System.Xml.XmlException)
            {
                // A file that is not XML has no CAN frames.
                doc = new XDocument();
            }
            FileName = fileName;
            CanFrames.Clear();
            byPath = new Dictionary<string, XElement>();
            // A path is built root first from the element and from those of its ancestors that
            // have a short name. Wrapper elements without one are left out, so a frame "F1" inside
            // a package "Pkg" is stored as "/Pkg/F1".
            foreach (var e in doc.Descendants().Where(e => ShortName(e) != null))
                byPath["/" + string.Join("/", e.AncestorsAndSelf().Reverse().Select(ShortName).Where(n => n != null))] = e;

            foreach (var trig in doc.Descendants().Where(e => e.Name.LocalName == "CAN-FRAME-TRIGGERING"))
            {
                var frame = Ref(trig, "FRAME-REF");
                // Triggerings are skipped when their frame does not resolve or when their
                // identifier is not plain decimal digits.
                if (frame == null || !uint.TryParse(Value(trig, "IDENTIFIER"), out uint id))
                    continue;
                bool extended = Value(trig, "CAN-ADDRESSING-MODE") == "EXTENDED";
                // A frame counts as CAN FD when either its transmit or its receive behaviour says
                // CAN-FD.
                bool fd = Value(trig, "CAN-FRAME-TX-BEHAVIOR") == "CAN-FD" || Value(trig, "CAN-FRAME-RX-BEHAVIOR") == "CAN-FD";
                // DLC falls back to 8 when the frame has no FRAME-LENGTH.
                var msg = new DbcMessage
                {
                    Name = ShortName(frame),
                    CANID = id,
                    MsgType = fd ? (extended ? DBCMessageType.CanFDExtended : DBCMessageType.CanFDStandard) : (extended ? DBCMessageType.Extended : DBCMessageType.Standard),
                    DLC = byte.Parse(Value(frame, "FRAME-LENGTH") ?? "8")
                };
                // A frame triggered again with the same identifier, type and name is kept only
                // once, and its signals are not read a second time.
                if (CanFrames.Any(m => m.CANID == msg.CANID && m.MsgType == msg.MsgType && m.Name == msg.Name))
                    continue;
                foreach (var pduMap in Children(frame, "PDU-TO-FRAME-MAPPING"))
                {
                    var pdu = Ref(pduMap, "PDU-REF");
                    // The PDU position is rounded down to a whole byte by integer division: a
                    // START-POSITION of 13 becomes 13 / 8 * 8 = 8.
                    int pduOffset = int.Parse(Value(pduMap, "START-POSITION") ?? "0") / 8 * 8;
                    if (pdu == null)
                        continue;
                    // Children searches descendants at any depth, not only direct children.
                    foreach (var sigMap in Children(pdu, "I-SIGNAL-TO-I-PDU-MAPPING"))
                    {
                        var signal = Ref(sigMap, "I-SIGNAL-REF");
                        if (signal != null)
                            msg.Items.Add(ReadSignal(signal, sigMap, pduOffset, id));
                    }
                }
                CanFrames.Add(msg);
            }
        }

        /// <summary>
        /// The start bit is the signal's position in its PDU plus the PDU offset: position 4 in a
        /// PDU at bit 16 gives 20. Any packing order other than MOST-SIGNIFICANT-BYTE-FIRST,
        /// including none, is read as Intel.
        /// </summary>
        DbcItem ReadSignal(XElement signal, XElement sigMap, int pduOffset, uint id)
        {
            var item = new DbcItem
            {
                Name = ShortName(signal),
                StartBit = int.Parse(Value(sigMap, "START-POSITION") ?? "0") + pduOffset,
                BitCount = int.Parse(Value(signal, "LENGTH") ?? "0"),
                ByteOrder = Value(sigMap, "PACKING-BYTE-ORDER") == "MOST-SIGNIFICANT-BYTE-FIRST" ? DBCByteOrder.Motorola : DBCByteOrder.Intel,
                Ident = id,
                Conversion = new Conversion { Type = ConversionType.Formula }
            };
            var baseType = Ref(signal, "BASE-TYPE-REF");
            string encoding = baseType == null ? null : Value(baseType, "BASE-TYPE-ENCODING");
            // Other encodings leave ValueType at the default DbcItem gives it.
            if (encoding == "2C")
                item.ValueType = DBCValueType.Signed;
            else if (encoding == "IEEE754")
                item.ValueType = Value(baseType, "BASE-TYPE-SIZE") == "64" ? DBCValueType.IEEEDouble : DBCValueType.IEEEFloat;

            // The compu method comes from the I-signal, or else from its system signal. Ref
            // returns null for a null element, so a missing system signal gives null here.
            var compu = Ref(signal, "COMPU-METHOD-REF") ?? Ref(Ref(signal, "SYSTEM-SIGNAL-REF"), "COMPU-METHOD-REF");
            // Only the first rational coefficient set of the internal-to-physical conversion is
            // used. Without one, the Formula keeps its defaults.
            var coeffs = compu == null ? null : Children(compu, "COMPU-INTERNAL-TO-PHYS").SelectMany(c => Children(c, "COMPU-RATIONAL-COEFFS")).FirstOrDefault();
            if (coeffs != null)
            {
                double[] num = Children(coeffs, "COMPU-NUMERATOR").SelectMany(n => Children(n, "V")).Select(v => Number(v.Value)).ToArray();
                // The denominator is its first V, or 1 when there is none.
                double den = Children(coeffs, "COMPU-DENOMINATOR").SelectMany(n => Children(n, "V")).Select(v => Number(v.Value)).DefaultIfEmpty(1).First();
                // With numerator 10, 5 and denominator 2, this gives offset 10 / 2 = 5 and factor
                // 5 / 2 = 2.5.
                item.Conversion.Formula.CoeffC = num.Length > 0 ? num[0] / den : 0;
                item.Conversion.Formula.CoeffB = num.Length > 1 ? num[1] / den : 1;
            }
            // Units are set only when both the compu method and its unit resolve. The display name
            // is preferred over the short name.
            var unit = Ref(compu, "UNIT-REF");
            if (unit != null)
                item.Units = Value(unit, "DISPLAY-NAME") ?? ShortName(unit);
            return item;
        }

        static string ShortName(XElement e)
        {
            // Only a direct SHORT-NAME child counts. The result is null for a null element or for
            // one without a short name.
            return e?.Elements().FirstOrDefault(c => c.Name.LocalName == "SHORT-NAME")?.Value.Trim();
        }

        static IEnumerable<XElement> Children(XElement e, string name)
        {
            // Matches on the local name only, ignoring namespaces, and returns matches in document
            // order. Because it searches at any depth, Value can pick up a same-named element from
            // a nested structure.
            return e.Descendants().Where(c => c.Name.LocalName == name);
        }

        static string Value(XElement e, string name)
        {
            return Children(e, name).FirstOrDefault()?.Value.Trim();
        }

        XElement Ref(XElement e, string name)
        {
            // The text of the first named descendant is looked up as an exact path, including the
            // leading slash. An unresolved reference gives null.
            string path = e == null ? null : Value(e, name);
            return path != null && byPath.TryGetValue(path, out var target) ? target : null;
        }

        static double Number(string s)
        {
            // Uses invariant culture, so "0.5" and exponents parse whatever the machine's locale
            // is.
            return double.Parse(s.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture);
        }
    }
}
