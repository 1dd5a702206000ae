/*
 * Builds a 75-pixel section panel whose caption can show a right-docked settings picture and whose
 * layout area accepts drops. Double-clicks on the layout area, caption label or caption panel, and
 * single clicks on the settings picture, all go to DblClickDelegate. Clicks on the assigned
 * BusButton go to BusButtonClickDelegate. Moving the mouse over the layout area shows DragImage
 * only while the area holds few enough controls, and leaving the area hides it again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using System.Linq;
using EllaNor.Busses;

namespace EllaNor.Objects
{
    public class SectionBusPanel : SectionPanel
    {
        public Bus Bus;
        public PictureBox SettingsImage { get; set; }
        private ConfigButton busButton;
        /// <summary>
        /// Swapping the button moves the click handler from the old button to the new one, so a
        /// replaced button stops raising BusButtonClickDelegate. Assigning the same button twice
        /// still leaves exactly one subscription.
        /// </summary>
        public ConfigButton BusButton
        {
            get { return busButton; }
            set
            {
                if (busButton != null)
                    busButton.MouseClick -= BusButton_MouseClick;
                busButton = value;
                if (busButton != null)
                    busButton.MouseClick += BusButton_MouseClick;
            }
        }

        public BusDoubleClick DblClickDelegate;
        public BusClick BusButtonClickDelegate;
        public PictureBox DragImage;

        public delegate void BusDoubleClick(SectionBusPanel busPanel);
        public delegate void BusClick(SectionBusPanel busPanel);

        private void Init()
        {
            LayoutPanel.AllowDrop = true;
            BoldText = false;
            base.Height = 75;
            this.BackColor = Color.WhiteSmoke;
            this.BorderColor = Color.White;
            LayoutPanel.MouseMove += SectionBusPanel_MouseMove;
            LayoutPanel.MouseLeave += SectionBusPanel_MouseLeave;
            LayoutPanel.DoubleClick += LayoutPanel_DoubleClick;
            CaptionLabel.DoubleClick += LayoutPanel_DoubleClick;
            CaptionPanel.DoubleClick += LayoutPanel_DoubleClick;
            CaptionLabel.AutoSize = true;

            SettingsImage = new PictureBox();
            SettingsImage.SizeMode = PictureBoxSizeMode.AutoSize;
            SettingsImage.Parent = CaptionPanel;
            SettingsImage.Dock = DockStyle.Right;
            SettingsImage.Top = 0;
            // A single click on the settings picture is handled the same way as a double-click on
            // the panel.
            SettingsImage.MouseClick += LayoutPanel_DoubleClick;
            SettingsImage.MouseLeave += SettingsImage_MouseLeave;
            SettingsImage.Hide();
        }

        private void BusButton_MouseClick(object sender, MouseEventArgs e)
        {
            BusButtonClickDelegate?.Invoke(this);
        }

        private void SettingsImage_MouseLeave(object sender, EventArgs e)
        {
            SettingsImage?.Hide();
        }

        private void LayoutPanel_DoubleClick(object sender, EventArgs e)
        {
            DblClickDelegate?.Invoke(this);
        }

        private void SectionBusPanel_MouseLeave(object sender, EventArgs e)
        {
            DragImage?.Hide();
        }

        /// <summary>
        /// The drag image shows only when the layout area holds at most one control, or at most two
        /// when a BusButton is set; with a button and two controls it shows, and once a third
        /// control is added it stays hidden.
        /// </summary>
        private void SectionBusPanel_MouseMove(object sender, MouseEventArgs e)
        {
            if (BusButton == null && LayoutPanel.Controls.Count < 2
                || (BusButton != null) && LayoutPanel.Controls.Count < 3)
            {
                DragImage?.Show();
            }
        }

        public SectionBusPanel()
        {
            Init();
        }

        public SectionBusPanel(string Caption) : base(Caption)
        {
            Init();
        }

        public void Clear()
        {
            LayoutPanel.Controls.Clear();
        }

    }
}
