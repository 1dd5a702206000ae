using System.Drawing;
using System.Windows.Forms;

namespace EllaNor.Objects
{
    /// <summary>
    /// Shows a control with a short slide.
    /// </summary>
    public static class Animation
    {
        public enum Effect
        {
            Slide
        }

        public enum AnimationDirection
        {
            RightToLeftIn
        }

        /// <summary>
        /// The control slides in from the right edge of its parent to where it stands, in about
        /// duration milliseconds.
        /// </summary>
        public static void Animate(Control control, Effect effect, int duration, AnimationDirection direction)
        {
            Point target = control.Location;
            int distance = control.Parent == null ? 0 : control.Parent.ClientSize.Width - target.X;
            const int steps = 10;
            control.Location = new Point(target.X + distance, target.Y);
            control.Visible = true;
            control.BringToFront();
            var timer = new Timer { Interval = System.Math.Max(1, duration / steps) };
            int step = 0;
            timer.Tick += (s, e) =>
            {
                step++;
                control.Location = new Point(target.X + distance * (steps - step) / steps, target.Y);
                if (step < steps)
                    return;
                timer.Stop();
                timer.Dispose();
            };
            timer.Start();
        }
    }
}
