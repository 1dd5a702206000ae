namespace EllaNor.Forms
{
    partial class FormSettings
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.cbOnStartup = new System.Windows.Forms.ComboBox();
            this.chbAutoImport = new System.Windows.Forms.CheckBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(10, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "On start-up:";
            // 
            // cbOnStartup
            // 
            this.cbOnStartup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOnStartup.Items.AddRange(new object[] {
            "Do nothing",
            "Load last project",
            "Load configuration from logger"});
            this.cbOnStartup.Location = new System.Drawing.Point(105, 10);
            this.cbOnStartup.Name = "cbOnStartup";
            this.cbOnStartup.Size = new System.Drawing.Size(215, 22);
            this.cbOnStartup.TabIndex = 1;
            // 
            // chbAutoImport
            // 
            this.chbAutoImport.Location = new System.Drawing.Point(10, 44);
            this.chbAutoImport.Name = "chbAutoImport";
            this.chbAutoImport.Size = new System.Drawing.Size(310, 24);
            this.chbAutoImport.TabIndex = 2;
            this.chbAutoImport.Text = "Import the logger's configuration without asking";
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(160, 82);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 28);
            this.btnOk.TabIndex = 3;
            this.btnOk.Text = "OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(245, 82);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 28);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            // 
            // FormSettings
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(330, 120);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbOnStartup);
            this.Controls.Add(this.chbAutoImport);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Settings";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbOnStartup;
        private System.Windows.Forms.CheckBox chbAutoImport;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
    }
}
