using Syncfusion.Windows.Forms;

namespace EllaNor.PopupForms
{
    /// <summary>
    /// Internal Storage
    /// </summary>
    public class FormSDCard : MetroForm
    {
        public FormSDCard()
        {
            Text = "Internal Storage";
        }
    }
}
