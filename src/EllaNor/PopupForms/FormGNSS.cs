/*
 * A pop-up settings form for the current ChannelBus's GNSS logging: it shows which groups of GNSS
 * values are logged, the sampling rate, the platform, the satellite systems, dead reckoning and an
 * optional geofence. The constructor and FormGNSS_Load read the bus's items and settings into the
 * controls. btnOk_Click writes them back: AddInterfaceSettings sets the interface settings, and
 * AddGnssGroup rebuilds the list of logged types from the checked groups. Each group checkbox's
 * Text is the key that ties it to its types in GnssListAll, so renaming a checkbox changes which
 * types it covers.
 */
using EllaNor.Busses;
using EllaNor.Objects;
using RXD.Blocks;
using System;
using System.Collections.Generic;
using System.Linq;
using Syncfusion.Windows.Forms;
using static RXD.Blocks.BinGNSSInterface;

namespace EllaNor.PopupForms
{
    public partial class FormGNSS : MetroForm
    {
        /// <summary>
        /// The bus is taken from Globals.CurrentBus at construction, and every handler reads and
        /// writes its GNSS settings and items directly.
        /// </summary>
        private ChannelBus bus;
        /// <summary>
        /// Types currently selected for logging, rebuilt from scratch on OK; the value is the
        /// owning group's checkbox text.
        /// </summary>
        private Dictionary<TypeGNSS, string> GnssList = new Dictionary<TypeGNSS, string>();
        /// <summary>
        /// Catalogue of every loggable type, keyed by type, with the Text of the checkbox whose
        /// group contains it as the value.
        /// </summary>
        private Dictionary<TypeGNSS, string> GnssListAll = new Dictionary<TypeGNSS, string>();

