/*
 * Event data for the end of a handle drag, holding nine floats in three groups of x, y and z: a
 * move, a rotation and a handle position.
 */
using System;

namespace JalreRexNETInterop
{
    public class ObjectHandleDragFinishedEventArgs : EventArgs
    {
        private float move_x;
        private float move_y;
        private float move_z;
        private float rotate_x;
        private float rotate_y;
        private float rotate_z;
        private float handle_pos_x;
        private float handle_pos_y;
        private float handle_pos_z;

        /// <summary>
        /// The nine arguments must come in that order, move then rotate then handle position, each
        /// as x, y, z; since all are plain floats, swapping two arguments silently swaps the
        /// matching properties.
        /// </summary>
        public ObjectHandleDragFinishedEventArgs(float move_X, float move_Y, float move_Z, float rotate_X, float rotate_Y, float rotate_Z, float handlePos_X, float handlePos_Y, float handlePos_Z)
        {
            move_x = move_X;
            move_y = move_Y;
            move_z = move_Z;
            rotate_x = rotate_X;
            rotate_y = rotate_Y;
            rotate_z = rotate_Z;
            handle_pos_x = handlePos_X;
            handle_pos_y = handlePos_Y;
            handle_pos_z = handlePos_Z;
        }

        public float moveX => move_x;

        public float moveY => move_y;

        public float moveZ => move_z;

        public float rotateX => rotate_x;

        public float rotateY => rotate_y;

        public float rotateZ => rotate_z;

        public float handlePosX => handle_pos_x;

        public float handlePosY => handle_pos_y;

        public float handlePosZ => handle_pos_z;
    }
}
