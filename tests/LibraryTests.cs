/*
 * Checks the Library pane: importing DBC, LDF, ARXML and A2L files through its button and link
 * dialog, the tree nodes, columns and icons it shows, its refusal to remove files still in use,
 * search filtering, and that files and bus links survive saving and reopening a project and reach
 * the Export Settings bus tree. Import answers both dialogs of one import through WithDialog, and
 * WithLibrary starts the main window and hands over the library pane from Globals. Tests that save
 * projects write to unique temporary names and, in finally, delete the copies made and restore the
 * saved list of project folders.
 */
using EllaNor.Blocks;
using EllaNor.Busses;
using EllaNor.Forms;
using EllaNor.Objects;
using EllaNor.xmlObjects;
using FennoRel.Enumerators;
using FennoRel.FileObjects;
using FennoRel.Helpers;
using RXD.Base;
using RXD.Blocks;
using Syncfusion.Windows.Forms.Tools.MultiColumnTreeView;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static EllaNor.Tests.MainWindowTests;

namespace EllaNor.Tests
{
    public class LibraryTests
    {
        /// <summary>
        /// Imports a file with the Library pane's button: the file dialog gets its name, the link
        /// dialog the bus that link picks (none: Cancel); a message is closed, and its text returned.
        /// </summary>
        static string Import(FormDbcLibrary library, string file, Func<FormLinkLibrary, CheckBox> link)
        {
            // The dialog handler is called for each dialog the import button opens, and the result
            // of WithDialog is returned to the caller.
            return WithDialog(() => Click(library, "btnImportDBC_Click"), dialog =>
            {
                if (dialog is FormLinkLibrary links)
                {
                    // A null link function, or one that returns no box, leads to Cancel, so the
                    // file is imported without a bus link.
                    CheckBox box = link?.Invoke(links);
                    if (box != null)
                        box.Checked = true;
                    ((Button)(box == null ? links.CancelButton : links.AcceptButton)).PerformClick();
                    return;
                }
                // A dialog with a combo box is taken to be the file dialog and given the file; any
                // other dialog is closed.
                if (dialog.Controls.OfType<ComboBox>().Any())
                    OpenInFileDialog(dialog, file);
                else
                    dialog.Close();
            });
        }

        /// <summary>
        /// Runs test on the Library pane of a started main window.
        /// </summary>
        static void WithLibrary(Action<FormDbcLibrary> test)
        {
            WithMainWindow(form => test(Globals.FormLibrary));
        }

        static int Icon(TreeNodeAdv node)
        {
            // The first left image index is the node's icon, which the tests compare with
            // LibraryItemImage values.
            return node.LeftImageIndices[0];
        }

        [Fact]
        public void DbcImportedWithLinkToCan1IsInLibraryAndBusReferencesAndIsNotDeletedWhileLinked()
        {
            WithLibrary(library =>
            {
                // The DBC is linked to CAN 1 through the link dialog's CAN 1 check box.
                Import(library, Data("sample.dbc"), l => l.chbCAN1);

                DBC dbc = Assert.Single(Globals.MainProject.Library.DBCFiles);
                var links = Globals.MainProject.BusChannelsConfig.OfType<ReferenceDbcChannel>().ToList();
                // One reference is made for each signal across all messages of the file.
                Assert.Equal(dbc.Messages.Sum(m => m.Items.Count), links.Count);
                // Each reference names bus channel 1 and the file's serialized name.
                Assert.All(links, r => Assert.Equal((1, dbc.FileNameSerialized), (r.BusChannelIndex, r.FileName)));

                TreeNodeAdv file = Assert.Single(library.treeLib.Nodes);
                // The file node shows the file name without its extension and the linked icon.
                Assert.Equal(("sample", (int)LibraryItemImage.dbc_linked), (file.Text, Icon(file)));
                // The first message node and its second signal are checked against sample.dbc's
                // contents and the tree's columns.
                TreeNodeAdv engine = file.Nodes[0], coolant = engine.Nodes[1];
                Assert.Equal(("[0x100] EngineData", "8", "Engine"), (engine.Text, engine.SubItems[(int)LibraryColumnIndex.Length].Text, engine.SubItems[(int)LibraryColumnIndex.MessageChannel].Text));
                Assert.Equal(("CoolantTemp", "degC", "23"), (coolant.Text, coolant.SubItems[(int)LibraryColumnIndex.Units].Text, coolant.SubItems[(int)LibraryColumnIndex.StartBit].Text));

                // The form refuses to delete a file linked to a bus; Export Settings unlinks it.
                library.treeLib.SelectedNode = file;
                Assert.Contains("DBC is in use in Export Settings.", WithDialog(() => Click(library, "btnRemoveDBC_Click")));
                Assert.Single(Globals.MainProject.Library.DBCFiles);
                // The refused delete leaves every link in place.
                Assert.Equal(links.Count, Globals.MainProject.BusChannelsConfig.Count);
            });
        }

