/*
 * Lets the user list, add, edit and delete the project's logging triggers. The list box holds the
 * same Trigger objects as Globals.MainProject.Triggers, and selecting one routes through
 * ShowTrigger, which copies the trigger into the edit fields and remembers it in shown. OK writes
 * the fields back into that same object. Add and Delete change the project list and the list box
 * together. Every change ends in Changed so the project counts as unsaved and the summary is
 * redrawn.
 */
using EllaNor.Busses;
using EllaNor.Objects;
using FennoRel.FileObjects;
using RXD.Blocks;
using Syncfusion.Windows.Forms;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace EllaNor.PopupForms
{
    /// <summary>
    /// Triggers: the project's triggers, each starting or stopping the logging when its condition
    /// is met: a CAN ID is seen, a DBC signal of the library compares with a value, the DM1 counter
    /// changes or a digital input changes. A new trigger watches Globals.CurrentBus when it is a
    /// CAN bus. OK keeps the shown trigger's settings. The trigger block places the form beside
    /// itself.
    /// </summary>
    public partial class FormTrigger : MetroForm
    {
        // The signals of the library's DBC files, in cbSignal order.
        private readonly List<Tuple<DBC, DbcMessage, DbcItem>> signals = new List<Tuple<DBC, DbcMessage, DbcItem>>();
        /// <summary>
        /// The trigger whose fields are on screen and that OK and Delete act on; null disables the
        /// edit panel.
        /// </summary>
        private Trigger shown;

        public FormTrigger()
        {
            InitializeComponent();
            // The condition names go in enum order, so a combo index casts straight to
            // ConditionType in ShowTrigger and btnOk_Click.
            cbCondition.Items.AddRange(Enum.GetNames(typeof(ConditionType)));
            // The combo holds the CANBus objects themselves, so assigning a condition's bus to
            // SelectedItem selects it by reference.
            cbBus.Items.AddRange(Globals.MainProject.Busses.OfType<CANBus>().ToArray());
            foreach (DBC dbc in Globals.MainProject.Library.DBCFiles)
            {
                foreach (DbcMessage message in dbc.Messages)
                {
                    foreach (DbcItem item in message.Items)
                    {
                        // An entry here and the cbSignal item on the next line are appended
                        // together, so a cbSignal index also indexes signals.
                        signals.Add(Tuple.Create(dbc, message, item));
                        cbSignal.Items.Add(message.Name + "." + item.Name);
                    }
                }
            }
            lbTriggers.Items.AddRange(Globals.MainProject.Triggers.ToArray());
            // Setting SelectedIndex raises lbTriggers_SelectedIndexChanged, which shows the first
            // trigger; with no triggers the panel is disabled directly.
            if (lbTriggers.Items.Count > 0)
                lbTriggers.SelectedIndex = 0;
            else
                ShowTrigger(null);
        }

        private void cbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            EnableConditionFields();
        }

        private void lbTriggers_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowTrigger(lbTriggers.SelectedItem as Trigger);
        }

        /// <summary>
        /// Each condition type uses only its own fields.
        /// </summary>
        private void EnableConditionFields()
        {
            // cbType's items are in TriggerType order.
            TriggerType type = (TriggerType)cbType.SelectedIndex;
            // A digital input has no bus to choose, and a CAN ID trigger has no comparison, so
            // those fields are switched off for those types.
            cbBus.Enabled = type != TriggerType.ByDigital;
            tbCanId.Enabled = type == TriggerType.ByCANId;
            cbSignal.Enabled = tbValue.Enabled = type == TriggerType.ByParameter;
            cbCondition.Enabled = type != TriggerType.ByCANId;
            tbSourceAddress.Enabled = type == TriggerType.ByDM1;
            numDigital.Enabled = type == TriggerType.ByDigital;
        }

        private void ShowTrigger(Trigger trigger)
        {
            shown = trigger;
            pnlEdit.Enabled = trigger != null;
            if (trigger == null)
                return;
            TriggerCondition condition = trigger.Condition;
            tbName.Text = trigger.Name;
            cbAction.SelectedIndex = (int)trigger.Action;
            // A trigger without a condition is shown as a CAN ID trigger.
            cbType.SelectedIndex = (int)(condition?.Type ?? TriggerType.ByCANId);
            cbBus.SelectedItem = condition?.Bus as CANBus;
            tbCanId.Text = (condition as TriggerByCANId)?.CANIdHex ?? "";
            // FindIndex gives -1, which clears the selection, when the condition is not a
            // parameter trigger or its signal is not among the library's signals.
            cbSignal.SelectedIndex = signals.FindIndex(x => x.Item3 == (condition as TriggerByParameter)?.Parameter);
            // The first parameter, DM1 or digital condition found supplies the comparison;
            // otherwise EQUAL is shown.
            cbCondition.SelectedIndex = (int)((condition as TriggerByParameter)?.Condition ?? (condition as TriggerByDM1)?.Condition ?? (condition as TriggerByDigital)?.Condition ?? ConditionType.EQUAL);
            tbValue.Text = (condition as TriggerByParameter)?.Value.ToString() ?? "0";
            // A missing DM1 condition shows the source address as "0xFF"; an address of 5 shows as
            // "0x05".
            tbSourceAddress.Text = "0x" + ((condition as TriggerByDM1)?.SourceAddress ?? 0xFF).ToString("X2");
            numDigital.Value = (condition as TriggerByDigital)?.PhysicalNumber ?? 0;
            numLogTime.Value = trigger.LogTime;
            numPreTrigger.Value = trigger.PreTrigger;
            numTimeout.Value = trigger.DoNotActivateTimeout;
            chbAfterLastEvent.Checked = trigger.LogTimeAfterLastEvent;
            chbNewFile.Checked = trigger.CreateNewFile;
            chbLed.Checked = trigger.Led.UseLed;
            // Called again here because assigning cbType an index it already has raises no change
            // event, which would leave the fields of the previous trigger's type enabled.
            EnableConditionFields();
        }

        /// <summary>
        /// Keeps the fields in the shown trigger; its condition is made again when its type changed.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            TriggerType type = (TriggerType)cbType.SelectedIndex;
            // With nothing selected the index is -1, and Math.Max turns it into 0, the first
            // ConditionType.
            ConditionType condition = (ConditionType)Math.Max(0, cbCondition.SelectedIndex);
            if (type == TriggerType.ByParameter && cbSignal.SelectedIndex < 0)
            {
                new ErrorLabel(Globals.ApplicationDir + "Warning.png").ShowError("Select a signal", cbSignal);
                return;
            }
            shown.Name = tbName.Text;
            shown.Action = (TriggerAction)cbAction.SelectedIndex;
            if (type == TriggerType.ByCANId)
            {
                uint id = Globals.HexToIntDef(tbCanId.Text);
                // The CAN ID is linked to the first message in the library's DBC files that has
                // that ID, or to none.
                shown.Condition = new TriggerByCANId { CANId = id, DbcMessage = Globals.MainProject.Library.DBCFiles.SelectMany(x => x.Messages).FirstOrDefault(x => x.CANID == id) };
            }
            else if (type == TriggerType.ByParameter)
            {
                var signal = signals[cbSignal.SelectedIndex];
                double.TryParse(tbValue.Text, out double value);
                // The trigger also records which DBC file the chosen signal came from.
                shown.FileNameSerialized = signal.Item1.FileNameSerialized;
                shown.Condition = new TriggerByParameter { Parent = signal.Item2, Parameter = signal.Item3, ParamType = ParameterType.Signal, Condition = condition, Value = value };
            }
            else if (type == TriggerType.ByDM1)
            {
                shown.Condition = new TriggerByDM1 { SourceAddress = (byte)Globals.HexToIntDef(tbSourceAddress.Text, 0xFF), Condition = condition };
            }
            else
            {
                shown.Condition = new TriggerByDigital { PhysicalNumber = (byte)numDigital.Value, Condition = condition };
            }
            // A digital input is on the channels, the other conditions on the chosen CAN bus.
            shown.Condition.Bus = type == TriggerType.ByDigital ? Globals.MainProject.Busses.OfType<ChannelBus>().FirstOrDefault() : (Bus)cbBus.SelectedItem;
            shown.LogTime = (uint)numLogTime.Value;
            shown.PreTrigger = (uint)numPreTrigger.Value;
            shown.DoNotActivateTimeout = (uint)numTimeout.Value;
            shown.LogTimeAfterLastEvent = chbAfterLastEvent.Checked;
            shown.CreateNewFile = chbNewFile.Checked;
            shown.Led.UseLed = chbLed.Checked;
            // Assigning the same object back to its slot makes the list box redraw the entry, so
            // an edited name shows at once.
            lbTriggers.Items[lbTriggers.SelectedIndex] = shown;
            Changed();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // When the current bus is not a CAN bus, the project's first CAN bus is used; First
            // requires the project to have one.
            CANBus bus = Globals.CurrentBus as CANBus ?? Globals.MainProject.Busses.OfType<CANBus>().First();
            Trigger trigger = new Trigger
            {
                Active = true,
                Name = "Trigger " + (Globals.MainProject.Triggers.Count + 1),
                Action = TriggerAction.StartLogging,
                Condition = new TriggerByCANId { Bus = bus }
            };
            Globals.MainProject.Triggers.Add(trigger);
            // Items.Add returns the new index, and selecting it shows the new trigger through the
            // selection handler.
            lbTriggers.SelectedIndex = lbTriggers.Items.Add(trigger);
            Changed();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (shown == null)
                return;
            Globals.MainProject.Triggers.Remove(shown);
            lbTriggers.Items.Remove(shown);
            // Shows whatever the list box selects after the removal, or nothing, which disables
            // the edit panel.
            ShowTrigger(lbTriggers.SelectedItem as Trigger);
            Changed();
        }

        /// <summary>
        /// Marks the project unsaved, updates the trigger icon of the configuration form when that
        /// form exists, and refreshes the summary.
        /// </summary>
        private static void Changed()
        {
            Globals.ProjectSaved = false;
            Globals.FrmConfig?.RefreshTriggerIcon();
            Globals.ShowSummary();
        }
    }
}
