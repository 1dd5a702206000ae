/*
 * A borderless popup that picks the encryption key for the main project's logger and sets its
 * device lock, datalog and credential encryption flags. The constructor copies each key's label
 * and active flag from a FormEncryption instance into Keys and adds the labels to the combo box in
 * the same order. It then preselects a key and loads the checkboxes from
 * Globals.MainProject.Logger.Encryption. Each control change writes straight back to that shared
 * settings object, and the popup closes as soon as it loses focus.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using GroBuf;
using GroBuf.DataMembersExtracters;
using Dalnono.Objects;
using EllaNor.Forms;
using EllaNor.Helpers;
using EllaNor.Objects;
using FennoRel.Helpers;


namespace EllaNor.PopupForms
{
    public class FormEncryptionOptions : Syncfusion.Windows.Forms.MetroForm
    {
        private IContainer components;
        private Syncfusion.Windows.Forms.Tools.GradientPanel gradientPanel1;
        private CheckBox chbLock;
        private Label label2;
        private ComboBox cbEncryption;
        private Label label1;
        private CheckBox chbEncryptDatalog;
        private CheckBox chbEncryptCredentials;

        /// <summary>
        /// Kept in step with cbEncryption.Items, so a combo index is also an index into this list.
        /// </summary>
        private List<KeyLabel> Keys = new List<KeyLabel>();

        //**********************************************************************
        public FormEncryptionOptions()
        {
            InitializeComponent();

            using (FormEncryption dlg = new FormEncryption("ReXgen"))
            {
                // get ReXgen keys in using statement since we don't need the object any longer.

                foreach (KeyLabel kl in dlg.KeyList)
                {
                    Keys.Add(new KeyLabel {Active = kl.Active, Label = kl.Label});
                    cbEncryption.Items.Add(kl.Label);
                }
            }


            for (int i = 0; i < Keys.Count; i++)
            {
                // With a stored key, the entry whose modulus equals it is chosen; otherwise the
                // active entry is. The loop never breaks, so a later match overrides an earlier
                // one.
                if (Globals.MainProject.Logger.Encryption.Key != "")
                {
                //    Find and select key in dropdown if it exists.
                    Dalnono.Objects.Encryption encKey = new Dalnono.Objects.Encryption("DalnonoKey_" + Keys[i].Label);

                    if (Globals.MainProject.Logger.Encryption.Key == encKey.GetModulus())
                    {
                        // Setting SelectedIndex here raises cbEncryption_SelectedIndexChanged,
                        // which rewrites the logger key with this same modulus and saves the key
                        // list, so later comparisons in the loop still see the original value.
                        cbEncryption.SelectedIndex = i;
                    }

                }
                else if (Keys[i].Active)
                {
                    cbEncryption.SelectedIndex = i;
                }
            }

//          But if for some reason key does not exist, just select the first one.
            if (cbEncryption.Items.Count > 0 && cbEncryption.SelectedIndex < 0)
            {
                cbEncryption.SelectedIndex = 0;
            }

            // A checkbox whose value changes here raises its CheckedChanged handler, which writes
            // the same value back and refreshes the config form's encrypt button.
            chbLock.Checked = Globals.MainProject.Logger.Encryption.LockDevice;
            chbEncryptDatalog.Checked = Globals.MainProject.Logger.Encryption.EncryptDatalog;
            chbEncryptCredentials.Checked = Globals.MainProject.Logger.Encryption.EncryptCredentials;
        }

        //**********************************************************************
        private void cbEncryption_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(cbEncryption.SelectedIndex >= 0)
            {
                // The selected key is loaded by its prefixed name, its key bytes are exported, and
                // its modulus becomes the logger's stored key.
                Dalnono.Objects.Encryption encryption = new Dalnono.Objects.Encryption("DalnonoKey_" + Keys[cbEncryption.SelectedIndex].Label);
                byte[] array = encryption.ExportKeys();

                Globals.MainProject.Logger.Encryption.Key = encryption.GetModulus();

                Dalnono.Objects.Encryption myDevice = new Dalnono.Objects.Encryption("ReXgen");
                // The exported bytes are imported into the Encryption opened under the "ReXgen"
                // name, the same name whose key list fills this popup.
                myDevice.ImportKeys(array);

                // Exactly one entry is left active, the selected one, before the list is saved.
                foreach (var k in Keys)
	            {
		            k.Active = false;      
	            }

                Keys[cbEncryption.SelectedIndex].Active = true;
                SerializeKeys();
            }

        }

        //**********************************************************************
        private void btnOk_Click(object sender, EventArgs e)
        {

        }

        //**********************************************************************
        private void SerializeKeys()
        {
            FormEncryption.SaveKeyList(Keys);
        }

        //**********************************************************************
        private void FormEncryptionOptions_Deactivate(object sender, EventArgs e)
        {
            // The popup has no close button and its border is hidden, so losing focus is how it is
            // dismissed.
            this.Close();
        }

        //**********************************************************************
        private void chbEncryptDatalog_CheckedChanged(object sender, EventArgs e)
        {
            Globals.MainProject.Logger.Encryption.EncryptDatalog = chbEncryptDatalog.Checked;
            // FrmConfig may be null when no config form is open; the null-conditional call then
            // does nothing.
            Globals.FrmConfig?.EnableDisableEncryptButton();
        }

        //**********************************************************************
        private void chbLock_CheckedChanged(object sender, EventArgs e)
        {
            Globals.MainProject.Logger.Encryption.LockDevice = chbLock.Checked;
            Globals.FrmConfig?.EnableDisableEncryptButton();
        }

        //**********************************************************************
        private void chbEncryptCredentials_CheckedChanged(object sender, EventArgs e)
        {
            Globals.MainProject.Logger.Encryption.EncryptCredentials = chbEncryptCredentials.Checked;
        Globals.FrmConfig?.EnableDisableEncryptButton();
    }

        //**********************************************************************
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //**********************************************************************
        private void InitializeComponent()
        {
            this.gradientPanel1 = new Syncfusion.Windows.Forms.Tools.GradientPanel();
            this.chbEncryptDatalog = new CheckBox();
            this.label1 = new Label();
            this.chbLock = new CheckBox();
            this.label2 = new Label();
            this.cbEncryption = new ComboBox();
            this.chbEncryptCredentials = new CheckBox();
            ((ISupportInitialize)(this.gradientPanel1)).BeginInit();
            this.gradientPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gradientPanel1
            // 
            this.gradientPanel1.BackColor = Color.Transparent;
            this.gradientPanel1.Border3DStyle = Border3DStyle.Flat;
            this.gradientPanel1.BorderColor = Color.MediumTurquoise;
            this.gradientPanel1.BorderStyle = BorderStyle.FixedSingle;
            this.gradientPanel1.Controls.Add(this.chbEncryptCredentials);
            this.gradientPanel1.Controls.Add(this.chbEncryptDatalog);
            this.gradientPanel1.Controls.Add(this.label1);
            this.gradientPanel1.Controls.Add(this.chbLock);
            this.gradientPanel1.Controls.Add(this.label2);
            this.gradientPanel1.Controls.Add(this.cbEncryption);
            this.gradientPanel1.Dock = DockStyle.Fill;
            this.gradientPanel1.Location = new Point(0, 0);
            this.gradientPanel1.Name = "gradientPanel1";
            this.gradientPanel1.Size = new Size(324, 170);
            this.gradientPanel1.TabIndex = 5;
            // 
            // chbEncryptDatalog
            // 
            this.chbEncryptDatalog.AutoSize = true;
            this.chbEncryptDatalog.Location = new Point(11, 63);
            this.chbEncryptDatalog.Name = "chbEncryptDatalog";
            this.chbEncryptDatalog.Size = new Size(107, 17);
            this.chbEncryptDatalog.TabIndex = 14;
            this.chbEncryptDatalog.Text = "Encrypt Datalogs";
            this.chbEncryptDatalog.UseVisualStyleBackColor = true;
            this.chbEncryptDatalog.CheckedChanged += new EventHandler(this.chbEncryptDatalog_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(29, 137);
            this.label1.Name = "label1";
            this.label1.Size = new Size(218, 26);
            this.label1.TabIndex = 12;
            this.label1.Text = " (Only users that use this encyption key \r\n will be able to communicate with the device)";
            // 
            // chbLock
            // 
            this.chbLock.AutoSize = true;
            this.chbLock.Location = new Point(11, 117);
            this.chbLock.Name = "chbLock";
            this.chbLock.Size = new Size(87, 17);
            this.chbLock.TabIndex = 11;
            this.chbLock.Text = "Lock Device";
            this.chbLock.UseVisualStyleBackColor = true;
            this.chbLock.CheckedChanged += new EventHandler(this.chbLock_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(11, 11);
            this.label2.Name = "label2";
            this.label2.Size = new Size(78, 13);
            this.label2.TabIndex = 10;
            this.label2.Text = "Encryption Key";
            // 
            // cbEncryption
            // 
            this.cbEncryption.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbEncryption.FormattingEnabled = true;
            this.cbEncryption.Location = new Point(11, 29);
            this.cbEncryption.Name = "cbEncryption";
            this.cbEncryption.Size = new Size(302, 21);
            this.cbEncryption.TabIndex = 0;
            this.cbEncryption.SelectedIndexChanged += new EventHandler(this.cbEncryption_SelectedIndexChanged);
            // 
            // chbEncryptCredentials
            // 
            this.chbEncryptCredentials.AutoSize = true;
            this.chbEncryptCredentials.Location = new Point(11, 90);
            this.chbEncryptCredentials.Name = "chbEncryptCredentials";
            this.chbEncryptCredentials.Size = new Size(145, 17);
            this.chbEncryptCredentials.TabIndex = 15;
            this.chbEncryptCredentials.Text = "Encrypt AWS Credentials";
            this.chbEncryptCredentials.UseVisualStyleBackColor = true;
            this.chbEncryptCredentials.CheckedChanged += new EventHandler(this.chbEncryptCredentials_CheckedChanged);
            // 
            // FormEncryptionOptions
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(324, 170);
            this.Controls.Add(this.gradientPanel1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.Name = "FormEncryptionOptions";
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "FormEncryptionOptions";
            this.Deactivate += new EventHandler(this.FormEncryptionOptions_Deactivate);
            ((ISupportInitialize)(this.gradientPanel1)).EndInit();
            this.gradientPanel1.ResumeLayout(false);
            this.gradientPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
}
}
