using Syncfusion.Windows.Forms;

namespace EllaNor.PopupForms
{
    /// <summary>
    /// Analogue Inputs
    /// </summary>
    public class FormAnalog : MetroForm
    {
        public FormAnalog()
        {
            Text = "Analogue Inputs";
        }
    }
}
