using System.Drawing;
using System.Windows.Forms;

namespace FennoRel.Helpers
{
    public static class FormHelper
    {
        /// <summary>
        /// Shows the form with its top-left corner at a screen point; with keepOnScreen it is moved
        /// back inside the working area of that screen where it would stick out.
        /// </summary>
        public static void ShowAtPoint(Form form, Point location, bool keepOnScreen)
        {
            form.StartPosition = FormStartPosition.Manual;
            if (keepOnScreen)
            {
                Rectangle area = Screen.FromPoint(location).WorkingArea;
                location.X = System.Math.Max(area.Left, System.Math.Min(location.X, area.Right - form.Width));
                location.Y = System.Math.Max(area.Top, System.Math.Min(location.Y, area.Bottom - form.Height));
            }
            form.Location = location;
            form.Show();
        }
    }
}
