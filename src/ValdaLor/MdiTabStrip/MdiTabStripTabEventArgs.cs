/*
 * Carries the MdiTab that MdiTabStrip added or removed when it raises TabShown or TabClosed.
 */
using System;

namespace ValdaLor.MdiTabStrip
{
    public class MdiTabStripTabEventArgs : EventArgs
    {
        public MdiTabStripTabEventArgs(MdiTab tab)
        {
            Tab = tab;
        }

        public MdiTab Tab { get; private set; }
    }
}
