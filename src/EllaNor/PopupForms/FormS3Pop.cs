/*
 * Shows a borderless popup where the user picks the mobile, Wi-Fi and S3 profiles the logger uses
 * and edits the S3 upload options. The constructor fills each combo from the global lists, selects
 * the entry whose text matches the logger's saved label, and then binds the option controls to the
 * logger's S3Settings through bs. The combo handlers write a choice into
 * Globals.MainProject.Logger only when the user makes it. The "..." buttons close this popup, open
 * the profile editor as a dialog, and then show a fresh popup preset to what the editor selected.
 */
using FennoRel.Helpers;
using EllaNor.Forms;
using EllaNor.Objects;
using Syncfusion.Windows.Forms;
using System;
using System.Windows.Forms;


namespace EllaNor.PopupForms
{
    public partial class FormS3Pop : MetroForm
    {
        /// <summary>
        /// Feeds the checkboxes and check-time boxes. Its DataSource is repointed whenever another
        /// S3 entry is adopted, so the controls follow the logger's current S3Settings.
        /// </summary>
        BindingSource bs = new BindingSource();

        /// <summary>
        /// Holds one KeyLabel per key read from FormEncryption, in the same order as the
        /// cbEncryption items after "Not Used".
        /// </summary>
        System.Collections.Generic.List<KeyLabel> Keys = new System.Collections.Generic.List<KeyLabel>();

