using EllaNor.Objects;
using System.Drawing;
using System.Windows.Forms;

namespace EllaNor.Forms
{
    /// <summary>
    /// Tools > Settings: what the program does at start and whether the logger's configuration is
    /// imported without asking. Kept in the ini-files folder.
    /// </summary>
    public class FormSettings : Form
    {
        private readonly ComboBox cbOnStartup;
        private readonly CheckBox chbAutoImport;

        public FormSettings()
        {
            Text = "Settings";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new Size(330, 120);
            Controls.Add(new Label { Text = "On start-up:", Bounds = new Rectangle(10, 14, 90, 20) });
            cbOnStartup = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Bounds = new Rectangle(105, 10, 215, 22) };
            cbOnStartup.Items.AddRange(new object[] { "Do nothing", "Load last project", "Load configuration from logger" });
            cbOnStartup.SelectedIndex = (int)Globals.AppSettings.OnStartup;
            chbAutoImport = new CheckBox { Text = "Import the logger's configuration without asking", Checked = Globals.AppSettings.AutoImportConfig, Bounds = new Rectangle(10, 44, 310, 24) };
            Button btnOk = new Button { Text = "OK", DialogResult = DialogResult.OK, Bounds = new Rectangle(160, 82, 75, 28) };
            Button btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(245, 82, 75, 28) };
            btnOk.Click += (s, e) =>
            {
                Globals.AppSettings.OnStartup = (OnStartup)cbOnStartup.SelectedIndex;
                Globals.AppSettings.AutoImportConfig = chbAutoImport.Checked;
                Globals.SaveAppSettings();
            };
            Controls.AddRange(new Control[] { cbOnStartup, chbAutoImport, btnOk, btnCancel });
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }
    }
}
