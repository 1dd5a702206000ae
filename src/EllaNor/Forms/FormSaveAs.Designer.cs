namespace EllaNor.Forms
{
    partial class FormSaveAs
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
            this.btnProject = new System.Windows.Forms.Button();
            this.btnXml = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnProject
            // 
            this.btnProject.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnProject.Location = new System.Drawing.Point(10, 10);
            this.btnProject.Name = "btnProject";
            this.btnProject.Size = new System.Drawing.Size(280, 30);
            this.btnProject.TabIndex = 0;
            this.btnProject.Text = "Project (.rpf)";
            this.btnProject.Click += new System.EventHandler(this.btnProject_Click);
            // 
            // btnXml
            // 
            this.btnXml.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnXml.Location = new System.Drawing.Point(10, 50);
            this.btnXml.Name = "btnXml";
            this.btnXml.Size = new System.Drawing.Size(280, 30);
            this.btnXml.TabIndex = 1;
            this.btnXml.Text = "Configuration XML (.xml)";
            this.btnXml.Click += new System.EventHandler(this.btnXml_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(10, 90);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(280, 30);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            // 
            // FormSaveAs
            // 
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(300, 130);
            this.Controls.Add(this.btnProject);
            this.Controls.Add(this.btnXml);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSaveAs";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Save As";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnProject;
        private System.Windows.Forms.Button btnXml;
        private System.Windows.Forms.Button btnCancel;
    }
}
