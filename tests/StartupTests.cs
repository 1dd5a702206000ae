/*
 * Starts the program the way a user would: console commands run through the assembly's entry point
 * with Console.Out captured, and the main window is opened with its docked panels and status
 * labels checked. The window is always closed and waited on until it is disposed, so later tests
 * do not inherit it.
 */
using EllaNor.Objects;
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace EllaNor.Tests
{
    public class StartupTests
    {
        /// <summary>
        /// Runs the program's entry point with console arguments and returns what it printed.
        /// </summary>
        internal static string RunConsole(params string[] args)
        {
            // The original writer is restored in finally, so an exception from Main still leaves
            // the console as it was.
            TextWriter saved = Console.Out;
            var output = new StringWriter();
            Console.SetOut(output);
            try
            {
                // The entry point is static, so the target is null; the string array is wrapped in
                // object[] to pass as Main's single parameter.
                typeof(FormMain).Assembly.EntryPoint.Invoke(null, new object[] { args });
            }
            finally
            {
                Console.SetOut(saved);
            }
            return output.ToString();
        }

        [Fact]
        public void ConsoleHelpAndUnknownCommand()
        {
            // With only "help" the listing includes convert-folder; naming a command gives its own
            // usage, including the -I option.
            Assert.Contains("convert-folder", RunConsole("help"));
            Assert.Contains("-I <input file>", RunConsole("help", "convert-file"));
            Assert.Contains("Unrecognized command", RunConsole("no-such-command"));
        }

        [Fact]
        public void MainWindowOpensWithItsPanels()
        {
            // A recent-files list left in the program's folder beside the one in use stays there.
            File.WriteAllText(Globals.ApplicationDir + "RecentFiles.txt", "");
            // Appending nothing creates the file in IniFilesDir if it is missing and leaves its
            // contents unchanged.
            File.AppendAllText(Globals.IniFilesDir + "RecentFiles.txt", "");
            var form = new FormMain();
            try
            {
                form.Show();
                // Pumping messages once lets the handlers queued by Show run before the checks.
                Application.DoEvents();

                Assert.EndsWith("New Project", form.Text);
                var docked = Globals.DockManager.ControlsArray;
                Assert.Contains(Globals.FrmConfig, docked);
                Assert.Contains(Globals.FrmTools, docked);
                Assert.Contains(Globals.FormProjects, docked);
                Assert.Contains(Globals.FormLibrary, docked);
                Assert.Equal("Not Connected", Label(form, "lblStatusLogger"));
                Assert.StartsWith("Interface: USB", Label(form, "lblInterface"));
            }
            finally
            {
                // Only the copy in the program folder is deleted; the one in IniFilesDir stays.
                File.Delete(Globals.ApplicationDir + "RecentFiles.txt");
                form.Close();
                // The form may be disposed only after queued messages run, so this pumps for up to
                // 200 × 10 ms, about 2 seconds, before the final assertion.
                for (int i = 0; i < 200 && !form.IsDisposed; i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(10);
                }
            }
            Assert.True(form.IsDisposed);
        }

        internal static string Label(FormMain form, string name)
        {
            // The named status item is read from the form through MainWindowTests.Field and
            // returned as its text.
            return MainWindowTests.Field<ToolStripItem>(form, name).Text;
        }
    }
}
