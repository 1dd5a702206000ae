namespace EllaNor.Forms
{
    partial class FormUploadConfigDialog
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
            this.rbNew = new System.Windows.Forms.RadioButton();
            this.rbSave = new System.Windows.Forms.RadioButton();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // rbNew
            // 
            this.rbNew.Checked = true;
            this.rbNew.Location = new System.Drawing.Point(10, 10);
            this.rbNew.Name = "rbNew";
            this.rbNew.Size = new System.Drawing.Size(260, 24);
            this.rbNew.TabIndex = 0;
            this.rbNew.Text = "Send as \"New Project\"";
            // 
            // rbSave
            // 
            this.rbSave.Location = new System.Drawing.Point(10, 40);
            this.rbSave.Name = "rbSave";
            this.rbSave.Size = new System.Drawing.Size(260, 24);
            this.rbSave.TabIndex = 1;
            this.rbSave.Text = "Save the project first";
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(110, 74);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 28);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(195, 74);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 28);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            // 
            // FormUploadConfigDialog
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(280, 110);
            this.Controls.Add(this.rbNew);
            this.Controls.Add(this.rbSave);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormUploadConfigDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Run Configuration";
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.RadioButton rbNew;
        public System.Windows.Forms.RadioButton rbSave;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
    }
}
