/*
 * Runs a command-line front end that turns an argument array into one of five actions, or into
 * help text. The actions are: convert one data or configuration file, batch-convert a folder of
 * logs, send a configuration to a connected device, reflash its firmware, or clear its storage.
 * Run splits the arguments into a command word and dash-prefixed options with their values, stores
 * them in the shared static settings list, strips the resampling options when they are not
 * allowed, and dispatches to one handler. The handlers read options through SettingsObj lookups,
 * build a DBC signal database and optional resampling rules from the same list, and hand loaded
 * RXD data to the converter. Device commands go through the USB communication layer and report
 * outcomes with a coloured status tag.
 */
using DbcParserLib.Dalnono;
using FennoRel.Helpers;
using FennoRel.FileObjects;
using FennoRel.Helpers;
using MDF4xx.IO;
using RXD.Base;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.IO;
using DbcParserLib;
using System.Xml.Linq;
using MatlabFile.Base;

namespace Dalnono.Objects
{
    /// <summary>
    /// All state lives in static fields, so Run must parse the arguments into the settings list
    /// before any handler reads it.
    /// </summary>
    public static class RexConsole
    {
        /// <summary>
        /// Maps each command word to its help text; the key "help" is the general screen, shown for
        /// no arguments or an unknown topic. File-type lines are cut from filter strings of the
        /// form description|pattern. Index 0 is the description; in the folder screen, index 1
        /// split at '.' gives the bare extension, e.g. "Comma separated values (*.csv)|*.csv"
        /// yields "*.csv" and then "csv".
        /// </summary>
        static readonly Dictionary<string, string> HelpScreen = new Dictionary<string, string>()
        {
            {
                "convert-file",
                "ReXdesk console mode help screen" + Environment.NewLine + Environment.NewLine + 
                "General convert format: convert-file -I <input file> -O <output file>" + Environment.NewLine + 
                "   -I <input file>          Specify input file path." + Environment.NewLine + 
                @"                            Supported formats are XML (for configuration) and RXD (for data file conversion)" + Environment.NewLine +
                "   -O <output file>         Specify output target file path." + Environment.NewLine + 
                @"                            If input file is configuration (" + XmlHandler.Extension + @"), output file format should be " + BinRXD.BinExtension + Environment.NewLine +
                @"                            If input file is data file (" + BinRXD.Extension + @"), supported output formats are:" + Environment.NewLine + 
                @"                            " + MDF.Filter.Split('|')[0] + Environment.NewLine + 
                @"                            " + ASC.Filter.Split('|')[0] + Environment.NewLine +
                @"                            " + BLF.Filter.Split('|')[0] + Environment.NewLine +
                @"                            " + "Peak Can Trace File (*.trc)|*.trc".Split('|')[0] + Environment.NewLine +
                @"                            " + "Comma separated trace (*.cst)|*.cst".Split('|')[0] + Environment.NewLine +
                @"                            " + Matlab.Filter.Split('|')[0] + Environment.NewLine +
                @"                            " + "Apache Parquet (*.parquet)|*.parquet".Split('|')[0] + Environment.NewLine +
                @"                            " + "Comma separated values (*.csv)|*.csv".Split('|')[0] + Environment.NewLine +
                "   -F <format>              Specify desired internal file format. Applicable for CSV file type. Supported formats are:" + Environment.NewLine + 
                @"                            DiaLOG - file format structured for DiaLOG import (default)" + Environment.NewLine + 
                @"                            DalnonoDB - file format structured for DalnonoDB import" + Environment.NewLine + 
                @"                            Regional - unofficial csv file format. This one is using local regional settings for list separator and decimal separator" + Environment.NewLine + 
                @"   -S <bus> <signal file>   Attach signals to specific can bus. Optional parameter. Can be used multiple times for each bus." + Environment.NewLine + 
                @"                            Parameter <bus> should be the name of bus - can0, can1..." + Environment.NewLine +
                @"                            Parameter <signal file> should be the signal file path. Supported file formats are DBC only." + Environment.NewLine +
                @"   -R <rate> <method>       Define resampling rate in milliseconds, and method to use to obtain values:" + Environment.NewLine +
                @"                            near - to use nearest sample by timestamp" + Environment.NewLine +
                @"                            last - last sample, which means previous" + Environment.NewLine +
                @"   -T <axis> <begin> <end>  Define time axis sync initial sample timestamp source" + Environment.NewLine +
                @"                            first - first sample in file" + Environment.NewLine +
                @"                            zero - zero seconds (0 sec)" + Environment.NewLine +
                @"                            begin and end parameters can describe what to do before initial sample in each channel, and after last sample in each channel. Optional values can be nothing or duplicate" + Environment.NewLine
            },
            {
                "convert-folder",
                "ReXdesk console mode help screen" + Environment.NewLine + Environment.NewLine + 
                "General convert format: convert-folder -I <input folder> -O <output folder>" + Environment.NewLine + 
                @"   -I <input folder>        Specify input folder path containing RXD files." + Environment.NewLine + 
                @"   -O <output folder>       Specify output target folder path." + Environment.NewLine + 
                @"   -C                       Set concatenation mode. When -C is used all converted data will be stored in same output file (concatenated)." + Environment.NewLine + 
                @"   -F <type> <format>       Specify desired output type and internal file format." + Environment.NewLine + 
                @"                            Supported target conversion file types and formats are:" + Environment.NewLine + 
                @"                            " + MDF.Filter.Split('|')[1].Split('.')[1] + " for " + MDF.Filter.Split('|')[0] + Environment.NewLine + 
                @"                            " + ASC.Filter.Split('|')[1].Split('.')[1] + " for " + ASC.Filter.Split('|')[0] + Environment.NewLine +
                @"                            " + BLF.Filter.Split('|')[1].Split('.')[1] + " for " + BLF.Filter.Split('|')[0] + Environment.NewLine +
                @"                            " + "Peak Can Trace File (*.trc)|*.trc".Split('|')[1].Split('.')[1] + " for " + "Peak Can Trace File (*.trc)|*.trc".Split('|')[0] + Environment.NewLine +
                @"                            " + "Comma separated trace (*.cst)|*.cst".Split('|')[1].Split('.')[1] + " for " + "Comma separated trace (*.cst)|*.cst".Split('|')[0] + Environment.NewLine +
                @"                            " + Matlab.Filter.Split('|')[1].Split('.')[1] + " for " + Matlab.Filter.Split('|')[0] + Environment.NewLine +
                @"                            " + "Apache Parquet (*.parquet)|*.parquet".Split('|')[1].Split('.')[1] + " for " + "Apache Parquet (*.parquet)|*.parquet".Split('|')[0] + Environment.NewLine +
                @"                            " + "Comma separated values (*.csv)|*.csv".Split('|')[1].Split('.')[1] + " for " + "Comma separated values (*.csv)|*.csv".Split('|')[0] + Environment.NewLine +
                @"                            csv DalnonoDB for CSV line protocol file (*.csv) required for DalnonoDB import" + Environment.NewLine +
                @"                            csv Regional for unofficial CSV line protocol file (*.csv) using local regional settings for list separator and decimal separator" + Environment.NewLine +
                @"   -S <bus> <signal file>   Attach signals to specific can bus. Optional parameter. Can be used multiple times for each bus." + Environment.NewLine +
                @"                            Parameter <bus> should be the name of bus - can0, can1..." + Environment.NewLine +
                @"                            Parameter <signal file> should be the signal file path. Supported file formats are DBC only." + Environment.NewLine +
                @"   -E <encryption key>      Specify encryption key file. Used for decrypting " + BinRXD.EncryptedExtension + " files." + Environment.NewLine +
                @"   -R <rate> <method>       Define resampling rate in milliseconds, and method to use to obtain values:" + Environment.NewLine +
                @"                            near - to use nearest sample by timestamp" + Environment.NewLine +
                @"                            last - last sample, which means previous" + Environment.NewLine +
                @"   -T <axis> <begin> <end>  Define time axis sync initial sample timestamp source" + Environment.NewLine +
                @"                            first - first sample in file" + Environment.NewLine +
                @"                            zero - zero seconds (0 sec)" + Environment.NewLine +
                @"                            begin and end parameters can describe what to do before initial sample in each channel, and after last sample in each channel. Optional values can be nothing or duplicate" + Environment.NewLine
            },
            {
                "configure",
                "ReXdesk console mode help screen" + Environment.NewLine + Environment.NewLine + 
                "General configure format: configure -I <input file>" + Environment.NewLine + 
                "   -I <input file>       Specify input file path." + Environment.NewLine + 
                @"                         Supported formats are:" + Environment.NewLine +
                @"                         " + BinRXD.BinFilter.Split('|')[0] + Environment.NewLine
            },
            {
                "reflash",
                "ReXdesk console mode help screen" + Environment.NewLine + Environment.NewLine + 
                "General reflash format: reflash -I <input file>" + Environment.NewLine + 
                "   -I <input file>       Specify input file path." + Environment.NewLine
            },
            {
                "format",
                "ReXdesk console mode help screen" + Environment.NewLine + Environment.NewLine +
                "General format: format" + Environment.NewLine
            },
            {
                "help",
                "ReXdesk console mode help screen" + Environment.NewLine + Environment.NewLine + 
                @"   convert-file     Convert XML configuration to " + BinRXD.BinFilter.Split('|')[0] + @" or RXD data file to other data files" + Environment.NewLine + 
                "                    Type \"help convert-file\" for help on this command" + Environment.NewLine + 
                @"   convert-folder   Batch convert RXD data file to other data files" + Environment.NewLine + 
                "                    Type \"help convert-folder\" for help on this command" + Environment.NewLine + 
                "   configure        Send configuration to ReXgen device" + Environment.NewLine + 
                "                    Type \"help configure\" for help on this command" + Environment.NewLine + 
                "   reflash          Reprogram ReXgen with new firmware" + Environment.NewLine + 
                "                    Type \"help reflash\" for help on this command" + Environment.NewLine + 
                "   format           Clear ReXgen internal storage" + Environment.NewLine +
                "   help             Display current help screen. " + Environment.NewLine
            }
        };

