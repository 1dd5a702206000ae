using Syncfusion.Windows.Forms;

namespace EllaNor.Forms
{
    /// <summary>
    /// Add Items
    /// </summary>
    public class FormAddItems : MetroForm
    {
        public FormAddItems()
        {
            Text = "Add Items";
        }

        public void OpenFile(string fileName)
        {
        }
    }
}
