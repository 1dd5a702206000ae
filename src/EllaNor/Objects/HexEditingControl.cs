using System;
using System.Text;
using System.Windows.Forms;

namespace EllaNor.Objects
{
    /// <summary>
    /// The editing control of a DataGridViewHexCell: a text box that takes hex digits and spaces
    /// only, in upper case. Its formatted value is the text as typed ("01 A2 FF"); the grid's
    /// owner parses it.
    /// </summary>
    public class HexEditingControl : TextBox, IDataGridViewEditingControl
    {
        private bool valueChanged;

        public HexEditingControl()
        {
            CharacterCasing = CharacterCasing.Upper;
            BorderStyle = BorderStyle.None;
        }

        /// <summary>
        /// Shows the cell's value: text as it is, a byte array as space-separated hex pairs.
        /// </summary>
        public void InitValue(object value)
        {
            Text = ToHexText(value);
            valueChanged = false;
            SelectAll();
        }

        /// <summary>
        /// Hex text of a value: a byte array gives "01 A2 FF", null or DBNull gives "", anything
        /// else its ToString().
        /// </summary>
        public static string ToHexText(object value)
        {
            if (value == null || value is DBNull)
            {
                return "";
            }
            byte[] bytes = value as byte[];
            if (bytes != null)
            {
                StringBuilder text = new StringBuilder();
                for (int i = 0; i < bytes.Length; i++)
                {
                    if (i > 0)
                    {
                        text.Append(' ');
                    }
                    text.Append(bytes[i].ToString("X2"));
                }
                return text.ToString();
            }
            return value.ToString().ToUpperInvariant();
        }

        private static bool IsHexChar(char c)
        {
            return (c >= '0' && c <= '9') || (c >= 'a' && c <= 'f') || (c >= 'A' && c <= 'F') || c == ' ';
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Control characters (backspace, Ctrl+C/V/X/A) pass; other characters only if hex.
            if (!char.IsControl(e.KeyChar) && !IsHexChar(e.KeyChar))
            {
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            // Pasted or assigned text keeps only its hex digits and spaces, in upper case.
            string text = Text;
            StringBuilder clean = new StringBuilder(text.Length);
            foreach (char c in text)
            {
                if (IsHexChar(c))
                {
                    clean.Append(char.ToUpperInvariant(c));
                }
            }
            if (clean.ToString() != text)
            {
                int caret = Math.Min(SelectionStart, clean.Length);
                Text = clean.ToString();
                SelectionStart = caret;
                return;
            }
            NotifyValueChanged();
            base.OnTextChanged(e);
        }

        /// <summary>
        /// Only the user's own changes (the box has the focus) make the cell dirty; the text the
        /// grid and InitValue put in when editing starts does not.
        /// </summary>
        private void NotifyValueChanged()
        {
            if (!Focused)
            {
                return;
            }
            valueChanged = true;
            if (EditingControlDataGridView != null)
            {
                EditingControlDataGridView.NotifyCurrentCellDirty(true);
            }
        }

        #region IDataGridViewEditingControl

        public DataGridView EditingControlDataGridView { get; set; }

        public object EditingControlFormattedValue
        {
            get { return Text; }
            set { Text = value as string ?? ToHexText(value); }
        }

        public int EditingControlRowIndex { get; set; }

        public bool EditingControlValueChanged
        {
            get { return valueChanged; }
            set { valueChanged = value; }
        }

        public Cursor EditingPanelCursor
        {
            get { return Cursors.IBeam; }
        }

        public bool RepositionEditingControlOnValueChange
        {
            get { return false; }
        }

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            Font = dataGridViewCellStyle.Font;
            ForeColor = dataGridViewCellStyle.ForeColor;
            if (dataGridViewCellStyle.BackColor.A < 255)
            {
                // A text box can't be transparent; the grid's opaque background colour stands in.
                BackColor = EditingControlDataGridView != null ? EditingControlDataGridView.BackgroundColor : System.Drawing.SystemColors.Window;
            }
            else
            {
                BackColor = dataGridViewCellStyle.BackColor;
            }
            TextAlign = HorizontalAlignment.Left;
        }

        public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Left:
                    // Left stays in the box unless the caret is at its start.
                    return SelectionLength != 0 || SelectionStart > 0;
                case Keys.Right:
                    return SelectionLength != 0 || SelectionStart < Text.Length;
                case Keys.Home:
                case Keys.End:
                    return SelectionLength != Text.Length;
                case Keys.Delete:
                    return SelectionLength > 0 || SelectionStart < Text.Length;
                default:
                    return !dataGridViewWantsInputKey;
            }
        }

        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return Text;
        }

        public void PrepareEditingControlForEdit(bool selectAll)
        {
            if (selectAll)
            {
                SelectAll();
            }
            else
            {
                SelectionStart = Text.Length;
            }
        }

        #endregion
    }
}
