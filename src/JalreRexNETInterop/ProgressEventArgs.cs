/*
 * Event data holding a progress mode and a percent as ints; the percent is not clamped, so any int
 * value passes through.
 */
using System;

namespace JalreRexNETInterop
{
    public class ProgressEventArgs : EventArgs
    {
        private int ProgressMode;
        private int ProgressPercent;

        public ProgressEventArgs(int mode, int percent)
        {
            ProgressMode = mode;
            ProgressPercent = percent;
        }

        public int Mode => ProgressMode;

        public int Percent => ProgressPercent;
    }
}
