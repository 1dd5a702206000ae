/*
 * Edits the current logger's FTP upload settings in a borderless popup that closes itself when it
 * loses focus. The constructor fills in missing FTP, mobile and Wi-Fi settings with defaults. It
 * binds the timing and update controls to the logger's FTP object through BindControls, and fills
 * three combo boxes from the global FTP, mobile and Wi-Fi lists. Selection handlers then swap the
 * logger's settings objects and rebind. The "..." buttons close this popup, open FormMobileFtp
 * modally on a given page, and afterwards show a fresh popup at the saved popup point with the
 * dialog's choice applied.
 */
using EllaNor.Objects;
using System;
using System.Windows.Forms;

namespace EllaNor.PopupForms
{
    public partial class FormFTPPopup : Form
    {
        public FormFTPPopup()
        {
            InitializeComponent();

            // Defaults are created first so the bindings and label reads below never see a null
            // settings object.
            if (Globals.MainProject.Logger.FtpSettings == null)
                Globals.MainProject.Logger.FtpSettings = new FTP();

            if (Globals.MainProject.Logger.MobileSettings == null)
                Globals.MainProject.Logger.MobileSettings = new Mobile();

            if (Globals.MainProject.Logger.WiFiSettings == null)
                Globals.MainProject.Logger.WiFiSettings = new WiFi();

            BindControls(Globals.MainProject.Logger.FtpSettings);

            tbLabel.Text = Globals.MainProject.Logger.MobileSettings.Label;
            tbFtp.Text = Globals.MainProject.Logger.FtpSettings.Label;
            tbWifi.Text = Globals.MainProject.Logger.WiFiSettings.Name;
            // Setting Checked raises chbEnableFtp_CheckedChanged, which here only enables
            // pnlSettings because the form is not yet Visible.
            chbEnableFtp.Checked = Globals.MainProject.Logger.UseFtp;

            foreach (FTP ftp in Globals.FTPs)
            {
                cbFtp.Items.Add(ftp.Label);
            }

            // Selects the first entry whose label equals the logger's FTP label, or nothing if
            // none matches. Selecting from code does not act in cbFtp_SelectedIndexChanged, which
            // responds only when the combo has focus.
            for (int i = 0; i < cbFtp.Items.Count; i++)
            {
                if ((string)cbFtp.Items[i] == Globals.MainProject.Logger.FtpSettings.Label)
                {
                    cbFtp.SelectedIndex = i;
                    break;
                }
            }

            // Item 0 is a placeholder, so combo index i stands for Globals.Mobiles[i - 1], and the
            // search therefore starts at 1.
            cbMobile.Items.Add("Not Used");

            foreach (Mobile mob in Globals.Mobiles)
            {
                cbMobile.Items.Add(mob.Label);
            }

            for (int i = 1; i < cbMobile.Items.Count; i++)
            {
                if ((string)cbMobile.Items[i] == Globals.MainProject.Logger.MobileSettings.Label)
                {
                    cbMobile.SelectedIndex = i;

                    Globals.MainProject.Logger.UseMobile = true;
                    break;
                }
            }
            // With no match, SelectedIndex is still -1, so the placeholder is selected and shown
            // instead.
            if (cbMobile.SelectedIndex < 0)
            {
                cbMobile.SelectedIndex = 0;
                tbLabel.Text = "Not Used";
            }

            // Same placeholder layout as cbMobile: combo index i stands for Globals.WifiList[i -
            // 1].
            cbWifi.Items.Add("Not Used");

            foreach (WiFi wifi in Globals.WifiList)
            {
                cbWifi.Items.Add(wifi.Name);
            }

            for (int i = 1; i < cbWifi.Items.Count; i++)
            {
                if ((string)cbWifi.Items[i] == Globals.MainProject.Logger.WiFiSettings.Name)
                {
                    cbWifi.SelectedIndex = i;

                    Globals.MainProject.Logger.UseWiFi = true;
                    break;
                }
            }
            if (cbWifi.SelectedIndex < 0)
            {
                cbWifi.SelectedIndex = 0;
                tbWifi.Text = "Not Used";
            }
        }

