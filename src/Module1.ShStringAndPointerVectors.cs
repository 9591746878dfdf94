/*
 * Supplies low-level pointer helpers for vector-like containers, for a tree node layout, for
 * 24-byte ShString ranges and for a four-float color. The vector helpers read a container as three
 * 32-bit words: begin at offset 0, last element at offset 4 and end of storage at offset 8. Counts
 * and capacities are therefore word differences shifted right by 2, and each zero-initializer
 * clears all three words to give an empty container. Allocation goes through AllocateArray and
 * FreeArray with the element size, 4 for pointers and uints and 24 for ShString, and trivially
 * copyable ranges are moved with memmove. ShString ranges are destroyed one 24-byte element at a
 * time through DestroyShString, and single strings are copy-constructed in place with
 * CopyConstructShString.
 */
using System;

internal partial class Module1
{
    /// <summary>
    /// Reinterprets the handle as a node holder so ConstructNodeHolder initializes it in place,
    /// then returns the same handle so the call can be chained.
    /// </summary>
    internal static unsafe std.NodeHandle* ForwardConstructNode(std.NodeHandle* self)
    {
        ConstructNodeHolder((std.NodeHolder*)self);
        return self;
    }

    internal static unsafe std.NodeValueRef* GetNodeValueFromHandle(std.NodeHandle* self)
    {
        // The handle's first word holds a node pointer, and the value lives 16 bytes into that
        // node. GetNodeValueField uses the same offset, so the two must change together if the
        // node layout changes.
        return (std.NodeValueRef*)((byte*)*(std.TreeNode**)self + 16);
    }

    /// <summary>
    /// Stores only the node pointer in the handle's first word. The list argument is not read, so
    /// the handle keeps no link to its list.
    /// </summary>
    internal static unsafe std.NodeHandle* SetNodeHead(std.NodeHandle* self, std.TreeNode* _Pnode, std.NodeList2* _Plist)
    {
        *(std.TreeNode**)self = _Pnode;
        return self;
    }

    /// <summary>
    /// The holder's first word is taken as the node-pointer slot, so reading through the result
    /// yields the stored node.
    /// </summary>
    internal static unsafe std.TreeNode** AsNodePointerPointer(std.NodeListHolder* self)
    {
        return (std.TreeNode**)self;
    }

    /// <summary>
    /// Treats the node's own first word as a node-pointer slot; AsNodePointerSlotFromNode returns
    /// the same address.
    /// </summary>
    internal static unsafe std.TreeNode** AsNodePointerSlot(std.TreeNode* _Pnode)
    {
        return (std.TreeNode**)_Pnode;
    }

    internal static unsafe void NoOpCopyNodeListConstIterator(std.NodeListConstIterator* self, std.NodeListConstIterator* other)
    {
    }

    /// <summary>
    /// Calls DestroyShString on each 24-byte element from _First up to but not including _Last, and
    /// an empty range does nothing. _Last must lie a whole number of 24-byte steps past _First,
    /// because the loop stops only on exact equality. Example: _First plus 72 bytes covers three
    /// strings, at offsets 0, 24 and 48.
    /// </summary>
    internal static unsafe void DestroyStringRange(std.StringVectorBase* self, ShString* _First, ShString* _Last)
    {
        ShString* current = _First;
        if (_First != _Last)
        {
            do
            {
                DestroyShString(current);
                // The 24-byte stride matches the element size passed to AllocateStringArray and
                // DeallocateStringArray.
                current = (ShString*)((byte*)current + 24);
            } while (current != _Last);
        }
    }

    /// <summary>
    /// This is the largest count whose byte size fits in 32 bits for 24-byte strings. 178956970 ×
    /// 24 = 4294967280, and one more element would pass 4294967295.
    /// </summary>
    internal static unsafe uint MaxStringElementCount(std.StringVectorBase* self)
    {
        return 178956970u;
    }

    /// <summary>
    /// Picks the new capacity when a vector of 4-byte elements must hold _Count elements: 1.5 times
    /// the current capacity, or _Count if that is larger. Example: capacity 10 gives half 5 and
    /// grown 15, so _Count 12 yields 15 and _Count 20 yields 20.
    /// </summary>
    internal static unsafe uint ComputeGrownCapacity(std.MovableValue12* self, uint _Count)
    {
        // Example: begin 1000 and end of storage 1040 give 40 >> 2 = 10 elements.
        uint oldCapacity = (uint)(*(int*)((byte*)self + 8) - *(int*)self >> 2);
        uint half = oldCapacity >> 1;
        uint grown;
        // Keeps the sum within MaxVectorElementCount (1073741823). When old + half would pass that
        // limit, grown falls to 0 and the comparison below returns _Count. Example: capacity
        // 800000000 has half 400000000, and 1073741823 − 400000000 = 673741823 is below 800000000,
        // so the result is just _Count.
        if (1073741823u - half < oldCapacity)
        {
            grown = 0u;
        }
        else
        {
            grown = half + oldCapacity;
        }
        uint result;
        if (grown >= _Count)
        {
            result = grown;
        }
        else
        {
            result = _Count;
        }
        return result;
    }

    /// <summary>
    /// 1073741823 × 4 = 4294967292 is the largest element count whose 4-byte size still fits a
    /// 32-bit byte count. ComputeGrownCapacity caps growth at this same value.
    /// </summary>
    internal static unsafe uint MaxVectorElementCount(std.MovableValue12* self)
    {
        return 1073741823u;
    }

    internal static unsafe uint GetVectorElementCount(std.MovableValue12* self)
    {
        // The element count is the distance from the first element (offset 0) to the last
        // (offset 4); the capacity in ComputeGrownCapacity is measured from the same start word to
        // the end of storage (offset 8).
        return (uint)(*(int*)((byte*)self + 4) - *(int*)self >> 2);
    }

    internal static unsafe void NoOpCopyIntVectorConstIterator(std.IntVectorConstIterator* self, std.IntVectorConstIterator* other)
    {
    }

    /// <summary>
    /// Like SetNodeHead, stores only the node pointer in the first word and ignores the list
    /// argument.
    /// </summary>
    internal static unsafe std.NodeHolder* InitNodeHead(std.NodeHolder* self, std.TreeNode* _Pnode, std.NodeList2* _Plist)
    {
        *(std.TreeNode**)self = _Pnode;
        return self;
    }

    /// <summary>
    /// The compressed pair is reinterpreted in place. The same address serves as the vector view
    /// here and as the allocator in AsShStringAllocatorView.
    /// </summary>
    internal static unsafe std.ShStringVectorView* AsShStringVectorView(std.ShStringVectorCompressedPair* self)
    {
        return (std.ShStringVectorView*)self;
    }

    internal static unsafe std.ShStringAllocator* AsShStringAllocatorView(std.ShStringVectorCompressedPair* self)
    {
        return (std.ShStringAllocator*)self;
    }

    /// <summary>
    /// Same 24-byte-based limit as MaxStringElementCount; the tag is not read.
    /// </summary>
    internal static unsafe uint MaxShStringAllocatorElementCount(std.ShStringAllocator* self, std.NilTag tag)
    {
        return 178956970u;
    }

