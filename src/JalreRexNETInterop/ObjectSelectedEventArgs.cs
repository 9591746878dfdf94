/*
 * Event data holding one objects string, stored as given, null included, and read back by
 * ObjectsString.
 */
using System;

namespace JalreRexNETInterop
{
    public class ObjectSelectedEventArgs : EventArgs
    {
        private string objects;

        public ObjectSelectedEventArgs(string szObjects)
        {
            objects = szObjects;
        }

        public string ObjectsString => objects;
    }
}