        public FormS3Pop()
        {
            InitializeComponent();

            // The order matters. FillMobile makes MobileSettings non-null before FillEncryptionKey
            // reads its label. FillS3 may replace Logger.S3Settings with the first list entry, so
            // BindControls runs last to bind the object actually in use.
            FillMobile();
            FillS3();
            FillWifi();
            FillEncryptionKey();
            BindControls(Globals.MainProject.Logger.S3Settings);

        }
        void FillEncryptionKey()
        {
            if (Globals.MainProject.Logger.Encryption == null)
            {
                Globals.MainProject.Logger.Encryption = new ConfigEncryption();
                Globals.MainProject.Logger.UseMobile = false;
            }
            tbEncryption.Text = Globals.MainProject.Logger.MobileSettings.Label;
            cbEncryption.Items.Add("Not Used");
            // The key labels come from a FormEncryption instance, which the using block disposes
            // once they are copied.
            using (FormEncryption f = new FormEncryption("ReXgen"))
            {
                foreach (var key in f.KeyList)
                {
                    Keys.Add(new KeyLabel { Active = key.Active, Label = key.Label });
                    cbEncryption.Items.Add(key.Label);
                }
            }
        }
        void FillMobile()
        {
            // Missing settings get an empty Mobile and UseMobile false, so the lookup below can
            // read MobileSettings.Label without a null check.
            if (Globals.MainProject.Logger.MobileSettings == null)
            {
                Globals.MainProject.Logger.MobileSettings = new Mobile();
                Globals.MainProject.Logger.UseMobile = false;
            }
            tbLabel.Text = Globals.MainProject.Logger.MobileSettings.Label;
            // Index 0 is "Not Used", so list entry n sits at combo index n+1. The handlers and
            // buttons below subtract or add 1 to convert.
            cbMobile.Items.Add("Not Used");
            foreach (Mobile m in Globals.Mobiles)
            {
                cbMobile.Items.Add(m.Label);

            }
            // The first item whose text equals the saved label wins, and the mobile link is marked
            // as used.
            for (int i = 0; i < cbMobile.Items.Count; i++)
            {
                if ((string)cbMobile.Items[i] == Globals.MainProject.Logger.MobileSettings.Label)
                {
                    cbMobile.SelectedIndex = i;
                    Globals.MainProject.Logger.UseMobile = true;
                    break;
                }
            }
            // When the saved profile was not found, for example because it was removed from
            // Globals.Mobiles, the combo falls back to "Not Used" at index 0 and shows that text.
            if (cbMobile.SelectedIndex < 0 && cbMobile.Items.Count > 0)
            {
                cbMobile.SelectedIndex = 0;
                tbLabel.Text = cbMobile.Text;
            }
        }
        void FillWifi()
        {
            if (Globals.MainProject.Logger.WiFiSettings == null)
            {
                Globals.MainProject.Logger.WiFiSettings = new WiFi();
                Globals.MainProject.Logger.UseWiFi = false;
            }
            tbWifi.Text = Globals.MainProject.Logger.WiFiSettings.Name;
            // Uses the same layout as the mobile combo: "Not Used" first, then Globals.WifiList
            // shifted by one.
            cbWifi.Items.Add("Not Used");
            foreach (WiFi m in Globals.WifiList)
            {
                cbWifi.Items.Add(m.Name);

            }
            for (int i = 0; i < cbWifi.Items.Count; i++)
            {
                if ((string)cbWifi.Items[i] == Globals.MainProject.Logger.WiFiSettings.Name)
                {
                    cbWifi.SelectedIndex = i;
                    Globals.MainProject.Logger.UseWiFi = true;
                    break;
                }
            }
            if (cbWifi.SelectedIndex < 0 && cbWifi.Items.Count > 0)
            {
                cbWifi.SelectedIndex = 0;
                tbWifi.Text = cbWifi.Text;
            }
        }
        void FillS3()
        {
            if (Globals.MainProject.Logger.S3Settings == null)
            {
                Globals.MainProject.Logger.S3Settings = new S3Settings();
            }
            tbBucket.Text = Globals.MainProject.Logger.S3Settings.Label;

            // This combo has no "Not Used" entry, so a combo index equals its S3List index
            // directly.
            foreach (S3Settings m in Globals.S3List)
            {
                cbS3.Items.Add(m.Label);

            }
            for (int i = 0; i < cbS3.Items.Count; i++)
            {
                if ((string)cbS3.Items[i] == Globals.MainProject.Logger.S3Settings.Label)
                {
                    cbS3.SelectedIndex = i;
                    break;
                }

            }
            // When the saved label is not found but entries exist, S3List[0] becomes the logger's
            // settings and is marked disabled. Load then leaves chbEnable unchecked and panel1
            // disabled.
            if (cbS3.SelectedIndex < 0 && cbS3.Items.Count > 0)
            {
                cbS3.SelectedIndex = 0;
                Globals.MainProject.Logger.S3Settings = Globals.S3List[cbS3.SelectedIndex];
                tbBucket.Text = cbS3.Text;
                Globals.MainProject.Logger.S3Settings.Enabled = false;
            }
        }

        private void chbEnable_CheckedChanged(object sender, EventArgs e)
        {
            // One checkbox drives both the panel's enabled state and S3Settings.Enabled. The ?.
            // skips the button refresh when FrmConfig is null.
            panel1.Enabled = chbEnable.Checked;
            Globals.MainProject.Logger.S3Settings.Enabled = chbEnable.Checked;
            Globals.FrmConfig?.EnableDisableAWSButton();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Close();
        }
        void BindControls(S3Settings source)
        {
            bs.DataSource = source;
            // With OnPropertyChanged, each edit is pushed into the bound S3Settings as it happens
            // rather than on validation.
            chbAutoUpdate.DataBindings.Add("Checked", bs, "AutomaticFirmwareUpdate", false, DataSourceUpdateMode.OnPropertyChanged);
            chbKeepOnDevice.DataBindings.Add("Checked", bs, "KeepLogFileOnDevice", false, DataSourceUpdateMode.OnPropertyChanged);
            chbUploadAll.DataBindings.Add("Checked", bs, "UploadAllLogsBeforeSleep", false, DataSourceUpdateMode.OnPropertyChanged);
            tbFirmwareCheckTime.DataBindings.Add("Text", bs, "FirmwareCheckTime", false, DataSourceUpdateMode.OnPropertyChanged);
            tbConfigCheckTime.DataBindings.Add("Text", bs, "ConfigurationCheckTime", false, DataSourceUpdateMode.OnPropertyChanged);
            tbStatusCheckTime.DataBindings.Add("Text", bs, "StatusSendTime", false, DataSourceUpdateMode.OnPropertyChanged);
        }

