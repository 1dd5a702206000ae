using EllaNor.Blocks;
using EllaNor.Objects;
using Syncfusion.Windows.Forms;
using System.Drawing;
using System.Windows.Forms;

namespace EllaNor.Forms
{
    /// <summary>
    /// The toolbox: one button a block type. A button is dragged onto a bus of the Configuration
    /// panel, or double-clicked to add its block to the first bus that takes it. Image indexes
    /// are those of FormConfigScheme.imageList24 (blank images here), and Tag is the block type.
    /// </summary>
    public class FormTools : MetroForm
    {
        public Button btnLogAll, btnError, btnFilter, btnJ1939, btnDigital, btnAnalog, btnGNSS, btnAccelerometer, btnGyro;
        public Button btnUds, btnDBC, btnTrigger, btnFTP, btnLINMaster, btnLinLogAll, btnParam, btnPeriodic, btnSnapshot, btnXCP;

        private readonly FlowLayoutPanel pnlButtons = new FlowLayoutPanel();
        private readonly ImageList imageList24 = new ImageList();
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
            Text = "Tools";
            Width = 260;
            imageList24.ImageSize = new Size(24, 24);
            for (int i = 0; i < 28; i++)
                imageList24.Images.Add(new Bitmap(24, 24));
            pnlButtons.Dock = DockStyle.Fill;
            pnlButtons.AutoScroll = true;
            Controls.Add(pnlButtons);

            btnLogAll = AddButton("Log All", 1, BlockType.LogAll);
            btnError = AddButton("Log Errors", 8, BlockType.LogErrors);
            btnFilter = AddButton("Filter", 9, BlockType.Filter);
            btnJ1939 = AddButton("J1939", 12, BlockType.J1939);
            btnDBC = AddButton("DBC", 2, BlockType.Dbc);
            btnTrigger = AddButton("Trigger", 11, BlockType.Trigger);
            btnDigital = AddButton("Digital", 13, BlockType.DigitalInput);
            btnAnalog = AddButton("Analogue", 14, BlockType.ADC);
            btnAccelerometer = AddButton("Accelerometer", 15, BlockType.Accelerometer);
            btnGyro = AddButton("Gyro", 16, BlockType.Gyro);
            btnGNSS = AddButton("GNSS", 17, BlockType.GNSS);
            btnPeriodic = AddButton("Periodic", 18, BlockType.Periodic);
            btnParam = AddButton("Logger Info", 19, BlockType.InternalParam);
            btnFTP = AddButton("Upload", 21, BlockType.FTP);
            btnUds = AddButton("UDS", 23, BlockType.PID);
            btnSnapshot = AddButton("DAQ", 22, BlockType.DAQ);
            btnLinLogAll = AddButton("LIN Log All", 25, BlockType.LINLogAll);
            btnLINMaster = AddButton("LIN Master", 26, BlockType.LINMaster);
            btnXCP = AddButton("XCP", 7, BlockType.XCP);
        }

        private Button AddButton(string text, int imageIndex, BlockType type)
        {
            Button button = new ToolButton
            {
                Text = text,
                Size = new Size(110, 56),
                ImageList = imageList24,
                ImageIndex = imageIndex,
                Tag = type,
                TextImageRelation = TextImageRelation.ImageAboveText,
                FlatStyle = FlatStyle.Flat
            };
            button.MouseDown += (s, e) => dragStart = e.Location;
            button.MouseMove += Button_MouseMove;
            button.DoubleClick += (s, e) => Globals.FrmConfig?.AddBlockDblClick((Button)s);
            pnlButtons.Controls.Add(button);
            return button;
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
