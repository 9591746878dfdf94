/*
 * Event data for a base-object move: two type codes, a move offset in three floats, a mouse point,
 * and a managed copy of a native array of group ids.
 */
using System;
using System.Runtime.CompilerServices;

namespace JalreRexNETInterop
{
    public class MouseBaseObjectMoveEventArgs : EventArgs
    {
        private int mouseType;

        private int mouseBaseObjectMoveType;

        private int[] _groupId;

        private float move_x;

        private float move_y;

        private float move_z;

        private int mousePoint_x;

        private int mousePoint_y;

        public unsafe MouseBaseObjectMoveEventArgs(int mouseEventType, int baseType, int* groupsId, int groupIdNum, float moveX, float moveY, float moveZ, int x, int y)
        {
            mouseType = mouseEventType;
            mouseBaseObjectMoveType = baseType;
            // groupIdNum sets the array length; a negative count makes this allocation throw
            // OverflowException, and zero leaves an empty array with the copy loop skipped.
            _groupId = new int[groupIdNum];
            int index = 0;
            if (0 < groupIdNum)
            {
                do
                {
                    // Reads the element at a byte offset of index * 4, one 4-byte int per element.
                    _groupId[index] = groupsId[index];
                    index++;
                }
                while (index < groupIdNum);
            }

            move_x = moveX;
            move_y = moveY;
            move_z = moveZ;
            mousePoint_x = x;
            mousePoint_y = y;
        }

        public int MouseType => mouseType;

        public int ModeType => mouseBaseObjectMoveType;

        /// <summary>
        /// Returns only the first group id, so with an empty copy it throws
        /// IndexOutOfRangeException.
        /// </summary>
        public int GroupId => _groupId[0];

        /// <summary>
        /// Hands out the stored array itself, so a receiver that changes an element changes it for
        /// every later reader.
        /// </summary>
        public int[] GroupsId => _groupId;

        public float MoveX => move_x;

        public float MoveY => move_y;

        public float MoveZ => move_z;

        public int X => mousePoint_x;

        public int Y => mousePoint_y;
    }
}
