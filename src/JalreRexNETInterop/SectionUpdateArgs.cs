/*
 * Event data for a section update: a section ID, an update type and a plane index.
 */
using System;

namespace JalreRexNETInterop
{
    public class SectionUpdateArgs : EventArgs
    {
        private int sectionID;
        private int updateType;
        private int planeIndex;

        public SectionUpdateArgs(int id, int type, int plane)
        {
            sectionID = id;
            updateType = type;
            planeIndex = plane;
        }

        public SectionUpdateArgs(int id, int type)
        {
            sectionID = id;
            updateType = type;
            // The two-argument form stores -1 as the plane index, so (3, 1) gives ID 3, Type 1 and
            // PlaneIndex -1.
            planeIndex = -1;
        }

        public int ID => sectionID;

        public int Type => updateType;

        public int PlaneIndex => planeIndex;
    }
}
