using Syncfusion.Windows.Forms;

namespace EllaNor.Forms
{
    /// <summary>
    /// Internal Storage
    /// </summary>
    public class FormLoggerSD : MetroForm
    {
        public FormLoggerSD()
        {
            Text = "Internal Storage";
        }

        public static string[] PartitionName = { "Master", "Partition 1", "Partition 2", "Partition 3" };
    }
}
