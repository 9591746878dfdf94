/*
 * Event data holding the ID of one review, exposed as ReviewID.
 */
using System;

namespace JalreRexNETInterop
{
    public class ReviewDeletedEventArgs : EventArgs
    {
        private int ID;

        public ReviewDeletedEventArgs(int reviewID)
        {
            ID = reviewID;
        }

        public int ReviewID => ID;
    }
}