        /// <summary>
        /// Default messages printed by GetSingleValue and GetAllValues when a required option is
        /// missing or has no values; only I, O and F have one, so a missing E, R or T fails
        /// silently.
        /// </summary>
        static readonly Dictionary<string, string> Errors = new Dictionary<string, string>()
        {
            { "I", "Input file not specified" },
            { "O", "Output file not specified" },
            { "F", "Desired output file type or format not specified" }
        };

        /// <summary>
        /// Ordered list of option keys with their value lists; a list rather than a dictionary lets
        /// the same key, such as S for several buses, appear more than once.
        /// </summary>
        class SettingsObj : List<KeyValuePair<string, List<string>>>
        {
            /// <summary>
            /// Searches the shared static settings list ignoring case, so this is true even for an
            /// option given with no values, as -C is.
            /// </summary>
            internal bool OptionExists(string key)
            {
                return settings.Any(s => s.Key.Equals(key, StringComparison.OrdinalIgnoreCase));
            }

            /// <summary>
            /// Returns the first value of the first entry with this key, e.g. "-I a.rxd b.rxd"
            /// yields "a.rxd". An option present but with no values counts as missing and returns
            /// false.
            /// </summary>
            internal bool GetSingleValue(string key, out string value, bool PrintDefaultErrorOnFail = true)
            {
                // Set up front so value is "" rather than unassigned on every false path.
                value = "";
                var kvp = settings.Where(s => s.Key.Equals(key, StringComparison.OrdinalIgnoreCase));
                if (kvp != null && kvp.Count() > 0)
                {
                    var first = kvp.First();
                    if (first.Value.Count() > 0)
                    {
                        value = first.Value[0];
                        return true;
                    }
                }
                // The message appears only when requested and only for keys that have an entry in
                // Errors.
                if (PrintDefaultErrorOnFail && Errors.TryGetValue(key, out string err)) Console.WriteLine(err);
                return false;
            }

