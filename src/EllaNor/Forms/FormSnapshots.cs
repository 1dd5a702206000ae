using Syncfusion.Windows.Forms;

namespace EllaNor.Forms
{
    /// <summary>
    /// DAQ
    /// </summary>
    public class FormSnapshots : MetroForm
    {
        public FormSnapshots()
        {
            Text = "DAQ";
        }
    }
}
