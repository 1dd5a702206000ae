/*
 * Checks that a project built in memory, with a CAN speed, a filter, a DBC block with two logged
 * signals and a trigger, comes back the same after saving to .rpf and to a configuration XML and
 * reopening each. It also checks that the project exports to an .rxc file that loads back with its
 * GUID, signals and trigger. Last, it checks that a file that is not a configuration is refused
 * with an error dialog while the open project stays. BuildProject writes to the global main
 * project and CheckProject reads it back, both after the main window is shown.
 */
using EllaNor.Blocks;
using EllaNor.Busses;
using EllaNor.Objects;
using EllaNor.xmlObjects;
using FennoRel.Helpers;
using RXD.Base;
using RXD.Blocks;
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using BlockType = EllaNor.Blocks.BlockType;
using static EllaNor.Tests.MainWindowTests;

namespace EllaNor.Tests
{
    public class ProjectFileTests
    {
        /// <summary>
        /// Reads Globals.MainProject on each use, so after a new or opened project replaces it,
        /// this gives the new project's bus.
        /// </summary>
        static CANBus Can0 => (CANBus)Globals.MainProject.GetBus(BusType.Can, 0);

        static void BuildProject()
        {
            Can0.Speed = 250000;
            Can0.AddBlock(BlockType.Filter);
            // The filter spans 0x200 to 0x2FF, but CheckProject compares only the low bound.
            Can0.FilterList.Add(new CANFilter { IDLow = 0x200, IDHigh = 0x2FF });
            var block = (DbcBlock)Can0.AddBlock(BlockType.Dbc);
            block.Dbc = Globals.MainProject.Library.OpenDBCFile(Data("sample.dbc"));
            // Only the first two items of the first message are logged, so CheckProject expects
            // exactly those names, in this order, across all messages.
            foreach (var item in block.Dbc.Messages[0].Items.Take(2))
                item.Log = true;
            Globals.MainProject.Triggers.Add(new Trigger { Name = "Start", Condition = new TriggerByCANId { CANId = 0x123, Bus = Can0 } });
        }

        static void CheckProject(string[] logged)
        {
            Assert.Equal(250000ul, Can0.Speed);
            Assert.Equal(0x200u, Can0.FilterList.Single().IDLow);
            Assert.Equal(logged, Can0.Blocks.OfType<DbcBlock>().Single().Dbc.Messages.SelectMany(m => m.Items).Where(i => i.Log).Select(i => i.Name));
            Assert.Equal(0x123u, ((TriggerByCANId)Globals.MainProject.Triggers.Single().Condition).CANId);
        }

        [Fact]
        public void ProjectComesBackThroughRpfAndXmlAndExportsToRxc()
        {
            // Opening a project records it in the user's project list; the test puts the list back.
            string folders = Globals.IniFilesDir + "ProjectFolders.txt";
            string[] saved = File.Exists(folders) ? File.ReadAllLines(folders) : new string[0];
            string dir = Path.Combine(Path.GetTempPath(), "ellanor-project-" + Guid.NewGuid());
            Directory.CreateDirectory(dir);
            var form = new FormMain();
            form.Show();
            try
            {
                BuildProject();
                // The names are taken before saving, since reopening builds new objects.
                string[] logged = Can0.Blocks.OfType<DbcBlock>().Single().Dbc.Messages[0].Items.Take(2).Select(i => i.Name).ToArray();

                string rpf = Path.Combine(dir, "truck.rpf");
                Globals.ProjectName = rpf;
                form.SaveProject(rpf);
                // A new project has no triggers, so the next check shows the values came from the
                // file.
                form.StartNewProject();
                Assert.Empty(Globals.MainProject.Triggers);
                Assert.True(form.DoOpenProject(rpf));
                CheckProject(logged);

                string xml = Path.Combine(dir, "truck.xml");
                // SaveXml is not public, so it is called through reflection.
                typeof(FormMain).GetMethod("SaveXml", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { xml });
                form.StartNewProject();
                Assert.True(form.DoOpenProject(xml));
                CheckProject(logged);

                string rxc = Path.Combine(dir, "truck.rxc");
                ManageRDXProject.Project = Globals.MainProject;
                ManageRDXProject.FromProjectToRXD(ref rxc, true);
                using (BinRXD bin = BinRXD.Load(rxc))
                {
                    Assert.Equal(Globals.MainProject.GUID, (Guid)bin.Config[BinConfig.BinProp.GUID]);
                    Assert.Contains(bin, b => b.Value is BinCanSignal);
                    Assert.Contains(bin, b => b.Value is BinTrigger);
                }

                string notAProject = Path.Combine(dir, "notes.xml");
                File.WriteAllText(notAProject, "not a configuration");
                // WithDialog closes the error box and returns its text; the failed open must leave
                // the previous project in place.
                string message = WithDialog(() => Assert.False(form.DoOpenProject(notAProject)));
                Assert.Contains("error", message);
                CheckProject(logged);
                // Each new or opened project rebuilds the two sections of the configuration panel.
                Assert.Equal(2, Field<System.Collections.Generic.List<SectionMainPanel>>(Globals.FrmConfig, "MainPanels").Count);
            }
            finally
            {
                // Marks the project saved so that disposing the window does not ask about unsaved
                // changes.
                Globals.ProjectSaved = true;
                form.Dispose();
                Directory.Delete(dir, true);
                // Opening truck.rpf made a project folder named truck; it is removed here.
                Directory.Delete(Path.Combine(PathHelper.ProjectFilesPath, "truck"), true);
                File.WriteAllLines(folders, saved);
            }
        }
    }
}
