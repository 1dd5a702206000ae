/*
 * Shows a borderless, half-opaque overlay whose LightGray panels become see-through because
 * LightGray is the form's TransparencyKey. The overlay types its label text out one character per
 * timer tick, then reveals the second panel and an OK button that closes the form. SetHighlight
 * positions a panel and moves the label and button beside the first one.
 */
using System;
using System.Windows.Forms;
using Syncfusion.Windows.Forms;

namespace EllaNor.TutorialForms
{
    public partial class FormDrag : MetroForm
    {
        int Counter;
        String text;

        public FormDrag()
        {
            InitializeComponent();
            text = lblDrag.Text;
            lblDrag.Text = "";
        }

        /// <summary>
        /// A highlightNumber of 1 moves pnlHighlight and any other value moves pnlHighlight2. The
        /// label and button always follow pnlHighlight, whichever panel was moved.
        /// </summary>
        public void SetHighlight(int left, int top, int width, int height, int highlightNumber)
        {
            Panel selectedHighlight;

            if (highlightNumber == 1)
                selectedHighlight = pnlHighlight;
            else
                selectedHighlight = pnlHighlight2;
            


            selectedHighlight.Left = left;
            selectedHighlight.Top = top;
            selectedHighlight.Width = width;
            selectedHighlight.Height = height;
            lblDrag.Left = pnlHighlight.Left + pnlHighlight.Width + 5;
            lblDrag.Top = pnlHighlight.Top;

            btnDrag.Left = lblDrag.Left + 40;
            btnDrag.Top = lblDrag.Top + 80;
        }
        

        public void ShowText()
        {
            Counter = 0;
            timer1.Start();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {

            // Counter runs from 0 up to text.Length. A 3-character text shows "", then 1, 2 and 3
            // characters over four ticks before the timer stops.
            lblDrag.Text = text.Substring(0, Counter);
            Counter ++;
            if (Counter > text.Length)
            {
                timer1.Stop();
                pnlHighlight2.Show();
                btnDrag.Show();
            }
        }

        private void FormDrag_Load(object sender, EventArgs e)
        {
            ShowText();
        }

        private void btnDrag_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
