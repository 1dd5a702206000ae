// Stand-in for the parts of the Syncfusion Essential Studio libraries for Windows Forms (a paid
// UI library that no registry here serves) that the program uses outside docking and the
// multi-column tree: the licence call, MetroForm and its theme enums, BrushInfo, SfButton, the
// chart field types.
// Written from the program's callers; the controls derive from the Windows Forms ones and do
// their work, the appearance-only properties are plain properties.
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Licensing
{
    public static class SyncfusionLicenseProvider
    {
        /// <summary>
        /// The stand-in needs no licence, so the key is not checked.
        /// </summary>
        public static void RegisterLicense(string licenseKey)
        {
        }
    }
}

namespace Syncfusion.Drawing
{
    /// <summary>
    /// A solid brush description; the stand-in controls keep it as an appearance value.
    /// </summary>
    public class BrushInfo
    {
        public BrushInfo(Color color)
        {
            BackColor = color;
        }

        public Color BackColor { get; }
    }
}

namespace Syncfusion.Windows.Forms
{
    public enum VisualStyle
    {
        Metro
    }

    public enum Office2007Theme
    {
        Blue,
        Managed
    }

    public enum Office2010Theme
    {
        Managed
    }

    /// <summary>
    /// A Form with caption-bar appearance properties. The stand-in keeps the system caption; the
    /// maximize and minimize switches act on the Form's own boxes.
    /// </summary>
    public class MetroForm : Form
    {
        public Color BorderColor { get; set; }

        public int BorderThickness { get; set; } = 1;

        public Color CaptionBarColor { get; set; }

        public int CaptionBarHeight { get; set; } = 30;

        public Color CaptionButtonColor { get; set; }

        public Color CaptionButtonHoverColor { get; set; }

        public Font CaptionFont { get; set; }

        public Color CaptionForeColor { get; set; }

        public Color MetroColor { get; set; }

        public bool ShowMaximizeBox
        {
            get { return MaximizeBox; }
            set { MaximizeBox = value; }
        }

        public bool ShowMinimizeBox
        {
            get { return MinimizeBox; }
            set { MinimizeBox = value; }
        }
    }
}

namespace Syncfusion.WinForms.Controls
{
    public class SfButton : Button
    {
    }
}

namespace Syncfusion.Windows.Forms.Chart
{
    public class ChartSeries
    {
    }

    public class ChartAxis
    {
    }

    public class ChartAxisLayout
    {
    }
}
