using Syncfusion.Windows.Forms;

namespace EllaNor.PopupForms
{
    /// <summary>
    /// LIN Schedule Tables
    /// </summary>
    public class FormScheduleTables : MetroForm
    {
        public FormScheduleTables()
        {
            Text = "LIN Schedule Tables";
        }
    }
}
