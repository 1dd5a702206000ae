using Syncfusion.Windows.Forms;

namespace EllaNor.PopupForms
{
    /// <summary>
    /// Triggers
    /// </summary>
    public class FormTrigger : MetroForm
    {
        public FormTrigger()
        {
            Text = "Triggers";
        }
    }
}