        [Fact]
        public void DbcUsedByATriggerIsNotDeletedAndOtherwiseLeavesLibraryAndTree()
        {
            WithLibrary(library =>
            {
                // The LDF is linked to CAN 0, while the DBC is imported with Cancel in the link
                // dialog, so it has no references and shows the unlinked icon.
                Import(library, Data("sample.ldf"), l => l.chbCAN0);
                Import(library, Data("sample.dbc"), null);
                DBC dbc = Globals.MainProject.Library.DBCFiles.Single();
                Assert.Empty(Globals.MainProject.BusChannelsConfig.OfType<ReferenceDbcChannel>());
                TreeNodeAdv file = library.treeLib.Nodes.Single(n => n.TagObject == dbc);
                Assert.Equal((int)LibraryItemImage.dbc_unlinked, Icon(file));

                // Triggers are matched by the message's properties, not by the library's object.
                var trigger = new Trigger { Condition = new TriggerByCANId { DbcMessage = new DbcMessage { CANID = 256, MsgType = DBCMessageType.Standard, DLC = 8, Name = "EngineData" } } };
                Globals.MainProject.Triggers.Add(trigger);
                library.treeLib.SelectedNode = file;
                Assert.Contains("DBC is used in triggers", WithDialog(() => Click(library, "btnRemoveDBC_Click")));
                Assert.Single(Globals.MainProject.Library.DBCFiles);

                Globals.MainProject.Triggers.Remove(trigger);
                // ProjectSaved is set first, so the later check shows that a successful removal
                // marks the project unsaved.
                Globals.ProjectSaved = true;
                // With no trigger left the removal goes through without a message.
                Click(library, "btnRemoveDBC_Click");
                Assert.Empty(Globals.MainProject.Library.DBCFiles);
                Assert.False(Globals.ProjectSaved);
                TreeNodeAdv ldf = Assert.Single(library.treeLib.Nodes);
                // The LDF node stays in the tree with its linked icon.
                Assert.Equal((int)LibraryItemImage.ldf_linked, Icon(ldf));
            });
        }

