using Syncfusion.Windows.Forms;
using System.Drawing;
using System.Windows.Forms;

namespace FennoRel.Helpers
{
    /// <summary>
    /// The program's look: one theme colour for caption bars and tool strips.
    /// </summary>
    public static class DalnonoThemeHelper
    {
        private static readonly Color ThemeColor = Color.LightSeaGreen;

        /// <summary>
        /// Tool strips created after this call are painted with the professional renderer.
        /// </summary>
        public static void InitTheme()
        {
            ToolStripManager.RenderMode = ToolStripManagerRenderMode.Professional;
        }

        /// <summary>
        /// Gives a MetroForm the theme's caption colours.
        /// </summary>
        public static void ThemeUpdate(Form form)
        {
            if (form is MetroForm metroForm)
            {
                metroForm.CaptionBarColor = ThemeColor;
                metroForm.CaptionForeColor = Color.White;
                metroForm.MetroColor = ThemeColor;
            }
        }
    }
}