            /// <summary>
            /// Same lookup as GetSingleValue, but returns the stored list itself, so a caller that
            /// adds to it changes the entry kept in settings; values stays null whenever false is
            /// returned.
            /// </summary>
            internal bool GetAllValues(string key, out List<string> values, bool PrintDefaultErrorOnFail = true)
            {
                values = null;
                var kvp = settings.Where(s => s.Key.Equals(key, StringComparison.OrdinalIgnoreCase));
                if (kvp != null && kvp.Count() > 0)
                {
                    var first = kvp.First();
                    if (first.Value.Count() > 0)
                    {
                        values = first.Value;
                        return true;
                    }
                }
                if (PrintDefaultErrorOnFail && Errors.TryGetValue(key, out string err)) Console.WriteLine(err);
                return false;
            }
        }
        /// <summary>
        /// Filled by Run from the command line and read by the handlers and the signal and rule
        /// builders below.
        /// </summary>
        static SettingsObj settings = new SettingsObj();
        /// <summary>
        /// When false, Run removes R and T before dispatch, so BuildRulesFromSettings finds no R
        /// and returns null.
        /// </summary>
        internal static bool AllowResampling = false;

        /// <summary>
        /// Runs before any member of the class is used, so the key container name is set before
        /// CheckEncryptionFile imports keys or any file is loaded.
        /// </summary>
        static RexConsole()
        {
            BinRXD.EncryptionContainerName = "ReXConsole";
        }

        /// <summary>
        /// Writes a bracketed OK or Error tag at a fixed column after a progress text written with
        /// Console.Write, then ends the line. Padding is the target column: with 80 and the cursor
        /// at column 25, 55 spaces are written; if the cursor is already past it, none are.
        /// </summary>
        private static void ConsoleWriteStatus(bool status, byte Padding)
        {
            while (Console.CursorLeft < Padding) Console.Write(" ");
            Console.Write("[ ");
            // The current colour is saved and restored, so only the tag word is coloured.
            var fonc = Console.ForegroundColor;
            if (status)
            {
                Console.ForegroundColor = ConsoleColor.Green;
                Console.Write(" OK  ");
            }
            else
            {
                Console.ForegroundColor = ConsoleColor.Red;
                Console.Write("Error");
            }
            Console.ForegroundColor = fonc;
            Console.WriteLine(" ]");
        }