    /// <summary>
    /// The double-pointer, double-pointer-pointer and int-pointer families below repeat the
    /// ShString pattern with 4-byte elements, so their limits are 1073741823 instead of 178956970.
    /// </summary>
    internal static unsafe std.DoublePointerVectorView* AsDoublePointerVectorView(std.DoublePointerVectorCompressedPair* self)
    {
        return (std.DoublePointerVectorView*)self;
    }

    internal static unsafe std.DoublePointerAllocator* AsDoublePointerAllocatorView(std.DoublePointerVectorCompressedPair* self)
    {
        return (std.DoublePointerAllocator*)self;
    }

    internal static unsafe uint MaxDoublePointerAllocatorElementCount(std.DoublePointerAllocator* self, std.NilTag tag)
    {
        return 1073741823u;
    }

    internal static unsafe std.DoublePointerPointerVectorView* AsDoublePointerPointerVectorView(std.DoublePointerPointerVectorCompressedPair* self)
    {
        return (std.DoublePointerPointerVectorView*)self;
    }

    internal static unsafe std.DoublePointerPointerAllocator* AsDoublePointerPointerAllocatorView(std.DoublePointerPointerVectorCompressedPair* self)
    {
        return (std.DoublePointerPointerAllocator*)self;
    }

    internal static unsafe uint MaxDoublePointerPointerAllocatorElementCount(std.DoublePointerPointerAllocator* self, std.NilTag tag)
    {
        return 1073741823u;
    }

    internal static unsafe std.IntPointerVectorView* AsIntPointerVectorView(std.IntPointerVectorCompressedPair* self)
    {
        return (std.IntPointerVectorView*)self;
    }

    internal static unsafe std.IntPointerAllocator* AsIntPointerAllocatorView(std.IntPointerVectorCompressedPair* self)
    {
        return (std.IntPointerAllocator*)self;
    }

    internal static unsafe uint MaxIntPointerAllocatorElementCount(std.IntPointerAllocator* self, std.NilTag tag)
    {
        return 1073741823u;
    }

    /// <summary>
    /// Each element is a 4-byte pointer, so AllocateArray is asked for _Count elements of 4 bytes.
    /// DeallocateDoublePointerArray frees with the same element size.
    /// </summary>
    internal static unsafe double** AllocateDoublePointerArray(std.DoublePointerAllocatorBase* self, uint _Count)
    {
        return (double**)AllocateArray(_Count, 4u, true);
    }

    internal static unsafe void DeallocateDoublePointerArray(std.DoublePointerAllocatorBase* self, double** _Ptr, uint _Count)
    {
        FreeArray(_Ptr, _Count, 4u);
    }

    /// <summary>
    /// Assignment reads nothing from other and only returns self. The other CopyAssign and
    /// Assign…From helpers in this file behave the same way.
    /// </summary>
    internal static unsafe std.DoublePointerAllocatorBase* CopyAssignDoublePointerAllocatorBase(std.DoublePointerAllocatorBase* self, std.DoublePointerAllocatorBase* other)
    {
        return self;
    }

    /// <summary>
    /// Pointer-to-pointer elements are also 4 bytes wide, so allocation and freeing use the same
    /// element size as the double-pointer case.
    /// </summary>
    internal static unsafe double*** AllocateDoublePointerPointerArray(std.DoublePointerPointerAllocatorBase* self, uint _Count)
    {
        return (double***)AllocateArray(_Count, 4u, true);
    }

    internal static unsafe void DeallocateDoublePointerPointerArray(std.DoublePointerPointerAllocatorBase* self, double*** _Ptr, uint _Count)
    {
        FreeArray(_Ptr, _Count, 4u);
    }

    internal static unsafe std.DoublePointerPointerAllocatorBase* CopyAssignDoublePointerPointerAllocatorBase(std.DoublePointerPointerAllocatorBase* self, std.DoublePointerPointerAllocatorBase* other)
    {
        return self;
    }

    /// <summary>
    /// Int pointers use the same 4-byte element size; DeallocateIntPointerArray must pass it
    /// unchanged to FreeArray.
    /// </summary>
    internal static unsafe int** AllocateIntPointerArray(std.IntPointerAllocatorBase* self, uint _Count)
    {
        return (int**)AllocateArray(_Count, 4u, true);
    }

    internal static unsafe void DeallocateIntPointerArray(std.IntPointerAllocatorBase* self, int** _Ptr, uint _Count)
    {
        FreeArray(_Ptr, _Count, 4u);
    }

    internal static unsafe std.IntPointerAllocatorBase* CopyAssignIntPointerAllocatorBase(std.IntPointerAllocatorBase* self, std.IntPointerAllocatorBase* other)
    {
        return self;
    }

    /// <summary>
    /// Returns the second buffer; neither the first buffer nor the tag is read.
    /// </summary>
    internal static unsafe std.UIntBuffer* SelectSecondUIntBuffer(std.UIntBuffer* self, std.UIntBuffer* second, std.NilTag tag)
    {
        return second;
    }

    /// <summary>
    /// The end position is the word at offset 4, and the begin position is the word at offset 0.
    /// GetBitWordHolderSize divides their difference by 4.
    /// </summary>
    internal static unsafe std.UIntVectorIterator* GetBitWordHolderEndIterator(std.BitWordHolder* self, std.UIntVectorIterator* result)
    {
        *(int*)result = *(int*)((byte*)self + 4);
        return result;
    }

    /// <summary>
    /// Copies the begin word (offset 0) into the iterator, pairing with
    /// GetBitWordHolderEndIterator.
    /// </summary>
    internal static unsafe std.UIntVectorIterator* GetBitWordHolderBeginIterator(std.BitWordHolder* self, std.UIntVectorIterator* result)
    {
        *(int*)result = *(int*)self;
        return result;
    }

    /// <summary>
    /// The value field sits 16 bytes into the node, past the pointer words at offsets 0, 4 and 8
    /// and the signed byte at 13.
    /// </summary>
    internal static unsafe std.NodeValueRef* GetNodeValueField(std.TreeNode* _Pnode)
    {
        return (std.NodeValueRef*)((byte*)_Pnode + 16);
    }

    internal static unsafe std.TreeNode** AsNodePointerSlotFromNode(std.TreeNode* _Pnode)
    {
        return (std.TreeNode**)_Pnode;
    }

    /// <summary>
    /// Byte size is _Count × 24, matching the stride of the destroy loops. DeallocateStringArray
    /// frees with the same 24-byte element size.
    /// </summary>
    internal static unsafe ShString* AllocateStringArray(std.ShStringAllocatorBase* self, uint _Count)
    {
        return (ShString*)AllocateArray(_Count, 24u, true);
    }

    internal static unsafe void DeallocateStringArray(std.ShStringAllocatorBase* self, ShString* _Ptr, uint _Count)
    {
        FreeArray(_Ptr, _Count, 24u);
    }

