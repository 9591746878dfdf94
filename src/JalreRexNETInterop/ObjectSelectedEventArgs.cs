using System;

namespace JalreRexNETInterop
{
    /// <summary>
    /// Carries the selected objects as a single string.
    /// </summary>
    public class ObjectSelectedEventArgs : EventArgs
    {
        private string szObejcts;

        public ObjectSelectedEventArgs(string szObjects)
        {
            szObejcts = szObjects;
        }

        public string ObjectsString => szObejcts;
    }
}
