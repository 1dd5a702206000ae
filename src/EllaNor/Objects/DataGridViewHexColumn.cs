/*
 * Makes a grid column whose cells are hex cells. Only a hex cell, or null, can become its
 * template, so every row the grid adds gets that cell type.
 */
using System;
using System.Windows.Forms;

namespace EllaNor.Objects
{
    /// <summary>
    /// A grid column of hex data cells (DataGridViewHexCell), edited with a HexEditingControl.
    /// </summary>
    public class DataGridViewHexColumn : DataGridViewColumn
    {
        public DataGridViewHexColumn() : base(new DataGridViewHexCell())
        {
        }

        public override DataGridViewCell CellTemplate
        {
            get
            {
                return base.CellTemplate;
            }
            set
            {
                // A non-hex template throws before the base setter runs, so the old template stays
                // in place.
                if (value != null && !(value is DataGridViewHexCell))
                {
                    throw new InvalidCastException("The cell template of a DataGridViewHexColumn must be a DataGridViewHexCell.");
                }
                base.CellTemplate = value;
            }
        }
    }
}
