/*
 * Event data for a 2D context menu request: the mouse point, a menu kind and a selected object
 * type, all plain ints fixed at construction.
 */
using System;

namespace JalreRexNETInterop
{
    public class ContextMenu2DArgs : EventArgs
    {
        private int mousePoint_x;
        private int mousePoint_y;
        private int contextMenuKind;
        private int selectedObjectType;

        /// <summary>
        /// Arguments map in order to X, Y, ContextMenuKind and SelectedObjectType, and none of them
        /// is checked.
        /// </summary>
        public ContextMenu2DArgs(int x, int y, int kind, int type)
        {
            mousePoint_x = x;
            mousePoint_y = y;
            contextMenuKind = kind;
            selectedObjectType = type;
        }

        public int X => mousePoint_x;

        public int Y => mousePoint_y;

        public int ContextMenuKind => contextMenuKind;

        public int SelectedObjectType => selectedObjectType;
    }
}
