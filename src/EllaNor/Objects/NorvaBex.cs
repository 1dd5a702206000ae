/*
 * Provides a DataGridView subclass that turns on double buffering when constructed.
 */
using System.Windows.Forms;

namespace EllaNor.Objects
{
    class NorvaBex : DataGridView
    {
        public NorvaBex()
        {
            this.DoubleBuffered = true;
        }
    }
}
