using System.Drawing;
using System.Windows.Forms;

namespace EllaNor.Forms
{
    /// <summary>
    /// Asked before an unsaved project is sent to the logger: send it as a new project, or save it first.
    /// </summary>
    public class FormUploadConfigDialog : Form
    {
        public RadioButton rbNew, rbSave;

        public FormUploadConfigDialog()
        {
            Text = "Run Configuration";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.Manual;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new Size(280, 110);
            rbNew = new RadioButton { Text = "Send as \"New Project\"", Checked = true, Bounds = new Rectangle(10, 10, 260, 24) };
            rbSave = new RadioButton { Text = "Save the project first", Bounds = new Rectangle(10, 40, 260, 24) };
            Button btnOk = new Button { Text = "OK", DialogResult = DialogResult.OK, Bounds = new Rectangle(110, 74, 75, 28) };
            Button btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(195, 74, 75, 28) };
            Controls.AddRange(new Control[] { rbNew, rbSave, btnOk, btnCancel });
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }
    }
}