    internal static unsafe std.ShStringAllocatorBase* CopyAssignShStringAllocatorBase(std.ShStringAllocatorBase* self, std.ShStringAllocatorBase* other)
    {
        return self;
    }

    /// <summary>
    /// Limit for 4-byte BstNode pointer elements, the same bound as the other pointer allocators.
    /// </summary>
    internal static unsafe uint MaxAllocator3ElementCount(std.Allocator3* self, std.NilTag tag)
    {
        return 1073741823u;
    }

    /// <summary>
    /// BstNode pointer storage uses 4-byte elements, like the other pointer allocators.
    /// </summary>
    internal static unsafe BstNode** AllocateBstNodePointerArray(std.Allocator3* self, uint _Count)
    {
        return (BstNode**)AllocateArray(_Count, 4u, true);
    }

    /// <summary>
    /// Returns the address of the word at offset 8 of the storage, typed as a slot that holds a
    /// BstNode pointer.
    /// </summary>
    internal static unsafe BstNode*** GetBstNodeRootSlot(std.BstNodePointerVectorStorage* self)
    {
        return (BstNode***)((byte*)self + 8);
    }

    internal static unsafe std.Allocator3* AsAllocator3FromBstNodePointerVectorStorage(std.BstNodePointerVectorStorage* self)
    {
        return (std.Allocator3*)self;
    }

    /// <summary>
    /// Element capacity is end of storage minus begin, in bytes, divided by 4; ComputeGrownCapacity
    /// reads the same two words. Example: begin 2000 and end 2032 give 32 &gt;&gt; 2 = 8.
    /// </summary>
    internal static unsafe uint GetVectorCapacity(std.MovableValue12* self)
    {
        return (uint)(*(int*)((byte*)self + 8) - *(int*)self >> 2);
    }

    /// <summary>
    /// The allocator-base limits below repeat the per-allocator values: 178956970 for 24-byte
    /// strings and 1073741823 for 4-byte elements.
    /// </summary>
    internal static unsafe uint MaxShStringAllocatorBaseElementCount(std.ShStringAllocatorBase* _Al)
    {
        return 178956970u;
    }

    internal static unsafe uint MaxDoublePointerAllocatorBaseElementCount(std.DoublePointerAllocatorBase* _Al)
    {
        return 1073741823u;
    }

    internal static unsafe uint MaxDoublePointerPointerAllocatorBaseElementCount(std.DoublePointerPointerAllocatorBase* _Al)
    {
        return 1073741823u;
    }

    internal static unsafe uint MaxIntPointerAllocatorBaseElementCount(std.IntPointerAllocatorBase* _Al)
    {
        return 1073741823u;
    }

    /// <summary>
    /// Stores the element pointer as the iterator's only word; the container argument is not read.
    /// </summary>
    internal static unsafe std.UIntVectorIterator* InitIteratorFromContainer(std.UIntVectorIterator* self, uint* _Parg, std._Container_base0* _Pvector)
    {
        *(uint**)self = _Parg;
        return self;
    }

    internal static unsafe std.UIntBufferProxy* CopyAssignUIntBufferProxy(std.UIntBufferProxy* self, std.UIntBufferProxy* _Al)
    {
        return self;
    }

    /// <summary>
    /// The word at offset 8 holds a node pointer, which is read or written through the returned
    /// address; GetNodeLeftSlot uses offset 4 instead.
    /// </summary>
    internal static unsafe std.TreeNode** GetNodeRightSlot(std.TreeNode* _Pnode)
    {
        return (std.TreeNode**)((byte*)_Pnode + 8);
    }

    internal static unsafe std.TreeNode** GetNodeLeftSlot(std.TreeNode* _Pnode)
    {
        return (std.TreeNode**)((byte*)_Pnode + 4);
    }

    /// <summary>
    /// The color is one signed byte at offset 13. It sits between the link words, which end at 12,
    /// and the value field, which starts at 16.
    /// </summary>
    internal static unsafe sbyte* GetNodeColorSlot(std.TreeNode* _Pnode)
    {
        return (sbyte*)((byte*)_Pnode + 13);
    }

    internal static unsafe std.Allocator3* AsAllocator3FromBstNodePointerVectorCompressedPair(std.BstNodePointerVectorCompressedPair* self)
    {
        return (std.Allocator3*)self;
    }

    internal static unsafe uint MaxBlockAllocatorElementCount(std.BlockAllocator* _Al)
    {
        return 1073741823u;
    }

    internal static unsafe BstNode** AllocateBstNodeArrayBlockAllocator(std.BlockAllocator* self, uint _Count)
    {
        return (BstNode**)AllocateArray(_Count, 4u, true);
    }

    /// <summary>
    /// Same 1073741823 bound as the element-count helpers, so capacity and size checks agree for
    /// 4-byte elements.
    /// </summary>
    internal static unsafe uint MaxDoublePointerAllocatorBaseCapacity(std.DoublePointerAllocatorBase* self)
    {
        return 1073741823u;
    }

    internal static unsafe uint MaxDoublePointerPointerAllocatorBaseCapacity(std.DoublePointerPointerAllocatorBase* self)
    {
        return 1073741823u;
    }

    internal static unsafe uint MaxIntPointerAllocatorBaseCapacity(std.IntPointerAllocatorBase* self)
    {
        return 1073741823u;
    }

    /// <summary>
    /// Must match MaxShStringAllocatorBaseElementCount and MaxStringElementCount, because all three describe the same
    /// 24-byte string storage.
    /// </summary>
    internal static unsafe uint MaxShStringAllocatorBaseCapacity(std.ShStringAllocatorBase* self)
    {
        return 178956970u;
    }

    /// <summary>
    /// Move assignment copies nothing and returns self, just like the copy assignment for this
    /// proxy.
    /// </summary>
    internal static unsafe std.UIntBufferProxy* MoveAssignUIntBufferProxy(std.UIntBufferProxy* self, std.UIntBufferProxy* other)
    {
        return self;
    }

    internal static unsafe uint MaxBlockAllocatorCapacity(std.BlockAllocator* self)
    {
        return 1073741823u;
    }

    /// <summary>
    /// Reads three floats as x (offset 0), y (offset 4) and z (offset 8) and widens each to double
    /// before squaring.
    /// </summary>
    internal static unsafe float ComputeVectorLength(PaddingBlock12* self)
    {
        double y = *(float*)((byte*)self + 4);
        double x = *(float*)self;
        double z = *(float*)((byte*)self + 8);
        // The sum of squares is narrowed to float before Math.Sqrt, and the root is narrowed
        // again, so the result has float precision. Example: (3, 4, 0) gives 9 + 16 + 0 = 25 and a
        // length of 5.
        return (float)Math.Sqrt((float)(x * x + y * y + z * z));
    }

