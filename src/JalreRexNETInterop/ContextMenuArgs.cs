/*
 * Event data carrying a mouse point and a context menu kind as ints, set once by the constructor
 * and read-only afterwards.
 */
using System;

namespace JalreRexNETInterop
{
    public class ContextMenuArgs : EventArgs
    {
        private int mousePoint_x;
        private int mousePoint_y;
        private int contextMenuKind;

        public ContextMenuArgs(int x, int y, int kind)
        {
            mousePoint_x = x;
            mousePoint_y = y;
            contextMenuKind = kind;
        }

        public int X => mousePoint_x;

        public int Y => mousePoint_y;

        public int ContextMenuKind => contextMenuKind;
    }
}
