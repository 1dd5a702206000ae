using Syncfusion.Windows.Forms;

namespace EllaNor.PopupForms
{
    /// <summary>
    /// Digital Inputs
    /// </summary>
    public class FormDigitalIn : MetroForm
    {
        public FormDigitalIn()
        {
            Text = "Digital Inputs";
        }
    }
}
