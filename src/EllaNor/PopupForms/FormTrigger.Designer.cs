namespace EllaNor.PopupForms
{
    partial class FormTrigger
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
            this.lbTriggers = new System.Windows.Forms.ListBox();
            this.pnlButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.pnlEdit = new System.Windows.Forms.TableLayoutPanel();
            this.lblName = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.lblAction = new System.Windows.Forms.Label();
            this.cbAction = new System.Windows.Forms.ComboBox();
            this.lblCondition = new System.Windows.Forms.Label();
            this.cbType = new System.Windows.Forms.ComboBox();
            this.lblBus = new System.Windows.Forms.Label();
            this.cbBus = new System.Windows.Forms.ComboBox();
            this.lblCanId = new System.Windows.Forms.Label();
            this.tbCanId = new System.Windows.Forms.TextBox();
            this.lblSignal = new System.Windows.Forms.Label();
            this.cbSignal = new System.Windows.Forms.ComboBox();
            this.lblOperator = new System.Windows.Forms.Label();
            this.cbCondition = new System.Windows.Forms.ComboBox();
            this.lblValue = new System.Windows.Forms.Label();
            this.tbValue = new System.Windows.Forms.TextBox();
            this.lblSourceAddress = new System.Windows.Forms.Label();
            this.tbSourceAddress = new System.Windows.Forms.TextBox();
            this.lblDigital = new System.Windows.Forms.Label();
            this.numDigital = new System.Windows.Forms.NumericUpDown();
            this.lblLogTime = new System.Windows.Forms.Label();
            this.numLogTime = new System.Windows.Forms.NumericUpDown();
            this.lblPreTrigger = new System.Windows.Forms.Label();
            this.numPreTrigger = new System.Windows.Forms.NumericUpDown();
            this.lblTimeout = new System.Windows.Forms.Label();
            this.numTimeout = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.chbAfterLastEvent = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.chbNewFile = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.chbLed = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.pnlButtons.SuspendLayout();
            this.pnlEdit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDigital)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLogTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPreTrigger)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTimeout)).BeginInit();
            this.SuspendLayout();
            // 
            // lbTriggers
            // 
            this.lbTriggers.DisplayMember = "Name";
            this.lbTriggers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbTriggers.Location = new System.Drawing.Point(0, 0);
            this.lbTriggers.Name = "lbTriggers";
            this.lbTriggers.Size = new System.Drawing.Size(182, 410);
            this.lbTriggers.TabIndex = 0;
            this.lbTriggers.SelectedIndexChanged += new System.EventHandler(this.lbTriggers_SelectedIndexChanged);
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnAdd);
            this.pnlButtons.Controls.Add(this.btnDelete);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Location = new System.Drawing.Point(0, 411);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(182, 32);
            this.pnlButtons.TabIndex = 1;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(3, 3);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 0;
            this.btnAdd.Text = "Add";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(84, 3);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 1;
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // pnlEdit
            // 
            this.pnlEdit.AutoScroll = true;
            this.pnlEdit.ColumnCount = 2;
            this.pnlEdit.Controls.Add(this.lblName, 0, 0);
            this.pnlEdit.Controls.Add(this.tbName, 1, 0);
            this.pnlEdit.Controls.Add(this.lblAction, 0, 1);
            this.pnlEdit.Controls.Add(this.cbAction, 1, 1);
            this.pnlEdit.Controls.Add(this.lblCondition, 0, 2);
            this.pnlEdit.Controls.Add(this.cbType, 1, 2);
            this.pnlEdit.Controls.Add(this.lblBus, 0, 3);
            this.pnlEdit.Controls.Add(this.cbBus, 1, 3);
            this.pnlEdit.Controls.Add(this.lblCanId, 0, 4);
            this.pnlEdit.Controls.Add(this.tbCanId, 1, 4);
            this.pnlEdit.Controls.Add(this.lblSignal, 0, 5);
            this.pnlEdit.Controls.Add(this.cbSignal, 1, 5);
            this.pnlEdit.Controls.Add(this.lblOperator, 0, 6);
            this.pnlEdit.Controls.Add(this.cbCondition, 1, 6);
            this.pnlEdit.Controls.Add(this.lblValue, 0, 7);
            this.pnlEdit.Controls.Add(this.tbValue, 1, 7);
            this.pnlEdit.Controls.Add(this.lblSourceAddress, 0, 8);
            this.pnlEdit.Controls.Add(this.tbSourceAddress, 1, 8);
            this.pnlEdit.Controls.Add(this.lblDigital, 0, 9);
            this.pnlEdit.Controls.Add(this.numDigital, 1, 9);
            this.pnlEdit.Controls.Add(this.lblLogTime, 0, 10);
            this.pnlEdit.Controls.Add(this.numLogTime, 1, 10);
            this.pnlEdit.Controls.Add(this.lblPreTrigger, 0, 11);
            this.pnlEdit.Controls.Add(this.numPreTrigger, 1, 11);
            this.pnlEdit.Controls.Add(this.lblTimeout, 0, 12);
            this.pnlEdit.Controls.Add(this.numTimeout, 1, 12);
            this.pnlEdit.Controls.Add(this.label1, 0, 13);
            this.pnlEdit.Controls.Add(this.chbAfterLastEvent, 1, 13);
            this.pnlEdit.Controls.Add(this.label2, 0, 14);
            this.pnlEdit.Controls.Add(this.chbNewFile, 1, 14);
            this.pnlEdit.Controls.Add(this.label3, 0, 15);
            this.pnlEdit.Controls.Add(this.chbLed, 1, 15);
            this.pnlEdit.Controls.Add(this.label4, 0, 16);
            this.pnlEdit.Controls.Add(this.btnOk, 1, 16);
            this.pnlEdit.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlEdit.Location = new System.Drawing.Point(182, 0);
            this.pnlEdit.Name = "pnlEdit";
            this.pnlEdit.RowCount = 17;
            this.pnlEdit.Size = new System.Drawing.Size(330, 443);
            this.pnlEdit.TabIndex = 2;
            // 
            // lblName
            // 
            this.lblName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(3, 5);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(36, 17);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "Name";
            // 
            // tbName
            // 
            this.tbName.Location = new System.Drawing.Point(142, 3);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(100, 20);
            this.tbName.TabIndex = 1;
            // 
            // lblAction
            // 
            this.lblAction.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblAction.AutoSize = true;
            this.lblAction.Location = new System.Drawing.Point(3, 31);
            this.lblAction.Name = "lblAction";
            this.lblAction.Size = new System.Drawing.Size(37, 17);
            this.lblAction.TabIndex = 2;
            this.lblAction.Text = "Action";
            // 
            // cbAction
            // 
            this.cbAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAction.Items.AddRange(new object[] {
            "Start logging",
            "Stop logging"});
            this.cbAction.Location = new System.Drawing.Point(142, 29);
            this.cbAction.Name = "cbAction";
            this.cbAction.Size = new System.Drawing.Size(180, 21);
            this.cbAction.TabIndex = 3;
            // 
            // lblCondition
            // 
            this.lblCondition.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCondition.AutoSize = true;
            this.lblCondition.Location = new System.Drawing.Point(3, 58);
            this.lblCondition.Name = "lblCondition";
            this.lblCondition.Size = new System.Drawing.Size(56, 17);
            this.lblCondition.TabIndex = 4;
            this.lblCondition.Text = "Condition";
            // 
            // cbType
            // 
            this.cbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbType.Items.AddRange(new object[] {
            "DBC signal",
            "CAN ID",
            "DM1 counter",
            "Digital input"});
            this.cbType.Location = new System.Drawing.Point(142, 56);
            this.cbType.Name = "cbType";
            this.cbType.Size = new System.Drawing.Size(180, 21);
            this.cbType.TabIndex = 5;
            this.cbType.SelectedIndexChanged += new System.EventHandler(this.cbType_SelectedIndexChanged);
            // 
            // lblBus
            // 
            this.lblBus.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblBus.AutoSize = true;
            this.lblBus.Location = new System.Drawing.Point(3, 85);
            this.lblBus.Name = "lblBus";
            this.lblBus.Size = new System.Drawing.Size(24, 17);
            this.lblBus.TabIndex = 6;
            this.lblBus.Text = "Bus";
            // 
            // cbBus
            // 
            this.cbBus.DisplayMember = "Name";
            this.cbBus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBus.Location = new System.Drawing.Point(142, 83);
            this.cbBus.Name = "cbBus";
            this.cbBus.Size = new System.Drawing.Size(180, 21);
            this.cbBus.TabIndex = 7;
            // 
            // lblCanId
            // 
            this.lblCanId.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCanId.AutoSize = true;
            this.lblCanId.Location = new System.Drawing.Point(3, 112);
            this.lblCanId.Name = "lblCanId";
            this.lblCanId.Size = new System.Drawing.Size(41, 17);
            this.lblCanId.TabIndex = 8;
            this.lblCanId.Text = "CAN ID";
            // 
            // tbCanId
            // 
            this.tbCanId.Location = new System.Drawing.Point(142, 110);
            this.tbCanId.Name = "tbCanId";
            this.tbCanId.Size = new System.Drawing.Size(100, 20);
            this.tbCanId.TabIndex = 9;
            // 
            // lblSignal
            // 
            this.lblSignal.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSignal.AutoSize = true;
            this.lblSignal.Location = new System.Drawing.Point(3, 138);
            this.lblSignal.Name = "lblSignal";
            this.lblSignal.Size = new System.Drawing.Size(37, 17);
            this.lblSignal.TabIndex = 10;
            this.lblSignal.Text = "Signal";
            // 
            // cbSignal
            // 
            this.cbSignal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSignal.Location = new System.Drawing.Point(142, 136);
            this.cbSignal.Name = "cbSignal";
            this.cbSignal.Size = new System.Drawing.Size(180, 21);
            this.cbSignal.TabIndex = 11;
            // 
            // lblOperator
            // 
            this.lblOperator.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblOperator.AutoSize = true;
            this.lblOperator.Location = new System.Drawing.Point(3, 165);
            this.lblOperator.Name = "lblOperator";
            this.lblOperator.Size = new System.Drawing.Size(54, 17);
            this.lblOperator.TabIndex = 12;
            this.lblOperator.Text = "Operator";
            // 
            // cbCondition
            // 
            this.cbCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCondition.Location = new System.Drawing.Point(142, 163);
            this.cbCondition.Name = "cbCondition";
            this.cbCondition.Size = new System.Drawing.Size(180, 21);
            this.cbCondition.TabIndex = 13;
            // 
            // lblValue
            // 
            this.lblValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblValue.AutoSize = true;
            this.lblValue.Location = new System.Drawing.Point(3, 192);
            this.lblValue.Name = "lblValue";
            this.lblValue.Size = new System.Drawing.Size(34, 17);
            this.lblValue.TabIndex = 14;
            this.lblValue.Text = "Value";
            // 
            // tbValue
            // 
            this.tbValue.Location = new System.Drawing.Point(142, 190);
            this.tbValue.Name = "tbValue";
            this.tbValue.Size = new System.Drawing.Size(100, 20);
            this.tbValue.TabIndex = 15;
            // 
            // lblSourceAddress
            // 
            this.lblSourceAddress.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSourceAddress.AutoSize = true;
            this.lblSourceAddress.Location = new System.Drawing.Point(3, 218);
            this.lblSourceAddress.Name = "lblSourceAddress";
            this.lblSourceAddress.Size = new System.Drawing.Size(114, 17);
            this.lblSourceAddress.TabIndex = 16;
            this.lblSourceAddress.Text = "DM1 source address";
            // 
            // tbSourceAddress
            // 
            this.tbSourceAddress.Location = new System.Drawing.Point(142, 216);
            this.tbSourceAddress.Name = "tbSourceAddress";
            this.tbSourceAddress.Size = new System.Drawing.Size(100, 20);
            this.tbSourceAddress.TabIndex = 17;
            // 
            // lblDigital
            // 
            this.lblDigital.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDigital.AutoSize = true;
            this.lblDigital.Location = new System.Drawing.Point(3, 244);
            this.lblDigital.Name = "lblDigital";
            this.lblDigital.Size = new System.Drawing.Size(69, 17);
            this.lblDigital.TabIndex = 18;
            this.lblDigital.Text = "Digital input";
            // 
            // numDigital
            // 
            this.numDigital.Location = new System.Drawing.Point(142, 242);
            this.numDigital.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numDigital.Name = "numDigital";
            this.numDigital.Size = new System.Drawing.Size(120, 20);
            this.numDigital.TabIndex = 19;
            // 
            // lblLogTime
            // 
            this.lblLogTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblLogTime.AutoSize = true;
            this.lblLogTime.Location = new System.Drawing.Point(3, 270);
            this.lblLogTime.Name = "lblLogTime";
            this.lblLogTime.Size = new System.Drawing.Size(51, 17);
            this.lblLogTime.TabIndex = 20;
            this.lblLogTime.Text = "Log time";
            // 
            // numLogTime
            // 
            this.numLogTime.Location = new System.Drawing.Point(142, 268);
            this.numLogTime.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.numLogTime.Name = "numLogTime";
            this.numLogTime.Size = new System.Drawing.Size(120, 20);
            this.numLogTime.TabIndex = 21;
            // 
            // lblPreTrigger
            // 
            this.lblPreTrigger.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblPreTrigger.AutoSize = true;
            this.lblPreTrigger.Location = new System.Drawing.Point(3, 296);
            this.lblPreTrigger.Name = "lblPreTrigger";
            this.lblPreTrigger.Size = new System.Drawing.Size(90, 17);
            this.lblPreTrigger.TabIndex = 22;
            this.lblPreTrigger.Text = "Pre-trigger time";
            // 
            // numPreTrigger
            // 
            this.numPreTrigger.Location = new System.Drawing.Point(142, 294);
            this.numPreTrigger.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.numPreTrigger.Name = "numPreTrigger";
            this.numPreTrigger.Size = new System.Drawing.Size(120, 20);
            this.numPreTrigger.TabIndex = 23;
            // 
            // lblTimeout
            // 
            this.lblTimeout.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTimeout.AutoSize = true;
            this.lblTimeout.Location = new System.Drawing.Point(3, 322);
            this.lblTimeout.Name = "lblTimeout";
            this.lblTimeout.Size = new System.Drawing.Size(133, 17);
            this.lblTimeout.TabIndex = 24;
            this.lblTimeout.Text = "Do not activate timeout";
            // 
            // numTimeout
            // 
            this.numTimeout.Location = new System.Drawing.Point(142, 320);
            this.numTimeout.Maximum = new decimal(new int[] {
            -1,
            0,
            0,
            0});
            this.numTimeout.Name = "numTimeout";
            this.numTimeout.Size = new System.Drawing.Size(120, 20);
            this.numTimeout.TabIndex = 25;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 347);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0, 16);
            this.label1.TabIndex = 26;
            // 
            // chbAfterLastEvent
            // 
            this.chbAfterLastEvent.AutoSize = true;
            this.chbAfterLastEvent.Location = new System.Drawing.Point(142, 346);
            this.chbAfterLastEvent.Name = "chbAfterLastEvent";
            this.chbAfterLastEvent.Size = new System.Drawing.Size(164, 18);
            this.chbAfterLastEvent.TabIndex = 27;
            this.chbAfterLastEvent.Text = "Log time after last event";
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 371);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(0, 16);
            this.label2.TabIndex = 28;
            // 
            // chbNewFile
            // 
            this.chbNewFile.AutoSize = true;
            this.chbNewFile.Location = new System.Drawing.Point(142, 370);
            this.chbNewFile.Name = "chbNewFile";
            this.chbNewFile.Size = new System.Drawing.Size(111, 18);
            this.chbNewFile.TabIndex = 29;
            this.chbNewFile.Text = "Create new file";
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 395);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(0, 16);
            this.label3.TabIndex = 30;
            // 
            // chbLed
            // 
            this.chbLed.AutoSize = true;
            this.chbLed.Location = new System.Drawing.Point(142, 394);
            this.chbLed.Name = "chbLed";
            this.chbLed.Size = new System.Drawing.Size(73, 18);
            this.chbLed.TabIndex = 31;
            this.chbLed.Text = "Use LED";
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 421);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(0, 16);
            this.label4.TabIndex = 32;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(142, 418);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 33;
            this.btnOk.Text = "OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // FormTrigger
            // 
            this.ClientSize = new System.Drawing.Size(512, 443);
            this.Controls.Add(this.lbTriggers);
            this.Controls.Add(this.pnlButtons);
            this.Controls.Add(this.pnlEdit);
            this.Name = "FormTrigger";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Triggers";
            ((System.ComponentModel.ISupportInitialize)(this.numDigital)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLogTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPreTrigger)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTimeout)).EndInit();
            this.pnlButtons.ResumeLayout(false);
            this.pnlEdit.ResumeLayout(false);
            this.pnlEdit.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListBox lbTriggers;
        private System.Windows.Forms.FlowLayoutPanel pnlButtons;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.TableLayoutPanel pnlEdit;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.Label lblAction;
        private System.Windows.Forms.ComboBox cbAction;
        private System.Windows.Forms.Label lblCondition;
        private System.Windows.Forms.ComboBox cbType;
        private System.Windows.Forms.Label lblBus;
        private System.Windows.Forms.ComboBox cbBus;
        private System.Windows.Forms.Label lblCanId;
        private System.Windows.Forms.TextBox tbCanId;
        private System.Windows.Forms.Label lblSignal;
        private System.Windows.Forms.ComboBox cbSignal;
        private System.Windows.Forms.Label lblOperator;
        private System.Windows.Forms.ComboBox cbCondition;
        private System.Windows.Forms.Label lblValue;
        private System.Windows.Forms.TextBox tbValue;
        private System.Windows.Forms.Label lblSourceAddress;
        private System.Windows.Forms.TextBox tbSourceAddress;
        private System.Windows.Forms.Label lblDigital;
        private System.Windows.Forms.NumericUpDown numDigital;
        private System.Windows.Forms.Label lblLogTime;
        private System.Windows.Forms.NumericUpDown numLogTime;
        private System.Windows.Forms.Label lblPreTrigger;
        private System.Windows.Forms.NumericUpDown numPreTrigger;
        private System.Windows.Forms.Label lblTimeout;
        private System.Windows.Forms.NumericUpDown numTimeout;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chbAfterLastEvent;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox chbNewFile;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox chbLed;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnOk;
    }
}
