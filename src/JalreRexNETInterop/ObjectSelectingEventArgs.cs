/*
 * Event data for a selection that can be cancelled: the index arrives as a boxed value and Cancel
 * starts false.
 */
using System;
using System.Runtime.InteropServices;

namespace JalreRexNETInterop
{
    public class ObjectSelectingEventArgs : EventArgs
    {
        private ValueType nIndex;
        private bool bCancel;

        public ObjectSelectingEventArgs(ValueType index)
        {
            nIndex = index;
            bCancel = false;
        }

        public ValueType Index => nIndex;

        public bool Cancel
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get => bCancel;
            // The public setter lets a handler turn Cancel on or off after construction.
            [param: MarshalAs(UnmanagedType.U1)]
            set => bCancel = value;
        }
    }
}
