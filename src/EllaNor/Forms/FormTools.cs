using EllaNor.Objects;
using Syncfusion.Windows.Forms;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EllaNor.Forms
{
    /// <summary>
    /// The toolbox: one button a block type. A button is dragged onto a bus of the Configuration
    /// panel, or double-clicked to add its block to the first bus that takes it. Image indexes
    /// are those of FormConfigScheme.imageList24 (blank images here), and Tag is the block type.
    /// </summary>
    public partial class FormTools : MetroForm
    {
        private Point dragStart;

        /// <summary>
        /// A button that raises DoubleClick, which a plain Button doesn't.
        /// </summary>
        private class ToolButton : Button
        {
            public ToolButton()
            {
                SetStyle(ControlStyles.StandardClick | ControlStyles.StandardDoubleClick, true);
            }
        }

        public FormTools()
        {
            InitializeComponent();
            for (int i = 0; i < 28; i++)
                imageList24.Images.Add(new Bitmap(24, 24));
        }

        private void Button_MouseDown(object sender, MouseEventArgs e)
        {
            dragStart = e.Location;
        }

        private void Button_DoubleClick(object sender, EventArgs e)
        {
            Globals.FrmConfig?.AddBlockDblClick((Button)sender);
        }

        /// <summary>
        /// Once the mouse moves past the drag size with the left button down, the button is dragged:
        /// only the bus panels that take its block stay enabled until the drop.
        /// </summary>
        private void Button_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || Globals.FrmConfig == null)
                return;
            Size drag = SystemInformation.DragSize;
            if (System.Math.Abs(e.X - dragStart.X) < drag.Width && System.Math.Abs(e.Y - dragStart.Y) < drag.Height)
                return;

            Button button = (Button)sender;
            Globals.LastDraggedControl = button;
            Globals.ConfigButtonClicked = true;
            Globals.FrmConfig.CheckPossibleConfigurations(button);
            try
            {
                button.DoDragDrop(button, DragDropEffects.Copy);
            }
            finally
            {
                Globals.ConfigButtonClicked = false;
                if (Globals.FrmConfig != null && !Globals.FrmConfig.IsDisposed)
                    Globals.FrmConfig.EnableBusPanels();
            }
        }
    }
}
