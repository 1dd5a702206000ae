// STAND-IN for the logger maker's native USB library (the managed USBDll.USBDllComm wrapper over it), which does
// not exist on this machine. Written from the program's own call sites (src/USBDll/UsbInterface.cs,
// src/Dalnono/Objects/RexConsole.cs, src/EllaNor/RexSocket/SocketInterface.cs); only the members they call.
// Compiled into the program assembly (src/EllaNor.csproj: <Compile Include="../stubs/USBDll/**/*.cs" />), and into
// the TCP/IP logger stand-in (stubs/LoggerServer, with LOGGER_SERVER defined), so both loggers keep the same state.
//
// SETTING: environment variable ELLANOR_USB_LOGGER.
//   Unset or empty -> no logger: Connected is false, byte methods return 6 (RexCmds.USB_COMMUNICATION_ERROR),
//   bool methods false, IsDeviceLocked -1, Reconfigure Fail, GetFirmware "", DeviceIsReady 0.
//   Set to a folder -> a SIMULATED logger keeps its state in that folder; while the folder doesn't exist no logger
//   is attached (removing it unplugs the logger):
//     state.txt     key=value lines (missing keys take defaults): firmware=2.0.0 RC, microtype=1, serial=1234567,
//                   serialtext=REXGEN 1234567 (DPGetSerialNumber, 128 bytes NUL-padded), partitions=0,
//                   partsizes=, locked=0, lockkey= (the public key the logger is locked with: the Base64 modulus
//                   of an RSA key, exponent 65537, as Encryption.GetModulus gives it), clockoffset=0 (seconds added
//                   to the machine clock), configname=, firmwarefile=, reflashed=, challenge= (the open unlock
//                   challenge)
//     config.bin    the active configuration (Reconfigure copies the file here; GetActiveConfiguration copies it out)
//     firmware.bin  the last file given to ReflashFile (each reflash adds 1 to the last number of `firmware`)
//     eeprom.bin    optional; page n = bytes n*64..n*64+63 (zeros where missing)
//     live.bin      optional; the live data the logger sends while live data runs: 512-byte blocks (records as
//                   in a log, naming USB message blocks, then zeros; src/Oscilloscope/Windows/FormTrace.cs), one
//                   every 100 ms, in turn and from the first again
//     sd/0, sd/1 .. one folder per partition (just sd/0 when partitions=0); the logs are the *.rxd files there,
//                   numbered in ordinal name order; a name ending in .enc.rxd is reported encrypted.
//   The card is laid out as sd/0's logs then sd/1's ..., each log from a fresh 512-byte sector (at least one),
//   starting at sector 0; SDRequestSendData writes exactly (end-start+1)*512 bytes from that layout (zeros in gaps).
//   Configuration GUID = bytes 6..21 of config.bin (where SocketInterface.Reconfigure takes it), or the MD5 of the
//   file when it is shorter than 22 bytes. A new configuration starts a new log in sd/0, named by the logger's clock
//   (yyyyMMdd_HHmmss.rxd), that begins with the configuration. Log GUID = bytes 6..21 of the log (the configuration
//   it was recorded with), or the MD5 of "<partition>/<file name>" for a shorter file. Log dates = the file's
//   creation/last-write times (Unix, machine clock). Lock: GetEncryptedKey gives a new 10-byte challenge encrypted
//   with lockkey (PKCS#1 v1.5); ConfirmDecrytpedKey unlocks when it gets the challenge back; UnlockDevice does both
//   with the named key container, as SocketInterface.UnlockDevice does. Connected also reads the identity into
//   ActiveRex, as SocketInterface.Connected does. Return codes: 0 OK; 1 device-side failure (no such log, no config,
//   bad firmware file); 6 not connected.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace USBDll
{
    internal static class USBDllComm
    {
        internal const string SettingName = "ELLANOR_USB_LOGGER";
        const byte CommError = 6; // RexCmds.USB_COMMUNICATION_ERROR (src/EllaNor/RexSocket/s1.cs)
        const int Sector = 512;
        static readonly object Sync = new object();

        // ---- state folder -------------------------------------------------------------------------------------
        /// <summary>The state folder; null when no logger is attached (no setting, or no such folder).</summary>
        internal static string Folder
        {
            get
            {
                string dir = Environment.GetEnvironmentVariable(SettingName);
                if (string.IsNullOrWhiteSpace(dir)) return null;
                return Directory.Exists(dir) ? dir : null;
            }
        }

        static Dictionary<string, string> Load(string dir)
        {
            var d = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
            {
                ["firmware"] = "2.0.0 RC", ["microtype"] = "1", ["serial"] = "1234567", ["serialtext"] = "REXGEN 1234567",
                ["partitions"] = "0", ["partsizes"] = "", ["locked"] = "0", ["clockoffset"] = "0", ["configname"] = "",
            };
            string f = Path.Combine(dir, "state.txt");
            if (File.Exists(f))
                foreach (string line in File.ReadAllLines(f))
                {
                    int eq = line.IndexOf('=');
                    if (eq > 0 && !line.TrimStart().StartsWith("#")) d[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
                }
            return d;
        }

        static void Save(string dir, Dictionary<string, string> d) =>
            File.WriteAllLines(Path.Combine(dir, "state.txt"), d.OrderBy(p => p.Key, StringComparer.Ordinal).Select(p => p.Key + "=" + p.Value));

        /// <summary>Runs <paramref name="f"/> on the state under the lock; returns <paramref name="off"/> when not attached.</summary>
        static T With<T>(T off, Func<string, Dictionary<string, string>, T> f)
        {
            lock (Sync)
            {
                string dir = Folder;
                return dir == null ? off : f(dir, Load(dir));
            }
        }

        static long Num(Dictionary<string, string> s, string key) => long.TryParse(s[key], out long v) ? v : 0;
        static uint Unix(DateTime utc) => (uint)(utc - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;
        static Guid Md5Guid(byte[] data) { using (var md5 = MD5.Create()) return new Guid(md5.ComputeHash(data)); }
        /// <summary>The configuration GUID at bytes 6..21; null for a shorter file.</summary>
        static Guid? HeadGuid(byte[] data) => data.Length >= 22 ? new Guid(data.Skip(6).Take(16).ToArray()) : (Guid?)null;
        static Guid? HeadGuid(FileInfo file)
        {
            var head = new byte[22];
            using (var fs = file.OpenRead()) return fs.Read(head, 0, 22) == 22 ? HeadGuid(head) : null;
        }

        class Log { public byte Partition; public FileInfo File; public uint Start, End; }

        /// <summary>All logs of the simulated card, partition by partition, with their sector ranges.</summary>
        static List<Log> Card(string dir, Dictionary<string, string> s)
        {
            var logs = new List<Log>();
            uint next = 0;
            int parts = Math.Max(1, (int)Num(s, "partitions"));
            for (int p = 0; p < parts && p < 256; p++)
            {
                string pdir = Path.Combine(dir, "sd", p.ToString());
                Directory.CreateDirectory(pdir);
                foreach (var fi in new DirectoryInfo(pdir).GetFiles("*.rxd").OrderBy(f => f.Name, StringComparer.Ordinal))
                {
                    uint sectors = (uint)Math.Max(1, (fi.Length + Sector - 1) / Sector);
                    logs.Add(new Log { Partition = (byte)p, File = fi, Start = next, End = next + sectors - 1 });
                    next += sectors;
                }
            }
            return logs;
        }

        // ---- connection, identity -----------------------------------------------------------------------------
        public static bool Connected
        {
            get
            {
#if !LOGGER_SERVER
                // What SocketInterface.Connected reads into ActiveRex for the status bar.
                With(0, (dir, s) =>
                {
                    string[] v = s["firmware"].Split(' ')[0].Split('.');
                    int major = int.TryParse(v[0], out int m) ? m : 0, minor = v.Length > 1 && int.TryParse(v[1], out int n) ? n : 0;
                    EllaNor.ActiveRex.Firmware = s["firmware"];
                    EllaNor.ActiveRex.Version = (byte)(major >= 2 ? 2 : major == 1 && minor >= 42 ? 1 : 0);
                    EllaNor.ActiveRex.MicroType = (short)Num(s, "microtype");
                    EllaNor.ActiveRex.PartitionCount = (byte)Num(s, "partitions");
                    EllaNor.ActiveRex.SerialNumberFull = s["serialtext"];
                    EllaNor.ActiveRex.SerialNumber = Num(s, "serial").ToString("0000000");
                    return 0;
                });
#endif
                return Folder != null;
            }
        }

        public static string GetFirmware() => With("", (dir, s) => s["firmware"]);

        public static byte GetMicroType() => With((byte)0, (dir, s) => (byte)Num(s, "microtype"));

        public static short DecodeMicroType(byte raw) => raw;

        public static byte GetRexgenInfo(out byte partitions, out uint sn)
        {
            var r = With(Tuple.Create(CommError, (byte)0, 0u), (dir, s) => Tuple.Create((byte)0, (byte)Num(s, "partitions"), (uint)Num(s, "serial")));
            partitions = r.Item2; sn = r.Item3;
            return r.Item1;
        }

        public static byte DPGetSerialNumber(out byte[] data)
        {
            var buf = new byte[128];
            byte rc = With(CommError, (dir, s) =>
            {
                byte[] text = Encoding.ASCII.GetBytes(s["serialtext"]);
                Array.Copy(text, buf, Math.Min(text.Length, buf.Length));
                return (byte)0;
            });
            data = buf;
            return rc;
        }

        public static byte GetEEPROMPageFormat(byte page, out byte[] data)
        {
            var buf = new byte[64];
            byte rc = With(CommError, (dir, s) =>
            {
                string f = Path.Combine(dir, "eeprom.bin");
                if (File.Exists(f))
                {
                    byte[] all = File.ReadAllBytes(f);
                    int from = page * 64;
                    if (from < all.Length) Array.Copy(all, from, buf, 0, Math.Min(64, all.Length - from));
                }
                return (byte)0;
            });
            data = buf;
            return rc;
        }

        public static byte GetMMCInfo(out EllaNor.Interfaces.MMC_INFO mmc)
        {
            // The card geometry fields are not read by any caller; the simulated logger reports an all-zero record.
            mmc = default(EllaNor.Interfaces.MMC_INFO);
            return With(CommError, (dir, s) => (byte)0);
        }

        // ---- clock ---------------------------------------------------------------------------------------------
        public static byte GetDateTime(out uint unixTime)
        {
            long t = With(-1L, (dir, s) => Unix(DateTime.UtcNow) + Num(s, "clockoffset"));
            unixTime = t < 0 ? 0 : (uint)t;
            return t < 0 ? CommError : (byte)0;
        }

        public static byte SetDateTime(uint unixTime) => With(CommError, (dir, s) =>
        {
            s["clockoffset"] = ((long)unixTime - Unix(DateTime.UtcNow)).ToString();
            Save(dir, s);
            return (byte)0;
        });

        // ---- lock and key --------------------------------------------------------------------------------------
        public static int IsDeviceLocked() => With(-1, (dir, s) => Num(s, "locked") != 0 ? 1 : 0);

#if !LOGGER_SERVER
        /// <summary>Answers the logger's challenge with the key kept in that key container.</summary>
        public static bool UnlockDevice(string containerName)
        {
            byte[] key = new Dalnono.Objects.Encryption(containerName).Decrypt(GetEncryptedKey());
            return key != null && ConfirmDecrytpedKey(key);
        }
#endif

        /// <summary>A new challenge encrypted with lockkey; 128 zero bytes when the logger has no lock key.</summary>
        public static byte[] GetEncryptedKey() => With(new byte[128], (dir, s) =>
        {
            if (!s.TryGetValue("lockkey", out string modulus) || modulus == "") return new byte[128];
            var challenge = new byte[10];
            using (var rng = RandomNumberGenerator.Create()) rng.GetBytes(challenge);
            s["challenge"] = BitConverter.ToString(challenge).Replace("-", "");
            Save(dir, s);
            using (var rsa = new RSACryptoServiceProvider())
            {
                rsa.ImportParameters(new RSAParameters { Modulus = Convert.FromBase64String(modulus), Exponent = new byte[] { 1, 0, 1 } });
                return rsa.Encrypt(challenge, false);
            }
        });

        /// <summary>True (and the logger unlocks) when <paramref name="key"/> is the open challenge.</summary>
        public static bool ConfirmDecrytpedKey(byte[] key) => With(false, (dir, s) =>
        {
            if (key == null || !s.TryGetValue("challenge", out string hex) || hex == "" || BitConverter.ToString(key).Replace("-", "") != hex) return false;
            s["locked"] = "0";
            s["challenge"] = "";
            Save(dir, s);
            return true;
        });

        // ---- configuration -------------------------------------------------------------------------------------
        public static ConfigureResult Reconfigure(string binFile) => With(ConfigureResult.Fail, (dir, s) =>
        {
            if (string.IsNullOrEmpty(binFile) || !File.Exists(binFile)) return ConfigureResult.Fail;
            if (new FileInfo(binFile).Length == 0) return ConfigureResult.BadConfig;
            File.Copy(binFile, Path.Combine(dir, "config.bin"), true);
            DateTime clock = DateTime.UtcNow.AddSeconds(Num(s, "clockoffset"));
            File.Copy(binFile, Path.Combine(Directory.CreateDirectory(Path.Combine(dir, "sd", "0")).FullName, clock.ToString("yyyyMMdd_HHmmss") + ".rxd"), true);
            s["configname"] = Path.GetFileName(binFile);
            Save(dir, s);
            return ConfigureResult.Ok;
        });

        public static bool GetActiveConfigurationInfo(out string name, out Guid guid, out uint size)
        {
            var r = With(null, (dir, s) =>
            {
                string f = Path.Combine(dir, "config.bin");
                if (!File.Exists(f)) return null;
                byte[] cfg = File.ReadAllBytes(f);
                Guid g = HeadGuid(cfg) ?? Md5Guid(cfg);
                return Tuple.Create(s["configname"], g, (uint)cfg.Length);
            });
            name = r?.Item1 ?? ""; guid = r?.Item2 ?? Guid.Empty; size = r?.Item3 ?? 0;
            return r != null;
        }

        public static byte GetActiveConfiguration(string destFile) => With(CommError, (dir, s) =>
        {
            string f = Path.Combine(dir, "config.bin");
            if (!File.Exists(f)) return (byte)1;
            File.Copy(f, destFile, true);
            return (byte)0;
        });

        // ---- firmware ------------------------------------------------------------------------------------------
        /// <summary>0 and status 0 on success; 1 with status 1 when the file is missing or empty.</summary>
        public static byte ReflashFile(string file, out short status)
        {
            byte rc = With(CommError, (dir, s) =>
            {
                if (string.IsNullOrEmpty(file) || !File.Exists(file) || new FileInfo(file).Length == 0) return (byte)1;
                File.Copy(file, Path.Combine(dir, "firmware.bin"), true);
                string fw = s["firmware"];
                int sp = fw.IndexOf(' '), dot = fw.LastIndexOf('.', sp < 0 ? fw.Length - 1 : sp);
                string num = dot < 0 ? "" : fw.Substring(dot + 1, (sp < 0 ? fw.Length : sp) - dot - 1);
                if (int.TryParse(num, out int patch))
                    s["firmware"] = fw.Substring(0, dot + 1) + (patch + 1) + (sp < 0 ? "" : fw.Substring(sp));
                s["firmwarefile"] = Path.GetFileName(file);
                s["reflashed"] = DateTime.UtcNow.ToString("o");
                Save(dir, s);
                return (byte)0;
            });
            status = rc;
            return rc;
        }

        // ---- live data -----------------------------------------------------------------------------------------
        /// <summary>Block n (counted round) of live.bin; null when there is none.</summary>
        internal static byte[] LiveBlock(int n)
        {
            string f = Folder == null ? null : Path.Combine(Folder, "live.bin");
            byte[] all = f != null && File.Exists(f) ? File.ReadAllBytes(f) : new byte[0];
            int count = all.Length / Sector;
            return count == 0 ? null : all.Skip(n % count * Sector).Take(Sector).ToArray();
        }

        // ---- SD card -------------------------------------------------------------------------------------------
        public static short SDLogCount(byte partition) =>
            With((short)0, (dir, s) => (short)Card(dir, s).Count(l => l.Partition == partition));

        public static byte SDLogInfo(byte partition, ushort logNo, out uint startDate, out uint endDate, out uint logStart,
            out uint logEnd, out uint startSector, out uint endSector, out uint dataSize, out Guid guid, out string fileName,
            out bool isEncrypted)
        {
            Log log = null;
            byte rc = With(CommError, (dir, s) =>
            {
                log = Card(dir, s).Where(l => l.Partition == partition).ElementAtOrDefault(logNo);
                return log == null ? (byte)1 : (byte)0;
            });
            startDate = logStart = log == null ? 0 : Unix(log.File.CreationTimeUtc);
            endDate = logEnd = log == null ? 0 : Unix(log.File.LastWriteTimeUtc);
            startSector = log?.Start ?? 0;
            endSector = log?.End ?? 0;
            dataSize = (uint)(log?.File.Length ?? 0);
            guid = log == null ? Guid.Empty : HeadGuid(log.File) ?? Md5Guid(Encoding.UTF8.GetBytes(log.Partition + "/" + log.File.Name));
            fileName = log?.File.Name ?? "";
            isEncrypted = log != null && log.File.Name.EndsWith(".enc.rxd", StringComparison.OrdinalIgnoreCase);
            return rc;
        }

        /// <summary>Writes sectors startSector..endSector (inclusive) of the simulated card to destFile.</summary>
        public static byte SDRequestSendData(string destFile, uint startSector, uint endSector) => With(CommError, (dir, s) =>
        {
            if (endSector < startSector) return (byte)1;
            var card = Card(dir, s);
            var buf = new byte[Sector];
            using (var dest = File.Create(destFile))
                for (uint sec = startSector; sec <= endSector && sec >= startSector; sec++)
                {
                    Array.Clear(buf, 0, Sector);
                    Log log = card.FirstOrDefault(l => l.Start <= sec && sec <= l.End);
                    if (log != null)
                        using (var src = log.File.OpenRead())
                        {
                            src.Position = (long)(sec - log.Start) * Sector;
                            int got, at = 0;
                            while (at < Sector && (got = src.Read(buf, at, Sector - at)) > 0) at += got;
                        }
                    dest.Write(buf, 0, Sector);
                }
            return (byte)0;
        });

        /// <summary>SDRequestSendData finishes before it returns, so there is nothing to stop.</summary>
        public static byte SDStopSendData() => With(CommError, (dir, s) => (byte)0);

        /// <summary>
        /// Deletes every log and recreates the partition folders. partCount 0 keeps the current partition count;
        /// otherwise it becomes the new count and partSizes (if any) is recorded in state. Status 0 = done.
        /// </summary>
        public static byte SDFormat(ushort formatType, byte partCount, byte[] partSizes, out short status)
        {
            byte rc = With(CommError, (dir, s) =>
            {
                string sd = Path.Combine(dir, "sd");
                if (Directory.Exists(sd)) Directory.Delete(sd, true);
                if (partCount > 0)
                {
                    s["partitions"] = partCount.ToString();
                    s["partsizes"] = partSizes == null ? "" : string.Join(",", partSizes);
                    Save(dir, s);
                }
                Card(dir, s); // recreates sd/0 .. sd/n-1
                return (byte)0;
            });
            status = rc;
            return rc;
        }
    }
}
