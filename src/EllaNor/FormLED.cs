/*
 * Borderless, centred form kept off the taskbar; its layout comes from InitializeComponent.
 */
using System.Windows.Forms;

namespace EllaNor
{
    public partial class FormLED : Form
    {
        public FormLED()
        {
            InitializeComponent();
        }
    }
}