        public FormGNSS()
        {
            InitializeComponent();
            bus = Globals.CurrentBus as ChannelBus;
            // The group a type belongs to is stored by copying the checkbox Text, so these Adds
            // must run after InitializeComponent has set each Text.
            GnssListAll.Add(TypeGNSS.gnss_acceleration, chbStandard.Text);
            GnssListAll.Add(TypeGNSS.gnss_angular_rate, chbStandard.Text);
            GnssListAll.Add(TypeGNSS.gnss_geoid_separation, chbStandard.Text);
            GnssListAll.Add(TypeGNSS.gnss_quality, chbStandard.Text);
            GnssListAll.Add(TypeGNSS.gnss_velocity_ecef, chbStandard.Text);
            GnssListAll.Add(TypeGNSS.gnss_speed_acc, chbExtended.Text);
            GnssListAll.Add(TypeGNSS.gnss_satellites, chbExtended.Text);
            GnssListAll.Add(TypeGNSS.gnss_raw_groundspeed, chbExtended.Text);
            GnssListAll.Add(TypeGNSS.gnss_raw_timer, chbExtended.Text);
            GnssListAll.Add(TypeGNSS.gnss_attitude_orient, chbAltOrient.Text);
            GnssListAll.Add(TypeGNSS.gnss_off_track, chbAltOrient.Text);
            GnssListAll.Add(TypeGNSS.gnss_attitude_acc, chbAltOrient.Text);
            GnssListAll.Add(TypeGNSS.gnss_acceleration_corr, chbIMU.Text);
            GnssListAll.Add(TypeGNSS.gnss_angular_rate_corr, chbIMU.Text);
            GnssListAll.Add(TypeGNSS.gnss_temperature, chbIMU.Text);
            GnssListAll.Add(TypeGNSS.gnss_upgrade_solution, chbIMU.Text);
            GnssListAll.Add(TypeGNSS.gnss_upgrade_bias, chbIMU.Text);
            GnssListAll.Add(TypeGNSS.gnss_upgrade_temp, chbIMU.Text);
            GnssListAll.Add(TypeGNSS.gnss_geofence, chbGeofence.Text);
            GnssListAll.Add(TypeGNSS.gnss_accuracy, chbAccuracy.Text);
            GnssListAll.Add(TypeGNSS.gnss_horizontal_accuracy, chbAccuracy.Text);
            GnssListAll.Add(TypeGNSS.gnss_vertical_accuracy, chbAccuracy.Text);
            GnssListAll.Add(TypeGNSS.gnss_score_accuracy, chbAccuracy.Text);
            GnssListAll.Add(TypeGNSS.gnss_dop_accuracy, chbAccuracy.Text);
            GnssListAll.Add(TypeGNSS.gnss_fix_accuracy, chbAccuracy.Text);
            GnssListAll.Add(TypeGNSS.gnss_coordinates, chbDefault.Text);
            GnssListAll.Add(TypeGNSS.gnss_height, chbDefault.Text);

            chbBeidou.Tag = GNSSSystemType.BeiDou;
            chbGalileo.Tag = GNSSSystemType.Galileo;
            chbGPS.Tag = GNSSSystemType.GPS;
            chbQZSS.Tag = GNSSSystemType.QZSS;
            chbSBAS.Tag = GNSSSystemType.SBAS;
            chbGlonass.Tag = GNSSSystemType.GLONASS;
            chbImes.Tag = GNSSSystemType.IMES;
            
            // Each bus item type must appear in GnssListAll, or the indexer throws. The same type
            // must not appear twice, or Add throws.
            foreach (GNSSItem item in bus.GNSSItems)
            {
                GnssList.Add(item.Type, GnssListAll[item.Type]);
            }

            // Standard, Extended and AltOrient are set before Accuracy. Their CheckedChanged
            // handler can clear Accuracy, and running it first keeps the Accuracy value set below.
            chbStandard.Checked = GnssList.Any(x => x.Value == chbStandard.Text);
            chbExtended.Checked = GnssList.Any(x => x.Value == chbExtended.Text);
            chbAltOrient.Checked = GnssList.Any(x => x.Value == chbAltOrient.Text);
            chbIMU.Checked = GnssList.Any(x => x.Value == chbIMU.Text);
            chbGeofence.Checked = GnssList.Any(x => x.Value == chbGeofence.Text);
            chbAccuracy.Checked = GnssList.Any(x => x.Value == chbAccuracy.Text);
            chbDeadReckoning.Checked = bus.GNSS.IMU_Enable;

            // A bus with no GNSS items yet starts with the Standard and Extended groups selected.
            if (GnssList.Count == 0)
            {
                chbStandard.Checked = chbExtended.Checked = true;
            }
            // This selects Automotive, but FormGNSS_Load later sets the platform again from the
            // bus.
            cbPlatform.SelectedIndex = 3;// автомобильная 
            groupBox1.Visible = false;

            // A fresh form has no selection, so this picks "Default". FormGNSS_Load may replace it
            // when a stored system set matches another entry.
            if (cbGNSS.SelectedIndex < 0)
            {
                cbGNSS.SelectedIndex = 0;
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // The rate is clamped to 1..30 Hz, and an empty box counts as 1. The KeyPress filter
            // limits typed input to at most two digits, so the text is normally numeric.
            if (tbRate.Text == "" || Convert.ToDecimal(tbRate.Text) < 1)
                tbRate.Text = "1";
            if (Convert.ToDecimal(tbRate.Text) > 30)
                tbRate.Text = "30";
            // Both lists are cleared and rebuilt, so unchecked groups drop their types. chbDefault
            // is checked and hidden in the designer, so coordinates and height are always added.
            GnssList.Clear();
            bus.GNSSItems.Clear();
            AddGnssGroup(chbDefault);
            AddGnssGroup(chbStandard);
            AddGnssGroup(chbExtended);
            AddGnssGroup(chbAltOrient);
            AddGnssGroup(chbIMU);
            AddGnssGroup(chbGeofence);
            AddGnssGroup(chbAccuracy);
            // Interface settings are written before the items, so the summary shown afterwards
            // reflects both.
            AddInterfaceSettings();
            foreach (TypeGNSS item in GnssList.Keys)
            {
                GNSSItem gnssItem = new GNSSItem();
                gnssItem.PhysicalNumber = 0;
                gnssItem.Type = item;
                bus.GNSSItems.Add(gnssItem);
            }
            Globals.ShowSummary();
            Close();
        }

        private void AddInterfaceSettings()
        {
            // Combo index 0 stores PORTABLE, and any other index n stores enum value n+1; for
            // example, Automotive at index 3 stores 4. FormGNSS_Load reverses this by subtracting
            // 1.
            bus.GNSS.Platform = GNSSPlatformType.PORTABLE;
            if (cbPlatform.SelectedIndex > 0)
                bus.GNSS.Platform = (GNSSPlatformType)(cbPlatform.SelectedIndex + 1);
            
            // The rate in Hz is stored as a period in milliseconds, rounded by Convert.ToUInt16:
            // 10 Hz gives 100, and 3 Hz gives 333.33, stored as 333.
            bus.GNSS.SamplingRate = Convert.ToUInt16(1 / Convert.ToDecimal(tbRate.Text) * 1000);
            bus.GNSS.IMU_Enable = chbDeadReckoning.Checked; // enable acceleration and angular rate corrections
            
            bus.GNSS.GnssSystems.Clear();

            // устанавливаем тип спутниковых систем как указано в списке
            string[] s = cbGNSS.Text.Split('+');

            // "Default" stands for GPS, GLONASS, SBAS and QZSS. Its text contains no "GPS", so the
            // block below does not add SBAS and QZSS a second time.
            if (cbGNSS.SelectedIndex == 0) // Default
            {
                bus.GNSS.GnssSystems.Add(GNSSSystemType.GPS);
                bus.GNSS.GnssSystems.Add(GNSSSystemType.GLONASS);
                bus.GNSS.GnssSystems.Add(GNSSSystemType.SBAS);
                bus.GNSS.GnssSystems.Add(GNSSSystemType.QZSS);
            }
            else
            {
                foreach (string item in s)
                {
                    // Each part of the entry text must match a GNSSSystemType member name exactly,
                    // since this TryParse is case-sensitive. The entries use the same spellings as
                    // the enum members assigned to the checkbox Tags.
                    Enum.TryParse(item, out GNSSSystemType type);
                    bus.GNSS.GnssSystems.Add(type);
                }
            }

            // Add QZSS and SBAS
            if (cbGNSS.Text.Contains("GPS"))
            {
                bus.GNSS.GnssSystems.Add(GNSSSystemType.SBAS);
                bus.GNSS.GnssSystems.Add(GNSSSystemType.QZSS);
            }

            // At most one geofence is stored, and blank latitude, longitude or radius fields are
            // filled with "0" before conversion.
            bus.GNSS.Geofences.Clear();
            if (chbUSeGeofence.Checked)
            {
                if (tbLatitude.Text == "") tbLatitude.Text = "0";
                if (tbLongitude.Text == "") tbLongitude.Text = "0";
                if (tbRadius.Text == "") tbRadius.Text = "0";
                Geofence geofence = new Geofence(Convert.ToDouble(tbLatitude.Text),
                    Convert.ToDouble(tbLongitude.Text), Convert.ToUInt16(tbRadius.Text));
                bus.GNSS.Geofences.Add(geofence);
            }
        }

        private void AddGnssGroup(System.Windows.Forms.CheckBox groupCheckbox)
        {
            // Accuracy is split by the other groups. Its first three types are added only with
            // Standard, and the other three only with Attitude orientation; either half alone is
            // possible.
            if (groupCheckbox == chbAccuracy)
            {
                if (chbStandard.Checked && groupCheckbox.Checked)
                {
                    this.GnssList.Add(TypeGNSS.gnss_accuracy, "Accuracy");
                    GnssList.Add(TypeGNSS.gnss_horizontal_accuracy, "Accuracy");
                    GnssList.Add(TypeGNSS.gnss_vertical_accuracy, "Accuracy");
                }
                if (chbAltOrient.Checked && groupCheckbox.Checked)
                {
                    GnssList.Add(TypeGNSS.gnss_score_accuracy, "Accuracy");
                    GnssList.Add(TypeGNSS.gnss_dop_accuracy, "Accuracy");
                    GnssList.Add(TypeGNSS.gnss_fix_accuracy, "Accuracy");
                }
            }
            else
            {
                // Every other group adds all catalogue types whose value equals the checkbox's
                // Text. No type belongs to two groups, so the Adds cannot collide.
                if (groupCheckbox.Checked)
                {
                    var items = GnssListAll.Where(x => x.Value == groupCheckbox.Text);
                    foreach (KeyValuePair<TypeGNSS, string> item in items)
                    {
                        this.GnssList.Add(item.Key, item.Value);
                    }
                }
            }
        }

        /// <summary>
        /// Losing focus closes the pop-up unless OK has already set DialogResult to OK, which
        /// discards unsaved edits.
        /// </summary>
        private void FormGNSS_Deactivate(object sender, EventArgs e)
        {
            if (this.DialogResult != System.Windows.Forms.DialogResult.OK)
                this.Close();
        }

        private void FormGNSS_Load(object sender, EventArgs e)
        {
            // The period is converted back to Hz, so 100 ms gives 10 and 333 ms gives 3. With no
            // items on the bus, the designer's default of "10" remains.
            if (bus.GNSSItems.Count > 0)
            {
                tbRate.Text = Convert.ToUInt16(1 / (double)bus.GNSS.SamplingRate * 1000).ToString();
            }

            // SBAS and QZSS are ignored, and the other system names are joined in stored order.
            // For example, [GPS, Galileo, SBAS, QZSS] gives "GPSGalileo", which matches
            // "GPS+Galileo" once its '+' is removed.
            string strState = "";
            foreach (GNSSSystemType type in bus.GNSS.GnssSystems)
            {
                if (type != GNSSSystemType.QZSS && type != GNSSSystemType.SBAS)
                    strState += type.ToString();
            }

            foreach (string item in cbGNSS.Items)
            {
                if (strState == item.Replace("+", ""))
                    cbGNSS.Text = item;
            }

            // The Default set gives "GPSGLONASS", and no combo entry matches that string, so
            // "Default" is selected here explicitly.
            if (strState == "GPSGLONASS")
                cbGNSS.SelectedIndex = 0; // Default

            if (bus.GNSS.Geofences.Count > 0)
            {
                // Checking the box runs chbUSeGeofence_CheckedChanged, which enables the fields
                // filled in below.
                chbUSeGeofence.Checked = true;
                tbLatitude.Text = bus.GNSS.Geofences[0].Latitude.ToString("0.######");
                tbLongitude.Text = bus.GNSS.Geofences[0].Longitude.ToString("0.######");
                tbRadius.Text = bus.GNSS.Geofences[0].Radius.ToString();
            }

            cbPlatform.SelectedIndex = 0;// портебельная 
            if ((byte)bus.GNSS.Platform > 0)
                cbPlatform.SelectedIndex = (byte)bus.GNSS.Platform - 1;

            // chbEnableGnssType is checked when none of the hidden per-system checkboxes is
            // checked.
            chbEnableGnssType.Checked = !(chbBeidou.Checked || chbGPS.Checked || chbGlonass.Checked ||
                chbSBAS.Checked || chbGalileo.Checked || chbImes.Checked || chbQZSS.Checked);
            chbDefaultGnss_CheckedChanged(this, null);
        }

        private void tbRate_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Backspace always passes; every other key is rejected unless it is a digit.
            if (e.KeyChar != (char)System.Windows.Forms.Keys.Back)
            {
                e.KeyChar = char.ToUpper(e.KeyChar);
                e.Handled = !char.IsDigit(e.KeyChar);
            }
        }

