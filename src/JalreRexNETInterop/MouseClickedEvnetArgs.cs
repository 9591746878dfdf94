/*
 * Event data for a mouse click: the point and whether the click contained a model, read-only after
 * construction.
 */
using System;
using System.Runtime.InteropServices;

namespace JalreRexNETInterop
{
    public class MouseClickedEvnetArgs : EventArgs
    {
        private int mousePoint_x;
        private int mousePoint_y;
        private bool bContainsModel;

        /// <summary>
        /// The bool is marshaled as one byte, so a native caller passes 0 for false and any nonzero
        /// byte for true.
        /// </summary>
        public MouseClickedEvnetArgs(int x, int y, [MarshalAs(UnmanagedType.U1)] bool bContainsModel)
        {
            mousePoint_x = x;
            mousePoint_y = y;
            this.bContainsModel = bContainsModel;
        }

        public int X => mousePoint_x;

        public int Y => mousePoint_y;

        public bool ContainsModel
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get => bContainsModel;
        }
    }
}
