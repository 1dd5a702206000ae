using FennoRel.FileObjects;
using System;
using System.Collections.Generic;
using System.IO;

namespace A2lParserLib
{
    /// <summary>
    /// An A2L (ASAM MCD-2 MC) description in the library: its file names, its MEASUREMENT objects
    /// (the items XCP can read from the module's memory) and the CAN identifiers of its XCP on CAN
    /// interface. Nothing else in the file (characteristics, conversions) is read.
    /// </summary>
    public class A2lParser : SignalDatabaseFile
    {
        /// <summary>
        /// The measurements, in file order.
        /// </summary>
        public List<A2lMeasurement> Measurements { get; set; } = new List<A2lMeasurement>();

        /// <summary>
        /// CAN_ID_MASTER and CAN_ID_SLAVE of XCP_ON_CAN (bit 31 set for an extended identifier);
        /// 0 when the file has none.
        /// </summary>
        public uint CanIdMaster { get; set; }
        public uint CanIdSlave { get; set; }

        /// <summary>
        /// Reads the measurements and the XCP on CAN identifiers of an A2L file.
        /// </summary>
        public static A2lParser Load(string fileName)
        {
            var a2l = new A2lParser { FileName = fileName };
            List<string> tokens = Tokenize(File.ReadAllText(fileName));
            for (int i = 0; i < tokens.Count - 1; i++)
            {
                // /begin MEASUREMENT Name "LongIdentifier" Datatype Conversion Resolution Accuracy
                // LowerLimit UpperLimit, then optional keywords up to /end MEASUREMENT.
                if (tokens[i] == "/begin" && tokens[i + 1] == "MEASUREMENT" && i + 4 < tokens.Count)
                {
                    var measurement = new A2lMeasurement { Name = tokens[i + 2], Description = tokens[i + 3], DataType = tokens[i + 4] };
                    measurement.Size = SizeOf(measurement.DataType);
                    for (i += 5; i < tokens.Count - 1 && !(tokens[i] == "/end" && tokens[i + 1] == "MEASUREMENT"); i++)
                    {
                        if (tokens[i] == "ECU_ADDRESS")
                            measurement.Address = OutputMessageListHelper.ParseNumber(tokens[++i], 0);
                        else if (tokens[i] == "ECU_ADDRESS_EXTENSION")
                            measurement.AddressExtension = (byte)OutputMessageListHelper.ParseNumber(tokens[++i], 0);
                    }
                    a2l.Measurements.Add(measurement);
                }
                else if (tokens[i] == "CAN_ID_MASTER" && a2l.CanIdMaster == 0)
                    a2l.CanIdMaster = OutputMessageListHelper.ParseNumber(tokens[++i], 0);
                else if (tokens[i] == "CAN_ID_SLAVE" && a2l.CanIdSlave == 0)
                    a2l.CanIdSlave = OutputMessageListHelper.ParseNumber(tokens[++i], 0);
            }
            return a2l;
        }

        /// <summary>
        /// Bytes of an A2L data type; 0 for one that is not a plain number.
        /// </summary>
        static byte SizeOf(string dataType)
        {
            switch (dataType)
            {
                case "UBYTE":
                case "SBYTE":
                    return 1;
                case "UWORD":
                case "SWORD":
                case "FLOAT16_IEEE":
                    return 2;
                case "ULONG":
                case "SLONG":
                case "FLOAT32_IEEE":
                    return 4;
                case "A_UINT64":
                case "A_INT64":
                case "FLOAT64_IEEE":
                    return 8;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Words and quoted strings (without their quotes); comments are dropped.
        /// </summary>
        static List<string> Tokenize(string text)
        {
            var tokens = new List<string>();
            int i = 0;
            while (i < text.Length)
            {
                if (char.IsWhiteSpace(text[i]))
                    i++;
                else if (string.CompareOrdinal(text, i, "/*", 0, 2) == 0)
                {
                    int end = text.IndexOf("*/", i + 2, StringComparison.Ordinal);
                    i = end < 0 ? text.Length : end + 2;
                }
                else if (string.CompareOrdinal(text, i, "//", 0, 2) == 0)
                {
                    int end = text.IndexOf('\n', i);
                    i = end < 0 ? text.Length : end;
                }
                else if (text[i] == '"')
                {
                    var word = new System.Text.StringBuilder();
                    for (i++; i < text.Length && text[i] != '"'; i++)
                    {
                        if (text[i] == '\\' && i + 1 < text.Length)
                            i++;
                        word.Append(text[i]);
                    }
                    i++;
                    tokens.Add(word.ToString());
                }
                else
                {
                    int start = i;
                    while (i < text.Length && !char.IsWhiteSpace(text[i]) && text[i] != '"')
                        i++;
                    tokens.Add(text.Substring(start, i - start));
                }
            }
            return tokens;
        }
    }

    /// <summary>
    /// One MEASUREMENT: a value in the module's memory at Address, Size bytes long.
    /// </summary>
    public class A2lMeasurement
    {
        public string Name { get; set; } = "";
        public string Description { get; set; } = "";
        public string DataType { get; set; } = "";
        public byte Size { get; set; }
        public uint Address { get; set; }
        public byte AddressExtension { get; set; }

        public override string ToString()
        {
            return Name + " (0x" + Address.ToString("X8") + ", " + DataType + ")";
        }
    }
}