    internal static unsafe uint PackColorToUint(Color4f* self)
    {
        // Each channel in the 0 to 1 range is scaled to 0..255, truncated toward zero and masked
        // to one byte.
        uint red = (uint)(*(float*)self * 255d) & 255u;
        uint green = (uint)(*(float*)((byte*)self + 4) * 255d) & 255u;
        uint blue = (uint)(*(float*)((byte*)self + 8) * 255d) & 255u;
        uint alpha = (uint)(*(float*)((byte*)self + 12) * 255d) & 255u;
        // Red lands in the low byte and alpha in the high byte. Example: (1, 0.5, 0, 1) gives red
        // 255, green 127 because 127.5 truncates, blue 0 and alpha 255, packed as 0xFF007FFF.
        return ((alpha << 8 | blue) << 8 | green) << 8 | red;
    }

    /// <summary>
    /// Clears the begin, last and end words so the vector is empty and both count and capacity
    /// compute to 0. The allocator argument is not read, and the following ZeroInit helpers follow
    /// the same pattern.
    /// </summary>
    internal static unsafe std.DoublePointerVectorStorage* ZeroInitDoublePointerVectorStorage(std.DoublePointerVectorStorage* self, std.DoublePointerAllocator* _Al)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        return self;
    }

    internal static unsafe std.DoublePointerPointerVectorStorage* ZeroInitDoublePointerPointerVectorStorage(std.DoublePointerPointerVectorStorage* self, std.DoublePointerPointerAllocator* _Al)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        return self;
    }

    internal static unsafe std.IntPointerVectorStorage* ZeroInitIntPointerVectorStorage(std.IntPointerVectorStorage* self, std.IntPointerAllocator* _Al)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        return self;
    }

    internal static unsafe std.ShStringVectorStorage* ZeroInitShStringVectorStorage(std.ShStringVectorStorage* self, std.ShStringAllocator* _Al)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        return self;
    }

    /// <summary>
    /// Forwards to UninitializedCopyStrings with self reinterpreted as the string allocator and
    /// returns that call's result unchanged.
    /// </summary>
    internal static unsafe ShString* UninitCopyStringRange(std.StringVectorBase* self, std.ShStringVectorIterator _First, std.ShStringVectorIterator _Last, ShString* _Ptr)
    {
        return UninitializedCopyStrings(_First, _Last, _Ptr, (std.ShStringAllocator*)self);
    }

    /// <summary>
    /// Identity helpers like this one return their argument so that pointer-typed calls can be
    /// composed.
    /// </summary>
    internal static unsafe BstNode** ReturnBstNodeValue(BstNode** _Val)
    {
        return _Val;
    }

    internal static unsafe BstNode** ReturnBstNodePointer(BstNode** _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Copies the pointer value into the slot only when the slot address is non-null. A null slot
    /// leaves memory unchanged, and source is then never read.
    /// </summary>
    internal static unsafe void CopyBstNodeSlot(std.Allocator3* self, BstNode** _Ptr, BstNode** source)
    {
        if (_Ptr != null)
        {
            *_Ptr = *source;
        }
    }

    /// <summary>
    /// Same null-guarded single-pointer copy as CopyBstNodeSlot.
    /// </summary>
    internal static unsafe void CopyBstNodeSlotAlt(std.Allocator3* self, BstNode** _Ptr, BstNode** source)
    {
        if (_Ptr != null)
        {
            *_Ptr = *source;
        }
    }

    internal static unsafe std.NodeValueRef* ReturnNodeValueRef(std.NodeValueRef* _Val)
    {
        return _Val;
    }

    internal static unsafe std.ShStringAllocator* AssignShStringAllocatorFrom(std.ShStringAllocator* self, std.ShStringAllocatorBase* _Right)
    {
        return self;
    }

    internal static unsafe std.DoublePointerAllocator* AssignDoublePointerAllocatorFrom(std.DoublePointerAllocator* self, std.DoublePointerAllocatorBase* _Right)
    {
        return self;
    }

    internal static unsafe std.DoublePointerPointerAllocator* AssignDoublePointerPointerAllocatorFrom(std.DoublePointerPointerAllocator* self, std.DoublePointerPointerAllocatorBase* _Right)
    {
        return self;
    }

    internal static unsafe std.IntPointerAllocator* AssignIntPointerAllocatorFrom(std.IntPointerAllocator* self, std.IntPointerAllocatorBase* _Right)
    {
        return self;
    }

    /// <summary>
    /// Same three-word zeroing, chosen through the zero-then-args tag that is itself not read.
    /// </summary>
    internal static unsafe std.NodeBuffer* ZeroInitNodeBuffer(std.NodeBuffer* self, std._Zero_then_variadic_args_t tag)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        return self;
    }

    internal static unsafe std.BodyBufferBase* ZeroInitBodyBufferBase(std.BodyBufferBase* self, std._Zero_then_variadic_args_t tag)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        return self;
    }

    /// <summary>
    /// Pointer elements need no per-element destruction, so these range destroys do nothing;
    /// DestroyStringRangeAlloc, by contrast, must visit each string.
    /// </summary>
    internal static unsafe void NoOpDoubleRange(double** _First, double** _Last, std.DoublePointerAllocator* _Al)
    {
    }

    internal static unsafe void NoOpDoublePointerRange(double*** _First, double*** _Last, std.DoublePointerPointerAllocator* _Al)
    {
    }

    internal static unsafe void NoOpIntRange(int** _First, int** _Last, std.IntPointerAllocator* _Al)
    {
    }

    /// <summary>
    /// Zeroes the header's three words; GetBufferHeaderUintPtrSlot later exposes the second of
    /// them.
    /// </summary>
    internal static unsafe std.BufferHeader* ZeroInitBufferHeader(std.BufferHeader* self, std.UIntBuffer* _Al)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        return self;
    }

    /// <summary>
    /// Same 24-byte destroy walk as DestroyStringRange; the allocator argument is not read.
    /// </summary>
    internal static unsafe void DestroyStringRangeAlloc(ShString* _First, ShString* _Last, std.ShStringAllocator* _Al)
    {
        ShString* current = _First;
        if (_First != _Last)
        {
            do
            {
                DestroyShString(current);
                current = (ShString*)((byte*)current + 24);
            } while (current != _Last);
        }
    }

    /// <summary>
    /// Copies a trivially copyable range as raw bytes. The byte count is the pointer difference,
    /// memmove tolerates overlapping source and destination, and the return value is the end of the
    /// written range. Example: three 4-byte pointers give 12 bytes and a result of _Ptr + 12, while
    /// an empty range copies nothing and returns _Ptr.
    /// </summary>
    internal static unsafe BstNode** CopyBstNodeRange(std.MovableValue12* self, BstNode** _First, BstNode** _Last, BstNode** _Ptr)
    {
        // _Last must not precede _First, since a negative difference converted to uint would
        // become a huge byte count.
        uint byteCount = (uint)(int)((byte*)_Last - (byte*)_First);
        memmove(_Ptr, _First, byteCount);
        return (BstNode**)((byte*)_Ptr + byteCount);
    }

    internal static unsafe std.UIntBuffer* AssignUIntBufferFromProxy(std.UIntBuffer* self, std.UIntBufferProxy* _Right)
    {
        return self;
    }

    internal static unsafe std.NodeHead* ZeroInitNodeHead(std.NodeHead* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        return self;
    }

    internal static unsafe std.NodeAllocator2* ReturnNodeAllocator2(std.NodeAllocator2* self)
    {
        return self;
    }

    internal static unsafe std.BodyIteratorProxy* ZeroInitBodyIteratorProxy(std.BodyIteratorProxy* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        return self;
    }

    internal static unsafe std.BodyAllocator* ReturnBodyAllocator(std.BodyAllocator* self)
    {
        return self;
    }

    internal static unsafe std.NodeAllocatorProxy* ReturnNodeAllocatorProxy(std.NodeAllocatorProxy* self)
    {
        return self;
    }

    internal static unsafe std.BodyAllocatorProxy* ReturnBodyAllocatorProxy(std.BodyAllocatorProxy* self)
    {
        return self;
    }

    /// <summary>
    /// Linear search over ints that compares by value against *_Val.
    /// </summary>
    internal static unsafe int* FindIntInRange(int* _First, int* _Last, int* _Val)
    {
        int* current = _First;
        if (_First != _Last)
        {
            // The target is read once, before the loop, so it is not re-read for each element.
            int value = *_Val;
            // Example: searching [3, 7, 9] for 7 stops at the second element, while searching for
            // 5 advances until current reaches _Last.
            while (*current != value)
            {
                current++;
                if (current == _Last)
                {
                    break;
                }
            }
        }
        // Returns the first element equal to *_Val, or _Last when none matches; an empty range
        // returns _First, which equals _Last.
        return current;
    }

    /// <summary>
    /// Stores the int pointer into the iterator's single word and returns the iterator.
    /// </summary>
    internal static unsafe std.IntVectorIterator* InitIntVectorIteratorFromInt(std.IntVectorIterator* _Iter, int* _Right)
    {
        *(int**)_Iter = _Right;
        return _Iter;
    }

    internal static unsafe std.DoublePointerAllocator* ReturnDoublePointerAllocatorArg(std.DoublePointerAllocator* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Builds an empty vector pair by zeroing all three words; the allocator argument is not read,
    /// and the other ConstructOne helpers do the same.
    /// </summary>
    internal static unsafe std.DoublePointerVectorCompressedPair* ConstructOneDoublePointerAllocator(std.DoublePointerVectorCompressedPair* self, std._One_then_variadic_args_t tag, std.DoublePointerAllocator* _Val1)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        return self;
    }

    internal static unsafe std.DoublePointerPointerAllocator* ReturnDoublePointerPointerAllocatorArg(std.DoublePointerPointerAllocator* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.DoublePointerPointerVectorCompressedPair* ConstructOneDoublePointerPointerAllocator(std.DoublePointerPointerVectorCompressedPair* self, std._One_then_variadic_args_t tag, std.DoublePointerPointerAllocator* _Val1)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        return self;
    }

    internal static unsafe std.IntPointerAllocator* ReturnIntPointerAllocatorArg(std.IntPointerAllocator* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.IntPointerVectorCompressedPair* ConstructOneIntPointerAllocator(std.IntPointerVectorCompressedPair* self, std._One_then_variadic_args_t tag, std.IntPointerAllocator* _Val1)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        return self;
    }

    internal static unsafe std.ShStringAllocator* ReturnShStringAllocatorArg(std.ShStringAllocator* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.ShStringVectorCompressedPair* ConstructOneShStringAllocator(std.ShStringVectorCompressedPair* self, std._One_then_variadic_args_t tag, std.ShStringAllocator* _Val1)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        return self;
    }

    internal static unsafe BstNode** ReturnBstNodeArg(BstNode** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same null-guarded pointer copy as CopyBstNodeSlot, used with the block allocator.
    /// </summary>
    internal static unsafe void CopyBstNodeSlotBlockAllocator(std.BlockAllocator* _Al, BstNode** _Ptr, BstNode** source)
    {
        if (_Ptr != null)
        {
            *_Ptr = *source;
        }
    }

    internal static unsafe BstNode** ReturnBstNodeArgAlt(BstNode** _Arg)
    {
        return _Arg;
    }

    internal static unsafe void CopyBstNodeSlotBlockAllocatorAlt(std.BlockAllocator* _Al, BstNode** _Ptr, BstNode** source)
    {
        if (_Ptr != null)
        {
            *_Ptr = *source;
        }
    }

    internal static unsafe std.ShStringAllocatorBase* ReturnShStringAllocatorBaseArg(std.ShStringAllocatorBase* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.DoublePointerAllocatorBase* ReturnDoublePointerAllocatorBaseArg(std.DoublePointerAllocatorBase* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.DoublePointerPointerAllocatorBase* ReturnDoublePointerPointerAllocatorBaseArg(std.DoublePointerPointerAllocatorBase* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.IntPointerAllocatorBase* ReturnIntPointerAllocatorBaseArg(std.IntPointerAllocatorBase* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Tagged versions of the empty pointer-range destroys; neither the allocator nor the tag is
    /// read.
    /// </summary>
    internal static unsafe void NoOpDoubleRangeDoublePointerAllocator(double** first, double** last, std.DoublePointerAllocator* allocator, std.AllocatorTag tag)
    {
    }

    internal static unsafe void NoOpDoublePointerRangeDoublePointerPointerAllocator(double*** first, double*** last, std.DoublePointerPointerAllocator* allocator, std.AllocatorTag tag)
    {
    }

    internal static unsafe void NoOpIntRangeIntPointerAllocator(int** first, int** last, std.IntPointerAllocator* allocator, std.AllocatorTag tag)
    {
    }

    internal static unsafe std.UIntBuffer* ReturnUIntBufferArg(std.UIntBuffer* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.UIntVectorCompressedPair* ConstructOneUIntBuffer(std.UIntVectorCompressedPair* self, std._One_then_variadic_args_t tag, std.UIntBuffer* _Val1)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        return self;
    }

    /// <summary>
    /// Same destroy walk, but advances the _First parameter itself rather than a local copy.
    /// </summary>
    internal static unsafe void DestroyStringRangeTagged(ShString* _First, ShString* _Last, std.ShStringAllocator* _Al, std.AllocatorTag2 tag)
    {
        if (_First != _Last)
        {
            do
            {
                DestroyShString(_First);
                _First = (ShString*)((byte*)_First + 24);
            } while (_First != _Last);
        }
    }

    /// <summary>
    /// Same memmove copy as CopyBstNodeRange, returning _Dest plus the copied byte count.
    /// </summary>
    internal static unsafe BstNode** CopyBstNodeRangeAllocator3(BstNode** _First, BstNode** _Last, BstNode** _Dest, std.Allocator3* _Al)
    {
        uint byteCount = (uint)(int)((byte*)_Last - (byte*)_First);
        memmove(_Dest, _First, byteCount);
        return (BstNode**)((byte*)_Dest + byteCount);
    }

    internal static unsafe std.UIntBufferProxy* ReturnUIntBufferProxyArg(std.UIntBufferProxy* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Zeroes the view's three words, leaving an empty view whose size and capacity both compute to
    /// 0.
    /// </summary>
    internal static unsafe std.ShStringVectorView* ZeroInitShStringVectorView(std.ShStringVectorView* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        return self;
    }

    internal static unsafe std.ShStringAllocator* AssignShStringAllocatorFromRight(std.ShStringAllocator* self, std.ShStringAllocator* _Right)
    {
        return self;
    }

    internal static unsafe std.DoublePointerVectorView* ZeroInitDoublePointerVectorView(std.DoublePointerVectorView* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        return self;
    }

    internal static unsafe std.DoublePointerAllocator* AssignDoublePointerAllocatorFromRight(std.DoublePointerAllocator* self, std.DoublePointerAllocator* _Right)
    {
        return self;
    }

    internal static unsafe std.DoublePointerPointerVectorView* ZeroInitDoublePointerPointerVectorView(std.DoublePointerPointerVectorView* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        return self;
    }

    internal static unsafe std.DoublePointerPointerAllocator* AssignDoublePointerPointerAllocatorFromRight(std.DoublePointerPointerAllocator* self, std.DoublePointerPointerAllocator* _Right)
    {
        return self;
    }

    internal static unsafe std.IntPointerVectorView* ZeroInitIntPointerVectorView(std.IntPointerVectorView* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        return self;
    }

    internal static unsafe std.IntPointerAllocator* AssignIntPointerAllocatorFromRight(std.IntPointerAllocator* self, std.IntPointerAllocator* _Right)
    {
        return self;
    }

    internal static unsafe std.UIntVectorView* ZeroInitUIntVectorView(std.UIntVectorView* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        return self;
    }

    internal static unsafe std.UIntBuffer* AssignUIntBufferFromRight(std.UIntBuffer* self, std.UIntBuffer* _Right)
    {
        return self;
    }

    /// <summary>
    /// Reads the iterator's single word as the element pointer.
    /// </summary>
    internal static unsafe int* GetIntVectorIteratorValue(std.IntVectorIterator* self)
    {
        return *(int**)self;
    }

    /// <summary>
    /// Overwrites the iterator's only word, so the iterator afterwards points at _Right.
    /// </summary>
    internal static unsafe std.IntVectorIterator* SetIntVectorIteratorValue(std.IntVectorIterator* self, int* _Right)
    {
        *(int**)self = _Right;
        return self;
    }

    /// <summary>
    /// Same linear search as FindIntInRange, advancing _First directly; the tag is not read.
    /// </summary>
    internal static unsafe int* FindIntInRangeAlt(int* _First, int* _Last, int* _Val, std.AllocatorTag2 tag)
    {
        if (_First != _Last)
        {
            int value = *_Val;
            while (*_First != value)
            {
                _First++;
                if (_First == _Last)
                {
                    break;
                }
            }
        }
        return _First;
    }

    internal static unsafe double** ReturnDoublePtr(double** _Src)
    {
        return _Src;
    }

    /// <summary>
    /// Byte-wise copy of 4-byte pointer elements. Example: two elements give 8 bytes and a result
    /// of _Dest + 2 elements.
    /// </summary>
    internal static unsafe double** CopyDoublePtrRange(double** _First, double** _Last, double** _Dest, std.DoublePointerAllocator* _Al)
    {
        uint byteCount = (uint)(int)((byte*)_Last - (byte*)_First);
        memmove(_Dest, _First, byteCount);
        return (double**)((byte*)_Dest + byteCount);
    }

    /// <summary>
    /// Writes the source pointer into *_Dest and returns the slot address, not the stored value.
    /// </summary>
    internal static unsafe double*** StoreDoublePtrPointer(double*** _Dest, double** _Src)
    {
        *_Dest = _Src;
        return _Dest;
    }

    internal static unsafe double*** ReturnDoublePtrPtr(double*** _Src)
    {
        return _Src;
    }

    internal static unsafe double*** CopyDoublePtrPtrRange(double*** _First, double*** _Last, double*** _Dest, std.DoublePointerPointerAllocator* _Al)
    {
        uint byteCount = (uint)(int)((byte*)_Last - (byte*)_First);
        memmove(_Dest, _First, byteCount);
        return (double***)((byte*)_Dest + byteCount);
    }

    internal static unsafe double**** StoreDoublePtrPtrPtr(double**** _Dest, double*** _Src)
    {
        *_Dest = _Src;
        return _Dest;
    }

    internal static unsafe int** ReturnIntPtr(int** _Src)
    {
        return _Src;
    }

    internal static unsafe int** CopyIntPtrRange(int** _First, int** _Last, int** _Dest, std.IntPointerAllocator* _Al)
    {
        uint byteCount = (uint)(int)((byte*)_Last - (byte*)_First);
        memmove(_Dest, _First, byteCount);
        return (int**)((byte*)_Dest + byteCount);
    }

    internal static unsafe int*** StoreIntPtrPointer(int*** _Dest, int** _Src)
    {
        *_Dest = _Src;
        return _Dest;
    }

    internal static unsafe ShString* ReturnShStringPtr(ShString* _Src)
    {
        return _Src;
    }

    internal static unsafe ShString** StoreShStringPointer(ShString** _Dest, ShString* _Src)
    {
        *_Dest = _Src;
        return _Dest;
    }

    internal static unsafe void CopyBstNodeSlotKo(std.BlockAllocator* self, BstNode** _Ptr, BstNode** source)
    {
        if (_Ptr != null)
        {
            *_Ptr = *source;
        }
    }

    internal static unsafe void CopyBstNodeSlotKoAlt(std.BlockAllocator* self, BstNode** _Ptr, BstNode** source)
    {
        if (_Ptr != null)
        {
            *_Ptr = *source;
        }
    }

    /// <summary>
    /// Byte count is the element count × 4. Example: 5 uints give 20 bytes and a result of _Dest +
    /// 5.
    /// </summary>
    internal static unsafe uint* CopyUintRange(uint* _First, uint* _Last, uint* _Dest, std.UIntBuffer* _Al)
    {
        uint byteCount = (uint)(int)((byte*)_Last - (byte*)_First);
        memmove(_Dest, _First, byteCount);
        return (uint*)((byte*)_Dest + byteCount);
    }

    internal static unsafe ShString* ReturnShStringArg(ShString* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Destruction of one string goes straight to DestroyShString; the allocator argument is not
    /// read.
    /// </summary>
    internal static unsafe void DestroyShStringWithAllocator(std.ShStringAllocator* self, ShString* _Ptr)
    {
        DestroyShString(_Ptr);
    }

    internal static unsafe BstNode** ReturnBstNodePtr(BstNode** _Src)
    {
        return _Src;
    }

    internal static unsafe BstNode** CopyBstNodeRangeAllocator3Alt(BstNode** _First, BstNode** _Last, BstNode** _Dest, std.Allocator3* _Al)
    {
        uint byteCount = (uint)(int)((byte*)_Last - (byte*)_First);
        memmove(_Dest, _First, byteCount);
        return (BstNode**)((byte*)_Dest + byteCount);
    }

    internal static unsafe BstNode*** StoreBstNodePointerPointer(BstNode*** _Dest, BstNode** _Src)
    {
        *_Dest = _Src;
        return _Dest;
    }

    internal static unsafe std.ShStringAllocator* ReturnShStringAllocatorArgAlt(std.ShStringAllocator* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.DoublePointerAllocator* ReturnDoublePointerAllocatorArgAlt(std.DoublePointerAllocator* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.DoublePointerPointerAllocator* ReturnDoublePointerPointerAllocatorArgAlt(std.DoublePointerPointerAllocator* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.IntPointerAllocator* ReturnIntPointerAllocatorArgAlt(std.IntPointerAllocator* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.UIntBuffer* ReturnUIntBufferArgAlt(std.UIntBuffer* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// The iterator's first word is the element pointer, as with the other vector iterators below.
    /// </summary>
    internal static unsafe ShString* GetShStringFromShStringVectorIterator(std.ShStringVectorIterator* self)
    {
        return *(ShString**)self;
    }

    internal static unsafe double** GetDoublePtrFromDoublePointerVectorIterator(std.DoublePointerVectorIterator* self)
    {
        return *(double***)self;
    }

    internal static unsafe double*** GetDoublePtrPtrFromDoublePointerPointerVectorIterator(std.DoublePointerPointerVectorIterator* self)
    {
        return *(double****)self;
    }

    internal static unsafe int** GetIntPtrFromIntPointerVectorIterator(std.IntPointerVectorIterator* self)
    {
        return *(int***)self;
    }

    internal static unsafe uint* GetUintPtrFromUIntVectorIterator(std.UIntVectorIterator* self)
    {
        return *(uint**)self;
    }

    /// <summary>
    /// Returns self without reading the range pointers.
    /// </summary>
    internal static unsafe std._Really_trivial_ptr_iterator_tag* ReturnTrivialTagDoublePtrPtr(std._Really_trivial_ptr_iterator_tag* self, double*** first, double*** last)
    {
        return self;
    }

    /// <summary>
    /// The iterator and allocator tags are not read; the copy is the same memmove of the byte
    /// distance between _First and _Last.
    /// </summary>
    internal static unsafe double** CopyDoubleRangeTagged(double** _First, double** _Last, double** _Dest, std.DoublePointerAllocator* allocator, std._Really_trivial_ptr_iterator_tag iteratorTag, std.AllocatorTag tag)
    {
        uint byteCount = (uint)(int)((byte*)_Last - (byte*)_First);
        memmove(_Dest, _First, byteCount);
        return (double**)((byte*)_Dest + byteCount);
    }

    internal static unsafe std._Really_trivial_ptr_iterator_tag* ReturnTrivialTagDoublePtrPtrPtr(std._Really_trivial_ptr_iterator_tag* self, double**** first, double**** last)
    {
        return self;
    }

    internal static unsafe double*** CopyDoublePtrRangeTagged(double*** _First, double*** _Last, double*** _Dest, std.DoublePointerPointerAllocator* allocator, std._Really_trivial_ptr_iterator_tag iteratorTag, std.AllocatorTag tag)
    {
        uint byteCount = (uint)(int)((byte*)_Last - (byte*)_First);
        memmove(_Dest, _First, byteCount);
        return (double***)((byte*)_Dest + byteCount);
    }

    internal static unsafe std._Really_trivial_ptr_iterator_tag* ReturnTrivialTagIntPtrPtr(std._Really_trivial_ptr_iterator_tag* self, int*** first, int*** last)
    {
        return self;
    }

    internal static unsafe int** CopyIntPtrRangeTagged(int** _First, int** _Last, int** _Dest, std.IntPointerAllocator* allocator, std._Really_trivial_ptr_iterator_tag iteratorTag, std.AllocatorTag tag)
    {
        uint byteCount = (uint)(int)((byte*)_Last - (byte*)_First);
        memmove(_Dest, _First, byteCount);
        return (int**)((byte*)_Dest + byteCount);
    }

    internal static unsafe std._Really_trivial_ptr_iterator_tag* ReturnTrivialTagUintPtr(std._Really_trivial_ptr_iterator_tag* self, uint** first, uint** last)
    {
        return self;
    }

    internal static unsafe uint* CopyUintRangeTagged(uint* _First, uint* _Last, uint* _Dest, std.UIntBuffer* allocator, std._Really_trivial_ptr_iterator_tag iteratorTag, std.AllocatorTag tag)
    {
        uint byteCount = (uint)(int)((byte*)_Last - (byte*)_First);
        memmove(_Dest, _First, byteCount);
        return (uint*)((byte*)_Dest + byteCount);
    }

    internal static unsafe void DestroyShStringWithAllocatorBase(std.ShStringAllocatorBase* _Al, ShString* _Ptr)
    {
        DestroyShString(_Ptr);
    }

    internal static unsafe std._Really_trivial_ptr_iterator_tag* ReturnTrivialTagBstNodePtrPtr(std._Really_trivial_ptr_iterator_tag* self, BstNode*** first, BstNode*** last)
    {
        return self;
    }

    internal static unsafe BstNode** CopyBstNodeRangeTagged(BstNode** _First, BstNode** _Last, BstNode** _Dest, std.Allocator3* allocator, std._Really_trivial_ptr_iterator_tag iteratorTag, std.AllocatorTag tag)
    {
        uint byteCount = (uint)(int)((byte*)_Last - (byte*)_First);
        memmove(_Dest, _First, byteCount);
        return (BstNode**)((byte*)_Dest + byteCount);
    }

    /// <summary>
    /// Untagged raw copies with the same byte-count rule and the same end-of-destination result.
    /// </summary>
    internal static unsafe double** CopyDoublePtrRangeRaw(double** _First, double** _Last, double** _Dest)
    {
        uint byteCount = (uint)(int)((byte*)_Last - (byte*)_First);
        memmove(_Dest, _First, byteCount);
        return (double**)((byte*)_Dest + byteCount);
    }

    internal static unsafe double*** CopyDoublePtrPtrRangeRaw(double*** _First, double*** _Last, double*** _Dest)
    {
        uint byteCount = (uint)(int)((byte*)_Last - (byte*)_First);
        memmove(_Dest, _First, byteCount);
        return (double***)((byte*)_Dest + byteCount);
    }

    internal static unsafe int** CopyIntPtrRangeRaw(int** _First, int** _Last, int** _Dest)
    {
        uint byteCount = (uint)(int)((byte*)_Last - (byte*)_First);
        memmove(_Dest, _First, byteCount);
        return (int**)((byte*)_Dest + byteCount);
    }

    /// <summary>
    /// A null slot returns at once and source is not read. Otherwise the string is copy-constructed
    /// in place.
    /// </summary>
    internal static unsafe void ConstructStringWithCleanup(std.ShStringAllocator* self, ShString* _Ptr, ShString* source)
    {
        if (_Ptr == null)
        {
            return;
        }
        // constructed becomes true only after CopyConstructShString returns, which lets the
        // finally block tell a throw apart from success.
        bool constructed = false;
        try
        {
            CopyConstructShString(_Ptr, source);
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                // On a throw, the two-pointer delete defined below is called on the slot. That
                // overload has an empty body, so the slot is left as is and the exception keeps
                // propagating.
                delete(_Ptr, _Ptr);
            }
        }
    }

    internal static unsafe uint* CopyUintRangeRaw(uint* _First, uint* _Last, uint* _Dest)
    {
        uint byteCount = (uint)(int)((byte*)_Last - (byte*)_First);
        memmove(_Dest, _First, byteCount);
        return (uint*)((byte*)_Dest + byteCount);
    }

    internal static unsafe void DestroyShStringWithAllocatorBaseSingle(std.ShStringAllocatorBase* self, ShString* _Ptr)
    {
        DestroyShString(_Ptr);
    }

    internal static unsafe BstNode** CopyBstNodeRangeRaw(BstNode** _First, BstNode** _Last, BstNode** _Dest)
    {
        uint byteCount = (uint)(int)((byte*)_Last - (byte*)_First);
        memmove(_Dest, _First, byteCount);
        return (BstNode**)((byte*)_Dest + byteCount);
    }

    /// <summary>
    /// Destroys the string and then, depending on flags, may also release its storage.
    /// </summary>
    internal static unsafe void* DeleteShStringWithFlag(ShString* value, uint flags)
    {
        DestroyShString(value);
        // Bit 0 of flags decides whether the 24-byte storage is released after destruction. Flags
        // 1 or 3 free it, while flags 0 or 2 only destroy.
        if ((flags & 1u) != 0u)
        {
            delete(value, 24u);
        }
        // The same pointer is returned in both cases, including after its storage has been freed.
        return value;
    }

    internal static unsafe ShString* ReturnShStringArgAlt(ShString* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same null check and throw tracking as ConstructStringWithCleanup, taking the allocator base
    /// instead.
    /// </summary>
    internal static unsafe void ConstructStringExceptionSafe(std.ShStringAllocatorBase* _Al, ShString* _Ptr, ShString* source)
    {
        if (_Ptr == null)
        {
            return;
        }
        bool constructed = false;
        try
        {
            CopyConstructShString(_Ptr, source);
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(_Ptr, _Ptr);
            }
        }
    }

    internal static unsafe void ConstructStringExceptionSafeAlt(std.ShStringAllocatorBase* self, ShString* _Ptr, ShString* source)
    {
        if (_Ptr == null)
        {
            return;
        }
        bool constructed = false;
        try
        {
            CopyConstructShString(_Ptr, source);
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(_Ptr, _Ptr);
            }
        }
    }

    /// <summary>
    /// Two-pointer delete overload with an empty body, so calling it releases nothing.
    /// </summary>
    internal static unsafe void delete(void* memory, void* place)
    {
    }

    internal static unsafe std._Any_tag* ReturnAnyTag(std._Any_tag* self, std.AllocatorTag* tag)
    {
        return self;
    }

    internal static unsafe uint* ReturnUintPtr(uint* _Src)
    {
        return _Src;
    }

    /// <summary>
    /// Stores _Src into the slot and returns the slot address, matching the other Store helpers.
    /// </summary>
    internal static unsafe uint** StoreUintPointer(uint** _Dest, uint* _Src)
    {
        *_Dest = _Src;
        return _Dest;
    }

    /// <summary>
    /// Sets all four channels to 1. PackColorToUint then yields 0xFFFFFFFF.
    /// </summary>
    internal static unsafe Color4f* SetColorToOne(Color4f* self)
    {
        *(float*)((byte*)self + 12) = 1f;
        *(float*)((byte*)self + 8) = 1f;
        *(float*)((byte*)self + 4) = 1f;
        *(float*)self = 1f;
        return self;
    }

    /// <summary>
    /// These casts reinterpret the same address as another container type; they do not copy
    /// anything.
    /// </summary>
    internal static unsafe std.NodeList2* AsNodeList2FromNa2(std.AllocNa* self)
    {
        return (std.NodeList2*)self;
    }

    internal static unsafe std.AllocNa* AsNaFromMz2(std.AllocMz* self)
    {
        return (std.AllocNa*)self;
    }

    internal static unsafe std.NodeList2* AsNodeList2FromNodeListHolder(std.NodeListHolder* self)
    {
        return (std.NodeList2*)self;
    }

    /// <summary>
    /// Returns the address of the second word (offset 4), the last-element position in the
    /// three-word layout that ZeroInitBufferHeader clears.
    /// </summary>
    internal static unsafe uint** GetBufferHeaderUintPtrSlot(std.BufferHeader* self)
    {
        return (uint**)((byte*)self + 4);
    }

    internal static unsafe std.UIntVectorView* AsUIntVectorViewFromCompressedPair(std.UIntVectorCompressedPair* self)
    {
        return (std.UIntVectorView*)self;
    }

    internal static unsafe std.UIntVectorView* AsUIntVectorViewFromBufferHeader(std.BufferHeader* self)
    {
        return (std.UIntVectorView*)self;
    }

    /// <summary>
    /// The header's first word, the begin pointer, is exposed as a uint pointer slot.
    /// </summary>
    internal static unsafe uint** AsUintPtrPtrFromBufferHeader(std.BufferHeader* self)
    {
        return (uint**)self;
    }

    /// <summary>
    /// Example: begin 500 and last 516 give 16 &gt;&gt; 2 = 4 words.
    /// </summary>
    internal static unsafe uint GetBitWordHolderSize(std.BitWordHolder* self)
    {
        return (uint)(*(int*)((byte*)self + 4) - *(int*)self >> 2);
    }

    /// <summary>
    /// uint storage shares the 4-byte-element limit: 1073741823 × 4 fits in a 32-bit byte count.
    /// </summary>
    internal static unsafe uint MaxUIntBufferProxyCapacity(std.UIntBufferProxy* self)
    {
        return 1073741823u;
    }

    internal static unsafe uint MaxUIntBufferProxyCapacityAlt(std.UIntBufferProxy* _Al)
    {
        return 1073741823u;
    }

    internal static unsafe uint MaxUIntBufferCapacity(std.UIntBuffer* self, std.NilTag tag)
    {
        return 1073741823u;
    }

    internal static unsafe uint MaxBitWordHolderCapacity(std.BitWordHolder* self)
    {
        return 1073741823u;
    }

    /// <summary>
    /// Allocates _Count uint words of 4 bytes. The proxy and buffer versions differ only in the
    /// type of self, which is not read.
    /// </summary>
    internal static unsafe uint* AllocateUintArrayFromProxy(std.UIntBufferProxy* self, uint _Count)
    {
        return (uint*)AllocateArray(_Count, 4u, true);
    }

    internal static unsafe uint* AllocateUintArrayFromBuffer(std.UIntBuffer* self, uint _Count)
    {
        return (uint*)AllocateArray(_Count, 4u, true);
    }
}