        private void chbStandard_MouseHover(object sender, EventArgs e)
        {
            lblInfo.Text = "";
            if (sender == chbAltOrient)
                lblGroupCaption.Text = "Group Attitude orientation contains:";
            else
                lblGroupCaption.Text = "Group " + (sender as System.Windows.Forms.CheckBox).Text + " contains:";
            // Each type name in the group is shown as words, for example gnss_speed_acc becomes
            // "Gnss Speed Acc".
            foreach (var item in GnssListAll.Where(x => x.Value == (sender as System.Windows.Forms.CheckBox).Text))
            {
                string[] s = item.Key.ToString().Split('_');
                for (int i = 0; i < s.Length; i++)
                {
                    s[i] = s[i][0].ToString().ToUpper() + s[i].Substring(1).ToLower();
                }
                lblInfo.Text += String.Join(" ", s) + Environment.NewLine;
            }
            lblGroupCaption.Visible = lblInfo.Visible = true;
        }

        private void chbStandard_CheckedChanged(object sender, EventArgs e)
        {
            // This handler serves both Standard and Attitude orientation. Accuracy has types only
            // alongside those two groups, so it is disabled and cleared when neither is checked.
            chbAccuracy.Enabled = chbStandard.Checked || chbAltOrient.Checked;
            if (chbAccuracy.Enabled == false) chbAccuracy.Checked = false;
        }

