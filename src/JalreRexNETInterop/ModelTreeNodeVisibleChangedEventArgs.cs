using System;
using System.Runtime.InteropServices;

namespace JalreRexNETInterop
{
    /// <summary>
    /// Visible is marshaled as a one-byte bool for native callers.
    /// </summary>
    public class ModelTreeNodeVisibleChangedEventArgs : EventArgs
    {
        private string szObejcts;
        private bool visible;

        public ModelTreeNodeVisibleChangedEventArgs(string szObjects, [MarshalAs(UnmanagedType.U1)] bool visible)
        {
            szObejcts = szObjects;
            this.visible = visible;
        }

        public string ObjectsString => szObejcts;

        public bool Visible
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get => visible;
        }
    }
}
