/*
 * Event data holding an event kind and one or more review IDs, kept as a managed array by both
 * constructors.
 */
using System;
using System.Runtime.CompilerServices;

namespace JalreRexNETInterop
{
    public class ReviewEventArgs : EventArgs
    {
        private int Kind;

        private int[] reviewIDs;

        public unsafe ReviewEventArgs(int eventKind, int* reviewID, int num)
        {
            Kind = eventKind;
            // Copies num ints out of the native buffer; num 0 leaves an empty array, and a
            // negative num makes this allocation throw OverflowException.
            reviewIDs = new int[num];
            int index = 0;
            if (0 < num)
            {
                do
                {
                    reviewIDs[index] = reviewID[index];
                    index++;
                }
                while (index < num);
            }
        }

        public ReviewEventArgs(int eventKind, int reviewID)
        {
            Kind = eventKind;
            reviewIDs = new int[] { reviewID };
        }

        public int EventKind => Kind;

        /// <summary>
        /// With an empty array this throws IndexOutOfRangeException; Multi is true only for two or
        /// more IDs.
        /// </summary>
        public int ReviewID => reviewIDs[0];

        public bool Multi => reviewIDs.Length > 1;

        public int[] ReviewItems => reviewIDs;
    }
}
