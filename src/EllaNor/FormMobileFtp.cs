/*
 * Edits four lists of connection settings kept in Globals: mobile, Wi-Fi, FTP and S3 entries. Each
 * kind has a list box, a toolbar and a hidden edit panel. New and Edit point a current object
 * (currMobile, CurrWifi, currFtp, currS3) at a fresh object or at the list element itself, put it
 * in that kind's BindingSource, and bind the panel's controls to it through a BindControls method.
 * OK validates the panel, appends a new entry to its Globals list, refreshes the list box's
 * BindingSource and saves the list. Cancel hides the panel; edits the bindings already wrote into
 * an existing entry stay in memory. ShowPage can show a single page without the tabs.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.Windows.Forms.Chart;
using Syncfusion.Drawing;
using EllaNor.Objects;
#endregion

namespace EllaNor
{
    public partial class FormMobileFtp : MetroForm
    {

        /// <summary>
        /// Maps the text shown in cbRegion to the region code stored in S3Settings.Region.
        /// FillEndPoint looks up by key, while FillRegion and the constructor look up by value.
        /// </summary>
        Dictionary<string, string> Regions = new Dictionary<string, string>();

        /// <summary>
        /// The FTP entry the open panel edits. It is either a new object that is not in
        /// Globals.FTPs until OK, or the selected list element itself.
        /// </summary>
        FTP currFtp = new FTP();
        /// <summary>
        /// Its DataSource is repointed at each New or Edit, so bindings made through it follow the
        /// entry now being edited.
        /// </summary>
        BindingSource CurrFtpSource = new BindingSource();
        Mobile currMobile = new Mobile();
        S3Settings currS3 = new S3Settings();
        WiFi CurrWifi = new WiFi();

        BindingSource CurrMobileSource = new BindingSource();
        /// <summary>
        /// The list sources sit between each Globals list and its list box. ResetBindings(false)
        /// after the list changes makes the box re-read the list.
        /// </summary>
        BindingSource BsList = new BindingSource();
        BindingSource BsListMobile = new BindingSource();
        BindingSource CurrS3Source = new BindingSource();
        BindingSource BsListS3 = new BindingSource();
        BindingSource BsListWifi = new BindingSource();
        BindingSource BsCurrWifi = new BindingSource();

        /// <summary>
        /// Set by New and cleared by Edit, OK and Cancel. It decides whether OK appends currFtp to
        /// Globals.FTPs.
        /// </summary>
        bool IsNewFtp = false;
        public bool IsNewMobile { get; private set; }
        public bool IsNewS3 { get; private set; }
        public bool IsNewWifi { get; private set; }
        /// <summary>
        /// Shows validation messages beside the control that failed. Every call in this form passes
        /// 3000 as the third argument.
        /// </summary>
        ErrorLabel ErrorMsg;

        /// <summary>
        /// Binds each list box to its Globals list and fills the region combo. The designer sets
        /// DisplayMember to Label, or to Name for Wi-Fi, so that property is shown for each item.
        /// </summary>
        public FormMobileFtp()
        {
            InitializeComponent();
            ErrorMsg = new ErrorLabel($"{Globals.ApplicationDir}Warning.png");
            CurrFtpSource.DataSource = currFtp;
            
            BsList.DataSource = Globals.FTPs;
            lbFtp.DataSource = BsList;

            BsListMobile.DataSource = Globals.Mobiles;
            lbMobile.DataSource = BsListMobile;

            BsListS3.DataSource = Globals.S3List;
            lbS3.DataSource = BsListS3;

            BsListWifi.DataSource = Globals.WifiList;
            lbWifi.DataSource = BsListWifi;

            // Each key is display text that ends with the region code, and each value is that
            // code. For example, "Europe (Paris) eu-west-3" maps to "eu-west-3".
            Regions.Add("US East (Ohio) us-east-2", "us-east-2");
            Regions.Add("US East (N. Virginia) us-east-1", "us-east-1");
            Regions.Add("US West (N. California) us-west-1", "us-west-1");
            Regions.Add("US West (Oregon) us-west-2", "us-west-2");
            Regions.Add("Africa (Cape Town) af-south-1", "af-south-1");
            Regions.Add("Asia Pacific (Hong Kong) ap-east-1", "ap-east-1");
            Regions.Add("Asia Pacific (Hyderabad) ap-south-2", "ap-south-2");
            Regions.Add("Asia Pacific (Jakarta) ap-southeast-3", "ap-southeast-3");
            Regions.Add("Asia Pacific (Melbourne) ap-southeast-4", "ap-southeast-4");
            Regions.Add("Asia Pacific (Mumbai) ap-south-1", "ap-south-1");
            Regions.Add("Asia Pacific (Osaka) ap-northeast-3", "ap-northeast-3");
            Regions.Add("Asia Pacific (Seoul) ap-northeast-2", "ap-northeast-2");
            Regions.Add("Asia Pacific (Singapore) ap-southeast-1", "ap-southeast-1");
            Regions.Add("Asia Pacific (Sydney) ap-southeast-2", "ap-southeast-2");
            Regions.Add("Asia Pacific (Tokyo) ap-northeast-1", "ap-northeast-1");
            Regions.Add("Canada (Central) ca-central-1", "ca-central-1");
            Regions.Add("China (Beijing) cn-north-1", "cn-north-1");
            Regions.Add("China (Ningxia) cn-northwest-1", "cn-northwest-1");
            Regions.Add("Europe (Frankfurt) eu-central-1", "eu-central-1");
            Regions.Add("Europe (Ireland) eu-west-1", "eu-west-1");
            Regions.Add("Europe (London) eu-west-2", "eu-west-2");
            Regions.Add("Europe (Milan) eu-south-1", "eu-south-1");
            Regions.Add("Europe (Paris) eu-west-3", "eu-west-3");
            Regions.Add("Europe (Stockholm) eu-north-1", "eu-north-1");
            Regions.Add("Europe (Spain) eu-south-2", "eu-south-2");
            Regions.Add("Europe (Zurich) eu-central-2", "eu-central-2");
            Regions.Add("Middle East (Bahrain) me-south-1", "me-south-1");
            Regions.Add("Middle East (UAE) me-central-1", "me-central-1");
            Regions.Add("Israel (Tel Aviv) il-central-1", "il-central-1");
            Regions.Add("South America (São Paulo) sa-east-1", "sa-east-1");
            Regions.Add("AWS GovCloud (US-East) us-gov-east-1", "us-gov-east-1");
            Regions.Add("AWS GovCloud (US-West) us-gov-west-1", "us-gov-west-1");

            // Replaces the designer's items with the dictionary keys, so that whatever text is
            // selected can be looked up in Regions.
            cbRegion.Items.Clear();
            cbRegion.Items.AddRange(Regions.Keys.ToArray());
            // Preselects the item for the logger's stored region. FirstOrDefault over key-value
            // pairs returns a pair with a null Value when nothing matches, so the null check
            // leaves the combo empty in that case.
            if (Globals.MainProject.Logger.S3Settings.Region != "")
            {
                var item = Regions.Where(x => x.Value == Globals.MainProject.Logger.S3Settings.Region).FirstOrDefault();
                if (item.Value != null)
                    cbRegion.Text = item.Key;
            }

            // Selects the first type, AWS. This runs cbS3Type_SelectedIndexChanged, which shows
            // the region combo and disables the endpoint box.
            cbS3Type.SelectedIndex = 0;
            // The enum is cast to an index, so its values must follow the combo order: Plain, then
            // SSL. The change handler writes the value back into currS3; the combo is not focused,
            // so the endpoint is not refilled.
            cbConnType.SelectedIndex = (byte)currS3.ConnectionType;
        }

        void BindControlsFtp(object ftpSource)
        {
            // Existing bindings are cleared first, because adding a second binding for the same
            // control property throws. Editing one entry after another reuses these controls.
            // Callers pass the entry's BindingSource: Mono leaves a cleared binding hooked to the
            // box's validation, and through the source it writes to the entry now shown.
            tbServerName.DataBindings.Clear();
            cbMode.DataBindings.Clear();
            cbType.DataBindings.Clear();
            tbPassFTP.DataBindings.Clear();
            tbPort.DataBindings.Clear();
            tbServerIP.DataBindings.Clear();
            tbUserFTP.DataBindings.Clear();
            this.tbFtpLabel.DataBindings.Clear();

            tbServerName.DataBindings.Add("Text", ftpSource, "ServerName");
            // The connection option is set by hand, not bound, and btnOkFtp_Click writes it back:
            // 0 means server name, 1 means IP. Changing rbIP runs rbIP_CheckedChanged, which swaps
            // the visible server box.
            rbServer.Checked = currFtp.ConnectionOption == 0;
            rbIP.Checked = currFtp.ConnectionOption == 1;
            // Index bindings follow the designer's item order. For Mode, 0 is Active and 1 is
            // Passive. For Type, 0 is FTP and 1 is FTPS.
            cbMode.DataBindings.Add("SelectedIndex", ftpSource, "Mode");
            cbType.DataBindings.Add("SelectedIndex", ftpSource, "Type");
            tbPassFTP.DataBindings.Add("Text", ftpSource, "Pass");
            tbPort.DataBindings.Add("Text", ftpSource, "Port");
            tbServerIP.DataBindings.Add("Text", ftpSource, "ServerIP");
            tbUserFTP.DataBindings.Add("Text", ftpSource, "User");
            this.tbFtpLabel.DataBindings.Add("Text", ftpSource, "Label");
        }

        void BindControlsMobile(object mobileSource)
        {
            tbPassMobile.DataBindings.Clear();
            tbUserMobile.DataBindings.Clear();
            tbAPN.DataBindings.Clear();
            tbTimeout.DataBindings.Clear();
            tbLabel.DataBindings.Clear();
            tbNtp.DataBindings.Clear();
            cbRealtimeSource.DataBindings.Clear();

            tbPassMobile.DataBindings.Add("Text", mobileSource, "Pass");
            tbUserMobile.DataBindings.Add("Text", mobileSource, "User");
            tbAPN.DataBindings.Add("Text", mobileSource, "APN");
            tbTimeout.DataBindings.Add("Text", mobileSource, "NoCommunicationRestartTimeOut");
            tbLabel.DataBindings.Add("Text", mobileSource, "Label");
            // The NTP box is bound first: binding the source index runs
            // cbRealtimeSource_SelectedIndexChanged, which puts the default server into an empty
            // box.
            tbNtp.DataBindings.Add("Text", mobileSource, "NtpServer");
            cbRealtimeSource.DataBindings.Add("SelectedIndex", mobileSource, "RealTimeSource");
            // Runs chbUseAPN_CheckedChanged, which enables or disables the APN box. The checkbox
            // is not focused here, so the APN text already bound from the entry is kept.
            chbUseAPN.Checked = currMobile.UseAPN;
        }

        void BindControlsWifi(object wifiSource)
        {
            tbLabelWifi.DataBindings.Clear();
            tbSsid.DataBindings.Clear();
            tbWiFiPass.DataBindings.Clear();
            cbSecType.DataBindings.Clear();
            tbWifiIp.DataBindings.Clear();
            tbMask.DataBindings.Clear();
            tbGateway.DataBindings.Clear();
            tbDns.DataBindings.Clear();
            tbTimeoutWifi.DataBindings.Clear();
            tbNtpWifi.DataBindings.Clear();
            cbRealtimeWifi.DataBindings.Clear();

            // The same clear-then-add pattern as for the other panels. For Security, index 0 is
            // Open, 1 WEP, 2 WPA and 3 WPA2.
            tbLabelWifi.DataBindings.Add("Text", wifiSource, "Name");
            tbSsid.DataBindings.Add("Text", wifiSource, "SSID");
            tbWiFiPass.DataBindings.Add("Text", wifiSource, "PSK");
            tbWifiIp.DataBindings.Add("Text", wifiSource, "StaticIP");
            tbMask.DataBindings.Add("Text", wifiSource, "Mask");
            tbGateway.DataBindings.Add("Text", wifiSource, "Gateway");
            tbDns.DataBindings.Add("Text", wifiSource, "DNS");
            tbTimeoutWifi.DataBindings.Add("Text", wifiSource, "Timeout");
            // As in BindControlsMobile, the NTP box is bound before the realtime index. That lets
            // cbRealtimeWifi_SelectedIndexChanged see the bound server text.
            tbNtpWifi.DataBindings.Add("Text", wifiSource, "NtpServer");
            cbRealtimeWifi.DataBindings.Add("SelectedIndex", wifiSource, "RealTimeSource");
            cbSecType.DataBindings.Add("SelectedIndex", wifiSource, "Security");
            // UseDHCP is set by hand. This runs chbDhcp_CheckedChanged, which enables the static
            // address panel only when DHCP is off.
            chbDhcp.Checked = CurrWifi.UseDHCP;
        }

        private void panel3_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Opens the panel on a fresh FTP object. The list box is disabled so the selection cannot
        /// move while the panel is open, and the entry stays out of Globals.FTPs until OK.
        /// </summary>
        private void btnNewFtp_Click(object sender, EventArgs e)
        {
            pnlFtpSetting.Visible = true;
            pnlMobileSettings.Visible = false;
            lbFtp.Enabled = false;
            currFtp = new FTP();
            CurrFtpSource.DataSource = currFtp;

            BindControlsFtp(CurrFtpSource);
            IsNewFtp = true;
        }
        /// <summary>
        /// The list box is bound to Globals.FTPs through BsList, so SelectedIndex indexes that list
        /// directly. The removal is saved before the box is refreshed.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (lbFtp.SelectedIndex >= 0)
                if (MessageBox.Show("Are you sure you want to delete the selected Ftp?", "Delete", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    Globals.FTPs.Remove(Globals.FTPs[lbFtp.SelectedIndex]);
                    Globals.SaveFtpList();
                    BsList.ResetBindings(false);

                }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            pnlFtpSetting.Visible = false;
            lbFtp.Enabled = true;
        }

        /// <summary>
        /// Appends the edited entry and refreshes the FTP list box, then saves the FTP and mobile
        /// lists.
        /// </summary>
        void AddNewFtp()
        {
            Globals.FTPs.Add(currFtp);
            BsList.ResetBindings(false);
            Globals.SaveFtpList();
            Globals.SaveMobileList();
        }

        /// <summary>
        /// Appends currMobile to Globals.Mobiles. btnOkMob_Click then resets BsListMobile and saves
        /// again.
        /// </summary>
        void AddNewMobile()
        {
            Globals.Mobiles.Add(currMobile);
            BsList.ResetBindings(false);
            Globals.SaveFtpList();
            Globals.SaveMobileList();
        }
        /// <summary>
        /// Appends CurrWifi, refreshes the Wi-Fi list box and saves the Wi-Fi list.
        /// </summary>
        void AddNewWifi()
        {
            Globals.WifiList.Add(CurrWifi);
            BsListWifi.ResetBindings(false);
            Globals.SaveWifiList();
        }

        private void lbFtp_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Edit and Delete need a selection, because their handlers index Globals.FTPs with
            // SelectedIndex.
            this.btnEdit.Enabled = this.btnDelete.Enabled = lbFtp.SelectedIndex >= 0;
        }

        /// <summary>
        /// The server-name and server-IP boxes share one position, so only one is shown at a time.
        /// This runs when rbIP is checked or unchecked, which also covers clicks on rbServer.
        /// </summary>
        private void rbIP_CheckedChanged(object sender, EventArgs e)
        {
            tbServerIP.Visible = rbIP.Checked;
            tbServerName.Visible = rbServer.Checked;
            lblServer.Text = rbServer.Checked ? "Server Name" : "Server IP";
        }

        private void rbServer_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// currFtp becomes the list element itself, so bound edits change the stored entry
        /// directly. All three toolbar buttons stay off until OK or Cancel enables them again.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            this.IsNewFtp = false;
            pnlFtpSetting.Visible = true;
            lbFtp.Enabled = false;
            currFtp = Globals.FTPs[lbFtp.SelectedIndex];
            CurrFtpSource.DataSource = currFtp;
            BindControlsFtp(CurrFtpSource);
            this.btnNewFtp.Enabled = this.btnEdit.Enabled = this.btnDelete.Enabled = false;
        }

        /// <summary>
        /// Starts a new mobile entry; the designer also wires toolStripButton8 here. RealTimeSource
        /// 2 is the "NTP" item in the combo, paired with the default pool server name.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {

            pnlMobileSettings.Visible = true;
            lbMobile.Enabled = false;
            currMobile = new Mobile();
            currMobile.RealTimeSource = 2;
            currMobile.NtpServer = "pool.ntp.org";
            CurrMobileSource.DataSource = currMobile;
            BindControlsMobile(CurrMobileSource);
            IsNewMobile = true;
        }

        private void btnEditmobile_Click(object sender, EventArgs e)
        {
            IsNewMobile = false;
            cbRealtimeSource.SelectedIndex = currMobile.RealTimeSource;
            chbUseAPN.Checked = currMobile.UseAPN;
            pnlMobileSettings.Visible = true;
            lbMobile.Enabled = false;
            // Points currMobile at the selected Globals.Mobiles element. BindControlsMobile then
            // loads the realtime combo and the APN checkbox from that entry.
            currMobile = Globals.Mobiles[lbMobile.SelectedIndex];
            CurrMobileSource.DataSource = currMobile;
            BindControlsMobile(CurrMobileSource);
            this.btnNewMobile.Enabled = this.btnEditmobile.Enabled = this.btnDelMobile.Enabled = false;
        }

        /// <summary>
        /// Asks for confirmation, then removes Globals.Mobiles at the selected index, refreshes the
        /// list box and saves the list.
        /// </summary>
        private void btnDelMobile_Click(object sender, EventArgs e)
        {
            if (lbMobile.SelectedIndex >= 0)
                if (MessageBox.Show("Are you sure you want to delete the selected Mobile settings?", "Delete", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    Globals.Mobiles.Remove(Globals.Mobiles[lbMobile.SelectedIndex]);
                    BsListMobile.ResetBindings(false);
                    Globals.SaveMobileList();
                }
        }

        /// <summary>
        /// Hides the panel and re-enables the list. Edit and Delete come back only when something
        /// is still selected.
        /// </summary>
        private void btnCancelMob_Click(object sender, EventArgs e)
        {
            pnlMobileSettings.Visible = false;
            lbMobile.Enabled = true;
            IsNewMobile = false;

            this.btnNewMobile.Enabled = true;
            this.btnEditmobile.Enabled = this.btnDelMobile.Enabled = lbMobile.SelectedIndex >= 0;
        }

        private void btnOkMob_Click(object sender, EventArgs e)
        {
            // The combo and checkbox values are copied into the entry before validation. If
            // validation fails, they are already written and the panel stays open.
            currMobile.RealTimeSource = (byte)cbRealtimeSource.SelectedIndex;
            currMobile.UseAPN = chbUseAPN.Checked;

            if (!ValidateMobile())
                return;

            if (IsNewMobile)
                AddNewMobile();

            pnlMobileSettings.Visible = false;
            IsNewMobile = false;
            lbMobile.Enabled = true;
            BsListMobile.ResetBindings(false);

            this.btnNewMobile.Enabled = true;
            this.btnEditmobile.Enabled = this.btnDelMobile.Enabled = lbMobile.SelectedIndex >= 0;
            Globals.SaveMobileList();
        }

        /// <summary>
        /// The label is always required. The APN is required only while Use APN is ticked. The APN
        /// error is placed inside pnlMobileSettings at the APN label's height.
        /// </summary>
        private bool ValidateMobile()
        {
            if(tbLabel.Text == "")
            {
                ErrorMsg.ShowError("Please enter Label", tbLabel, 3000);
            }
            else if (chbUseAPN.Checked && tbAPN.Text == "")
            {
                ErrorMsg.ShowError("Please enter APN", tbAPN, 3000, pnlMobileSettings, lblAPN.Top);
            }
            else
                return true;
            return false;
        }

        private void btnOkFtp_Click(object sender, EventArgs e)
        {
            // The radio choice is copied into ConnectionOption only after validation passes, and
            // before a new entry is appended.
            if (!ValidateFtp())
                return;

            if (rbServer.Checked)
                currFtp.ConnectionOption = 0;
            else
                currFtp.ConnectionOption = 1;

            if (IsNewFtp)
                AddNewFtp();

            pnlFtpSetting.Visible = false;
            IsNewFtp = false;
            BsList.ResetBindings(false);
            lbFtp.Enabled = true;

            this.btnNewFtp.Enabled = true;
            this.btnEdit.Enabled = this.btnDelete.Enabled = lbFtp.SelectedIndex >= 0;

            Globals.SaveFtpList();
        }

        /// <summary>
        /// With IP chosen, the label must be non-empty and the IP must pass IsIP. With server name
        /// chosen, the server name must be non-empty. The first failing check shows its message and
        /// returns false.
        /// </summary>
        private bool ValidateFtp()
        {
            
            if (rbIP.Checked)
            {
                if(tbFtpLabel.Text == "")
                {
                    ErrorMsg.ShowError("Please enter Label", tbFtpLabel, 3000);
                    return false;
                }
                else if (!IsIP(tbServerIP.Text))
                {
                    ErrorMsg.ShowError("Not a valid IP address", tbServerIP, 3000);
                    return false;
                }
            }

            if (rbServer.Checked && tbServerName.Text == "")
            {
                ErrorMsg.ShowError("Please enter Server Name", tbServerName, 3000);
                return false;
            }

            return true;
        }

        private bool ValidateWifi()
        {
            // Label and then SSID must be non-empty. Each failure shows a message beside its box
            // and returns false.
            if (tbLabelWifi.Text == "")
            {
                ErrorMsg.ShowError("Please enter Label", tbLabelWifi, 3000);
                return false;
            }
            if (tbSsid.Text == "")
            {
                ErrorMsg.ShowError("Please enter SSID", tbSsid, 3000);
                return false;
            }
            // The static IP, mask, DNS and gateway fields are checked only when the DHCP box is
            // unticked, and each must pass IsIP.
            if (chbDhcp.Checked)
                return true;
            if (!IsIP(tbWifiIp.Text))
            {
                ErrorMsg.ShowError("Not a valid IP address", tbWifiIp, 3000);
                return false;
            }
            if (!IsIP(tbMask.Text))
            {
                ErrorMsg.ShowError("Not a valid Mask", tbMask, 3000);
                return false;
            }
            if (!IsIP(tbDns.Text))
            {
                ErrorMsg.ShowError("Not a valid DNS", tbDns, 3000);
                return false;
            }
            if (!IsIP(tbGateway.Text))
            {
                ErrorMsg.ShowError("Not a valid Gateway", tbGateway, 3000);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Only hides the FTP panel and restores the list and toolbar. An existing entry keeps any
        /// edits the bindings already wrote.
        /// </summary>
        private void btnCancelFtp_Click(object sender, EventArgs e)
        {
            pnlFtpSetting.Visible = false;
            lbFtp.Enabled = true;
            this.btnNewFtp.Enabled = true;
            this.btnEdit.Enabled = this.btnDelete.Enabled = lbFtp.SelectedIndex >= 0;
        }

        /// <summary>
        /// Splits on dots; there must be exactly four parts, and each must parse as a byte. "1.2.3"
        /// fails on the count, and "1..2.3" fails because its empty part does not parse.
        /// </summary>
        bool IsIP(string value)
        {
            //null or empty strings are not considered to be an IP
            if (string.IsNullOrEmpty(value))
                return false;

            string[] splitValues = value.Split('.');
            if (splitValues.Length != 4)
                return false;

            return splitValues.All(item => { byte result; return byte.TryParse(item, out result); });
        }

        private void lbMobile_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.btnEditmobile.Enabled = this.btnDelMobile.Enabled = lbMobile.SelectedIndex >= 0;
        }

        private void tbServerIP_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Setting Handled swallows the key. Characters that Globals.IsIntValue rejects, other
            // than '.', are never typed into the IP box.
            e.Handled = !Globals.IsIntValue(e.KeyChar) && e.KeyChar != '.';
        }

        private void tbPort_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Shared by tbPort, tbPIN and tbPortS3 through the designer.
            e.Handled = !Globals.IsIntValue(e.KeyChar); // numbers
        }

        private void label7_Click(object sender, EventArgs e)
        {

        }

        private void chbUseAPN_CheckedChanged(object sender, EventArgs e)
        {
            // The APN text is cleared only when the user unticks the box. Unticking it from code
            // while binding keeps the stored APN.
            tbAPN.Enabled = lblAPN.Enabled = chbUseAPN.Checked;
            if (!chbUseAPN.Checked && chbUseAPN.Focused)
                tbAPN.Text = "";
        }

        private void chbUsePIN_CheckedChanged(object sender, EventArgs e)
        {

        }

        #region S3

        /// <summary>
        /// Starts a new S3 entry. Its type, connection type and region combos are not bound, so
        /// button1_Click copies them into currS3.
        /// </summary>
        private void toolStripButton7_Click(object sender, EventArgs e)
        {
            pnlS3.Visible = true;
            lbS3.Enabled = false;
            currS3 = new S3Settings();
            CurrS3Source.DataSource = currS3;
            BindControlsS3(CurrS3Source);
            IsNewS3 = true;
        }

        /// <summary>
        /// Binds only the text boxes. The type, connection type and region combos are set by hand
        /// in btnEditS3_Click and read back in button1_Click.
        /// </summary>
        void BindControlsS3(object source)
        {
            tbBucket.DataBindings.Clear();
            tbEndpoint.DataBindings.Clear();
            tbAccess.DataBindings.Clear();
            tbSecret.DataBindings.Clear();
            tbPortS3.DataBindings.Clear();
            tbRegion.DataBindings.Clear();

            tbBucket.DataBindings.Add("Text", source, "Bucket");
            tbEndpoint.DataBindings.Add("Text", source, "EndPoint");
            tbAccess.DataBindings.Add("Text", source, "AccessKey");
            tbSecret.DataBindings.Add("Text", source, "SecretKey");
            tbPortS3.DataBindings.Add("Text", source, "Port");
            tbRegion.DataBindings.Add("Text", source, "Region");
        }

        private void btnEditS3_Click(object sender, EventArgs e)
        {
            IsNewS3 = false;
            pnlS3.Visible = true;
            lbS3.Enabled = false;
            currS3 = Globals.S3List[lbS3.SelectedIndex];
            CurrS3Source.DataSource = currS3;
            BindControlsS3(CurrS3Source);
            // Setting the type runs cbS3Type_SelectedIndexChanged, which switches between the
            // region combo and free text. Setting the connection type writes it back into currS3
            // through its handler.
            this.cbS3Type.SelectedIndex = (byte)currS3.Type;
            this.cbConnType.SelectedIndex = (byte)currS3.ConnectionType;
            this.btnNewS3.Enabled = this.btnEditS3.Enabled = this.btnDelS3.Enabled = false;
            // Selects the combo item for the stored region. That runs
            // cbRegion_SelectedIndexChanged, which recomputes the endpoint for the AWS type.
            FillRegion();
        }

        /// <summary>
        /// Asks for confirmation, then removes the selected element of Globals.S3List, refreshes
        /// the list box and saves the list.
        /// </summary>
        private void btnDelS3_Click(object sender, EventArgs e)
        {
            if (lbS3.SelectedIndex >= 0)
                if (MessageBox.Show("Are you sure you want to delete the selected S3 settings?", "Delete", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    Globals.S3List.Remove(Globals.S3List[lbS3.SelectedIndex]);
                    BsListS3.ResetBindings(false);
                    Globals.SaveS3List();
                }
        }

    

        private void lbS3_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnEditS3.Enabled = btnDelS3.Enabled = lbS3.SelectedIndex >= 0;
        }

        /// <summary>
        /// Applies only to the AWS type, index 0. It looks up the combo text in Regions and uses
        /// the raw text as the code when it is not a key. For example, "Europe (Paris) eu-west-3"
        /// gives s3.eu-west-3.amazonaws.com, and "China (Beijing) cn-north-1" gives
        /// s3.cn-north-1.amazonaws.com.cn. Both currS3 and the endpoint box receive the result, and
        /// any exception is ignored.
        /// </summary>
        void FillEndPoint()
        {
            if (cbS3Type.SelectedIndex == 0)
            {
                try
                {
                    string reg = "";
                    if (!Regions.TryGetValue(cbRegion.Text, out reg))
                        reg = cbRegion.Text;

                    currS3.Region = reg;
                    currS3.EndPoint = $"s3.{reg}.amazonaws.com" + (cbRegion.Text.Contains("China") ? ".cn" : "");
                    tbEndpoint.Text = currS3.EndPoint;
                }
                catch (Exception)
                {

                }
            }
        }

        private void cbRegion_SelectedIndexChanged(object sender, EventArgs e)
        {
            FillEndPoint();
        }

        /// <summary>
        /// Runs again when focus leaves the combo, so the endpoint matches the final region text.
        /// </summary>
        private void cbRegion_Leave(object sender, EventArgs e)
        {
            FillEndPoint();
        }

        private void cbConnType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores the connection type on every change, including changes made from code. The
            // endpoint is refilled only when the user changed the combo, which is when it has
            // focus.
            currS3.ConnectionType = (RXD.Blocks.BinConfigS3.S3_Connection_Type)cbConnType.SelectedIndex;
            if (cbConnType.Focused)
                FillEndPoint();
        }

        /// <summary>
        /// Validates, then copies the type; for a compatible store, the region comes from the
        /// free-text box. If the label is empty or does not contain the bucket name, a new one is
        /// generated from the bucket, such as for bucket "logs" with an empty label. The final
        /// SaveS3List writes that label.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (!ValidateS3())
                return;

            currS3.Type = (RXD.Blocks.BinConfigS3.S3_TYPE)cbS3Type.SelectedIndex;
            if (cbS3Type.SelectedIndex > 0)
                currS3.Region = tbRegion.Text;

            if (IsNewS3)
                AddNewS3();
            if (currS3.Label == "" || !currS3.Label.Contains(currS3.Bucket))
                currS3.Label = Globals.GenerateNewS3Label(currS3.Bucket);

            pnlS3.Visible = false;
            IsNewS3 = false;
            lbS3.Enabled = true;
            BsListS3.ResetBindings(false);

            this.btnNewS3.Enabled = true;
            this.btnEditS3.Enabled = this.btnDelS3.Enabled = lbS3.SelectedIndex >= 0;
            Globals.SaveS3List();
        }

        /// <summary>
        /// Appends currS3, refreshes the S3 list box, and saves the FTP, mobile and S3 lists.
        /// </summary>
        void AddNewS3()
        {
            Globals.S3List.Add(currS3);
            BsListS3.ResetBindings(false);
            Globals.SaveFtpList();
            Globals.SaveMobileList();
            Globals.SaveS3List();
        }

        bool ValidateS3()
        {
            // An AWS entry must have a region selected. Both types need an endpoint; for AWS,
            // FillEndPoint fills it from the region.
            if(cbRegion.SelectedIndex < 0 && cbS3Type.SelectedIndex == 0)
            {
                ErrorMsg.ShowError("Please select Region", cbRegion, 3000);
                return false;
            }
            if (tbEndpoint.Text == "")
            {
                ErrorMsg.ShowError("Please enter Endpoint", tbEndpoint, 3000);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Hides the S3 panel and clears the new-entry flag. Edit and Delete come back only if
        /// something is selected.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            pnlS3.Visible = false;
            lbS3.Enabled = true;
            this.IsNewS3 = false;
            this.btnNewS3.Enabled = true;
            this.btnEditS3.Enabled = this.btnDelS3.Enabled = lbS3.SelectedIndex >= 0;
        }

        /// <summary>
        /// Looks up the stored region code to find its display key and selects that item. If no key
        /// matches, the selection is left as it was.
        /// </summary>
        void FillRegion()
        {
            foreach (var item in Regions)
            {
                if (item.Value == currS3.Region)
                    cbRegion.SelectedIndex = cbRegion.Items.IndexOf(item.Key);
            }
        }

        private void tabControl1_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // Refuses to switch tabs while the FTP, mobile or S3 edit panel is shown.
            e.Cancel = pnlFtpSetting.Visible || pnlMobileSettings.Visible || pnlS3.Visible;
        }

        #endregion

        private void cbRealtimeSource_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 2, "NTP", enables the server box. Indexes 0 and 1 clear the server in both the
            // entry and the box. Choosing NTP with an empty box fills in the default pool server,
            // so going from Mobile back to NTP restores it.
            lblNtp.Enabled = tbNtp.Enabled = cbRealtimeSource.SelectedIndex == 2;
            if (cbRealtimeSource.SelectedIndex < 2)
            {
                currMobile.NtpServer = "";
                tbNtp.Text = "";
            }
            else
                if (tbNtp.Text == "")
            {
                currMobile.NtpServer = "pool.ntp.org";
                tbNtp.Text = "pool.ntp.org";
            }
        }

        private void cbS3Type_SelectedIndexChanged(object sender, EventArgs e)
        {
            // AWS, index 0, uses the region combo with a derived endpoint. A compatible store uses
            // free-text region and endpoint boxes.
            cbRegion.Enabled = cbRegion.Visible = cbS3Type.SelectedIndex == 0;
            tbRegion.Visible = cbS3Type.SelectedIndex > 0;
            lblEndpoint.Enabled = tbEndpoint.Enabled = cbS3Type.SelectedIndex > 0;

            // Clearing the selection runs cbRegion_SelectedIndexChanged. FillEndPoint then does
            // nothing, because the type is no longer AWS.
            if (!cbRegion.Enabled)
                cbRegion.SelectedIndex = -1;
        }

        /// <summary>
        /// Moves one page's back panel onto the form and hides the tabs. 0 is Mobile, 1 Wi-Fi, 2
        /// FTP, and any other value S3.
        /// </summary>
        public void ShowPage(byte page)
        {
            if (page == 0)
                pnlBackMobile.Parent = this;
            else if (page == 1)
                pnlWifiBack.Parent = this;
            else if (page == 2)
                pnlBackFtp.Parent = this;
            else
                pnlBackS3.Parent = this;
            tabControl1.Visible = false;

        }

        /// <summary>
        /// Opens the editor only when Edit is enabled, which means an item is selected and no panel
        /// is open.
        /// </summary>
        private void lbS3_DoubleClick(object sender, EventArgs e)
        {
            if (btnEditS3.Enabled)
                btnEditS3.PerformClick();
        }

        private void lbFtp_DoubleClick(object sender, EventArgs e)
        {
            if (btnEdit.Enabled)
                btnEdit.PerformClick();
        }

        private void lbMobile_DoubleClick(object sender, EventArgs e)
        {
            if (btnEditmobile.Enabled)
                btnEditmobile.PerformClick();
        }

        /// <summary>
        /// Starts a new Wi-Fi entry with NTP as the realtime source (index 2) and the default pool
        /// server name.
        /// </summary>
        private void toolStripButton11_Click(object sender, EventArgs e)
        {
            pnlWifi.Visible = true;
            lbWifi.Enabled = false;
            CurrWifi = new WiFi();
            CurrWifi.RealTimeSource = 2;
            CurrWifi.NtpServer = "pool.ntp.org";
            BsCurrWifi.DataSource = CurrWifi;
            BindControlsWifi(BsCurrWifi);
            IsNewWifi = true;
        }

        private void btnOkWifi_Click(object sender, EventArgs e)
        {
            // Copies the realtime source and DHCP choice before validation, so ValidateWifi and
            // the saved entry agree on whether static addresses apply.
            CurrWifi.RealTimeSource = (byte)cbRealtimeWifi.SelectedIndex;
            CurrWifi.UseDHCP = chbDhcp.Checked;

            if (!ValidateWifi())
                return;

            if (IsNewWifi)
                AddNewWifi();

            pnlWifi.Visible = false;
            IsNewWifi = false;
            lbWifi.Enabled = true;
            BsListWifi.ResetBindings(false);

            this.btnNewWifi.Enabled = true;
            this.btnEditWifi.Enabled = this.btnDelWifi.Enabled = lbWifi.SelectedIndex >= 0;
            Globals.SaveWifiList();
        }

        private void chbDhcp_CheckedChanged(object sender, EventArgs e)
        {
            // When DHCP is ticked, the static IP, mask, gateway and DNS boxes are greyed out.
            pnlDhcp.Enabled = !chbDhcp.Checked;
        }

        /// <summary>
        /// Hides the Wi-Fi panel and clears the new-entry flag. Edit and Delete come back only with
        /// a selection.
        /// </summary>
        private void button2_Click_1(object sender, EventArgs e)
        {
            pnlWifi.Visible = false;
            lbWifi.Enabled = true;
            IsNewWifi = false;

            this.btnNewWifi.Enabled = true;
            this.btnEditWifi.Enabled = this.btnDelWifi.Enabled = lbWifi.SelectedIndex >= 0;
        }

        private void btnEditWifi_Click(object sender, EventArgs e)
        {
            IsNewWifi = false;
            cbRealtimeWifi.SelectedIndex = CurrWifi.RealTimeSource;
            chbDhcp.Checked = CurrWifi.UseDHCP;
            pnlWifi.Visible = true;
            lbWifi.Enabled = false;
            // Points CurrWifi at the selected list element. BindControlsWifi then loads the
            // realtime combo and the DHCP box from that entry.
            CurrWifi = Globals.WifiList[lbWifi.SelectedIndex];
            BsCurrWifi.DataSource = CurrWifi;
            BindControlsWifi(BsCurrWifi);
            this.btnNewWifi.Enabled = this.btnEditWifi.Enabled = this.btnDelWifi.Enabled = false;
        }

        private void lbWifi_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.btnEditWifi.Enabled = this.btnDelWifi.Enabled = lbWifi.SelectedIndex >= 0;
        }

        private void lbWifi_DoubleClick(object sender, EventArgs e)
        {
            if (btnEditWifi.Enabled)
                btnEditWifi.PerformClick();
        }

        /// <summary>
        /// Asks for confirmation, then removes the selected element of Globals.WifiList, refreshes
        /// the list box and saves the list.
        /// </summary>
        private void btnDelWifi_Click(object sender, EventArgs e)
        {
            if (lbWifi.SelectedIndex >= 0)
                if (MessageBox.Show("Are you sure you want to delete the selected Wi-Fi settings?", "Delete", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    Globals.WifiList.Remove(Globals.WifiList[lbWifi.SelectedIndex]);
                    BsListWifi.ResetBindings(false);
                    Globals.SaveWifiList();
                }
        }

        private void cbRealtimeWifi_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same rule as the mobile realtime combo, applied to CurrWifi. Only NTP, index 2,
            // keeps a server, and an empty box gets the default.
            lblNtpWifi.Enabled = tbNtpWifi.Enabled = cbRealtimeWifi.SelectedIndex == 2;
            if (cbRealtimeWifi.SelectedIndex < 2)
            {
                CurrWifi.NtpServer = "";
                tbNtpWifi.Text = "";
            }
            else
                if (tbNtpWifi.Text == "")
            {
                CurrWifi.NtpServer = "pool.ntp.org";
                tbNtpWifi.Text = "pool.ntp.org";
            }
        }
    }
}
