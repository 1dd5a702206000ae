using System.Drawing;
using System.Windows.Forms;

namespace EllaNor.Forms
{
    /// <summary>
    /// Asks how the project is saved: as a project file (.rpf) or as a configuration XML.
    /// </summary>
    public class FormSaveAs : Form
    {
        private SaveAs Choice = SaveAs.None;

        public FormSaveAs()
        {
            Text = "Save As";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new Size(300, 130);
            AddChoice("Project (.rpf)", SaveAs.Project, 10);
            AddChoice("Configuration XML (.xml)", SaveAs.XML, 50);
            Button btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(10, 90, 280, 30) };
            Controls.Add(btnCancel);
            CancelButton = btnCancel;
        }

        private void AddChoice(string text, SaveAs choice, int top)
        {
            Button button = new Button { Text = text, DialogResult = DialogResult.OK, Bounds = new Rectangle(10, top, 280, 30) };
            button.Click += (s, e) => Choice = choice;
            Controls.Add(button);
        }

        /// <summary>
        /// Shows the dialog; None when it is cancelled.
        /// </summary>
        public SaveAs SaveAsDialog()
        {
            return ShowDialog() == DialogResult.OK ? Choice : SaveAs.None;
        }
    }
}
