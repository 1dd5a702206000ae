/*
 * Shows a red validation message with a 16x16 icon beside a given control, either just below it or
 * 16 pixels above it depending on LabelLocation. Each ShowError overload calls InitError to
 * position, fill and show both parts, then attaches them to the control's parent or to a supplied
 * parent. When a positive delay in milliseconds is given, a timer hides them once it elapses. Any
 * text change in the validated control also hides them, and Hide hides them at once.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace EllaNor.Objects
{
    public class ErrorLabel
    {
        private Label MsgLabel;
        public PictureBox ErrorImage;
        /// <summary>
        /// Set to Bottom by the constructor; any other value makes InitError place the message 16
        /// pixels above the control.
        /// </summary>
        public Location LabelLocation;
        /// <summary>
        /// Created only by the auto-hide overloads, and a new one is made on each such call.
        /// </summary>
        private Timer timer;

        public ErrorLabel()
        {
            MsgLabel = new Label();
            ErrorImage = new PictureBox();
            ErrorImage.Size = new Size(16, 16);
            MsgLabel.ForeColor = Color.Crimson;
            // Keeps the label's default font family and only changes the size to 9 points.
            MsgLabel.Font = new Font(MsgLabel.Font.Name, 9.0F);
            MsgLabel.AutoSize = true;

            LabelLocation = Location.Bottom;
        }
        public ErrorLabel(string iconPath) : this()
        {
            // If the file does not exist, the icon stays empty but keeps its 16x16 size, so the
            // message text is still shifted right by 16.
            if (File.Exists(iconPath))
            {
                ErrorImage.Load(iconPath);
                ErrorImage.Width = 16;
                ErrorImage.Height = 16;
            }
        }
        public void Hide()
        {
            MsgLabel.Hide();
            ErrorImage.Hide();
        }
        public void ShowError(string msg, Control validatedControl)
        {

            InitError(msg, validatedControl);
            // Both parts share the validated control's parent, so the Left/Top values computed in
            // InitError are in the same coordinate space as the control.
            ErrorImage.Parent = validatedControl.Parent;
            MsgLabel.Parent = validatedControl.Parent;
            MsgLabel.Refresh();
        }
        private void InitError(string msg, Control validatedControl)
        {
            Point pt;

            if (LabelLocation == Location.Bottom)
            {
                // For example, a control at Left 10, Top 40, Height 20 puts the icon at (10,60)
                // and the label at (26,60).
                pt = new System.Drawing.Point(validatedControl.Left, validatedControl.Top + validatedControl.Height);
            }
            else
            {
                // 16 matches the icon height, so the icon ends exactly at the control's top edge.
                pt = new System.Drawing.Point(validatedControl.Left, validatedControl.Top - 16);
            }

            ErrorImage.Location = pt;
            // Moves the text right by the icon width so it starts just after the icon.
            pt.X = pt.X + 16;

            MsgLabel.Location = pt;
            MsgLabel.Text = msg;

            MsgLabel.BringToFront();
            ErrorImage.BringToFront();

            MsgLabel.Visible = true;
            ErrorImage.Visible = true;
            validatedControl.Focus();
            // Hooks the handler that hides the message as soon as the user edits the control.
            validatedControl.TextChanged += new EventHandler(ValidatedControl_TextChanged);
        }
        /// <summary>
        /// Shows the message for a while before auto hiding
        /// </summary>
        public void ShowError(string msg, Control validatedControl, int autoHideTime)
        {
            ShowError(msg, validatedControl);
            // Zero or a negative value means no timer, so the message stays until the text changes
            // or Hide is called.
            if (autoHideTime > 0)
            {
                timer = new Timer();
                timer.Interval = autoHideTime;
                timer.Tick += Timer_Tick;
                timer.Start();
            }
        }

        public void ShowError(string msg, Control validatedControl, int autoHideTime, Control parent, int top)
        {
            InitError(msg, validatedControl);
            ErrorImage.Parent = parent;
            MsgLabel.Parent = parent;
            MsgLabel.BringToFront();
            ErrorImage.BringToFront();
            // A positive top replaces only the vertical position from InitError; the horizontal
            // position still comes from the validated control.
            if (top > 0)
            {
                //display on top of the control
                ErrorImage.Top = top;
                MsgLabel.Top = top;
            }
            if (autoHideTime > 0)
            {
                timer = new Timer();
                timer.Interval = autoHideTime;
                timer.Tick += Timer_Tick;
                timer.Start();
            }
        }


        private void Timer_Tick(Object sender, EventArgs e)
        {
            // Disabling the timer makes the auto-hide fire only once.
            timer.Enabled = false;
            MsgLabel.Visible = false;
            ErrorImage.Visible = false;
        }

        private void ValidatedControl_TextChanged(object sender, EventArgs e)
        {
            //Disappear as soon as user starts fixing the error
            MsgLabel.Visible = false;
            ErrorImage.Visible = false;
        }
    }
}
