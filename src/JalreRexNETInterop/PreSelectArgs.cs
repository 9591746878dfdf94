/*
 * Event data for a pre-select hit test at a mouse point: five hit flags and three indices, copied
 * as given and read-only afterwards.
 */
using System;
using System.Runtime.InteropServices;

namespace JalreRexNETInterop
{
    public class PreSelectArgs : EventArgs
    {
        private int mousePoint_x;
        private int mousePoint_y;
        private bool bHitNodeSelectionGroup;
        private bool bHitSelectNode;
        private bool bHitReviewSelectionGroup;
        private bool bHitReviewItem;
        private bool bHitSelectionBox;
        private int nodeIndex;
        private int reviewItemIndex;
        private int selectionBoxIndex;

        /// <summary>
        /// Arguments run x, y, then the five flags in the order node group, node, review group,
        /// review, selection box, then the node, review and selection box indices; each flag is a
        /// one-byte bool for native callers.
        /// </summary>
        public PreSelectArgs(int x, int y, [MarshalAs(UnmanagedType.U1)] bool hitNodeGroup, [MarshalAs(UnmanagedType.U1)] bool hitNode, [MarshalAs(UnmanagedType.U1)] bool hitReviewGroup, [MarshalAs(UnmanagedType.U1)] bool hitReview, [MarshalAs(UnmanagedType.U1)] bool hitSelectionBox, int nodeIndex, int reviewIndex, int selectionboxIndex)
        {
            mousePoint_x = x;
            mousePoint_y = y;
            bHitNodeSelectionGroup = hitNodeGroup;
            bHitSelectNode = hitNode;
            bHitReviewSelectionGroup = hitReviewGroup;
            bHitReviewItem = hitReview;
            bHitSelectionBox = hitSelectionBox;
            this.nodeIndex = nodeIndex;
            reviewItemIndex = reviewIndex;
            selectionBoxIndex = selectionboxIndex;
        }

        public int X => mousePoint_x;

        public int Y => mousePoint_y;

        /// <summary>
        /// The three index properties return their constructor values whatever the hit flags say,
        /// because nothing in this class ties an index to its flag.
        /// </summary>
        public int NodeIndex => nodeIndex;

        public int ReviewIndex => reviewItemIndex;

        public int SelectionBoxIndex => selectionBoxIndex;

        /// <summary>
        /// Each Hit property returns its stored flag, marshaled back as a single byte.
        /// </summary>
        public bool HitNodeGroup
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get => bHitNodeSelectionGroup;
        }

        public bool HitNodeItem
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get => bHitSelectNode;
        }

        public bool HitReviewGroup
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get => bHitReviewSelectionGroup;
        }

        public bool HitReviewItem
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get => bHitReviewItem;
        }

        public bool HitSelectionBox
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get => bHitSelectionBox;
        }
    }
}
