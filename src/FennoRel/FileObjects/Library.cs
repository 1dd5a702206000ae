using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace FennoRel.FileObjects
{
    /// <summary>
    /// The project's signal-database library: the DBC, LDF and A2L files imported into it.
    /// OnChange is raised after every change made through its methods; code that changes the
    /// lists directly calls OnChange() itself.
    /// </summary>
    public class Library
    {
        public List<DBC> DBCFiles { get; set; } = new List<DBC>();
        public List<LDF> LDFFiles { get; set; } = new List<LDF>();
        public List<A2lParserLib.A2lParser> A2LFiles { get; set; } = new List<A2lParserLib.A2lParser>();

        /// <summary>
        /// Raised when the library changes. A field, so that owners can both subscribe
        /// (+= / -=) and raise it (OnChange()); it starts with an empty handler, so raising it
        /// with no subscriber does nothing.
        /// </summary>
        public ChangeNotifier OnChange = delegate { };

        /// <summary>
        /// Empties the library.
        /// </summary>
        public void Clear()
        {
            DBCFiles.Clear();
            LDFFiles.Clear();
            A2LFiles.Clear();
            RaiseChange();
        }

        /// <summary>
        /// The message with CAN identifier canId in the DBC whose FileNameSerialized is
        /// fileNameSerialized, or null.
        /// </summary>
        public DbcMessage GetDbcMessage(string fileNameSerialized, uint canId)
        {
            return DBCFiles
                .Where(d => d.FileNameSerialized == fileNameSerialized)
                .SelectMany(d => d.Messages)
                .FirstOrDefault(m => m.CANID == canId);
        }

        /// <summary>
        /// Adds a DBC file to the library. A library copy (.isf, written by ObjectWriter) is read
        /// back as it was saved; any other file is read as a DBC file. A database that is already
        /// in the library (same FileNameSerialized) is not added twice; the one in the library is
        /// returned.
        /// </summary>
        public DBC OpenDBCFile(string fileName)
        {
            DBC dbc;
            if (IsLibraryCopy(fileName))
            {
                dbc = EllaNor.Objects.ObjectReader.Read<DBC>(fileName);
            }
            else
            {
                dbc = ParseDbcFile(fileName);
                dbc.FileName = fileName;
                dbc.FileNameSerialized = SerializedFileName(fileName);
            }
            return AddFile(DBCFiles, dbc);
        }

        /// <summary>
        /// Adds an LDF file to the library, as OpenDBCFile does; null, and nothing added, for a file
        /// that can't be read.
        /// </summary>
        public LDF OpenLDFFile(string fileName)
        {
            LDF ldf;
            if (IsLibraryCopy(fileName))
            {
                ldf = EllaNor.Objects.ObjectReader.Read<LDF>(fileName);
            }
            else
            {
                ldf = ParseLdfFile(fileName);
                if (ldf == null)
                    return null;
                ldf.FileName = fileName;
                ldf.FileNameSerialized = SerializedFileName(fileName);
            }
            return AddFile(LDFFiles, ldf);
        }

        /// <summary>
        /// Adds an A2L file to the library, as OpenDBCFile does.
        /// </summary>
        public A2lParserLib.A2lParser OpenA2LFile(string fileName)
        {
            A2lParserLib.A2lParser a2l;
            if (IsLibraryCopy(fileName))
            {
                a2l = EllaNor.Objects.ObjectReader.Read<A2lParserLib.A2lParser>(fileName);
            }
            else
            {
                a2l = ParseA2lFile(fileName);
                a2l.FileName = fileName;
                a2l.FileNameSerialized = SerializedFileName(fileName);
            }
            return AddFile(A2LFiles, a2l);
        }

        /// <summary>
        /// Builds a DBC from the CAN frames of an ARXML file and adds it to the library; null when
        /// the file has no CAN frames.
        /// </summary>
        public DBC CANfromARXMLFile(ARXML arxml)
        {
            if (arxml.CanFrames.Count == 0)
                return null;
            // The copy's name marks it as a DBC, which is how an opened project tells its copies apart.
            var dbc = new DBC { FileName = arxml.FileName, FileNameSerialized = SerializedFileName(arxml.FileName).Replace(".isf", ".dbc.isf") };
            dbc.Messages.AddRange(arxml.CanFrames);
            return AddFile(DBCFiles, dbc);
        }

        /// <summary>
        /// Adds the signals a module sends, as a DBC named after the module file: the replies of
        /// its messages (or the messages themselves when they have no reply) and, for mode 0x2A, one
        /// message a periodic identifier on the reply identifier.
        /// </summary>
        public DBC OpenModuleXmlFile(FennoRel.Objects.ModuleXml module)
        {
            var dbc = new DBC { FileName = module.FileName ?? module.Config.Name, FileNameSerialized = SerializedFileName(module.FileName ?? module.Config.Name) };
            foreach (var m in module.CfgMessages.Concat(module.Messages).Where(x => x.Signals.Count > 0))
                dbc.Messages.Add(ModuleDbcMessage(m.Name, m.ResponseId != 0 ? m.ResponseId : m.CanId, m.Extended, m.DLC, m.Signals));
            if (module.Mode2A != null)
            {
                uint response = module.Mode2A.ResponseId != 0 ? module.Mode2A.ResponseId : module.Config.ResponseId;
                foreach (var id in module.Mode2A.Identifiers)
                    dbc.Messages.Add(ModuleDbcMessage(id.Name, response, module.Config.Extended, 8, id.Signals));
            }
            return AddFile(DBCFiles, dbc);
        }

        static DbcMessage ModuleDbcMessage(string name, uint canId, bool extended, byte dlc, IEnumerable<FennoRel.Objects.ModuleSignal> signals)
        {
            var msg = new DbcMessage { Name = name, CANID = canId, MsgType = extended ? DBCMessageType.Extended : DBCMessageType.Standard, DLC = dlc };
            foreach (var s in signals)
            {
                msg.Items.Add(new DbcItem
                {
                    Name = s.Name,
                    Units = s.Unit,
                    StartBit = s.StartBit,
                    BitCount = s.Length,
                    ByteOrder = s.Motorola ? DBCByteOrder.Motorola : DBCByteOrder.Intel,
                    ValueType = s.Signed ? DBCValueType.Signed : DBCValueType.Unsigned,
                    Ident = canId,
                    Conversion = new Conversion { Type = ConversionType.Formula, Formula = new Formula { CoeffB = s.Factor, CoeffC = s.Offset } }
                });
            }
            return msg;
        }

        public void RemoveDBC(DBC dbc)
        {
            if (DBCFiles.Remove(dbc))
                RaiseChange();
        }

        public void RemoveLDF(LDF ldf)
        {
            if (LDFFiles.Remove(ldf))
                RaiseChange();
        }

        void RaiseChange()
        {
            OnChange?.Invoke();
        }

        T AddFile<T>(List<T> files, T file) where T : class
        {
            if (file == null)
                return null;
            T present = files.FirstOrDefault(f => f.Equals(file));
            if (present != null)
                return present;
            files.Add(file);
            RaiseChange();
            return file;
        }

        static bool IsLibraryCopy(string fileName)
        {
            return string.Equals(Path.GetExtension(fileName), ".isf", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Name of the library copy of an imported file: the file name, its last write time and
        /// ".isf", lowercased; for example "engine.dbc24052024153000.isf". The original extension
        /// stays in the name, which is how a project's .isf files are told apart when it is
        /// opened.
        /// </summary>
        internal static string SerializedFileName(string fileName)
        {
            string stamp = File.Exists(fileName)
                ? File.GetLastWriteTime(fileName).ToString("ddMMyyyyHHmmss", CultureInfo.InvariantCulture)
                : DateTime.Now.ToString("ddMMyyyyHHmmss", CultureInfo.InvariantCulture);
            return (Path.GetFileName(fileName) + stamp + ".isf").ToLowerInvariant();
        }

        static DBC ParseDbcFile(string fileName)
        {
            return DbcParserLib.Dalnono.DbcToDalnonoObj.FromDBC(new DbcParserLib.Parser().ParseFromPath(fileName));
        }

        /// <summary>
        /// The LDF of the file, or null when LdfReader can't read it (a word where a number goes).
        /// </summary>
        static LDF ParseLdfFile(string fileName)
        {
            try
            {
                return LdfReader.Read(fileName);
            }
            catch (FormatException)
            {
                return null;
            }
        }

        static A2lParserLib.A2lParser ParseA2lFile(string fileName)
        {
            if (!File.Exists(fileName))
                throw new FileNotFoundException("A2L file not found: " + fileName, fileName);
            return A2lParserLib.A2lParser.Load(fileName);
        }
    }
}
