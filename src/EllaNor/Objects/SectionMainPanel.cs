/*
 * Makes a collapsible section panel with a bold caption, a right-docked expand picture and padding
 * around its contents, and collects child bus panels both in BusPanels and in the layout area.
 * Clicking the caption panel, the caption label or the picture toggles the expanded state through
 * SetExpanded, which swaps the picture and resizes the panel.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;

namespace EllaNor.Objects
{
    class SectionMainPanel : SectionPanel
    {

        public enum MainSectionType
        {
            Logging,
            Partition,
            Transmition,
            Routing
        }

        public MainSectionType SectionType { get; set; }

        PictureBox PicExpand { get; set; }

        public Image ImageExpand { get; set; }
        public Image ImageCollapse { get; set; }
        public List<SectionBusPanel> BusPanels = new List<SectionBusPanel>();

        bool _Expanded = true;
        public bool Expanded
        {
            get
            {
                return _Expanded;
            }
            set
            {
                SetExpanded(value);
            }
        }

        /// <summary>
        /// Collapsing pins both the minimum and the current height to the 20-pixel caption strip.
        /// Expanding only raises MinimumSize to DefaultHeight, which WinForms applies by growing
        /// the control, so DefaultHeight must be set beforehand or the panel stays 20 pixels high.
        /// </summary>
        private void SetExpanded(bool value)
        {
            _Expanded = value;
            PicExpand.Image = value ? ImageExpand : ImageCollapse;
            if (!value)
            {
                MinimumSize = new Size(Width, 20);
                Height = 20;
            }
            else
            {
                MinimumSize = new Size(Width, DefaultHeight);
            }
        }

        public SectionMainPanel()
        {
            Init();
        }

        private void Init()
        {
            SetPadding(new Padding(7, 7, 0, 0));
            
            CaptionPanel.BackColor = Color.MintCream;
            CaptionLabel.ForeColor = Color.Black;

            CaptionPanel.Click += CaptionPanel_Click;
            BoldText = true;
            BorderColor = Color.White;

            PicExpand = new PictureBox();
            PicExpand.SizeMode = PictureBoxSizeMode.AutoSize;
            PicExpand.Parent = CaptionPanel;

            PicExpand.Top = 0;

            PicExpand.Dock = DockStyle.Right;
            PicExpand.MouseClick += PicExpand_MouseClick;
            CaptionLabel.MouseClick += PicExpand_MouseClick;
        }

        private void PicExpand_MouseClick(object sender, MouseEventArgs e)
        {
            SetExpanded(!_Expanded);
        }

        private void CaptionPanel_Click(object sender, EventArgs e)
        {
            SetExpanded(!_Expanded);
        }

        public SectionMainPanel(string Caption) : base(Caption)
        {
            Init();
        }

        /// <summary>
        /// Adds the panel to BusPanels and to the layout area in one step, so the two stay in the
        /// same order.
        /// </summary>
        public void AddBusPanel(SectionBusPanel busPanel)
        {
            BusPanels.Add(busPanel);
            LayoutPanel.Controls.Add(busPanel);
        }



    }



}