        private void FormS3Pop_Deactivate(object sender, EventArgs e)
        {
            // Each time the popup loses activation, the current settings are stored back into the
            // selected S3List slot and saved, then the popup closes. With no selection, nothing is
            // saved.
            if (cbS3.SelectedIndex >= 0)
            {
                Globals.S3List[cbS3.SelectedIndex] = Globals.MainProject.Logger.S3Settings;
                Globals.SaveS3List();
            }
            Close();
        }

        private void chbEnable_Validated(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shared by all three time boxes. Backspace passes untouched. Any other key is upper-cased
        /// and then swallowed unless it is a digit, so '5' is accepted and 'a' is rejected.
        /// </summary>
        private void tbFirmwareCheckTime_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != '\b')
            {
                e.KeyChar = Char.ToUpper(e.KeyChar);
                e.Handled = !Char.IsDigit(e.KeyChar);
            }
        }

        private void cbMobile_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The Focused check ignores changes made from code, such as the Fill methods and
            // reopen presets, so only a user's pick rewrites the logger settings. Index 0 resets
            // to an empty Mobile, and index 2 maps to Globals.Mobiles[1].
            if (cbMobile.Focused == true && cbMobile.SelectedIndex >= 0)
            {
                if (cbMobile.SelectedIndex == 0)
                {
                    Globals.MainProject.Logger.MobileSettings = new Mobile();
                    Globals.MainProject.Logger.UseMobile = false;
                }
                else
                {
                    Globals.MainProject.Logger.MobileSettings = Globals.Mobiles[cbMobile.SelectedIndex - 1];
                    Globals.MainProject.Logger.UseMobile = true;
                }
                tbLabel.Text = cbMobile.Text;
            }
        }

        private void cbS3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbS3.Focused == true && cbS3.SelectedIndex >= 0)
            {
                // The picked entry is adopted and switched on. bs is then repointed, and
                // ResetBindings makes the bound controls show that entry's values.
                Globals.MainProject.Logger.S3Settings = Globals.S3List[cbS3.SelectedIndex];
                Globals.MainProject.Logger.S3Settings.Enabled = true;
                tbBucket.Text = cbS3.Text;
                bs.DataSource = Globals.MainProject.Logger.S3Settings;
                bs.ResetBindings(true);

            }
        }

        private void btnShowMobile_Click(object sender, EventArgs e)
        {
            FormMobileFtp form = new FormMobileFtp();
            // Index 0 ("Not Used") leaves the editor without a selection. Higher indexes drop the
            // "Not Used" offset, e.g. combo 3 gives list 2.
            if (cbMobile.SelectedIndex == 0)
            {
                form.lbMobile.SelectedIndex = -1;
            }
            else
            {
                form.lbMobile.SelectedIndex = cbMobile.SelectedIndex - 1;
            }
            // This popup closes before the modal editor opens. The editor's selection is read back
            // afterwards into a new popup instance.
            Close();
            form.ShowPage(0);
            form.ShowDialog();
            var frm = new FormS3Pop();
            // A list index of -1 becomes combo index 0 ("Not Used"), and list index 1 becomes
            // combo index 2. Setting it from code does not pass the Focused check, so the logger
            // is updated explicitly below.
            frm.cbMobile.SelectedIndex = form.lbMobile.SelectedIndex + 1;
            if (form.lbMobile.SelectedIndex >= 0)
            {
                Globals.MainProject.Logger.MobileSettings = Globals.Mobiles[form.lbMobile.SelectedIndex];
                Globals.MainProject.Logger.UseMobile = true;
            }
            Globals.MainProject.Logger.S3Settings.Enabled = true;
            frm.tbLabel.Text = frm.cbMobile.Text;

            // The new popup reopens at the last popup position stored in Globals.
            FormHelper.ShowAtPoint(frm, Globals.LastPopupFormPoint, true);
        }

        private void btnShowAws_Click(object sender, EventArgs e)
        {
            FormMobileFtp form = new FormMobileFtp();
            // No offset is applied because cbS3 has no "Not Used" item.
            form.lbS3.SelectedIndex = cbS3.SelectedIndex;
            Close();
            form.ShowPage(3);
            form.ShowDialog();
            var frm = new FormS3Pop();
            frm.cbS3.SelectedIndex = form.lbS3.SelectedIndex;
            if (form.lbS3.SelectedIndex >= 0)
            {
                Globals.MainProject.Logger.S3Settings = Globals.S3List[form.lbS3.SelectedIndex];
                // The new popup's constructor already bound bs to the earlier settings, so bs is
                // repointed to the entry chosen in the editor.
                frm.bs.DataSource = Globals.MainProject.Logger.S3Settings;
            }
            Globals.MainProject.Logger.S3Settings.Enabled = true;
            frm.tbBucket.Text = frm.cbS3.Text;

            FormHelper.ShowAtPoint(frm, Globals.LastPopupFormPoint, true);
        }

        private void FormS3Pop_Load(object sender, EventArgs e)
        {
            chbEnable.Checked = Globals.MainProject.Logger.S3Settings.Enabled;
        }

        private void btnShowWifi_Click(object sender, EventArgs e)
        {
            FormMobileFtp form = new FormMobileFtp();
            // The selection is pushed into the editor's list only when that list has entries. For
            // example, cbWifi index 3 selects list entry 2.
            if (form.lbWifi.Items.Count > 0)
            {
                if (cbWifi.SelectedIndex == 0)
                {
                    form.lbWifi.SelectedIndex = -1;
                }
                else
                {
                    form.lbWifi.SelectedIndex = cbWifi.SelectedIndex - 1;
                }
            }
            Close();
            form.ShowPage(1);
            form.ShowDialog();
            var frm = new FormS3Pop();
            // This uses the same mapping as the mobile button: -1 becomes "Not Used" at index 0,
            // and list n becomes combo n+1.
            frm.cbWifi.SelectedIndex = form.lbWifi.SelectedIndex + 1;
            if (form.lbWifi.SelectedIndex >= 0)
            {
                Globals.MainProject.Logger.WiFiSettings = Globals.WifiList[form.lbWifi.SelectedIndex];
                Globals.MainProject.Logger.UseWiFi = true;
            }
            Globals.MainProject.Logger.S3Settings.Enabled = true;
            frm.tbWifi.Text = frm.cbWifi.Text;

            FormHelper.ShowAtPoint(frm, Globals.LastPopupFormPoint, true);
        }

        private void cbWifi_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbWifi.Focused == true && cbWifi.SelectedIndex >= 0)
            {
                if (cbWifi.SelectedIndex == 0)
                {
                    Globals.MainProject.Logger.WiFiSettings = new WiFi();
                    Globals.MainProject.Logger.UseWiFi = false;
                }
                else
                {
                    Globals.MainProject.Logger.WiFiSettings = Globals.WifiList[cbWifi.SelectedIndex - 1];
                    Globals.MainProject.Logger.UseWiFi = true;
                }
                tbWifi.Text = cbWifi.Text;
            }
        }

        private void btnEncrypt_Click(object sender, EventArgs e)
        {
            // Replaces this popup with the encryption options popup at the same stored point.
            FormEncryptionOptions form = new FormEncryptionOptions();
            Close();
            FormHelper.ShowAtPoint(form, Globals.LastPopupFormPoint, true);
        }

        private void cbEncryption_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only mirrors the chosen key label into the text box; no logger setting changes here.
            if (cbEncryption.Focused == true && cbEncryption.SelectedIndex >= 0)
            {
                tbEncryption.Text = cbEncryption.Text;
            }
        }
    }
}
