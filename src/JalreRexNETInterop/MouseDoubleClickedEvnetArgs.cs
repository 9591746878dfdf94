/*
 * Event data for a double click: the mouse point and a node index, stored as given with no range
 * check.
 */
using System;

namespace JalreRexNETInterop
{
    public class MouseDoubleClickedEvnetArgs : EventArgs
    {
        private int mousePoint_x;
        private int mousePoint_y;
        private int nodeIndex;

        public MouseDoubleClickedEvnetArgs(int x, int y, int index)
        {
            mousePoint_x = x;
            mousePoint_y = y;
            nodeIndex = index;
        }

        public int X => mousePoint_x;

        public int Y => mousePoint_y;

        public int NodeIndex => nodeIndex;
    }
}
