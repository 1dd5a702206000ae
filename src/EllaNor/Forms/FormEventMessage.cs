using Syncfusion.Windows.Forms;

namespace EllaNor.Forms
{
    /// <summary>
    /// Event Messages
    /// </summary>
    public class FormEventMessage : MetroForm
    {
        public FormEventMessage()
        {
            Text = "Event Messages";
        }

        public void CommitState()
        {
        }
    }
}
