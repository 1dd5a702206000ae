using Syncfusion.Windows.Forms;
using System;
using System.Windows.Forms;

namespace EllaNor.Forms
{
    /// <summary>
    /// Asks how the project is saved: as a project file (.rpf) or as a configuration XML.
    /// </summary>
    public partial class FormSaveAs : MetroForm
    {
        private SaveAs Choice = SaveAs.None;

        public FormSaveAs()
        {
            InitializeComponent();
        }

        private void btnProject_Click(object sender, EventArgs e)
        {
            Choice = SaveAs.Project;
        }

        private void btnXml_Click(object sender, EventArgs e)
        {
            Choice = SaveAs.XML;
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
