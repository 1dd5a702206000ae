using System.Windows.Forms;

namespace FennoRel.Helpers
{
    public static class FileDialogExtensions
    {
        /// <summary>
        /// The "Text|*.ext" pair of Filter that FilterIndex (one-based) selects; the first pair
        /// when FilterIndex is out of range, and "" when Filter is empty.
        /// </summary>
        public static string SelectedFilter(this FileDialog dialog)
        {
            string[] parts = (dialog.Filter ?? "").Split('|');
            int pairs = parts.Length / 2;
            if (pairs == 0)
            {
                return "";
            }
            int index = dialog.FilterIndex;
            if (index < 1 || index > pairs)
            {
                index = 1;
            }
            return parts[2 * (index - 1)] + "|" + parts[2 * (index - 1) + 1];
        }
    }
}
