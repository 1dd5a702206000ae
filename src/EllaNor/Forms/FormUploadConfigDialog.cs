using Syncfusion.Windows.Forms;

namespace EllaNor.Forms
{
    /// <summary>
    /// Asked before an unsaved project is sent to the logger: send it as a new project, or save it first.
    /// </summary>
    public partial class FormUploadConfigDialog : MetroForm
    {
        public FormUploadConfigDialog()
        {
            InitializeComponent();
        }
    }
}
