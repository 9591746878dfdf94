/*
 * Event data for a review that is about to be deleted: its ID and a Cancel flag.
 */
using System;
using System.Runtime.InteropServices;

namespace JalreRexNETInterop
{
    public class ReviewDeletingEventArgs : EventArgs
    {
        private int ID;
        private bool bCancel;

        public ReviewDeletingEventArgs(int reviewID)
        {
            ID = reviewID;
            // Cancel starts false, and only a call to the public setter turns it on.
            bCancel = false;
        }

        public int ReviewID => ID;

        public bool Cancel
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get => bCancel;
            [param: MarshalAs(UnmanagedType.U1)]
            set => bCancel = value;
        }
    }
}