        private void BindControls(FTP source)
        {
            // Existing bindings are cleared first because WinForms throws if a second binding
            // targets the same control property, and BindControls runs again whenever the FTP
            // object is replaced.
            chbAutoUpdate.DataBindings.Clear();
            tbCheckConfig.DataBindings.Clear();
            tbStatusTime.DataBindings.Clear();
            tbFirmwareTime.DataBindings.Clear();
            chbUploadBeforeSleep.DataBindings.Clear();

            chbAutoUpdate.DataBindings.Add("Checked", source, "AutomaticFirmwareUpdate");
            tbCheckConfig.DataBindings.Add("Text", source, "ConfigurationCheckTime");
            tbStatusTime.DataBindings.Add("Text", source, "StatusSendTime");
            tbFirmwareTime.DataBindings.Add("Text", source, "FirmwareCheckTime");
            // Only this binding writes back on every property change; the others use the default
            // mode and write when the control validates.
            chbUploadBeforeSleep.DataBindings.Add("Checked", source, "UploadAllLogsBeforeSleep", false, DataSourceUpdateMode.OnPropertyChanged);
        }

        /// <summary>
        /// Any loss of activation, including opening another window, closes the popup.
        /// </summary>
        private void FormFTPPopup_Deactivate(object sender, EventArgs e)
        {
            Close();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void chbEnableFtp_CheckedChanged(object sender, EventArgs e)
        {
            pnlSettings.Enabled = chbEnableFtp.Checked;

            // Visible is false while the constructor sets Checked, so the reset below runs only
            // for changes made after the popup is shown.
            if (Visible)
            {
                // The combos return to their first entry: the first FTP, and the Not Used
                // placeholder for mobile and Wi-Fi. These assignments do not act in the selection
                // handlers because no combo has focus, so the settings are assigned directly
                // below.
                if (cbFtp.Items.Count > 0)
                    cbFtp.SelectedIndex = 0;
                cbMobile.SelectedIndex = 0;
                cbWifi.SelectedIndex = 0;

                Globals.MainProject.Logger.UseFtp = chbEnableFtp.Checked;

                if (chbEnableFtp.Checked)
                {
                    if (cbFtp.SelectedIndex >= 0)
                    {
                        Globals.MainProject.Logger.FtpSettings = Globals.FTPs[cbFtp.SelectedIndex];
                        BindControls(Globals.MainProject.Logger.FtpSettings);
                    }

                    if (cbMobile.SelectedIndex == 0)
                    {
                        Globals.MainProject.Logger.MobileSettings = new Mobile();
                        Globals.MainProject.Logger.UseMobile = false;
                    }
                    else
                        Globals.MainProject.Logger.MobileSettings = Globals.Mobiles[cbMobile.SelectedIndex - 1];

                    if (cbWifi.SelectedIndex == 0)
                    {
                        Globals.MainProject.Logger.WiFiSettings = new WiFi();
                        Globals.MainProject.Logger.UseWiFi = false;
                    }
                    else
                        Globals.MainProject.Logger.WiFiSettings = Globals.WifiList[cbWifi.SelectedIndex - 1];
                }

                // Unchecking replaces the FTP settings with a fresh default object.
                if (!chbEnableFtp.Checked)
                    Globals.MainProject.Logger.FtpSettings = new FTP();

                // The config form, when one exists, is told to refresh its FTP button.
                Globals.FrmConfig?.EnableDisableFtpButton();
            }
        }

        private void cbFtp_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The focus test ignores selections made from code, such as those in the constructor
            // or chbEnableFtp_CheckedChanged. cbFtp has no placeholder, so its index maps straight
            // into Globals.FTPs.
            if (cbFtp.Focused && cbFtp.SelectedIndex >= 0)
            {
                Globals.MainProject.Logger.FtpSettings = Globals.FTPs[cbFtp.SelectedIndex];
                // Rebinding points the timing controls at the newly chosen FTP object so further
                // edits go to it.
                BindControls(Globals.MainProject.Logger.FtpSettings);

                tbFtp.Text = cbFtp.Text;
            }
        }

