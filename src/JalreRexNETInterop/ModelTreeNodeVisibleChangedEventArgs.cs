/*
 * Event data pairing an objects string with a visibility flag, both read-only after construction.
 */
using System;
using System.Runtime.InteropServices;

namespace JalreRexNETInterop
{
    public class ModelTreeNodeVisibleChangedEventArgs : EventArgs
    {
        private string objects;
        private bool visible;

        /// <summary>
        /// The U1 marshaling makes the flag a one-byte bool for native callers, and a null string
        /// is stored as it is.
        /// </summary>
        public ModelTreeNodeVisibleChangedEventArgs(string szObjects, [MarshalAs(UnmanagedType.U1)] bool visible)
        {
            objects = szObjects;
            this.visible = visible;
        }

        public string ObjectsString => objects;

        public bool Visible
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get => visible;
        }
    }
}
