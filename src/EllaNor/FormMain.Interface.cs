/*
 * Handles the main form's user actions: opening a docked snapshots window, rejecting XML save
 * names with special characters, saving the current project by its extension, reflashing firmware
 * from the status label, and switching the logger's link between USB and socket. The interface
 * switch shares state through ActiveRex.Interface and Wmi.RexChangedEvent. USB mode ends any
 * socket connection, installs a new UsbInterface and hooks device-change detection. Socket mode
 * only updates the toolbar and label and unhooks that detection. Oscilloscope methods are
 * refreshed after each switch.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Forms;
using FennoRel.Objects;
using EllaNor.Forms;
using EllaNor.Objects;
using EllaNor.PopupForms;
using EllaNor.RexSocket;
using Microsoft.CSharp.RuntimeBinder;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using USBDll;
using Application = System.Windows.Forms.Application;
using BinaryReader = System.IO.BinaryReader;
using BinaryWriter = System.IO.BinaryWriter;
using Button = System.Windows.Forms.Button;
using CheckBox = System.Windows.Forms.CheckBox;
using ComboBox = System.Windows.Forms.ComboBox;
using ContextMenu = System.Windows.Forms.ContextMenu;
using Control = System.Windows.Forms.Control;
using DialogResult = System.Windows.Forms.DialogResult;
using File = System.IO.File;
using Form = System.Windows.Forms.Form;
using KeyEventArgs = System.Windows.Forms.KeyEventArgs;
using KeyEventHandler = System.Windows.Forms.KeyEventHandler;
using Label = System.Windows.Forms.Label;
using MenuItem = System.Windows.Forms.MenuItem;
using ProgressBar = System.Windows.Forms.ProgressBar;
using Timer = System.Windows.Forms.Timer;
using ToolBar = System.Windows.Forms.ToolBar;
using Version = System.Version;

namespace EllaNor
{
    public partial class FormMain : MetroForm
    {
        #region ### shared methods ###

        internal void ShowSnapshotsForm()
        {

            // A new snapshots window is built only when HasFormOfType finds no existing
            // FormSnapshots, so repeated requests never stack duplicates.
            if (this.HasFormOfType<FormSnapshots>(true) == null)
            {
                var frm = new FormSnapshots();
                // Published through Globals before docking, so other code can reach the window
                // once it is shown.
                Globals.FrmSnapshots = frm;
                if (!ShowDockForm(frm))
                    return;
                frm.PointToScreen(frm.Location);
                // Docks the window along the bottom edge of the main form with a size of 400.
                dockingManager1.DockControl(frm,
                    this, DockingStyle.Bottom, 400);
                frm.Visible = true;
            }
        }
        #endregion
        #region ### events ###

        private void xmlSaveFileDialog_FileOk(object sender,
            System.ComponentModel.CancelEventArgs e)
        {
            // The character class matches any of these symbols anywhere in the full path. For
            // example, "cfg#1.xml" strips to "cfg1.xml", the two strings differ, and the save is
            // rejected.
            var regex = new Regex("[!@#$%^&*(){}|]");
            var strippedName = regex.Replace(
                xmlSaveFileDialog.FileName, string.Empty);
            if (strippedName != xmlSaveFileDialog.FileName)
            {
                MessageBox.Show(
                    string.Format(
                        "Special characters {0} are not allowed in config name",
                        regex),
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Cancelling FileOk keeps the dialog open so the user can type another name.
                e.Cancel = true;
                return;
            }
        }
        private void btnSave_Click(object sender, EventArgs e)
        {
            // An empty project name means there is no file to write to yet, so the save-project
            // handler runs instead.
            if (Globals.ProjectName == "")
            {
                btnSaveProject_Click(sender, e);
                return;
            }
            // ToLower makes the extension test case-insensitive, so "Setup.XML" still goes to
            // SaveXml.
            if (Path.GetExtension(Globals.ProjectName).ToLower() == ".xml")
                SaveXml(Globals.ProjectName);
            else if (Path.GetExtension(Globals.ProjectName).ToLower() == ".rpf")
                SaveProject(Globals.ProjectName);
            Globals.ProjectSaved = true;
        }


        private void lblStatusFirmware_DoubleClick(
            object sender,
            System.EventArgs e)
        {
            // Reflashing happens only when a newer firmware is known, a list of latest firmware
            // exists, and it has an entry for the connected logger's MicroType.
            if (Globals.isLastFirmware())
                return;
            if (Globals.LatestFirmware.Count == 0) return;

            if (!Globals.LatestFirmware.TryGetValue(
                ActiveRex.MicroType,
                out FirmwareInfo
                    fi)) return;

            Reflash(fi.name);
        }


        private async Task<bool> ConnectToServer()
        {
            return true;
        }

        /// <summary>
        /// ShowDialog blocks until the connect dialog closes. Detection then runs again, and the
        /// interface type chosen in the dialog decides which UI mode is set.
        /// </summary>
        private async void toolStripButton8_Click(object sender, EventArgs e)
        {
            FormRexConnect frm = new FormRexConnect();
            frm.ShowDialog();
            LoggerDetected(true);

            if (ActiveRex.Interface is SocketInterface)
            {
                SetSocketInterface();
            }
            else
            {
                SetUsbInterface();
            }

            Globals.UpdateOscilloscopeMethods();
        }

        private void socketToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The socket menu item reuses the toolbar button's handler rather than duplicating its
            // logic.
            toolStripButton8.PerformClick();
        }

        private void uSBToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetUsbInterface();
        }

        private void SetUsbInterface()
        {
            btnToolInterface.Image = uSBToolStripMenuItem.Image;
            // Any open socket connection is ended before its interface object is replaced.
            if (ActiveRex.Interface is SocketInterface)
            {
                (ActiveRex.Interface as SocketInterface).EndConnection();
            }

            ActiveRex.Interface = new UsbInterface();
            Globals.UpdateOscilloscopeMethods();
            // In USB mode, device changes reported by Wmi trigger logger detection.
            // SetSocketInterface clears this hook again.
            Wmi.RexChangedEvent = InvokeLoggerDetected;
            lblInterface.Text = "Interface: USB ";
            LoggerDetected(true);
        }

        private void SetSocketInterface()
        {
            btnToolInterface.Image = socketToolStripMenuItem.Image;
            lblInterface.Text = "Interface: Socket ";
            Wmi.RexChangedEvent = null;
        }


        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit dispose, not during finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion
    }
}