        /// <summary>
        /// The first argument is the command, lowercased; every later one becomes an option. An
        /// argument starting with '-' opens a new entry keyed by the rest of it in upper case, and
        /// any other argument is appended to the newest entry. E.g. "convert-file -i a.rxd -o b.csv
        /// -f DalnonoDB" gives I=[a.rxd], O=[b.csv], F=[DalnonoDB].
        /// </summary>
        public static void Run(string[] args)
        {
            // No arguments at all prints the general help screen.
            if (args.Length == 0)
            {
                Console.Write(HelpScreen["help"]);
                return;
            }
            var command = args[0].ToLower();
            // An option in the command position means no command word was given.
            if (command[0] == '-')
            {
                Console.WriteLine("Unrecognized command");
                return;
            }
            int startIdx = 0;
            while (++startIdx < args.Length)
            {
                if (args[startIdx][0] == '-')
                {
                    settings.Add(new KeyValuePair<string, List<string>>(args[startIdx].Substring(1).ToUpper(), new List<string>()));
                    continue;
                }
                // A value that comes before any option has no entry to attach to and is dropped.
                if (settings.Count() > 0) settings[settings.Count() - 1].Value.Add(args[startIdx]);
            }
            if (!AllowResampling)
            {
                // Only a notice is printed; the command still runs, without resampling.
                if (settings.OptionExists("R") || settings.OptionExists("T"))
                {
                    Console.WriteLine("Resampling is not allowed!");
                }
                // Keys were uppercased during parsing, so this removes every R and T entry however
                // it was typed.
                settings.RemoveAll(s => new string[] { "R", "T" }.Contains(s.Key));
            }
            if (command == "convert-file")
            {
                ConvertFile();
                return;
            }
            if (command == "convert-folder")
            {
                ConvertFolder();
                return;
            }
            if (command == "configure")
            {
                UploadConfiguration();
                return;
            }

            if (command == "reflash")
            {
                Reflash();
                return;
            }

            if (command == "format")
            {
                Format();
                return;
            }

            if (command == "help")
            {
                // The topic is looked up as typed, since the dictionary uses the default
                // case-sensitive comparer; "help Convert-File" therefore falls back to the general
                // screen.
                if (args.Length > 1 && HelpScreen.TryGetValue(args[1], out string content))
                {
                    Console.Write(content);
                    return;
                }
                Console.Write(HelpScreen["help"]);
                return;
            }
            Console.WriteLine("Unrecognized command");
        }
        /// <summary>
        /// Builds one signal collection from every -S option. An entry is used only if it has at
        /// least two values and its first value is longer than three characters and starts with
        /// "can". The rest of that value must parse as an integer, which becomes the bus number.
        /// E.g. "-S can1 engine.dbc" loads engine.dbc on bus 1, while "-S canA x.dbc" is skipped.
        /// Each DBC is parsed and converted, and every message is added under that bus with all its
        /// items.
        /// </summary>
        private static ExportDbcCollection BuildSignalsFromSettings()
        {
            var allSignals = new ExportDbcCollection();
            // Values after the second are ignored. The same bus text given twice makes
            // ToDictionary throw, as does an unreadable file, so both callers run this inside a
            // try.
            var signalFiles = settings.Where(s => s.Key == "S" && s.Value.Count() > 1 && s.Value[0].Length > 3 && s.Value[0].StartsWith("can", StringComparison.OrdinalIgnoreCase)).Select(sig => new { Key = sig.Value[0], Value = sig.Value[1] }).ToDictionary(d => d.Key, d => d.Value);
            foreach (var signal in signalFiles)
            {
                if (!int.TryParse(signal.Key.Substring(3), out int busNumber)) continue;
                Parser parser = new Parser();
                foreach (var m in DbcToDalnonoObj.FromDBC(parser.ParseFromPath(signal.Value)).Messages)
                {
                    var msg = allSignals.AddMessage((byte)busNumber, m);
                    foreach (var i in m.Items) msg.AddSignal(i);
                }
            }
            return allSignals;
        }

        /// <summary>
        /// Accepts an internal format only for CSV output: the extension must be ".csv" and the
        /// format one of dialog, influxdb, dalnonodb or regional, both ignoring case. Any other
        /// extension with a format given is rejected, e.g. ".mf4" with "DiaLOG" prints the message
        /// and returns false.
        /// </summary>
        private static bool CheckFormatByFileType(string FileExtension, string FileFormat)
        {
            if (FileExtension.ToLower() == ".csv")
            {
                string[] formats = { "dialog", "influxdb", "dalnonodb", "regional" };
                if (!new List<string>(formats).Contains(FileFormat.ToLower()))
                {
                    Console.WriteLine("Output file format not recognized");
                    return false;
                }
                return true;
            }
            else
            {
                Console.WriteLine("Output file format not recognized");
                return false;
            }
        }

