using System.Drawing;
using System.Windows.Forms;

namespace EllaNor.Forms
{
    /// <summary>
    /// Chooses the buses a signal database is linked to: CAN0 to CAN3, or the one LIN bus, or the
    /// XCP link of an A2L file.
    /// </summary>
    public class FormLinkLibrary : Form
    {
        public CheckBox chbCAN0, chbCAN1, chbCAN2, chbCAN3;

        public FormLinkLibrary()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new Size(260, 120);
            Controls.Add(new Label { Text = "Link to:", Bounds = new Rectangle(10, 10, 240, 20) });
            chbCAN0 = AddBus("CAN0", 10);
            chbCAN1 = AddBus("CAN1", 70);
            chbCAN2 = AddBus("CAN2", 130);
            chbCAN3 = AddBus("CAN3", 190);
            Button btnOk = new Button { Text = "OK", DialogResult = DialogResult.OK, Bounds = new Rectangle(90, 80, 75, 28) };
            Button btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(175, 80, 75, 28) };
            Controls.Add(btnOk);
            Controls.Add(btnCancel);
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }

        private CheckBox AddBus(string text, int left)
        {
            CheckBox box = new CheckBox { Text = text, Bounds = new Rectangle(left, 40, 60, 24) };
            Controls.Add(box);
            return box;
        }

        /// <summary>
        /// A LIN file has one bus: only the first box is offered.
        /// </summary>
        public void SetAsLIN()
        {
            SetSingle("LIN");
        }

        /// <summary>
        /// An A2L file is linked to XCP or not: only the first box is offered.
        /// </summary>
        public void SetAsA2L()
        {
            SetSingle("XCP");
        }

        private void SetSingle(string text)
        {
            chbCAN0.Text = text;
            chbCAN1.Visible = chbCAN2.Visible = chbCAN3.Visible = false;
        }
    }
}
