using Syncfusion.Windows.Forms;

namespace EllaNor.Forms
{
    /// <summary>
    /// Chooses the buses a signal database is linked to: CAN0 to CAN3, or the one LIN bus, or the
    /// XCP link of an A2L file.
    /// </summary>
    public partial class FormLinkLibrary : MetroForm
    {
        public FormLinkLibrary()
        {
            InitializeComponent();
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