        /// <summary>
        /// Imports keys from the file into the container named in the static constructor. A missing
        /// file, or any exception from the import, prints a notice and returns false, and
        /// ConvertFolder then leaves encrypted inputs out of its file list.
        /// </summary>
        private static bool CheckEncryptionFile(string EncryptionFile)
        {
            if (!File.Exists(EncryptionFile))
            {
                Console.WriteLine("Security key file not exist. Encrypted files will not be processed.");
                return false;
            }
            try
            {
                new Encryption(BinRXD.EncryptionContainerName).ImportKeysFromFile(EncryptionFile);
                return true;
            }
            catch
            {
                Console.WriteLine("Security key file is not valid. Encrypted files will not be processed.");
                return false;
            }
        }
        /// <summary>
        /// Returns null unless an R option exists whose first value parses as an unsigned integer,
        /// so without -R the export carries no processing rules. With "-R 100 near -T first
        /// duplicate" the rules get rate 100, nearest-value sampling, a first-sample start, and
        /// duplication before the beginning only.
        /// </summary>
        private static ProcessingRulesCollection BuildRulesFromSettings()
        {
            ProcessingRulesCollection pr = null;
            if (settings.GetAllValues("R", out List<string> R, true) && ulong.TryParse(R[0], out ulong ResamplingRate))
            {
                // Maps the method word to a sampling source ignoring case; besides near and last
                // it accepts interpolation, and any other word gives Unknown.
                SamplingValueSource ValueSource(string source)
                {
                    if (source.Equals("near", StringComparison.OrdinalIgnoreCase)) return SamplingValueSource.NearestValue;
                    if (source.Equals("last", StringComparison.OrdinalIgnoreCase)) return SamplingValueSource.LastValue;
                    if (source.Equals("interpolation", StringComparison.OrdinalIgnoreCase)) return SamplingValueSource.Interpolation;
                    return SamplingValueSource.Unknown;
                }
                // Without a T option the time axis stays unsynced and no samples are duplicated.
                SyncTimestampLogic tally = SyncTimestampLogic.Unsynced;
                bool dupBegin = false;
                bool dupEnd = false;
                if (settings.GetAllValues("T", out List<string> T, true))
                {
                    // Any first T value other than first or zero leaves the axis unsynced.
                    if (T[0].Equals("first", StringComparison.OrdinalIgnoreCase))  tally = SyncTimestampLogic.FirstSample;
                    else if(T[0].Equals("zero", StringComparison.OrdinalIgnoreCase)) tally = SyncTimestampLogic.Zero;
                    else tally = SyncTimestampLogic.Unsynced;
                    // Only the word duplicate, in any case, turns on filling before the first or
                    // after the last sample; another word or a missing value leaves it off.
                    dupBegin = T.Count > 1 && T[1].Equals("duplicate", StringComparison.OrdinalIgnoreCase);
                    dupEnd = T.Count > 2 && T[2].Equals("duplicate", StringComparison.OrdinalIgnoreCase);
                }
                pr = new ProcessingRulesCollection()
                {
                    GeneralRules = new ProcessingRules(pr)
                    {
                        InitialTimestamp = tally,
                        SamplingMethod = ValueSource(R[1]),
                        SamplingRate = ResamplingRate,
                        SampleBeforeBeginning = dupBegin,
                        SampleAfterEnd = dupEnd
                    }
                };
            }
            return pr;
        }

        /// <summary>
        /// Reads application settings from the system-wide file, or else from ReXdesk.xml under the
        /// local application data path; with neither present it returns and nothing changes. Each
        /// leaf element becomes a key joining its grandparent, parent and own names with dots, e.g.
        /// a UseMf4Compression leaf inside Converter inside Settings gives
        /// "Settings.Converter.UseMf4Compression".
        /// </summary>
        private static void LoadXmlSettings()
        {
            string file = "ReXdesk.xml";
            string systemWideSettingsFile = PathHelper.GlobalSettingsFile;
            string settingsFile = systemWideSettingsFile;
            if (!File.Exists(settingsFile))
            {
                settingsFile = Path.Combine(PathHelper.AppDataLocalPath, file);
                if (!File.Exists(settingsFile))
                {
                    return;
                }
            }
            var doc = XDocument.Parse(File.ReadAllText(settingsFile));
            var settings = new Dictionary<string, string>();
            // Every leaf must sit at least two levels below the root, since its grandparent's name
            // is read. Two leaves with the same three-level path make Add throw.
            foreach (var el in doc.Descendants().Where(p => !p.HasElements))
            {
                settings.Add(el.Parent.Parent.Name.LocalName + "." + el.Parent.Name.LocalName + "." + el.Name.LocalName, el.Value);
            }

            MDF.UseCompression = settings.TryGetValue("Settings.Converter.UseMf4Compression", out string UseMf4Compression) == (UseMf4Compression == "Yes");
        }

