/*
 * Event data carrying one item count, fixed at construction and exposed read-only through Count.
 */
using System;
using System.Diagnostics;

namespace DordeRo.Forms
{
    public class ClipboardEventArgs : EventArgs
    {
        /// <summary>
        /// Hidden from debugger variable windows, so only Count shows the value.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int count;

        public ClipboardEventArgs(int numItems)
        {
            count = numItems;
        }

        public int Count
        {
            get
            {
                return count;
            }
        }
    }

}
