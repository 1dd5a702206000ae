// Stand-in for the Syncfusion Essential Studio Tools controls (a paid UI library that no registry
// here serves) that the program's designers use: ToolStripEx, GradientPanel, TabControlAdv with
// TabPageAdv, and DockingClientPanel. Written from the program's callers; each derives from the
// Windows Forms control that does the work, and the appearance-only properties are plain
// properties.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    public enum ToolStripExStyle
    {
        Metro,
        Office2016White
    }

    public enum LauncherStyle
    {
        Metro
    }

    /// <summary>
    /// A ToolStrip with a caption and a launcher button in the original; here a plain ToolStrip.
    /// </summary>
    public class ToolStripEx : ToolStrip
    {
        public bool ClickThrough { get; set; }

        public Image Image { get; set; }

        public LauncherStyle LauncherStyle { get; set; }

        public bool Office12Mode { get; set; }

        public bool ShowCaption { get; set; }

        public bool ShowLauncher { get; set; }

        public string ThemeName { get; set; }

        public ToolStripExStyle VisualStyle { get; set; }

        /// <summary>
        /// Mono gives a hosted text box no preferred width, so the strip would lay it out 0 pixels
        /// wide; the width the designer gave it is kept as its minimum.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            foreach (ToolStripItem item in Items)
            {
                if (item is ToolStripTextBox box && box.TextBox.MinimumSize.Width == 0 && box.Width > 0)
                    box.TextBox.MinimumSize = new Size(box.Width, 0);
            }
            base.OnLayout(e);
        }
    }

    public class GradientPanel : Panel, ISupportInitialize
    {
        public Color BorderColor { get; set; }

        public Border3DStyle Border3DStyle { get; set; } = Border3DStyle.Sunken;

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>
    /// Renderer type named by TabControlAdv.TabStyle; the stand-in tab control draws the system tabs.
    /// </summary>
    public class TabRendererOffice2016White
    {
    }

    public class TabControlAdv : TabControl, ISupportInitialize
    {
        public Color ActiveTabColor { get; set; }

        public Font ActiveTabFont { get; set; }

        public Color ActiveTabForeColor { get; set; }

        public Size BeforeTouchSize { get; set; }

        public BorderStyle BorderStyle { get; set; }

        public bool FocusOnTabClick { get; set; } = true;

        public Type TabStyle { get; set; }

        public string ThemeName { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class TabPageAdv : TabPage
    {
        public Image Image { get; set; }

        public Size ImageSize { get; set; }

        public bool ShowCloseButton { get; set; }

        public Color TabBackColor { get; set; }

        public bool ThemesEnabled { get; set; }
    }

    /// <summary>
    /// The client area of a DockingManager host. With SizeToFit it fills what the docked windows
    /// leave free.
    /// </summary>
    public class DockingClientPanel : Panel
    {
        bool sizeToFit;

        public bool SizeToFit
        {
            get { return sizeToFit; }
            set
            {
                sizeToFit = value;
                Dock = value ? DockStyle.Fill : DockStyle.None;
            }
        }
    }
}
