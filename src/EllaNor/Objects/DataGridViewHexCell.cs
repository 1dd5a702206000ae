/*
 * A DataGridView text-box cell that edits its value through HexEditingControl. EditType makes the
 * grid create that control, and InitializeEditingControl left-aligns the editor, runs the base
 * setup and then hands the cell's Value to the control.
 */
using System.Windows.Forms;

namespace EllaNor.Objects
{
    public class DataGridViewHexCell : System.Windows.Forms.DataGridViewTextBoxCell
    {
        public DataGridViewHexCell() : base() { }
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            dataGridViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            HexEditingControl ctl;
            // The cast yields null when the grid's editing control is not a HexEditingControl, and
            // in that case InitValue is skipped.
            ctl = this.DataGridView.EditingControl as HexEditingControl;
            // Mono's text box cell puts its own editing control in place, which shows the text as it is.
            ctl?.InitValue(this.Value);
        }

        public override System.Type EditType
        {
            get
            {
                return typeof(HexEditingControl);
            }
        }

        public override System.Type ValueType
        {
            get
            {
                return typeof(string);
            }
        }

        /// <summary>
        /// Each call returns a new 8-byte array, so new rows never share one buffer.
        /// </summary>
        public override object DefaultNewRowValue
        {
            get { return new byte[8]; }
        }
    }
}
