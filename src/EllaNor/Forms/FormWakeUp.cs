/*
 * Shows a popup for editing the logger's sleep and wake settings held in
 * Globals.MainProject.Logger.SleepWakeCfg, writing every change straight into that object. The
 * constructor binds the checkboxes and text boxes two-way. The sleep-mode list, the radio buttons
 * and the two alarm pickers write the settings from their event handlers. ShowHideAlarms shows the
 * alarm controls that match the checked radio button. The form has hidden OK and Cancel buttons
 * and closes itself as soon as it loses focus.
 */
using Syncfusion.Windows.Forms;
using System;
using System.Windows.Forms;
using EllaNor.Objects;

namespace EllaNor.Forms
{
    public partial class FormWakeUp : MetroForm
    {
        /// <summary>
        /// Becomes true in Load only after both pickers hold the stored alarm, so ValueChanged
        /// events raised while they are filled do not write back to Alarm.
        /// </summary>
        bool FormLoaded;
        public FormWakeUp()
        {
            InitializeComponent();
            // OnPropertyChanged pushes each click into the settings at once rather than on
            // validation, which suits a form that closes without an OK.
            chbWakeOnAlarm.DataBindings.Add("Checked", Globals.MainProject.Logger.SleepWakeCfg, "WakeOnAlarm", false, DataSourceUpdateMode.OnPropertyChanged);
            chbWakeOnCan0.DataBindings.Add("Checked", Globals.MainProject.Logger.SleepWakeCfg, "WakeOnCan0", false, DataSourceUpdateMode.OnPropertyChanged);
            chbWakeOnCan1.DataBindings.Add("Checked", Globals.MainProject.Logger.SleepWakeCfg, "WakeOnCan1", false, DataSourceUpdateMode.OnPropertyChanged);
            chbWakeOnMove.DataBindings.Add("Checked", Globals.MainProject.Logger.SleepWakeCfg, "WakeOnMove", false, DataSourceUpdateMode.OnPropertyChanged);
            tbTimeOut.DataBindings.Add("Text", Globals.MainProject.Logger.SleepWakeCfg, "CANReceiveTimeOut", false, DataSourceUpdateMode.OnPropertyChanged);
            tbPeriod.DataBindings.Add("Text", Globals.MainProject.Logger.SleepWakeCfg, "SleepTime", false, DataSourceUpdateMode.OnPropertyChanged);
            // Item order maps mode 0, 1, 2 to No Sleep, Deep Sleep, Normal Sleep. Setting the
            // index here raises cbSleep_SelectedIndexChanged, so a stored mode 0 clears the wake
            // flags before the form is shown.
            cbSleep.SelectedIndex = (int)Globals.MainProject.Logger.SleepWakeCfg.SleepMode;
        }

        private void FormWakeUp_Load(object sender, EventArgs e)
        {
            dtpAlarm.Checked = true;
            // Opening the dialog marks the project unsaved, since every edit is written
            // immediately.
            Globals.ProjectSaved = false;
            dtpAlarm.Value = Globals.MainProject.Logger.SleepWakeCfg.Alarm;
            dtpAlarmOnce.Value = Globals.MainProject.Logger.SleepWakeCfg.Alarm;
            FormLoaded = true;
            // Checking one radio button unchecks the others in the panel, and their handlers write
            // false to the matching flag. rbEveryDay starts checked, so if AfterSleep is stored
            // true, EveryDay is unchecked and Schedule becomes false before the next line reads
            // it. The result is that at most one alarm flag stays true.
            rbAfterSleep.Checked = Globals.MainProject.Logger.SleepWakeCfg.WakeOnAlarmAfterSleep;
            rbEveryDay.Checked = Globals.MainProject.Logger.SleepWakeCfg.WakeOnAlarmSchedule;
            rbWakeOnce.Checked = Globals.MainProject.Logger.SleepWakeCfg.WakeOnAlarmOnce;
        }

        private void chbWakeOnAlarm_CheckedChanged(object sender, EventArgs e)
        {
            Globals.ShowSummary();
            rbEveryDay.Visible = rbWakeOnce.Visible = rbAfterSleep.Visible = chbWakeOnAlarm.Checked;
            // An enabled alarm with no mode chosen defaults to every day.
            if (!rbAfterSleep.Checked && !rbEveryDay.Checked && !rbWakeOnce.Checked && chbWakeOnAlarm.Checked)
            {
                rbEveryDay.Checked = true;
            }
            ShowHideAlarms();
        }
        private void tbTimeOut_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Setting Handled drops the keystroke, so only characters that Globals.IsIntValue
            // accepts reach the text.
            e.Handled = !Globals.IsIntValue(e.KeyChar);
        }

