/*
 * Carries a scroll handle and its range, page and position as passed in, with no check that Page
 * or Position lie between Min and Max.
 */
using System;

namespace JalreRexNETInterop
{
    public class ModelTreeScrollUpdateArgs : EventArgs
    {
        private IntPtr scrollHandle;
        private int nMin;
        private int nMax;
        private int nPage;
        private int nPos;

        /// <summary>
        /// Arguments map in order to Handle, Min, Max, Page and Position.
        /// </summary>
        public ModelTreeScrollUpdateArgs(IntPtr handle, int min, int max, int page, int pos)
        {
            scrollHandle = handle;
            nMin = min;
            nMax = max;
            nPage = page;
            nPos = pos;
        }

        public IntPtr Handle => scrollHandle;

        public int Min => nMin;

        public int Max => nMax;

        public int Page => nPage;

        public int Position => nPos;
    }
}
