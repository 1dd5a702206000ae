using EllaNor.Blocks;
using EllaNor.Busses;
using EllaNor.Forms;
using EllaNor.Objects;
using EllaNor.xmlObjects;
using FennoRel.Helpers;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EllaNor.Tests
{
    public class MainWindowTests
    {
        internal static void Click(object form, string handler)
        {
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, EventArgs.Empty });
        }

        internal static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>
        /// A file of tests/Data.
        /// </summary>
        internal static string Data(string name, [CallerFilePath] string here = "")
        {
            return Path.Combine(Path.GetDirectoryName(here), "Data", name);
        }

        /// <summary>
        /// Runs test on a started main window, then closes it and every form it left open, without
        /// the question about unsaved changes.
        /// </summary>
        internal static void WithMainWindow(Action<FormMain> test)
        {
            var form = new FormMain();
            form.Show();
            Application.DoEvents();
            try
            {
                test(form);
            }
            finally
            {
                Globals.ProjectSaved = true;
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList())
                    f.Dispose();
                form.Dispose();
            }
        }

        /// <summary>
        /// Saves the project as a configuration XML as File > Save as XML does, then opens that
        /// file. Opening records it in the user's project list and makes its project folder; both
        /// are put back.
        /// </summary>
        internal static void SaveAndOpen(FormMain main)
        {
            string folders = Globals.IniFilesDir + "ProjectFolders.txt";
            string[] saved = File.Exists(folders) ? File.ReadAllLines(folders) : new string[0];
            string xml = Path.Combine(Path.GetTempPath(), "reopened.xml");
            string bin = "";
            try
            {
                ManageRDXProject.Project = Globals.MainProject;
                ManageRDXProject.XMLFile = xml;
                ManageRDXProject.FromProjectToRXD(ref bin);
                Assert.True(main.DoOpenProject(xml));
            }
            finally
            {
                File.Delete(xml);
                File.Delete(bin);
                File.Delete(Path.ChangeExtension(bin, ".txt"));
                Directory.Delete(Path.Combine(PathHelper.ProjectFilesPath, "reopened"), true);
                File.WriteAllLines(folders, saved);
            }
        }

        /// <summary>
        /// Opens file in an open-file dialog as a user types it: its folder first, since the dialog
        /// refuses a file while the folder it shows (the last one used) no longer exists.
        /// </summary>
        internal static void OpenInFileDialog(Form dialog, string file)
        {
            ComboBox name = dialog.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown);
            foreach (string text in new[] { Path.GetDirectoryName(file), file })
            {
                name.Text = text;
                ((Button)dialog.AcceptButton).PerformClick();
            }
        }

        /// <summary>
        /// Runs action while a timer closes the first dialog it opens, and returns the dialog's text.
        /// With answer, each dialog the action opens is handed to answer, which closes it.
        /// </summary>
        internal static string WithDialog(Action action, Action<Form> answer = null)
        {
            string text = null;
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                if (dialog == null)
                    return;
                // A message box draws its text itself: it is one of the dialog's string fields.
                text = dialog.Text + "|" + string.Join("|", dialog.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
                    .Where(f => f.FieldType == typeof(string)).Select(f => f.GetValue(dialog)));
                if (answer != null)
                {
                    answer(dialog);
                    return;
                }
                timer.Stop();
                dialog.Close();
            };
            timer.Start();
            action();
            timer.Dispose();
            return text;
        }

        [Fact]
        public void SettingsAreSavedAndReadBack()
        {
            using (var frm = new FormSettings())
            {
                frm.Show();
                frm.Controls.OfType<ComboBox>().Single().SelectedIndex = (int)OnStartup.LoadLastProject;
                frm.Controls.OfType<CheckBox>().Single().Checked = true;
                frm.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
            }
            var saved = ObjectReader.Read<ApplicationSettings>(Globals.IniFilesDir + "AppSettings.isf");
            Assert.Equal(OnStartup.LoadLastProject, saved.OnStartup);
            Assert.True(saved.AutoImportConfig);

            Globals.AppSettings = new ApplicationSettings();
            Globals.SaveAppSettings();
        }

        [Fact]
        public void ResetWindowsBringsBackTheConfigurationAndAboutShowsTheVersion()
        {
            var form = new FormMain();
            form.Show();
            try
            {
                Globals.FrmConfig.Close();
                Application.DoEvents();
                Assert.Null(Globals.FrmConfig);

                Click(form, "resetWindowsToolStripMenuItem_Click");
                Assert.False(Globals.FrmConfig.IsDisposed);
                Assert.Contains(Globals.FrmConfig, Globals.DockManager.ControlsArray);

                Assert.Contains(Application.ProductVersion, WithDialog(() => Click(form, "aboutReXdeskToolStripMenuItem_Click")));
            }
            finally
            {
                form.Dispose();
            }
        }

        [Fact]
        public void SummaryDocksAlongTheBottomAndStaysWhenASavedProjectOpensOrWindowsReset()
        {
            string folders = Globals.IniFilesDir + "ProjectFolders.txt";
            string[] saved = File.Exists(folders) ? File.ReadAllLines(folders) : new string[0];
            string rpf = Path.Combine(Path.GetTempPath(), "summary.rpf");
            WithMainWindow(main =>
            {
                try
                {
                    // The side panels leave 3 pixels between them.
                    main.Width -= Globals.FormLibrary.Parent.Parent.Left - new Form[] { Globals.FormProjects, Globals.FrmTools, Globals.FrmConfig }.Max(f => f.Parent.Parent.Right) - 9;
                    void AlongTheBottom()
                    {
                        Application.DoEvents();
                        Rectangle summary = main.RectangleToClient(Globals.FrmSummary.RectangleToScreen(Globals.FrmSummary.ClientRectangle));
                        Assert.Equal(new[] { 0, main.ClientSize.Width, Field<StatusStrip>(main, "statusStrip1").Top }, new[] { summary.Left, summary.Width, summary.Bottom });
                        Assert.True(summary.Height > 150);
                    }
                    // The project is saved before the Summary is shown, so its layout does not name it.
                    Globals.ProjectName = rpf;
                    main.SaveProject(rpf);
                    Click(main, "viewSummaryToolStripMenuItem_Click");
                    AlongTheBottom();

                    Assert.True(main.DoOpenProject(rpf));
                    AlongTheBottom();
                    Assert.All(new Form[] { Globals.FrmSummary, Globals.FrmConfig, Globals.FrmTools, Globals.FormProjects, Globals.FormLibrary }, f => Assert.True(f.Visible && f.Width > 0));

                    // Reset Windows docks the side panels again, and the Summary back under them; an open
                    // Export Settings goes back as a tab beside the Configuration, with no gap left.
                    Click(main, "btnDbcConfiguration_Click");
                    Control exportSettings = Field<Syncfusion.Windows.Forms.Tools.DockingManager>(main, "dockingManager1").ControlsArray.OfType<Oscilloscope.Windows.FormDbcToBus>().Single();
                    void ConfigurationGroupBesideToolsWithNoGap()
                    {
                        Rectangle Screen(Control c) => c.RectangleToScreen(c.ClientRectangle);
                        Assert.InRange(Screen(Globals.FrmTools).Left - Screen(exportSettings).Right, 0, 10);
                        Assert.InRange(Screen(Globals.FormLibrary).Left - Screen(Globals.FormProjects).Right, 0, 10);
                        Assert.True(exportSettings.Width > 300);
                    }
                    Click(main, "resetWindowsToolStripMenuItem_Click");
                    AlongTheBottom();
                    ConfigurationGroupBesideToolsWithNoGap();

                    // A layout that names the Summary and Export Settings docks them there too, as Window >
                    // Layout does and as the project's own layout does when it is opened.
                    main.SaveProject(rpf);
                    CanLinTests.Call(main, "LoadLayoutScreen", Path.Combine(Globals.MainProject.ProjectDir, "Screen", "layout.xml"));
                    AlongTheBottom();
                    ConfigurationGroupBesideToolsWithNoGap();
                    Assert.True(main.DoOpenProject(rpf));
                    AlongTheBottom();

                    // Bottom panels taller together than the window leave the side panels room, and side
                    // panels wider together than a narrow window share its width.
                    Globals.CurrentBus = Globals.MainProject.GetBus(BusType.Can, 0);
                    main.ShowPeriodicMsgForm();
                    main.ShowEventMsgForm();
                    main.ShowSnapshotsForm();
                    main.Width = 1100;
                    Click(main, "resetWindowsToolStripMenuItem_Click");
                    Application.DoEvents();
                    Assert.All(new Form[] { Globals.FrmConfig, Globals.FrmTools, Globals.FormProjects, Globals.FormLibrary }, f => Assert.True(f.Visible && f.Height > 0 && f.Width > 0 && main.ClientRectangle.Contains(main.RectangleToClient(f.RectangleToScreen(f.ClientRectangle)))));
                }
                finally
                {
                    File.Delete(rpf);
                    Directory.Delete(Path.Combine(PathHelper.ProjectFilesPath, "summary"), true);
                    File.WriteAllLines(folders, saved);
                }
            });
        }

        [Fact]
        public void DbcViewOpensAgainAfterItWasClosed()
        {
            WithMainWindow(main =>
            {
                Bus can0 = Globals.MainProject.GetBus(BusType.Can, 0);
                CanLinTests.Drop(Globals.FrmTools.btnDBC, can0, Data("sample.dbc"));
                ((Form)CanLinTests.Open<FormImportDBC>().Parent).Close();
                Application.DoEvents();

                CanLinTests.Block(can0, BlockType.Dbc).PerformClick();
                Assert.True(CanLinTests.Open<FormImportDBC>().Visible);
            });
        }
    }
}
