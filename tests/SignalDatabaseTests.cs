/*
 * Reads sample DBC, LDF, ARXML and A2L files through a Library and checks the parsed messages,
 * signals, conversions and schedule tables field by field. It also writes library entries with
 * ObjectWriter and reads them back, links a DBC into a ReferenceCollection, and round-trips
 * OutputMessage lists through CSV. Sample inputs come from Data, imported statically from
 * MainWindowTests. Every written file goes under dir from the TempFolderTests base class, so tests
 * never write next to the samples.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using EllaNor.Objects;
using FennoRel.FileObjects;
using Xunit;
using static EllaNor.Tests.MainWindowTests;

namespace EllaNor.Tests
{
    public class SignalDatabaseTests : TempFolderTests
    {
        string TempFile(string name)
        {
            return Path.Combine(dir, name);
        }

        [Fact]
        public void DbcFileOpensWithEveryMessageAndSignal()
        {
            var library = new Library();
            int changes = 0;
            library.OnChange += () => changes++;
            DBC dbc = library.OpenDBCFile(Data("sample.dbc"));

            // Opening the same file again returns the instance already in the library, and
            // OnChange fires only for the first open.
            Assert.Same(dbc, library.OpenDBCFile(Data("sample.dbc")));
            Assert.Equal(1, changes);
            Assert.Equal("sample", dbc.FileNameNoExt);
            // The serialized name only has to start with the file name; more text may follow it.
            Assert.StartsWith("sample.dbc", dbc.FileNameSerialized);
            Assert.Equal(2, dbc.Messages.Count);

            DbcMessage engine = dbc.Messages[0];
            // Comparing tuples checks every field of the message in one assertion and reports all
            // of them on failure.
            Assert.Equal((256u, DBCMessageType.Standard, (byte)8, "Engine", "Engine state"), (engine.CANID, engine.MsgType, engine.DLC, engine.Transmitter, engine.Comment));
            Assert.Equal(new[] { "EngineSpeed", "CoolantTemp", "Torque" }, engine.Items.Select(i => i.Name));
            DbcItem speed = engine.Items[0], coolant = engine.Items[1];
            Assert.Equal((0, 16, DBCByteOrder.Intel, DBCValueType.Unsigned, "rpm"), (speed.StartBit, speed.BitCount, speed.ByteOrder, speed.ValueType, speed.Units));
            Assert.Equal((23, 8, DBCByteOrder.Motorola, DBCValueType.Signed), (coolant.StartBit, coolant.BitCount, coolant.ByteOrder, coolant.ValueType));
            Assert.Equal((ConversionType.Formula, 0.5, -40.0, 1.0), (coolant.Conversion.Type, coolant.Conversion.Formula.CoeffB, coolant.Conversion.Formula.CoeffC, coolant.Conversion.Formula.CoeffF));
            // A comment that spans lines in the file keeps both its line break and its
            // punctuation.
            Assert.Equal("Coolant temperature,\nmeasured at the outlet", coolant.Comment);
            // Each item links back to the message that holds it.
            Assert.Same(engine, coolant.Parent);

            DbcMessage gear = dbc.Messages[1];
            // FullID differs from CANID only by the top bit: 0x18FEF1FE | 0x80000000 = 0x98FEF1FE,
            // for this Extended message.
            Assert.Equal((0x18FEF1FEu, DBCMessageType.Extended, 0x98FEF1FEu, (byte)6), (gear.CANID, gear.MsgType, gear.FullID, gear.DLC));
            // Items keep their signal types in file order.
            Assert.Equal(new[] { DBCSignalType.Mode, DBCSignalType.ModeDependent, DBCSignalType.Standard }, gear.Items.Select(i => i.Type).ToArray());
            Assert.Equal(DBCValueType.IEEEFloat, gear.Items[2].ValueType);
        }

        [Fact]
        public void DbcLinesThatAreNotValidAreSkipped()
        {
            // The parser is fed raw lines so that each bad line can be shown to be dropped without
            // stopping the parse.
            var dbc = new DbcParserLib.Parser().ParseFromLines(new[]
            {
                " SG_ Orphan : 0|8@1+ (1,0) [0|255] \"\" X",
                "BO_ 100 First: 8 X",
                " SG_ Bad : 0|8@1+ (one,0) [0|255] \"\" X",
                "BO_ 101 : 8 X",
                " SG_ Good : 8|8@1+ (1,0) [0|255] \"\" X",
                "CM_ SG_ 999 Good \"no such message\";",
                "CM_ BO_ 100 \"kept\";"
            });

            // Only message 100 survives. "Orphan" comes before any BO_ line, "Bad" has the factor
            // "one", and "BO_ 101" has no name, so all three are dropped. "Good" therefore
            // attaches to message 100, the last message accepted. The comment for message 999 has
            // no target and is ignored.
            var first = Assert.Single(dbc.Messages);
            Assert.Equal("kept", first.Comment);
            Assert.Equal("Good", Assert.Single(first.Signals).Name);
        }

        [Fact]
        public void LdfFileOpensWithFramesSignalsAndScheduleTables()
        {
            // Each test builds its own Library, so no file opened in one test is reused in
            // another.
            LDF ldf = new Library().OpenLDFFile(Data("sample.ldf"));

            Assert.Equal(new[] { "DoorStatus", "LampControl" }, ldf.Messages.Select(m => m.Name));
            LdfMessage door = ldf.Messages[0], lamp = ldf.Messages[1];
            Assert.Equal(((byte)0x21, (byte)2, "DoorLeft"), (door.ID, door.DLC, door.Publisher));
            Assert.Equal(((byte)18, (byte)2, "BodyMaster"), (lamp.ID, lamp.DLC, lamp.Publisher));
            LdfItem window = door.Items[0], lockState = door.Items[1];
            Assert.Equal((0, 8, "%", 0.5), (window.StartBit, window.BitCount, window.Units, window.Conversion.Formula.CoeffB));
            Assert.Equal((8, 2, ConversionType.None), (lockState.StartBit, lockState.BitCount, lockState.Conversion.Type));
            Assert.Equal(16, lamp.Items.Single().BitCount);

            LdfTable table = Assert.Single(ldf.ScheduleTables);
            Assert.Equal("Normal", table.Name);
            // The schedule also lists MasterReq (ID 0x3C, 20 delay) even though ldf.Messages holds
            // only DoorStatus and LampControl, so slots carry their own frame name, ID and DLC.
            Assert.Equal(new[] { ("DoorStatus", 0x21u, (ushort)10), ("LampControl", 18u, (ushort)15), ("MasterReq", 0x3Cu, (ushort)20) },
                table.Slots.Select(s => (s.Frame, s.FrameID, s.Delay)));
            Assert.Equal((byte)2, table.Slots[2].DLC);
        }

        [Fact]
        public void ArxmlCanFramesOpenAsDbc()
        {
            // The same ARXML object is loaded again further down, so the second result depends
            // only on the second file.
            var arxml = new ARXML();
            arxml.LoadFromFile(Data("sample.arxml"));
            var library = new Library();
            // The CAN frames become a DBC that is also added to the library, as the DBCFiles check
            // below shows.
            DBC dbc = library.CANfromARXMLFile(arxml);

            Assert.Contains(".dbc", dbc.FileNameSerialized);
            Assert.Same(dbc, library.DBCFiles.Single());
            DbcMessage speed = dbc.Messages[0], brake = dbc.Messages[1];
            Assert.Equal(("Speed", 291u, DBCMessageType.Standard, (byte)8), (speed.Name, speed.CANID, speed.MsgType, speed.DLC));
            // This frame comes through as CAN FD extended with a DLC of 16, beyond the classic 8.
            Assert.Equal(("Brake", 0x18FEF1FEu, DBCMessageType.CanFDExtended, (byte)16), (brake.Name, brake.CANID, brake.MsgType, brake.DLC));
            DbcItem v = speed.Items.Single(), p = brake.Items.Single();
            Assert.Equal(("VehicleSpeed", 8, 16, DBCByteOrder.Intel, DBCValueType.Unsigned, "km/h"), (v.Name, v.StartBit, v.BitCount, v.ByteOrder, v.ValueType, v.Units));
            Assert.Equal((0.01, -0.1), (v.Conversion.Formula.CoeffB, v.Conversion.Formula.CoeffC));
            Assert.Equal((15, 12, DBCByteOrder.Motorola, DBCValueType.Signed), (p.StartBit, p.BitCount, p.ByteOrder, p.ValueType));

            string empty = TempFile("empty.arxml");
            // A schema-valid AUTOSAR document with no packages has no frames, and the conversion
            // then returns null instead of an empty DBC.
            File.WriteAllText(empty, "<AUTOSAR xmlns=\"http://autosar.org/schema/r4.0\"><AR-PACKAGES/></AUTOSAR>");
            arxml.LoadFromFile(empty);
            Assert.Null(library.CANfromARXMLFile(arxml));
        }

        [Fact]
        public void LibraryCopiesReadBackAsWritten()
        {
            var library = new Library();
            DBC dbc = library.OpenDBCFile(Data("sample.dbc"));
            LDF ldf = library.OpenLDFFile(Data("sample.ldf"));
            // The copies are named by FileNameSerialized inside the temp folder, the names the
            // library itself uses.
            string dbcCopy = TempFile(dbc.FileNameSerialized), ldfCopy = TempFile(ldf.FileNameSerialized);
            ObjectWriter.Write(dbc, dbcCopy);
            ObjectWriter.Write(ldf, ldfCopy);

            DBC read = ObjectReader.Read<DBC>(dbcCopy);
            // DBC equality alone is not enough, so the loop below compares each message and item
            // property by property.
            Assert.Equal(dbc, read);
            Assert.Equal(dbc.FileName, read.FileName);
            foreach (var (a, b) in dbc.Messages.Zip(read.Messages, (a, b) => (a, b)))
            {
                Assert.True(a.EqualProps(b));
                Assert.Equal((a.Transmitter, a.Comment), (b.Transmitter, b.Comment));
                Assert.Equal(a.Items.Count, b.Items.Count);
                // Parent on every read item must point to the read message b, so parent links are
                // rebuilt on reading and do not refer to the original.
                Assert.All(a.Items.Zip(b.Items, (x, y) => (x, y)), s => Assert.True(s.x.EqualProps(s.y) && s.x.Units == s.y.Units && s.x.Comment == s.y.Comment && s.y.Parent == b));
            }
            // Zip stops at the shorter list, so the message counts are checked separately.
            Assert.Equal(dbc.Messages.Count, read.Messages.Count);

            // The LDF copy is read back through OpenLDFFile, not through ObjectReader.
            LDF ldfRead = new Library().OpenLDFFile(ldfCopy);
            Assert.Equal(ldf.FileNameSerialized, ldfRead.FileNameSerialized);
            Assert.Equal(ldf.Messages.SelectMany(m => m.Items).Select(i => (i.Name, i.StartBit, i.BitCount, i.Units)), ldfRead.Messages.SelectMany(m => m.Items).Select(i => (i.Name, i.StartBit, i.BitCount, i.Units)));
            Assert.Equal(3, ldfRead.ScheduleTables.Single().SlotCount);
        }

        [Fact]
        public void A2lFileIsKeptAsLibraryEntryWithItsMeasurements()
        {
            string file = TempFile("ecu.a2l");
            // The sample is copied first, so opening and writing never touch the original file;
            // true overwrites a copy left by an earlier run.
            File.Copy(Data("sample.a2l"), file, true);
            var library = new Library();
            var a2l = library.OpenA2LFile(file);
            string copy = TempFile(a2l.FileNameSerialized);
            ObjectWriter.Write(a2l, copy);

            Assert.Same(a2l, library.A2LFiles.Single());
            // Comments are skipped, quoted text keeps its escaped quotes, and sizes follow the data types.
            var read = new Library().OpenA2LFile(copy);
            Assert.Equal(a2l, read);
            Assert.Equal((0x80000701u, 0x80000702u), (read.CanIdMaster, read.CanIdSlave));
            Assert.Equal("Engine \"speed\"", read.Measurements[0].Description);
            // The tuples are name, size in bytes, address and address extension; CoolantTemp is
            // the only measurement with extension 1.
            Assert.Equal(new[] { ("EngineSpeed", 2, 0x20001000u, 0), ("CoolantTemp", 1, 0x20001002u, 1), ("Odometer", 4, 0x20001004u, 0), ("RunTime", 8, 0x20001008u, 0), ("FuelRate", 4, 0x20001010u, 0) },
                read.Measurements.Select(m => (m.Name, (int)m.Size, m.Address, (int)m.AddressExtension)));
            // A missing file raises FileNotFoundException rather than returning null.
            Assert.Throws<FileNotFoundException>(() => library.OpenA2LFile(file + ".missing"));
        }

        [Fact]
        public void LinkedDatabaseIsInUseUntilUnlinked()
        {
            var library = new Library();
            DBC dbc = library.OpenDBCFile(Data("sample.dbc"));
            LDF ldf = library.OpenLDFFile(Data("sample.ldf"));
            var links = new ReferenceCollection(library);

            dbc.AddToReferenceCollection(links, 1);
            // Adding twice still gives 6 links, one per signal: 3 in the first message and 3 in
            // the second. Duplicates are therefore not added again.
            dbc.AddToReferenceCollection(links, 1);
            Assert.Equal(6, links.Count);
            // A channel link stores the message's FullID (0x98FEF1FE), not its CANID.
            Assert.Equal(0x98FEF1FEu, links.OfType<ReferenceDbcChannel>().Last().MessageID);
            Assert.True(links.IsInUse(dbc));
            Assert.False(links.IsInUse(ldf));
            Assert.Equal(new[] { dbc }, links.GetAssignedDbc());
            Assert.Empty(links.GetAssignedLdf());
            // Lookup by CAN ID uses the plain CANID 0x18FEF1FE, without the top bit that FullID
            // carries.
            Assert.Same(dbc.Messages[1], library.GetDbcMessage(dbc.FileNameSerialized, 0x18FEF1FE));

            library.RemoveDBC(dbc);
            // Removing the DBC from the library is enough to drop it from the collection's
            // assigned list, because the collection was built on that library.
            Assert.Empty(links.GetAssignedDbc());
        }

        [Fact]
        public void OutputMessagesSurviveCsvSaveAndLoad()
        {
            // The second message leaves CanMsgType, Period and Can1 at their defaults, so the CSV
            // must round-trip default values as well.
            var saved = new List<OutputMessage>
            {
                new OutputMessage { UID = 1, CanID = 0x18FEF1FE, CanMsgType = DBCMessageType.Extended, DLC = 3, strData = "01 02 03", Period = 100, Can1 = true },
                new OutputMessage { UID = 2, CanID = 0x123, DLC = 8, Delay = 5, LogTx = true }
            };
            string csv = TempFile("out.csv");
            OutputMessageListHelper.SaveToCsv(saved, csv);

            var loaded = new List<OutputMessage>();
            // LoadFromCsv fills the list passed in rather than returning a new one.
            OutputMessageListHelper.LoadFromCsv(loaded, csv);
            // UID is not part of the comparison.
            Assert.Equal(saved.Select(m => (m.CanID, m.CanMsgType, m.DLC, m.strData, m.Period, m.Delay, m.Can1, m.LogTx)),
                loaded.Select(m => (m.CanID, m.CanMsgType, m.DLC, m.strData, m.Period, m.Delay, m.Can1, m.LogTx)));
        }
    }
}
