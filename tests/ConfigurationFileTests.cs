/*
 * Round-trips one sample configuration through XML, .rxc and .rxd files and checks that broken or
 * missing files come back with an error message or null instead of an exception. TempFolderTests
 * gives each test instance a new folder under the temporary folder: the constructor creates it and
 * Dispose, which xUnit calls after each test, deletes it with its contents. Sample builds a
 * configuration with many block types and edge values. AssertSame compares two blocks property by
 * property, and the three test methods use it after loading what they wrote.
 */
using EllaNor.Busses;
using EllaNor.Objects;
using EllaNor.xmlObjects;
using FennoRel.Helpers;
using RXD.Base;
using RXD.Blocks;
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Xunit;

namespace EllaNor.Tests
{
    /// <summary>
    /// Tests with a folder of their own (dir) in the temporary folder, deleted after each test.
    /// </summary>
    public abstract class TempFolderTests : IDisposable
    {
        /// <summary>
        /// The N-format GUID makes each folder name new, so tests running at the same time never
        /// share files.
        /// </summary>
        internal readonly string dir = Path.Combine(Path.GetTempPath(), "ellanor-" + Guid.NewGuid().ToString("N"));

        protected TempFolderTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            // The recursive delete also removes every file a test wrote, so no test sees another's
            // output.
            Directory.Delete(dir, true);
        }
    }

    public class ConfigurationFileTests : TempFolderTests
    {

        private static BinRXD Sample()
        {
            BinRXD rxd = BinRXD.Create();
            rxd.Config.header.uniqueid = rxd.NewUID;
            rxd.Config[BinConfig.BinProp.GUID] = Guid.NewGuid();
            // Quotes, angle brackets, a CR LF pair and non-ASCII letters are all characters that
            // XML output must escape or encode, and they have to come back unchanged.
            rxd.Config[BinConfig.BinProp.Name] = "Truck \"A\" <1>\r\nline 2 äö";
            rxd.Config[BinConfig.BinProp.WakeupSourceType] = new[] { WAKEUP_SOURCE.CAN0, WAKEUP_SOURCE.MOVEMENT };
            rxd.Config[BinConfig.BinProp.WakeupParameter] = new uint[] { 7, uint.MaxValue };
            var can = new BinCanInterface();
            can[BinCanInterface.BinProp.CANBusSpeed] = 500000;
            // 0x1FFFFFFF is the largest 29-bit extended CAN identifier, and uint.MaxValue on the
            // next line is the top of the type's range.
            can[BinCanInterface.BinProp.ID1] = new uint[] { 0x100, 0x1FFFFFFF };
            can[BinCanInterface.BinProp.ID2] = new uint[] { 0x1FF, uint.MaxValue };
            can[BinCanInterface.BinProp.Accept] = new[] { true, false };
            can[BinCanInterface.BinProp.Extended] = new[] { false, true };
            can[BinCanInterface.BinProp.FilterType] = new[] { FilterType.RANGE, FilterType.CLASSIC };
            rxd.Add(can);
            BinCanMessage message = rxd.AddCANMessage();
            message[BinCanMessage.BinProp.InterfaceUID] = can.header.uniqueid;
            message[BinCanMessage.BinProp.DefaultHex] = Enumerable.Range(0, 64).Select(i => (byte)(i * 3)).ToArray();
            message[BinCanMessage.BinProp.Name] = "EngineData";
            var signal = new BinCanSignal();
            signal[BinCanSignal.BinProp.MessageUID] = message.header.uniqueid;
            signal[BinCanSignal.BinProp.ParA] = 0.1;
            // The many decimal digits check that a double keeps its full precision through both
            // the text and the binary forms.
            signal[BinCanSignal.BinProp.ParB] = -40.123456789012345;
            signal[BinCanSignal.BinProp.Name] = "";
            rxd.Add(signal);
            var sd = new BinSDInterface();
            sd[BinSDInterface.BinProp.MaxLogSize] = 104857600;
            rxd.Add(sd);
            var sdMessage = new BinSDMessage();
            sdMessage[BinSDMessage.BinProp.InterfaceUID] = sd.header.uniqueid;
            sdMessage[BinSDMessage.BinProp.DefaultHex] = new byte[] { 1, 2, 3, 4, 5, 6, 7, 255 };
            rxd.Add(sdMessage);
            var trigger = new BinTrigger();
            trigger[BinTrigger.BinProp.Name] = "Start";
            trigger[BinTrigger.BinProp.OperatorCondition] = ConditionType.NOT_EQUAL;
            rxd.Add(trigger);
            var wifi = new BinConfigWiFi();
            wifi[BinConfigWiFi.BinProp.StaticIP] = IPAddress.Parse("192.168.1.20");
            rxd.Add(wifi);
            return rxd;
        }

        /// <summary>
        /// Pass uid false to skip the header unique id. The keys are compared first, in order, so
        /// the per-value loop can index actual.data by name without a missing key.
        /// </summary>
        private static void AssertSame(BinBase expected, BinBase actual, bool uid = true)
        {
            Assert.Equal(expected.BinType, actual.BinType);
            Assert.Equal(expected.header.version, actual.header.version);
            if (uid)
                Assert.Equal(expected.header.uniqueid, actual.header.uniqueid);
            Assert.Equal(expected.data.Keys, actual.data.Keys);
            foreach (var prop in expected.data.Values)
                Assert.Equal((object)prop.Value, (object)actual.data[prop.Name]);
        }

        [Theory]
        [InlineData(".xml")]
        [InlineData(".rxc")]
        [InlineData(".rxd")]
        public void ConfigurationComesBackEqual(string extension)
        {
            BinRXD rxd = Sample();
            string file = Path.Combine(dir, "config" + extension);
            if (extension == ".xml")
                rxd.ToXML(file);
            else
                rxd.ToRXD(file, extension == ".rxc");
            // The 7 ASCII bytes of "records" stand after the configuration, so the check at 824
            // expects DataOffset to equal the file length minus 7. For .rxc, DataOffset equals the
            // whole file length.
            if (extension == ".rxd")
                File.AppendAllText(file, "records");

            BinRXD loaded = BinRXD.Load(file);
            Assert.Equal("", loaded.Error);
            // The Config header's unique id is compared only for the two binary files.
            AssertSame(rxd.Config, loaded.Config, extension == ".xml");
            Assert.Equal(rxd.Select(x => x.Key), loaded.Select(x => x.Key));
            foreach (var item in rxd)
                AssertSame(item.Value, loaded[item.Key]);
            if (extension != ".xml")
            {
                // The logger and SocketInterface.Reconfigure take the GUID from bytes 6 to 21.
                Assert.Equal(rxd.Config.GetGUID, new Guid(File.ReadAllBytes(file).Skip(6).Take(16).ToArray()));
                Assert.Equal(new FileInfo(file).Length - (extension == ".rxd" ? 7 : 0), loaded.DataOffset);
            }
        }

        [Fact]
        public void BrokenXmlIsReportedInError()
        {
            string file = Path.Combine(dir, "broken.xml");
            Sample().ToXML(file);
            string text = File.ReadAllText(file);
            // This renames Trigger blocks to an unknown block type and Period settings to an
            // unknown name, and it puts text where the bus speed number was. Error holds one
            // message per line, four in all for this file.
            File.WriteAllText(file, text.Replace("<Trigger ", "<Gadget ").Replace("</Trigger>", "</Gadget>").Replace("<Period>", "<Periode>").Replace("</Period>", "</Periode>")
                .Replace("<CANBusSpeed>500000<", "<CANBusSpeed>fast<"));
            BinRXD loaded = BinRXD.Load(file);
            string[] errors = loaded.Error.Split(new[] { Environment.NewLine }, StringSplitOptions.None);
            Assert.Equal(4, errors.Length);
            Assert.Contains(errors, e => e.Contains("CANBusSpeed"));
            Assert.Contains(errors, e => e.Contains("Periode: unknown setting"));
            Assert.Contains(errors, e => e.Contains("Gadget: unknown block type"));
            // A configuration that loaded with errors throws InvalidDataException when written as
            // a binary file.
            Assert.Throws<InvalidDataException>(() => loaded.ToRXD(Path.Combine(dir, "broken.rxc"), true));

            // A half-cut file, a wrong root element and a missing file each give a non-empty Error
            // rather than an exception.
            File.WriteAllText(file, text.Substring(0, text.Length / 2));
            Assert.NotEqual("", BinRXD.Load(file).Error);
            File.WriteAllText(file, "<Module />");
            Assert.NotEqual("", BinRXD.Load(file).Error);
            Assert.NotEqual("", BinRXD.Load(Path.Combine(dir, "missing.xml")).Error);
        }

        [Fact]
        public void BrokenBinaryGivesErrorOrNull()
        {
            string rxc = Path.Combine(dir, "config.rxc"), rxd = Path.Combine(dir, "log.rxd");
            Sample().ToRXD(rxc, true);
            byte[] bytes = File.ReadAllBytes(rxc);
            // Dropping the last 3 bytes gives an Error for a .rxc file, but the same bytes saved
            // as .rxd make Load return null.
            File.WriteAllBytes(rxc, bytes.Take(bytes.Length - 3).ToArray());
            Assert.StartsWith("Block at byte", BinRXD.Load(rxc).Error);
            File.WriteAllBytes(rxd, bytes.Take(bytes.Length - 3).ToArray());
            Assert.Null(BinRXD.Load(rxd));
            // Changing a byte near the end and cutting the file again still gives a "Block at
            // byte" error, not an exception.
            bytes[bytes.Length - 30] = 0xEE;
            File.WriteAllBytes(rxc, bytes.Take(bytes.Length - 3).ToArray());
            Assert.StartsWith("Block at byte", BinRXD.Load(rxc).Error);

            // Text that is not a configuration, and a missing .rxc file, both make Load return
            // null.
            File.WriteAllText(rxc, "PK not a configuration");
            Assert.Null(BinRXD.Load(rxc));
            Assert.Null(BinRXD.Load(Path.Combine(dir, "missing.rxc")));
        }
    }
}
