/*
 * Carries the index and bounds of a clicked column header cell to event handlers, plus a flag that
 * the handlers can set to mark the click as dealt with.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Selsanix
{
    public class AHeaderClickEventArgs: EventArgs {
        private int       colIndex;
        private Rectangle cellBounds;
        private bool      handled;

        public int ColumnIndex {
            get { return colIndex; }
        }

        public Rectangle CellBounds {
            get { return cellBounds; }
        }

        public bool Handled {
            get { return handled; }
            set { handled = value; }
        }

        public AHeaderClickEventArgs(int aColumnIndex, Rectangle aCellBounds) {
            colIndex = aColumnIndex;
            cellBounds = aCellBounds;
            // Every new instance starts as not handled.
            handled = false;
        }
    }
}
