/*
 * Event data for a selection box: its id, kind and an event code, exposed as ID, KIND and EVENT.
 */
using System;

namespace JalreRexNETInterop
{
    public class SelectionBoxArgs : EventArgs
    {
        private int id;
        private int kind;
        private int eventCode;

        /// <summary>
        /// The @ prefix lets the parameter use the event keyword as its name.
        /// </summary>
        public SelectionBoxArgs(int id, int kind, int @event)
        {
            this.id = id;
            this.kind = kind;
            eventCode = @event;
        }

        public int ID => id;

        public int KIND => kind;

        public int EVENT => eventCode;
    }
}