        private void cbMobile_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbMobile.Focused && cbMobile.SelectedIndex >= 0)
            {
                // For example, index 2 selects Globals.Mobiles[1], while index 0 clears the mobile
                // settings and turns mobile off.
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

        private void btnShowMobile_Click(object sender, EventArgs e)
        {

            FormMobileFtp FrmMobFtp = new FormMobileFtp();

            // The placeholder maps to -1, meaning no selection in the dialog; any other index
            // drops by one.
            if (cbMobile.SelectedIndex == 0)
                FrmMobFtp.lbMobile.SelectedIndex = -1;
            else
                FrmMobFtp.lbMobile.SelectedIndex = cbMobile.SelectedIndex - 1;

            // This popup closes before the modal dialog opens. Once the dialog returns, a new
            // popup is built, and its constructor rereads the global lists.
            Close();
            FrmMobFtp.ShowPage(0);
            FrmMobFtp.ShowDialog();

            FormFTPPopup frmFtpPop = new FormFTPPopup();
            // The index is shifted back, so -1 from the dialog becomes 0, the placeholder. Because
            // the setter does not act through the unfocused handler, the logger's settings are
            // assigned here.
            frmFtpPop.cbMobile.SelectedIndex = FrmMobFtp.lbMobile.SelectedIndex + 1;
            if (FrmMobFtp.lbMobile.SelectedIndex >= 0)
            {
                Globals.MainProject.Logger.MobileSettings = Globals.Mobiles[FrmMobFtp.lbMobile.SelectedIndex];
                Globals.MainProject.Logger.UseMobile = true;
            }
            frmFtpPop.tbLabel.Text = frmFtpPop.cbMobile.Text;

            FennoRel.Helpers.FormHelper.ShowAtPoint(frmFtpPop, Globals.LastPopupFormPoint, true);
        }

        private void btnShowFtp_Click(object sender, EventArgs e)
        {
            FormMobileFtp FrmMobFtp = new FormMobileFtp();

            // No offset is needed, since cbFtp has no placeholder; the dialog opens on page 2.
            FrmMobFtp.lbFtp.SelectedIndex = cbFtp.SelectedIndex;

            Close();

            FrmMobFtp.ShowPage(2);

            FrmMobFtp.ShowDialog();

            FormFTPPopup frmFtpPop = new FormFTPPopup();
            frmFtpPop.cbFtp.SelectedIndex = FrmMobFtp.lbFtp.SelectedIndex;

            if (FrmMobFtp.lbFtp.SelectedIndex >= 0)
            {
                Globals.MainProject.Logger.FtpSettings = Globals.FTPs[FrmMobFtp.lbFtp.SelectedIndex];
                // The new popup's constructor bound its controls to the previous FtpSettings, so
                // they are rebound to the chosen object.
                frmFtpPop.BindControls(Globals.MainProject.Logger.FtpSettings);
            }

            frmFtpPop.tbFtp.Text = frmFtpPop.cbFtp.Text;

            FennoRel.Helpers.FormHelper.ShowAtPoint(frmFtpPop, Globals.LastPopupFormPoint, true);
        }

        private void btnShowWifi_Click(object sender, EventArgs e)
        {
            FormMobileFtp FrmMobFtp = new FormMobileFtp();

            // Same index mapping as btnShowMobile_Click, using the dialog's Wi-Fi list on page 1.
            if (cbWifi.SelectedIndex == 0)
                FrmMobFtp.lbWifi.SelectedIndex = -1;
            else
                FrmMobFtp.lbWifi.SelectedIndex = cbWifi.SelectedIndex - 1;

            Close();
            FrmMobFtp.ShowPage(1);
            FrmMobFtp.ShowDialog();

            FormFTPPopup frmFtpPop = new FormFTPPopup();
            frmFtpPop.cbWifi.SelectedIndex = FrmMobFtp.lbWifi.SelectedIndex + 1;
            if (FrmMobFtp.lbWifi.SelectedIndex >= 0)
            {
                Globals.MainProject.Logger.WiFiSettings = Globals.WifiList[FrmMobFtp.lbWifi.SelectedIndex];
                Globals.MainProject.Logger.UseWiFi = true;
            }
            frmFtpPop.tbWifi.Text = frmFtpPop.cbWifi.Text;

            FennoRel.Helpers.FormHelper.ShowAtPoint(frmFtpPop, Globals.LastPopupFormPoint, true);
        }

        private void cbWifi_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Follows the same rules as cbMobile_SelectedIndexChanged, but over Globals.WifiList
            // and UseWiFi.
            if (cbWifi.Focused && cbWifi.SelectedIndex >= 0)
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
    }
}
