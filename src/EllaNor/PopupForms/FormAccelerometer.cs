using Syncfusion.Windows.Forms;

namespace EllaNor.PopupForms
{
    /// <summary>
    /// Accelerometer
    /// </summary>
    public class FormAccelerometer : MetroForm
    {
        public FormAccelerometer()
        {
            Text = "Accelerometer";
        }
    }
}