        [Fact]
        public void LdfArxmlAndA2lFilesImportWithTheirLinksAndKeepTheirIcons()
        {
            WithLibrary(library =>
            {
                Import(library, Data("sample.ldf"), l => l.chbCAN0);
                Import(library, Data("sample.arxml"), l => l.chbCAN2);
                Import(library, Data("sample.a2l"), l => l.chbCAN0);

                Library lib = Globals.MainProject.Library;
                Assert.All(Globals.MainProject.BusChannelsConfig.OfType<ReferenceLdfChannel>(), r => Assert.Equal(0, r.BusChannelIndex));
                // The ARXML file is linked to CAN 2, and its references are DBC references on
                // channel 2.
                Assert.All(Globals.MainProject.BusChannelsConfig.OfType<ReferenceDbcChannel>(), r => Assert.Equal(2, r.BusChannelIndex));
                // The ARXML is kept in the library as a DBC whose serialized name ends in
                // ".dbc.isf".
                Assert.EndsWith(".dbc.isf", lib.DBCFiles.Single().FileNameSerialized);
                // Nodes are keyed by the type of their tagged object; ToDictionary throws on a
                // repeated key, so this also requires one node per file kind.
                var nodes = library.treeLib.Nodes.ToDictionary(n => n.TagObject.GetType());
                Assert.Equal((int)LibraryItemImage.dbc_linked, Icon(nodes[typeof(DBC)]));
                Assert.Equal((int)LibraryItemImage.ldf_linked, Icon(nodes[typeof(LDF)]));
                Assert.Equal(("sample", (int)LibraryItemImage.a2l_linked), (nodes[typeof(A2lParserLib.A2lParser)].Text, Icon(nodes[typeof(A2lParserLib.A2lParser)])));
                // The LDF's first frame has LockState as its second signal, with start bit 8.
                TreeNodeAdv lockState = nodes[typeof(LDF)].Nodes[0].Nodes[1];
                Assert.Equal(("LockState", "8"), (lockState.Text, lockState.SubItems[(int)LibraryColumnIndex.StartBit].Text));
            });
        }

