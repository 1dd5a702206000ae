namespace EllaNor.Forms
{
    partial class FormLinkLibrary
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
            this.chbCAN0 = new System.Windows.Forms.CheckBox();
            this.chbCAN1 = new System.Windows.Forms.CheckBox();
            this.chbCAN2 = new System.Windows.Forms.CheckBox();
            this.chbCAN3 = new System.Windows.Forms.CheckBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(10, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(240, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Link to:";
            // 
            // chbCAN0
            // 
            this.chbCAN0.Location = new System.Drawing.Point(10, 40);
            this.chbCAN0.Name = "chbCAN0";
            this.chbCAN0.Size = new System.Drawing.Size(60, 24);
            this.chbCAN0.TabIndex = 1;
            this.chbCAN0.Text = "CAN0";
            // 
            // chbCAN1
            // 
            this.chbCAN1.Location = new System.Drawing.Point(70, 40);
            this.chbCAN1.Name = "chbCAN1";
            this.chbCAN1.Size = new System.Drawing.Size(60, 24);
            this.chbCAN1.TabIndex = 2;
            this.chbCAN1.Text = "CAN1";
            // 
            // chbCAN2
            // 
            this.chbCAN2.Location = new System.Drawing.Point(130, 40);
            this.chbCAN2.Name = "chbCAN2";
            this.chbCAN2.Size = new System.Drawing.Size(60, 24);
            this.chbCAN2.TabIndex = 3;
            this.chbCAN2.Text = "CAN2";
            // 
            // chbCAN3
            // 
            this.chbCAN3.Location = new System.Drawing.Point(190, 40);
            this.chbCAN3.Name = "chbCAN3";
            this.chbCAN3.Size = new System.Drawing.Size(60, 24);
            this.chbCAN3.TabIndex = 4;
            this.chbCAN3.Text = "CAN3";
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(90, 80);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 28);
            this.btnOk.TabIndex = 5;
            this.btnOk.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(175, 80);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 28);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            // 
            // FormLinkLibrary
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(260, 120);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.chbCAN0);
            this.Controls.Add(this.chbCAN1);
            this.Controls.Add(this.chbCAN2);
            this.Controls.Add(this.chbCAN3);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormLinkLibrary";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.CheckBox chbCAN0;
        public System.Windows.Forms.CheckBox chbCAN1;
        public System.Windows.Forms.CheckBox chbCAN2;
        public System.Windows.Forms.CheckBox chbCAN3;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
    }
}
