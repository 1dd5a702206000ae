using Syncfusion.Windows.Forms;

namespace EllaNor.PopupForms
{
    /// <summary>
    /// XCP
    /// </summary>
    public class FormXCP : MetroForm
    {
        public FormXCP()
        {
            Text = "XCP";
        }
    }
}
