using EllaNor.Busses;
using EllaNor.Objects;
using Syncfusion.Windows.Forms;
using System.Linq;

namespace EllaNor.Forms
{
    /// <summary>
    /// The summary of the current configuration: what each bus logs or sends, one line a feature.
    /// </summary>
    public partial class FormSummary : MetroForm
    {
        public FormSummary()
        {
            InitializeComponent();
            UpdateSummary();
        }

        public void UpdateSummary()
        {
            tbSummary.Text = string.Concat(Globals.MainProject.Busses.Select(bus => bus.GetCaption()));
        }
    }
}
