using System;
using System.Runtime.CompilerServices;

namespace JalreRexNETInterop
{
    /// <summary>
    /// Review ids are always held in an array; the single-id constructor makes an array of length
    /// 1.
    /// </summary>
    public class ReviewEventArgs : EventArgs
    {
        private int Kind;

        private int[] ID;

        /// <summary>
        /// reviewID must point to num ints; the data is copied, so the caller may free its buffer
        /// afterwards.
        /// </summary>
        public unsafe ReviewEventArgs(int eventKind, int* reviewID, int num)
        {
            Kind = eventKind;
            ID = new int[num];
            int num2 = 0;
            if (0 < num)
            {
                do
                {
                    ref int reference = ref ID[num2];
                    reference = *(int*)(num2 * 4 + (nint)reviewID);
                    num2++;
                }
                while (num2 < num);
            }
        }

        public ReviewEventArgs(int eventKind, int reviewID)
        {
            Kind = eventKind;
            int[] iD = new int[1]
            {
            reviewID
            };
            ID = iD;
        }

        public int EventKind => Kind;

        /// <summary>
        /// Throws IndexOutOfRangeException when the event was built with num equal to 0.
        /// </summary>
        public int ReviewID => ID[0];

        /// <summary>
        /// Multi is true only when two or more ids are present.
        /// </summary>
        public bool Multi => ID.Length > 1;

        public int[] ReviewItems => ID;
    }
}
