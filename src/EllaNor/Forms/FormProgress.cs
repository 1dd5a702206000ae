/*
 * Shows a small progress window and hands its bar and status label to other code through
 * IFormProgress. The window has no title-bar close button, so closing goes through the Cancel
 * button, and any user close asks for confirmation. A confirmed close sets isCanceled and raises
 * OnAbort for the running operation. Minimizing is kept in step with the main form in both
 * directions.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Syncfusion.Windows.Forms;

using FennoRel.Helpers;

namespace EllaNor.Forms
{
    public class FormProgress : MetroForm, Objects.IFormProgress
    {
        /// <summary>
        /// Win32 class style CS_NOCLOSE, which disables the window's close button; it is OR-ed into
        /// ClassStyle in CreateParams.
        /// </summary>
        private const int CP_NOCLOSE_BUTTON = 0x200;

        private IContainer components;
        private Button btnCancel;
        public ProgressBar progress;
        public Label lblStatus;

        public ProgressBar pBar { get { return progress; } }

        public Label pStatus { get { return lblStatus; } }

        /// <summary>
        /// This form has no file-count or file-info labels, so callers using these members through
        /// the interface get null.
        /// </summary>
        public Label pFilesProgress { get { return null; } }
        public Label pFileInfo { get { return null; } }

        public bool AllowCancel
        {
            set
            {
                if(value)
                {
                    // Shrinks the bar to stop 12 pixels before the button; when hiding, it
                    // stretches the bar to the button's right edge instead.
                    pBar.Width = btnCancel.Left - pBar.Left - 12;
                    btnCancel.Visible = true;
                }
                else
                {
                    pBar.Width = (btnCancel.Left + btnCancel.Width) - pBar.Left;
                    btnCancel.Visible = false;
                }
            }
        }

        public bool isCanceled { get; set; }
        public EventHandler OnAbort { get; set; }

        public FormProgress()
        {
            InitializeComponent();
            DalnonoThemeHelper.ThemeUpdate(this);

            isCanceled = false;
            // Opens minimized when the main form is minimized, so the dialog does not appear on
            // its own.
            if (Objects.Globals.FormMain.WindowState == FormWindowState.Minimized)
                WindowState = FormWindowState.Minimized;
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams param = base.CreateParams;
                param.ClassStyle = param.ClassStyle | CP_NOCLOSE_BUTTON;
                return param;
            }
        }

        private void FormProgress_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                // Close() from btnCancel_Click arrives here with UserClosing as well, so the
                // Cancel button also needs the Yes answer; No sets e.Cancel and keeps the window
                // open.
                e.Cancel = MessageBox.Show("Do you want to abort the process?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes;
                if (!e.Cancel)
                {
                    isCanceled = true;
                    OnAbort?.Invoke(this, null);
                }
            }
        }

        private void FormProgress_Resize(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Minimized)
                Objects.Globals.FormMain.WindowState = FormWindowState.Minimized;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.progress = new ProgressBar();
            this.lblStatus = new Label();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // progress
            // 
            this.progress.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.progress.Location = new Point(12, 25);
            this.progress.Name = "progress";
            this.progress.Size = new Size(331, 23);
            this.progress.TabIndex = 0;
            this.progress.UseWaitCursor = true;
            this.progress.Value = 34;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new Point(12, 9);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new Size(69, 13);
            this.lblStatus.TabIndex = 1;
            this.lblStatus.Text = "Downloading";
            this.lblStatus.UseWaitCursor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(354, 25);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.UseWaitCursor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // FormProgress
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(439, 57);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.progress);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormProgress";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Operation progress";
            this.UseWaitCursor = true;
            this.FormClosing += new FormClosingEventHandler(this.FormProgress_FormClosing);
            this.Resize += new EventHandler(this.FormProgress_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
