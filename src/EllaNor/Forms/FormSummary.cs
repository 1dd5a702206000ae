using EllaNor.Busses;
using EllaNor.Objects;
using Syncfusion.Windows.Forms;
using System.Linq;
using System.Windows.Forms;

namespace EllaNor.Forms
{
    /// <summary>
    /// The summary of the current configuration: what each bus logs or sends, one line a feature.
    /// </summary>
    public class FormSummary : MetroForm
    {
        private readonly TextBox tbSummary = new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false };

        public FormSummary()
        {
            Text = "Summary";
            Controls.Add(tbSummary);
            UpdateSummary();
        }

        public void UpdateSummary()
        {
            tbSummary.Text = string.Concat(Globals.MainProject.Busses.Select(bus => bus.GetCaption()));
        }
    }
}