        /// <summary>
        /// Converts the -I file into the -O path. The input must carry the XML or RXD extension. An
        /// XML input with an RXD or binary target is turned straight into that file. Every other
        /// case loads the input as RXD data and passes it, with DBC signals and resampling rules,
        /// to the converter, which picks the output from the target path and the optional -F
        /// format.
        /// </summary>
        private static void ConvertFile()
        {
            LoadXmlSettings();

            // A missing -I or -O prints its default message and stops.
            if (!settings.GetSingleValue("I", out string FilePath, true)) return;

            if (!settings.GetSingleValue("O", out string TargetFile, true)) return;


            string FileExt = Path.GetExtension(FilePath).ToLower();
            if (!FileExt.Equals(XmlHandler.Extension, StringComparison.OrdinalIgnoreCase) && !FileExt.Equals(BinRXD.Extension, StringComparison.OrdinalIgnoreCase))
            {
                Console.WriteLine("Input file type not supported");
                return;
            }
            // An RXD target sets both flags; a target with the binary configuration extension sets
            // only AsBinary, so channel settings are then not kept.
            bool AsBinary = false;
            bool KeepChannelSettings = false;
            string newFileExt = Path.GetExtension(TargetFile).ToLower();
            if (newFileExt.Equals(BinRXD.Extension, StringComparison.OrdinalIgnoreCase))
            {
                AsBinary = true;
                KeepChannelSettings = true;
                if (!FennoRel.Helpers.DataHelper.FileTypeCollection.ValidExtension(newFileExt))
                {
                    Console.WriteLine("Output file type not recognized");
                    return;
                }
            }
            if (newFileExt.Equals(BinRXD.BinExtension, StringComparison.OrdinalIgnoreCase)) AsBinary = true;

            string InternalFormat;
            // F is optional here, so a missing one prints nothing; a given one must pass
            // CheckFormatByFileType, which only accepts CSV targets.
            if (settings.GetSingleValue("F", out InternalFormat, false)) //optional parameter
            {
                if (!CheckFormatByFileType(newFileExt, InternalFormat)) return;
            }
            else
            {
                InternalFormat = "";
            }
            try
            {
                // Written without a newline so the status tag lands on the same line at column 80.
                Console.Write("Processing " + Path.GetFileName(FilePath));
                // Built inside the try, so an unreadable or duplicated signal file ends in the
                // Error tag with its message.
                ExportCollections eSettings = new ExportCollections()
                {
                    dbcCollection = BuildSignalsFromSettings()
                };
                if (FileExt == XmlHandler.Extension & AsBinary)
                {
                    // The second argument is true unless the target has the RXD extension.
                    BinRXD.Load(FilePath).ToRXD(TargetFile, !KeepChannelSettings);
                }
                else
                {
                    // The using block disposes the loaded data after conversion, even when Convert
                    // throws.
                    using (var rxdFile = BinRXD.Load(FilePath))
                    {
                        FennoRel.Helpers.DataHelper.Convert(rxdFile, new BinRXD.ExportSettings() { SignalsDatabase = eSettings, ProcessingRules = BuildRulesFromSettings() }, TargetFile, InternalFormat);
                    }
                }
                ConsoleWriteStatus(true, 80);
            }
            catch (Exception ex)
            {
                // Any exception from loading, signals or conversion becomes the Error tag followed
                // by its message.
                ConsoleWriteStatus(false, 80);
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Extension method listing only the folder's own files, not subfolders, whose extension is
        /// in the given set ignoring case. FileInfo.Extension includes the leading dot, so it is
        /// matched against the given extensions with that dot.
        /// </summary>
        static IEnumerable<FileInfo> GetFilesByExtensions(this DirectoryInfo dirInfo, params string[] extensions)
        {
            var allowedExtensions = new HashSet<string>(extensions, StringComparer.OrdinalIgnoreCase);
            return dirInfo.EnumerateFiles().Where(f => allowedExtensions.Contains(f.Extension));
        }

        /// <summary>
        /// Joins all loadable RXD files into one for concatenated conversion. Files that load as
        /// null are dropped and the rest are ordered by file name; the first gives the base name
        /// and the time reference. With none it returns false; with one it returns that file's own
        /// path and name, without copying. With more, the first is copied to a fresh temp file and
        /// each later file's data is appended, and TargetName gains "__" plus the last file's start
        /// time string.
        /// </summary>
        private static bool MergeFiles(IEnumerable<FileInfo> input, out string MergedRxd, out string TargetName)
        {
            MergedRxd = "";
            TargetName = "";
            var ordered = input.Select(x => new { bin = BinRXD.Load(x.FullName), file = x }).Where(b => b.bin != null).OrderBy(f => f.file.Name).ToList();
            if (ordered.Count == 0) return false;
            // Set before the single-file return, so one file is converted straight from its own
            // path.
            MergedRxd = ordered[0].bin.rxdUri;
            TargetName = Path.GetFileNameWithoutExtension(ordered[0].file.FullName);
            if (ordered.Count == 1) return true;
            //Don't overwrite original file
            int dup = 0;
            // Counts up until a free name is found, e.g. if log__merged1 exists the copy becomes
            // log__merged2, so an earlier merge in the temp folder is left alone.
            do
            {
                MergedRxd = Path.Combine(PathHelper.TempPath, Path.GetFileNameWithoutExtension(ordered[0].bin.rxdUri) + string.Format("__merged{0}{1}", ++dup, BinRXD.Extension));
            } while (File.Exists(MergedRxd));
            //Duplicate first one
            File.Copy(ordered[0].bin.rxdUri, MergedRxd, true);
            //Make it ourBinRXD
            BinRXD merged = BinRXD.Load(MergedRxd);
            // The copy is the time reference, so its shift is zero.
            merged.OffsetTimestamps(0);
            //Take the rest and append
            for (dup = 1; dup < ordered.Count; dup++)
            {
                // Passes this file's start time minus the first file's, in milliseconds; a file
                // starting 300 seconds after the first gets 300000.
                ordered[dup].bin.OffsetTimestamps((long)(ordered[dup].bin.DatalogStartTime - ordered[0].bin.DatalogStartTime).TotalMilliseconds);
                long Length = -1;
                // Appends the source file from its DataOffset onward to the end of the merged
                // file; the bytes before DataOffset are not copied.
                FileStreamHelper.Append(ordered[dup].bin.rxdUri, merged.rxdUri, ordered[dup].bin.DataOffset, Length);
            }
            // The name then runs from the first file's name to the last file's start time.
            TargetName += "__" + ordered.Last().bin.DatalogStartTimeAsString;
            // Removes the shifted copies OffsetTimestamps made.
            ordered.ForEach(o => o.bin.Dispose());
            // Closes the merged file; the caller loads it again from its path.
            merged.Dispose();
            return true;
        }

        /// <summary>
        /// Converts every RXD file in the -I folder into the -O folder, or, with -C, merges them
        /// and writes one output. -F is required; its first value is the target extension without
        /// the dot and an optional second is the internal format, so "-F csv DalnonoDB" gives
        /// ".csv" and DalnonoDB. Signals are built once and shared by all files, while rules are
        /// rebuilt for each conversion.
        /// </summary>
        private static void ConvertFolder()
        {
            LoadXmlSettings();

            if (!settings.GetAllValues("F", out List<string> FilesFormat, true)) return;
            string NewFileExt = "." + FilesFormat[0];
            if (!FennoRel.Helpers.DataHelper.FileTypeCollection.ValidExtension(NewFileExt))
            {
                Console.WriteLine("Output file format not recognized");
                return;
            }
            if (FilesFormat.Count() > 1)
            {
                if (!CheckFormatByFileType(NewFileExt, FilesFormat[1])) return;
            }
            else
            {
                // With no format given an empty one is appended, so FilesFormat[1] can be passed
                // to the converter in both branches; because the list is the one stored in
                // settings, the entry there grows too.
                FilesFormat.Add("");
            }

            if (!settings.GetSingleValue("I", out string FilesPath, true)) return;

            if (!settings.GetSingleValue("O", out string ConvertedFilesPath, true)) return;

            // C takes no values, so only its presence is checked.
            bool ConcatenateVideo = settings.OptionExists("C");

            if (!Directory.Exists(FilesPath))
            {
                Console.WriteLine("Input folder does not exist");
                return;
            }

            string EncryptionFile;
            // E has no entry in Errors, so a missing key option prints nothing; a key file that
            // fails to import counts as no key.
            if (settings.GetSingleValue("E", out EncryptionFile, true))
            {
                if (!CheckEncryptionFile(EncryptionFile)) EncryptionFile = "";
            }
            else
            {
                EncryptionFile = "";
            }

            // Creates the output folder and any missing parents; an existing folder is left as it
            // is.
            Directory.CreateDirectory(ConvertedFilesPath);
            // Encrypted files are listed only when a key was imported. The query is lazy, so the
            // folder is read when MergeFiles or the loop walks it.
            var files = EncryptionFile != "" ? GetFilesByExtensions(new DirectoryInfo(FilesPath), BinRXD.Extension, BinRXD.EncryptedExtension) : GetFilesByExtensions(new DirectoryInfo(FilesPath), BinRXD.Extension);
            // The signals are read once for every log; a signal file that cannot be read stops here.
            ExportDbcCollection allSignals;
            try
            {
                allSignals = BuildSignalsFromSettings();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return;
            }
            if (ConcatenateVideo)
            {
                // False means no file loaded, which includes an empty folder.
                if (!MergeFiles(files, out string merged, out string targeted))
                {
                    Console.WriteLine("There is nothing to convert");
                    return;
                }
                try
                {
                    Console.Write("Processing folder " + FilesPath);
                    // With several inputs this is the merged temp file; with one, the input
                    // itself.
                    using (var rxdFile = BinRXD.Load(merged))
                    {
                        // A null load is reported as the Error tag with no message.
                        if (rxdFile == null)
                        {
                            ConsoleWriteStatus(false, 80);
                            return;
                        }
                        ExportCollections eSettings = new ExportCollections()
                        {
                            dbcCollection = allSignals
                        };
                        // The output name comes from MergeFiles: the first file's base name plus
                        // the last file's start time.
                        FennoRel.Helpers.DataHelper.Convert(rxdFile, new BinRXD.ExportSettings() { SignalsDatabase = eSettings, ProcessingRules = BuildRulesFromSettings() }, Path.Combine(ConvertedFilesPath, targeted + NewFileExt), FilesFormat[1]);
                        ConsoleWriteStatus(true, 80);
                    }
                }
                catch (Exception ex)
                {
                    ConsoleWriteStatus(false, 80);
                    Console.WriteLine(ex.Message);
                }
            }
            else
            {
                // Each file has its own try, so one failure prints its message and the loop goes
                // on to the next file.
                foreach (var f in files)
                {
                    try
                    {
                        Console.Write("Processing " + Path.GetFileName(f.Name));
                        using (var rxdFile = BinRXD.Load(f.FullName))
                        {
                            if (rxdFile == null)
                            {
                                ConsoleWriteStatus(false, 80);
                                continue;
                            }
                            ExportCollections eSettings = new ExportCollections()
                            {
                                dbcCollection = allSignals
                            };
                            // The output keeps the input's base name with the new extension,
                            // inside the output folder.
                            FennoRel.Helpers.DataHelper.Convert(rxdFile, new BinRXD.ExportSettings() { SignalsDatabase = eSettings, ProcessingRules = BuildRulesFromSettings() }, Path.Combine(ConvertedFilesPath, Path.GetFileNameWithoutExtension(f.Name) + NewFileExt), FilesFormat[1]);
                            ConsoleWriteStatus(true, 80);
                        }
                    }
                    catch (Exception ex)
                    {
                        ConsoleWriteStatus(false, 80);
                        Console.WriteLine(ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Sends a configuration file to the connected device. Only the binary configuration
        /// extension is accepted, and a result other than the three handled ones prints nothing.
        /// </summary>
        private static void UploadConfiguration()
        {
            if (!settings.GetSingleValue("I", out string ConfFile, true)) return;

            if (!Path.GetExtension(ConfFile).Equals(BinRXD.BinExtension, StringComparison.OrdinalIgnoreCase))
            {
                Console.WriteLine("Input file type not supported");
                return;
            }

            try
            {
                // The connection is checked inside the try, so an exception from the USB layer is
                // printed instead of escaping.
                if (!USBDll.USBDllComm.Connected)
                {
                    Console.WriteLine("ReXgen is not connected");
                    return;
                }
                switch (USBDll.USBDllComm.Reconfigure(ConfFile))
                {
                    case USBDll.ConfigureResult.Ok:
                        Console.WriteLine("Configuration sent successfully");
                        break;
                    case USBDll.ConfigureResult.Fail:
                        Console.WriteLine("Configuration sending failed");
                        break;
                    case USBDll.ConfigureResult.BadConfig:
                        Console.WriteLine("Configuration is not accepted");
                        break;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Writes firmware from the -I file to the device, then waits for it to report ready. The
        /// first tag is always OK at column 35; the tag after initialization shows whether the
        /// update itself reported an error.
        /// </summary>
        private static void Reflash()
        {
            if (!settings.GetSingleValue("I", out string HexFile, true)) return;
            try
            {
                if (!USBDll.USBDllComm.Connected)
                {
                    Console.WriteLine("ReXgen is not connected");
                    return;
                }
                Console.Write("Updating ReXgen firmware... ");

                short ErrorCode;
                // Counts as failed only when ReflashFile returns 1 and sets a nonzero error code;
                // any other return value is treated as success.
                bool FailedWhileUpdating = USBDll.USBDllComm.ReflashFile(HexFile, out ErrorCode) == 1 && ErrorCode != 0;


                bool HasInitialized = false;
                ConsoleWriteStatus(true, 35);
                Console.Write("Initializing ReXgen... ");
                // Polls once a second until the device reports ready, then waits one more second.
                // Once more than 30 seconds have passed, it prints the timeout and returns without
                // showing the update result.
                DateTime before = DateTime.Now;
                do
                {
                    System.Threading.Thread.Sleep(1000);
                    HasInitialized = USBDll.UsbDllWrapper.DeviceIsReady() > 0;
                    if (HasInitialized) System.Threading.Thread.Sleep(1000);
                    if ((DateTime.Now - before).TotalSeconds > 30)
                    {
                        ConsoleWriteStatus(false, 35);
                        Console.WriteLine("Initialization timeout");
                        return;
                    }
                } while (!HasInitialized);
                ConsoleWriteStatus(!FailedWhileUpdating, 35);
                if (FailedWhileUpdating) Console.WriteLine(string.Format("Error code: {0}", ErrorCode));
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Clears the device storage, waits five seconds after the call, then prints OK only when
        /// the returned code is zero.
        /// </summary>
        private static void Format()
        {
            try
            {
                if (!USBDll.USBDllComm.Connected)
                {
                    Console.WriteLine("ReXgen is not connected");
                    return;
                }
                Console.Write("Clearing ReXgen storage...");
                short padan;
                USBDll.USBDllComm.SDFormat(1, 0, null, out padan);
                System.Threading.Thread.Sleep(5000);
                ConsoleWriteStatus(padan == 0, 35);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }
    }
}