        private void chbUSeGeofence_CheckedChanged(object sender, EventArgs e)
        {
            // The geofence fields and the Geofence log group follow "Use Geofence", and unchecking
            // it also clears the Geofence group.
            lblLongitude.Enabled = lblLatitude.Enabled = lblRadius.Enabled =
            chbGeofence.Enabled = tbLongitude.Enabled = tbLatitude.Enabled = tbRadius.Enabled = chbUSeGeofence.Checked;
            if (chbGeofence.Enabled == false)
                chbGeofence.Checked = false;
        }

        private void tbRadius_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            e.Handled = !Globals.IsIntValue(e.KeyChar);
        }

        private void tbLatitude_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // The Longitude box is also wired to this handler, so the text checked is that of
            // whichever box raised the event.
            e.Handled = !Globals.IsFloatValue(e.KeyChar, (sender as System.Windows.Forms.TextBox).Text);
        }

        private void chbDefaultGnss_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void cbGNSS_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void cbGNSS_SelectedIndexChanged_1(object sender, EventArgs e)
        {

        }

        private void chbDeadReckoning_CheckedChanged(object sender, EventArgs e)
        {
            // The red mounting warning appears only while dead reckoning is checked.
            lblDeadReckoning.Visible = chbDeadReckoning.Checked;
        }
    }
}