        [Fact]
        public void UnreadableLdfAndArxmlLeaveTheLibraryAsItWas()
        {
            // A unique temporary directory holds the broken files and is deleted in finally.
            string dir = Path.Combine(Path.GetTempPath(), "libtest-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string ldf = Path.Combine(dir, "broken.ldf"), arxml = Path.Combine(dir, "broken.arxml");
            // A copy of sample.ldf in which one number is replaced with a word.
            File.WriteAllText(ldf, File.ReadAllText(Data("sample.ldf")).Replace("WindowPos: 8,", "WindowPos: eight,"));
            File.WriteAllText(arxml, "not XML");
            WithLibrary(library =>
            {
                try
                {
                    Import(library, Data("sample.dbc"), null);
                    Import(library, ldf, null);
                    // The unreadable ARXML ends in a message, whose text is returned by Import.
                    Assert.Contains("Not found CAN frames in this file.", Import(library, arxml, null));

                    // Only the DBC imported first is left, in both the tree and the library;
                    // neither broken file added anything.
                    Assert.Equal("sample", Assert.Single(library.treeLib.Nodes).Text);
                    Assert.Single(Globals.MainProject.Library.DBCFiles);
                    Assert.Empty(Globals.MainProject.Library.LDFFiles);
                }
                finally
                {
                    Directory.Delete(dir, true);
                }
            });
        }

        [Fact]
        public void FindKeepsMatchingSignalsWithTheirParentsAndUncheckingBringsAllBack()
        {
            WithLibrary(library =>
            {
                Import(library, Data("sample.dbc"), null);
                Import(library, Data("sample.a2l"), null);
                // The query has a leading space and still finds CoolantTemp.
                Field<ToolStripTextBox>(library, "tbFindText").Text = " Coolant";
                // Raising the key-up handler with Return applies the search.
                CanLinTests.Call(library, "tbFindText_KeyUp", library, new KeyEventArgs(Keys.Return));

                TreeNodeAdv file = Assert.Single(library.treeLib.Nodes);
                // Only the file holding a match is left, with the one message whose signal matches
                // and that signal alone.
                Assert.Equal("CoolantTemp", Assert.Single(Assert.Single(file.Nodes).Nodes).Text);

                // Clicking the find button turns the filter off and every node comes back.
                Field<ToolStripButton>(library, "btnFindText").PerformClick();
                Assert.Equal(2, library.treeLib.Nodes.Count);
                // Both files are listed again, and each message of the first file shows its three
                // signals.
                Assert.Equal(new[] { 3, 3 }, library.treeLib.Nodes[0].Nodes.Select(m => m.Nodes.Count));
            });
        }

        [Fact]
        public void LibraryReachesTheSavedProjectAndItsConfiguration()
        {
            string folders = Globals.IniFilesDir + "ProjectFolders.txt";
            // The list of project folders is read before the test and written back in finally,
            // since saving a project changes it.
            string[] saved = File.Exists(folders) ? File.ReadAllLines(folders) : new string[0];
            string rpf = Path.Combine(Path.GetTempPath(), "libtest-" + Guid.NewGuid().ToString("N") + ".rpf");
            WithLibrary(library =>
            {
                try
                {
                    Import(library, Data("sample.dbc"), l => l.chbCAN1);
                    DBC dbc = Globals.MainProject.Library.DBCFiles.Single();
                    // A DBC block is added to CAN 0 directly and given the library's file, with
                    // only the first message's second signal logged.
                    var block = (DbcBlock)Globals.MainProject.GetBus(BusType.Can, 0).AddBlock(Blocks.BlockType.Dbc);
                    block.Dbc = dbc;
                    dbc.Messages[0].Items[1].Log = true;
                    // The save dialog's file name is set to the same path as the one passed to
                    // SaveAsProject.
                    Field<SaveFileDialog>(Globals.FormMain, "dlgSaveProject").FileName = rpf;
                    Globals.FormMain.SaveAsProject(rpf);
                    // The written binary configuration holds exactly one CAN signal, the logged
                    // CoolantTemp.
                    var signal = BinRXD.Load(ManageRDXProject.XMLFile).Select(b => b.Value).OfType<BinCanSignal>().Single();
                    Assert.Equal("CoolantTemp", signal[BinCanSignal.BinProp.Name]);

                    Assert.True(Globals.FormMain.DoOpenProject(rpf));
                    Assert.Equal(dbc.FileNameSerialized, Globals.MainProject.Library.DBCFiles.Single().FileNameSerialized);
                    // After reopening, the DBC has the same serialized name and all its signal
                    // references on CAN 1 again.
                    Assert.Equal(dbc.Messages.Sum(m => m.Items.Count), Globals.MainProject.BusChannelsConfig.OfType<ReferenceDbcChannel>().Count(r => r.BusChannelIndex == 1));
                    Assert.Equal((int)LibraryItemImage.dbc_linked, Icon(library.treeLib.Nodes.Single()));
                }
                finally
                {
                    File.Delete(rpf);
                    foreach (DBC dbc in Globals.MainProject.Library.DBCFiles)
                        File.Delete(Path.Combine(PathHelper.ProjectFilesPath, dbc.FileNameSerialized));
                    string dir = Path.Combine(PathHelper.ProjectFilesPath, Path.GetFileNameWithoutExtension(rpf));
                    if (Directory.Exists(dir))
                        Directory.Delete(dir, true);
                    File.WriteAllLines(folders, saved);
                }
            });
        }

        [Fact]
        public void A2lFileComesBackWithTheSavedProjectAndADeletedDbcDoesNot()
        {
            string folders = Globals.IniFilesDir + "ProjectFolders.txt";
            string[] saved = File.Exists(folders) ? File.ReadAllLines(folders) : new string[0];
            string rpf = Path.Combine(Path.GetTempPath(), "libtest-" + Guid.NewGuid().ToString("N") + ".rpf");
            // The copies are recorded outside the try so finally can delete them even if an
            // assertion fails first.
            string[] copies = new string[0];
            WithLibrary(library =>
            {
                try
                {
                    Import(library, Data("sample.dbc"), null);
                    Import(library, Data("sample.a2l"), null);
                    copies = new[] { Globals.MainProject.Library.DBCFiles.Single().FileNameSerialized, Globals.MainProject.Library.A2LFiles.Single().FileNameSerialized };
                    Field<SaveFileDialog>(Globals.FormMain, "dlgSaveProject").FileName = rpf;
                    Globals.FormMain.SaveAsProject(rpf);
                    Assert.True(Globals.FormMain.DoOpenProject(rpf));
                    // Reopening keeps the serialized names of both library files.
                    Assert.Equal(copies, new[] { Globals.MainProject.Library.DBCFiles.Single().FileNameSerialized, Globals.MainProject.Library.A2LFiles.Single().FileNameSerialized });

                    library.treeLib.SelectedNode = library.treeLib.Nodes.Single(n => n.TagObject is DBC);
                    Click(library, "btnRemoveDBC_Click");
                    Globals.FormMain.SaveAsProject(rpf);
                    // After removing the DBC and saving again, only the A2L file comes back, with
                    // the same serialized name.
                    Assert.True(Globals.FormMain.DoOpenProject(rpf));
                    Assert.Empty(Globals.MainProject.Library.DBCFiles);
                    Assert.Equal(copies[1], Globals.MainProject.Library.A2LFiles.Single().FileNameSerialized);
                }
                finally
                {
                    File.Delete(rpf);
                    foreach (string copy in copies)
                        File.Delete(Path.Combine(PathHelper.ProjectFilesPath, copy));
                    Directory.Delete(Path.Combine(PathHelper.ProjectFilesPath, Path.GetFileNameWithoutExtension(rpf)), true);
                    File.WriteAllLines(folders, saved);
                }
            });
        }

        [Fact]
        public void DbcLinkedWhileExportSettingsIsBehindTheConfigurationIsListedUnderItsBus()
        {
            WithMainWindow(main =>
            {
                // Opens Export Settings; the form picked below is the one whose rxdMain is null.
                Click(main, "btnDbcConfiguration_Click");
                Oscilloscope.Windows.FormDbcToBus exportSettings = Application.OpenForms.OfType<Oscilloscope.Windows.FormDbcToBus>().Single(f => f.rxdMain == null);
                // The configuration panel is activated, so the link is made while Export Settings
                // is behind it.
                Globals.DockManager.ActivateControl(Globals.FrmConfig);
                Application.DoEvents();
                Import(Globals.FormLibrary, Data("sample.dbc"), l => l.chbCAN0);

                Globals.DockManager.ActivateControl(exportSettings);
                Application.DoEvents();
                // The first node of Export Settings' bus tree is CAN 0, and it lists the linked
                // file.
                TreeNodeAdv can0 = Field<MultiColumnTreeView>(exportSettings, "busTree").Nodes[0];
                Assert.Equal(("CAN 0", "sample"), (can0.Text, Assert.Single(can0.Nodes).Text));

                // Another file is linked while Export Settings' own library is filtered, leaving out
                // most of the linked signals: it is listed under its bus and the links kept.
                FormDbcLibrary exportLibrary = Application.OpenForms.OfType<FormDbcLibrary>().Single(exportSettings.Contains);
                Field<ToolStripTextBox>(exportLibrary, "tbFindText").Text = "speed";
                // Raising the key-up handler with Return filters Export Settings' own library to
                // "speed".
                CanLinTests.Call(exportLibrary, "tbFindText_KeyUp", exportLibrary, new KeyEventArgs(Keys.Return));
                Globals.DockManager.ActivateControl(Globals.FrmConfig);
                Import(Globals.FormLibrary, Data("sample.arxml"), l => l.chbCAN2);
                Globals.DockManager.ActivateControl(exportSettings);
                // The third node of the bus tree is CAN 2.
                TreeNodeAdv can2 = Field<MultiColumnTreeView>(exportSettings, "busTree").Nodes[2];
                // The file under CAN 0 still has two child nodes after the filtered link of
                // another file.
                Assert.Equal(("CAN 0", "sample", 2), (can0.Text, Assert.Single(can0.Nodes).Text, can0.Nodes[0].Nodes.Count));
                Assert.Equal(("CAN 2", "sample"), (can2.Text, Assert.Single(can2.Nodes).Text));

                // A filter cleared with Enter shows every node again too, so the next link finds them.
                CanLinTests.Call(exportLibrary, "tbFindText_KeyUp", exportLibrary, new KeyEventArgs(Keys.Return));
                Field<ToolStripTextBox>(exportLibrary, "tbFindText").Text = "";
                CanLinTests.Call(exportLibrary, "tbFindText_KeyUp", exportLibrary, new KeyEventArgs(Keys.Return));
                Import(Globals.FormLibrary, Data("sample.ldf"), l => l.chbCAN0);
                // The fifth node of the bus tree is LIN, which lists the LDF linked here.
                TreeNodeAdv lin = Field<MultiColumnTreeView>(exportSettings, "busTree").Nodes[4];
                Assert.Equal(("CAN 0", "sample", 2), (can0.Text, Assert.Single(can0.Nodes).Text, can0.Nodes[0].Nodes.Count));
                Assert.Equal(("LIN", "sample"), (lin.Text, Assert.Single(lin.Nodes).Text));

                // Save takes the links from the Export Settings' bus tree.
                int links = Globals.MainProject.BusChannelsConfig.Count;
                exportSettings.UpdateConfiguration(Globals.MainProject.BusChannelsConfig);
                // Rebuilding the configuration from the bus tree keeps the same number of links,
                // with DBC references on both channel 0 and channel 2.
                Assert.Equal(links, Globals.MainProject.BusChannelsConfig.Count);
                Assert.Contains(Globals.MainProject.BusChannelsConfig.OfType<ReferenceDbcChannel>(), r => r.BusChannelIndex == 0);
                Assert.Contains(Globals.MainProject.BusChannelsConfig.OfType<ReferenceDbcChannel>(), r => r.BusChannelIndex == 2);

                // A message deleted from the bus comes back with its signals when its file is
                // dropped on the bus again.
                Field<MultiColumnTreeView>(exportSettings, "busTree").SelectedNode = can0.Nodes[0].Nodes[1];
                // A node under CAN 0's file is deleted from the bus tree through its pop-up menu.
                Click(exportSettings, "popupDelete_Click");
                // The source library node is matched to the bus tree's file node by their tagged
                // object.
                TreeNodeAdv file = Field<MultiColumnTreeView>(exportSettings, "sourcelib").Nodes.Cast<TreeNodeAdv>().Single(n => n.TagObject == can0.Nodes[0].TagObject);
                CanLinTests.Call(exportSettings, "CopyChannel", file, can0);
                exportSettings.UpdateConfiguration(Globals.MainProject.BusChannelsConfig);
                // Copying the file to CAN 0 again brings the link count back to what it was before
                // the delete.
                Assert.Equal(links, Globals.MainProject.BusChannelsConfig.Count);
            });
        }

        [Fact]
        public void EmbeddedLibraryShowsMessagesOnceItsHostIsShownAndFollowsTheLibrary()
        {
            // A fresh project with one DBC, built without the main window.
            Globals.MainProject = new Project();
            Globals.MainProject.Library.OpenDBCFile(Data("sample.dbc"));
            using (var host = new Form())
            {
                var panel = new Panel();
                host.Controls.Add(panel);
                // The library is embedded in a plain panel at message level with a tree-only
                // column set, and the tree it makes is handed back.
                FormDbcLibrary.InitInstance(panel, LibraryColumns.Tree, LibraryTreeLevel.Message, false, out MultiColumnTreeView tree);
                // Until the host form is shown, the tree has no nodes.
                Assert.Empty(tree.Nodes);

                host.Show();
                Application.DoEvents();
                // At message level the file's messages have no signal nodes under them, and column
                // 1 is hidden.
                Assert.All(Assert.Single(tree.Nodes).Nodes, m => Assert.Empty(m.Nodes));
                Assert.False(tree.Columns[1].Visible);

                Globals.MainProject.Library.OpenLDFFile(Data("sample.ldf"));
                // An LDF opened into the library afterwards shows up in the embedded tree without
                // any further call.
                Assert.Equal(2, tree.Nodes.Count);
            }
        }
    }
}
