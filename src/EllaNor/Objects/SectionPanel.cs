/*
 * Composes a flat, bordered gradient panel from two parts: a top caption strip holding a label and
 * a picture, and a flow layout area that fills the rest. Text reads and writes the caption label,
 * and BoldText switches the label font between bold and regular.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;

namespace EllaNor.Objects
{
    public class SectionPanel : GradientPanel
    {
        public int DefaultHeight { get; set; }

        public FlowLayoutPanel LayoutPanel = new FlowLayoutPanel();
        public Label CaptionLabel = new Label();
        public Panel CaptionPanel = new Panel();
        public PictureBox CaptionImage = new PictureBox();

        public override string Text
        {
            get
            {
                return CaptionLabel.Text;
            }
            set
            {
                CaptionLabel.Text = value;
            }
        }

        public bool BoldText
        {
            get
            {
                return CaptionLabel.Font.Bold;
            }
            set
            {
                SetCaptionStyle(value);
            }
        }

        public void SetPadding(Padding padding)
        {
            LayoutPanel.Padding = padding;
        }
        

        /// <summary>
        /// Builds a new font from the current one with only the chosen style, so any other style
        /// such as italic is dropped.
        /// </summary>
        private void SetCaptionStyle(bool value)
        {
            CaptionLabel.Font = new Font(CaptionLabel.Font, value ? FontStyle.Bold : FontStyle.Regular);
        }

        public SectionPanel()
        {
            Border3DStyle = Border3DStyle.Flat;
            BorderStyle = BorderStyle.FixedSingle;
            BorderColor = Color.Turquoise;

            // LayoutPanel is added before CaptionPanel because WinForms docks controls from the
            // end of the collection first. The caption therefore takes its 16-pixel top strip, and
            // the fill area gets what remains.
            Controls.Add(LayoutPanel);
            LayoutPanel.Dock = DockStyle.Fill;

            Controls.Add(CaptionPanel);
            CaptionPanel.Height = 16;
            CaptionPanel.Dock = DockStyle.Top;
            CaptionPanel.Text = "";
            CaptionPanel.Controls.Add(CaptionLabel);
            CaptionPanel.Controls.Add(CaptionImage);
        }

        public SectionPanel(string Caption) : this()
        {
            Text = Caption;
        }

        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            SuspendLayout();
            // SectionPanel
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            ResumeLayout(false);
        }
    }



}