        private void cbSleep_SelectedIndexChanged(object sender, EventArgs e)
        {
            Globals.MainProject.Logger.SleepWakeCfg.SleepMode = (Byte)this.cbSleep.SelectedIndex;
            // Index 0 is "No Sleep": every wake source is cleared so no wake-up stays stored for a
            // device that never sleeps. The settings raise no change events, so the controls are
            // cleared too; a control left checked would no longer match the settings.
            if(cbSleep.SelectedIndex == 0)
            {
                Globals.MainProject.Logger.SleepWakeCfg.WakeOnAlarmAfterSleep 
                    = Globals.MainProject.Logger.SleepWakeCfg.WakeOnAlarmOnce
                    = Globals.MainProject.Logger.SleepWakeCfg.WakeOnAlarmSchedule
                    = Globals.MainProject.Logger.SleepWakeCfg.WakeOnCan0
                    = Globals.MainProject.Logger.SleepWakeCfg.WakeOnMove
                    = Globals.MainProject.Logger.SleepWakeCfg.WakeOnCan1
                = false;
                chbWakeOnMove.Checked = rbAfterSleep.Checked = rbWakeOnce.Checked = rbEveryDay.Checked = false;
            }
            // Deep Sleep (1) allows only the timeout and movement. Normal Sleep (2) also allows
            // CAN and alarm wake-ups.
            lblTimeOut.Enabled = tbTimeOut.Enabled = chbWakeOnMove.Enabled = cbSleep.SelectedIndex > 0;
            chbWakeOnAlarm.Enabled = chbWakeOnCan1.Enabled = chbWakeOnCan0.Enabled = cbSleep.SelectedIndex == 2;
            // The bindings write these false values to the settings. Unchecking the alarm box also
            // hides the radio buttons through its CheckedChanged handler.
            if (cbSleep.SelectedIndex < 2) chbWakeOnCan0.Checked = chbWakeOnCan1.Checked = chbWakeOnAlarm.Checked = false;

            // The null check skips the update when no configuration form is open.
            Globals.FrmConfig?.EnableDisableSleepButton();
        }

        private void dtpAlarm_ValueChanged(object sender, EventArgs e)
        {
            Globals.ShowSummary();
            // Both pickers share the one Alarm value. The time-only picker still carries the full
            // date part.
            if (FormLoaded) Globals.MainProject.Logger.SleepWakeCfg.Alarm = dtpAlarm.Value;
        }

        private void rbWakeOnce_CheckedChanged(object sender, EventArgs e)
        {
            Globals.MainProject.Logger.SleepWakeCfg.WakeOnAlarmOnce = rbWakeOnce.Checked;
            ShowHideAlarms();
        }

        private void ShowHideAlarms()
        {
            Globals.ShowSummary();
            // The radio buttons are exclusive, so at most one of these three groups is shown at a
            // time.
            lblAlarmOnce.Visible = dtpAlarmOnce.Visible = rbWakeOnce.Checked && chbWakeOnAlarm.Checked;
            lblAlarm.Visible = dtpAlarm.Visible = rbEveryDay.Checked && chbWakeOnAlarm.Checked;
            lblPeriod.Visible = tbPeriod.Visible = rbAfterSleep.Checked && chbWakeOnAlarm.Checked;
        }

        private void rbEveryDay_CheckedChanged(object sender, EventArgs e)
        {
            Globals.MainProject.Logger.SleepWakeCfg.WakeOnAlarmSchedule = rbEveryDay.Checked;
            ShowHideAlarms();
        }

        private void rbAfterSleep_CheckedChanged(object sender, EventArgs e)
        {
            Globals.MainProject.Logger.SleepWakeCfg.WakeOnAlarmAfterSleep = rbAfterSleep.Checked;
            ShowHideAlarms();
        }

        private void tbPeriod_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !Globals.IsIntValue(e.KeyChar);
        }

        private void dtpAlarmOnce_ValueChanged(object sender, EventArgs e)
        {
            Globals.ShowSummary();
            if (FormLoaded) Globals.MainProject.Logger.SleepWakeCfg.Alarm = dtpAlarmOnce.Value;
        }

        /// <summary>
        /// All four wake checkboxes share this Click handler.
        /// </summary>
        private void chbWakeOnCan0_Click(object sender, EventArgs e)
        {
            Globals.ShowSummary();
        }

        private void cbSleep_SelectedValueChanged(object sender, EventArgs e)
        {
            Globals.ShowSummary();
        }


        /// <summary>
        /// Clicking outside the form dismisses it. Because the settings are already written,
        /// nothing is lost.
        /// </summary>
        private void FormWakeUp_Deactivate(object sender, EventArgs e)
        {
            Close();
        }
    }
}
