/*
 * Event data for a view toolbar button: its number and a Cancel flag derived from a second int.
 */
using System;
using System.Runtime.InteropServices;

namespace JalreRexNETInterop
{
    public class ViewToolbarArgs : EventArgs
    {
        private int buttonNum;
        private bool bCancel;

        public ViewToolbarArgs(int btnNum, int useViewChaging)
        {
            buttonNum = btnNum;
            // Only the value 1 leaves Cancel false; for example, 0 or 2 sets it true.
            bCancel = useViewChaging != 1;
        }

        public int button => buttonNum;

        public bool Cancel
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get => bCancel;
            [param: MarshalAs(UnmanagedType.U1)]
            set => bCancel = value;
        }
    }
}
