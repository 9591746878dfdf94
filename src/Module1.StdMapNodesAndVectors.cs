/*
 * Helpers that read and write fixed 32-bit memory layouts for ordered trees, growable arrays,
 * string buffers and a few UI objects, using raw pointers. A tree node is a 24-byte block with
 * left, parent and right links at offsets 0, 4 and 8, a color byte at 12, a nil flag at 13 and an
 * 8-byte value at 16. The map's first word points to a head node whose same three slots hold the
 * leftmost, root and rightmost links. Arrays keep first, last and end-of-storage pointers at
 * offsets 0, 4 and 8, so sizes come from last minus first and buffers are freed over the
 * first-to-end span. Many members only reinterpret an address as another view, while node and
 * array buffers come from AllocateArray and go back through FreeArray along with their element
 * size.
 */
using System.Runtime.InteropServices;
using std;

internal partial class Module1
{
    /// <summary>
    /// The value starts 16 bytes into the node, after the three 4-byte links at offsets 0, 4 and 8
    /// and the two flag bytes at 12 and 13. NodeValueAt computes the same address.
    /// </summary>
    internal static unsafe std.ListValue* GetNodeValue(std.ListNode* _Pnode)
    {
        return (std.ListValue*)((nint)_Pnode + 16);
    }

    /// <summary>
    /// Returns the value address as an int pointer, so a read through it gets the first 32-bit word
    /// of the node's 8-byte value. The map argument does not affect the result.
    /// </summary>
    internal static unsafe int* CastValuePointer(std.MapBase* self, std.ListValue* _Val)
    {
        return (int*)_Val;
    }

    /// <summary>
    /// The word pointer goes into the first 4 bytes and the bit offset into the next 4. Both are
    /// stored as int, so this layout holds 32-bit addresses and the container argument is not kept.
    /// </summary>
    internal static unsafe std.BitIterator* InitIterator(std.BitIterator* self, uint* _Ptr, uint _Off, std._Container_base0* _Mypvbool)
    {
        *(int*)self = (int)_Ptr;
        *(int*)((nint)self + 4) = (int)_Off;
        return self;
    }

    /// <summary>
    /// Only the node address is stored, in the first word. The iterator keeps no link back to the
    /// list it came from.
    /// </summary>
    internal static unsafe std.BitVectorBase* InitNodeIterator(std.BitVectorBase* self, std.ListNode* _Pnode, std.ListNodeLink* _Plist)
    {
        *(int*)self = (int)_Pnode;
        return self;
    }

    /// <summary>
    /// Works like InitIterator but fixes the bit offset at zero, so the iterator points at the
    /// first bit of the given word.
    /// </summary>
    internal static unsafe std.BitConstIterator* InitEndIterator(std.BitConstIterator* self, uint* _Ptr, std._Container_base0* _Mypvbool)
    {
        *(int*)self = (int)_Ptr;
        *(int*)((nint)self + 4) = 0;
        return self;
    }

    /// <summary>
    /// Gives the same 16-byte value offset as GetNodeValue, for callers that use this name.
    /// </summary>
    internal static unsafe std.ListValue* NodeValueAt(std.ListNode* _Pnode)
    {
        return (std.ListValue*)((nint)_Pnode + 16);
    }

    /// <summary>
    /// Releases a block of _Count nodes. FreeArray receives the element size 24, so the byte span
    /// is _Count times 24; for example, 3 nodes cover 72 bytes.
    /// </summary>
    internal static unsafe void FreeNodes(std.NodeAllocator* self, std.ListNode* _Ptr, uint _Count)
    {
        FreeArray(_Ptr, _Count, 24u);
    }

    /// <summary>
    /// No offset is applied, so the list head and the allocator view share one address.
    /// </summary>
    internal static unsafe std.NodeAllocator* AsNodeRef(std.ListHead* self)
    {
        return (std.NodeAllocator*)self;
    }

    /// <summary>
    /// CreateHeadNode's result overwrites the first word of the head without releasing the earlier
    /// value. Call it only on a head whose first word holds no live node, or that node can no
    /// longer be reached.
    /// </summary>
    internal static unsafe void AssignNewHeadNode(std.ListHead* self)
    {
        *(int*)self = (int)CreateHeadNode(self);
    }

    /// <summary>
    /// The right link is at offset 8. NodeRightLink returns the same slot.
    /// </summary>
    internal static unsafe std.ListNode** NodeRightSlot(std.ListNode* _Pnode)
    {
        return (std.ListNode**)((nint)_Pnode + 8);
    }

    /// <summary>
    /// The parent link is at offset 4. On the head node this same slot holds the root, which is
    /// what GetRootSlot relies on.
    /// </summary>
    internal static unsafe std.ListNode** NodeParentSlot(std.ListNode* _Pnode)
    {
        return (std.ListNode**)((nint)_Pnode + 4);
    }

    /// <summary>
    /// The left link is at offset 0, so the node address is itself the address of the slot.
    /// </summary>
    internal static unsafe std.ListNode** NodeLeftSlot(std.ListNode* _Pnode)
    {
        return (std.ListNode**)_Pnode;
    }

    /// <summary>
    /// First loads the head-node pointer from the map's first word. The head's left link at offset
    /// 0 holds the leftmost node, so the head address serves directly as that slot.
    /// </summary>
    internal static unsafe std.ListNode** GetLeftmostSlot(std.MapBase* self)
    {
        return (std.ListNode**)(*(int*)self);
    }

    internal static unsafe std.NodeAllocator* AsNodeRefFromVector(std.ListWrapper* self)
    {
        return (std.NodeAllocator*)self;
    }

    /// <summary>
    /// Passes the same address to ReleaseIteratorBase as a bit-vector base, then returns self so
    /// calls can be chained.
    /// </summary>
    internal static unsafe std.ListIteratorBase* ResetContainer(std.ListIteratorBase* self)
    {
        ReleaseIteratorBase((std.BitVectorBase*)self);
        return self;
    }

    /// <summary>
    /// Same offset-8 right link as NodeRightSlot.
    /// </summary>
    internal static unsafe std.ListNode** NodeRightLink(std.ListNode* _Pnode)
    {
        return (std.ListNode**)((nint)_Pnode + 8);
    }

    /// <summary>
    /// Same offset-4 parent link as NodeParentSlot.
    /// </summary>
    internal static unsafe std.ListNode** NodeParentLink(std.ListNode* _Pnode)
    {
        return (std.ListNode**)((nint)_Pnode + 4);
    }

    /// <summary>
    /// Same offset-0 left link as NodeLeftSlot.
    /// </summary>
    internal static unsafe std.ListNode** NodeLeftLink(std.ListNode* _Pnode)
    {
        return (std.ListNode**)_Pnode;
    }

    /// <summary>
    /// Same 24-byte-per-node release as FreeNodes, reached through the tree-node allocator view.
    /// </summary>
    internal static unsafe void FreeNodeBlock(std.TreeNodeAllocator* self, std.ListNode* _Ptr, uint _Count)
    {
        FreeArray(_Ptr, _Count, 24u);
    }

    /// <summary>
    /// The element count is the list head's second word, stored after the head-node pointer in the
    /// first word.
    /// </summary>
    internal static unsafe uint* SizeField(std.ListHead* self)
    {
        return (uint*)((nint)self + 4);
    }

    /// <summary>
    /// The head-node pointer is the first word of the list head, so the head address serves as the
    /// slot.
    /// </summary>
    internal static unsafe std.ListNode** AsNodeSlot(std.ListHead* self)
    {
        return (std.ListNode**)self;
    }

    /// <summary>
    /// Byte 13 is the nil flag. DestroySubtree treats any nonzero value there as the end of a
    /// branch and frees nothing at that node.
    /// </summary>
    internal static unsafe sbyte* IsNilFlagPointer(std.ListNode* _Pnode)
    {
        return (sbyte*)((nint)_Pnode + 13);
    }

    /// <summary>
    /// Byte 12 is the color byte, placed next to the nil flag at 13 and before the value at 16.
    /// </summary>
    internal static unsafe sbyte* ColorFlagPointer(std.ListNode* _Pnode)
    {
        return (sbyte*)((nint)_Pnode + 12);
    }

    /// <summary>
    /// Loads the head node from the map's first word and adds 4. The head's parent field holds the
    /// tree root.
    /// </summary>
    internal static unsafe std.ListNode** GetRootSlot(std.MapBase* self)
    {
        return (std.ListNode**)(*(int*)self + 4);
    }

    /// <summary>
    /// The head's right field at offset 8 holds the rightmost node, just as its left field holds
    /// the leftmost.
    /// </summary>
    internal static unsafe std.ListNode** GetRightmostSlot(std.MapBase* self)
    {
        return (std.ListNode**)(*(int*)self + 8);
    }

    /// <summary>
    /// Frees every non-nil node under _Rootnode. It recurses into each right child and walks down
    /// left children in a loop, so recursion depth follows right branches only. Example: root A
    /// with left child B and right child C. The code frees C's subtree, reads A's left link (B),
    /// frees A, then handles B the same way and stops when B's left link is nil. A nil starting
    /// node frees nothing.
    /// </summary>
    internal static unsafe void DestroySubtree(std.MapBase* self, std.ListNode* _Rootnode)
    {
        std.ListNode* node = _Rootnode;
        if (*(sbyte*)((nint)_Rootnode + 13) == 0)
        {
            do
            {
                // The right subtree goes first, while the current node is still allocated and its
                // right link at offset 8 can still be read.
                DestroySubtree(self, (std.ListNode*)(*(int*)((nint)node + 8)));
                // The left link must be read before the node is freed on the next line; after
                // FreeArray the memory holding it is no longer valid.
                node = (std.ListNode*)(*(int*)node);
                // Each pass frees exactly one 24-byte node, the one whose right subtree was just
                // destroyed.
                FreeArray(_Rootnode, 1u, 24u);
                _Rootnode = node;
            }
            while (*(sbyte*)((nint)node + 13) == 0);
        }
    }

    /// <summary>
    /// Same nil-flag byte as IsNilFlagPointer.
    /// </summary>
    internal static unsafe sbyte* NilFlagPointer(std.ListNode* _Pnode)
    {
        return (sbyte*)((nint)_Pnode + 13);
    }

    /// <summary>
    /// Same color byte as ColorFlagPointer.
    /// </summary>
    internal static unsafe sbyte* ColorBytePointer(std.ListNode* _Pnode)
    {
        return (sbyte*)((nint)_Pnode + 12);
    }

    /// <summary>
    /// Asks for room for _Count nodes of 24 bytes each. This method writes nothing into the block,
    /// so links, flags and value must be filled in by the caller.
    /// </summary>
    internal static unsafe std.ListNode* AllocateNodes(std.NodeAllocator* self, uint _Count)
    {
        return (std.ListNode*)AllocateArray(_Count, 24u, true);
    }

    internal static unsafe std.ListNodeLink* AsListRef(std.ListHead* self)
    {
        return (std.ListNodeLink*)self;
    }

    internal static unsafe std.ListWrapper* AsVectorRef(std.MapWrapper* self)
    {
        return (std.ListWrapper*)self;
    }

    internal static unsafe std.ListNodeLink* AsListFromVector(std.ListWrapper* self)
    {
        return (std.ListNodeLink*)self;
    }

    /// <summary>
    /// Same 24-byte node request as AllocateNodes, made through the tree-node allocator view.
    /// </summary>
    internal static unsafe std.ListNode* AllocateNodeBlock(std.TreeNodeAllocator* self, uint _Count)
    {
        return (std.ListNode*)AllocateArray(_Count, 24u, true);
    }

    internal static unsafe uint* IdentityPointer(uint* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Copies the two pointed-to ints into offsets 0 and 4. This builds the 8-byte pair that
    /// EmplaceTreeValue and EmplaceNodePair hand to BuyNode.
    /// </summary>
    internal static unsafe std.PointerRange* MakePair(std.PointerRange* self, int* _Val1, int* _Val2)
    {
        *(int*)self = *_Val1;
        *(int*)((nint)self + 4) = *_Val2;
        return self;
    }

    /// <summary>
    /// BuyNode creates a node holding the pair. InsertNode then receives the node together with the
    /// address of its value at offset 16 and the flag false. The insertion outcome is written into
    /// result, which is also returned.
    /// </summary>
    internal static unsafe std.InsertResult* EmplaceTreeValue(std.ListHolder* self, std.InsertResult* result, std.PointerRange* _Val)
    {
        std.ListNode* node = BuyNode((std.ListHead*)self, _Val);
        InsertNode((std.MapBase*)self, result, false, (std.ListValue*)((nint)node + 16), node);
        return result;
    }

    internal static unsafe std.ListValue* IdentityValue(std.ListValue* _Val)
    {
        return _Val;
    }

    internal static unsafe std.ListNode** IdentityNodePointer(std.ListNode** _Val)
    {
        return _Val;
    }

    /// <summary>
    /// A node pointer needs no teardown, so destroying one leaves the slot untouched.
    /// </summary>
    internal static unsafe void NoOpDestroyNodePointer(std.NodeAllocator* self, std.ListNode** _Ptr)
    {
    }

    /// <summary>
    /// The result is a pair whose two 4-byte words are both zero. The tag is copied by value and
    /// has no effect on the result.
    /// </summary>
    internal static unsafe std.MapWrapper* InitPairFromArgs(std.MapWrapper* self, _One_then_variadic_args_t tag, std.MapHead* _Val1, std._Zero_then_variadic_args_t* zeroTag)
    {
        std._Zero_then_variadic_args_t zeroTagCopy = *zeroTag;
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        return self;
    }

    internal static unsafe int* ValueAsIntPointer(std.ListValue* _Val)
    {
        return (int*)_Val;
    }

    internal static unsafe void NoOpDestroyValue(std.NodeAllocator* self, std.ListValue* _Ptr)
    {
    }

    /// <summary>
    /// Builds a node pointer in place by copying the source pointer into the destination slot. A
    /// null destination is skipped without error.
    /// </summary>
    internal static unsafe void AssignIfNotNull(std.NodeAllocator* self, std.ListNode** _Ptr, std.ListNode** source)
    {
        if (_Ptr != null)
        {
            *(int*)_Ptr = *(int*)source;
        }
    }

    /// <summary>
    /// Compares keys as signed 32-bit ints, so -1 sorts before 0. Equal values return false
    /// whichever way round they are passed.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsLessThan(std.MapBase* self, int* _Left, int* _Right)
    {
        return *_Left < *_Right;
    }

    internal static unsafe std.MapHead* AsPairRef(std.ListHead* self)
    {
        return (std.MapHead*)self;
    }

    internal static unsafe std.MapHead* AsPairRefFromVector(std.MapWrapper* self)
    {
        return (std.MapHead*)self;
    }

    /// <summary>
    /// Same two-word copy as MakePair: the first int goes to offset 0 and the second to offset 4.
    /// </summary>
    internal static unsafe std.PointerRange* CopyPair(std.PointerRange* self, int* _Val1, int* _Val2)
    {
        *(int*)self = *_Val1;
        *(int*)((nint)self + 4) = *_Val2;
        return self;
    }

    internal static unsafe std.PointerRange* IdentityPair(std.PointerRange* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same steps as EmplaceTreeValue, but the map view is passed straight to InsertNode without a
    /// cast.
    /// </summary>
    internal static unsafe std.InsertResult* EmplaceNodePair(std.MapBase* self, std.InsertResult* result, std.PointerRange* value)
    {
        std.ListNode* node = BuyNode((std.ListHead*)self, value);
        InsertNode(self, result, false, (std.ListValue*)((nint)node + 16), node);
        return result;
    }

    internal static unsafe void NoOpDestroyNodeSlot(std.TreeNodeAllocator* _Al, std.ListNode** _Ptr)
    {
    }

    internal static unsafe std.MapHead* IdentityMapHead(std.MapHead* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// The empty state is both words zero, matching ZeroInitList.
    /// </summary>
    internal static unsafe std.ListWrapper* ZeroInitListWrapper(std.ListWrapper* self, std._Zero_then_variadic_args_t tag)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        return self;
    }

    internal static unsafe void NoOpDestroyValueSlot(std.TreeNodeAllocator* _Al, std.ListValue* _Ptr)
    {
    }

    internal static unsafe std.ListNode** IdentityNodeSlot(std.ListNode** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same null-guarded pointer copy as AssignIfNotNull, reached through the tree-node allocator
    /// view.
    /// </summary>
    internal static unsafe void AssignNodeIfNotNull(std.TreeNodeAllocator* _Al, std.ListNode** _Ptr, std.ListNode** source)
    {
        if (_Ptr != null)
        {
            *(int*)_Ptr = *(int*)source;
        }
    }

    /// <summary>
    /// Zeroes both words of the list link, giving the empty starting state.
    /// </summary>
    internal static unsafe std.ListNodeLink* ZeroInitList(std.ListNodeLink* self)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        return self;
    }

    internal static unsafe std.NodeAllocator* IdentityAlloc(std.NodeAllocator* self)
    {
        return self;
    }

    internal static unsafe std.TreeNodeAllocator* IdentityAllocator(std.TreeNodeAllocator* self)
    {
        return self;
    }

    internal static unsafe void NoOpDestroySlot(std.TreeNodeAllocator* self, std.ListNode** _Ptr)
    {
    }

    internal static unsafe void NoOpDestroyNodeValue(std.TreeNodeAllocator* self, std.ListValue* _Ptr)
    {
    }

    /// <summary>
    /// A third copy of the same null-guarded node-pointer assignment.
    /// </summary>
    internal static unsafe void AssignNodeSlot(std.TreeNodeAllocator* self, std.ListNode** _Ptr, std.ListNode** source)
    {
        if (_Ptr != null)
        {
            *(int*)_Ptr = *(int*)source;
        }
    }

    /// <summary>
    /// Passes the same address to CleanupIteratorBase as a bit-vector base, then returns self.
    /// </summary>
    internal static unsafe std.ListIterator* FinishTreeCleanup(std.ListIterator* self)
    {
        CleanupIteratorBase((std.BitVectorBase*)self);
        return self;
    }

    /// <summary>
    /// Frees one 24-byte node. No value teardown runs first; the destroy helpers for these plain
    /// int pairs do nothing.
    /// </summary>
    internal static unsafe void ReleaseNodeBlock(std.ListHead* self, std.ListNode* _Pnode)
    {
        FreeArray(_Pnode, 1u, 24u);
    }

    /// <summary>
    /// Same single-node release as ReleaseNodeBlock, reached through the map view.
    /// </summary>
    internal static unsafe void ReleaseNewNode(std.MapBase* self, std.ListNode* _Newnode)
    {
        FreeArray(_Newnode, 1u, 24u);
    }

    /// <summary>
    /// Same cleanup path as FinishTreeCleanup, for the iterator-base view.
    /// </summary>
    internal static unsafe std.ListIteratorBase* ClearSetCleanup(std.ListIteratorBase* self)
    {
        CleanupIteratorBase((std.BitVectorBase*)self);
        return self;
    }

    /// <summary>
    /// Writes both 4-byte halves of the source pair into the node value, but only when the
    /// destination is non-null. This is how a node's value at offset 16 is filled in place.
    /// </summary>
    internal static unsafe void AssignPairValue(std.NodeAllocator* self, std.ListValue* _Ptr, std.PointerRange* source)
    {
        if (_Ptr != null)
        {
            *(int*)_Ptr = *(int*)source;
            *(int*)((nint)_Ptr + 4) = *(int*)((nint)source + 4);
        }
    }

    internal static unsafe std.ListValue* ForwardValue(std.ListValue* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// 178956970 is the largest count for which count times 24 fits in an unsigned 32-bit size.
    /// 178956970 × 24 = 4294967280, and one more node would pass 4294967295.
    /// </summary>
    internal static unsafe uint MaxAllocationCount(std.MapBase* self)
    {
        return 178956970u;
    }

    /// <summary>
    /// Same 24-byte-node limit as MaxAllocationCount.
    /// </summary>
    internal static unsafe uint MaxAllocationCountNil(std.NodeAllocator* self, std.NilTag nilTag)
    {
        return 178956970u;
    }

    internal static unsafe std.NodeAllocator* AsAllocRef(std.ListHead* self)
    {
        return (std.NodeAllocator*)self;
    }

    internal static unsafe std.NodeAllocator* AsAllocFromVector(std.ListWrapper* self)
    {
        return (std.NodeAllocator*)self;
    }

    /// <summary>
    /// Same 24-byte-node limit, given through the tree-node allocator.
    /// </summary>
    internal static unsafe uint MaxNodeCount(std.TreeNodeAllocator* _Al)
    {
        return 178956970u;
    }

    /// <summary>
    /// A fourth copy of the 24-byte-node limit.
    /// </summary>
    internal static unsafe uint MaxBlockCount(std.TreeNodeAllocator* self)
    {
        return 178956970u;
    }

    /// <summary>
    /// Same null-guarded two-word pair copy as AssignPairValue.
    /// </summary>
    internal static unsafe void AssignPairValueAlloc(std.TreeNodeAllocator* _Al, std.ListValue* _Ptr, std.PointerRange* source)
    {
        if (_Ptr != null)
        {
            *(int*)_Ptr = *(int*)source;
            *(int*)((nint)_Ptr + 4) = *(int*)((nint)source + 4);
        }
    }

    /// <summary>
    /// Returns the node exactly as given; the value argument plays no part in the result.
    /// </summary>
    internal static unsafe std.ListNode* ReturnNodeArg(std.MapBase* self, std.ListNode* _Node, std.ListValue* value)
    {
        return _Node;
    }

    internal static unsafe std.ListIterator* IdentityListIterator(std.ListIterator* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.ListIterator* ForwardIterator(std.ListIterator* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Another null-guarded two-word pair copy, identical in effect to AssignPairValue.
    /// </summary>
    internal static unsafe void AssignPairValueFromAlloc(std.TreeNodeAllocator* self, std.ListValue* _Ptr, std.PointerRange* source)
    {
        if (_Ptr != null)
        {
            *(int*)_Ptr = *(int*)source;
            *(int*)((nint)_Ptr + 4) = *(int*)((nint)source + 4);
        }
    }

    /// <summary>
    /// Unlike AssignPairValue there is no null check, so self must point at 8 writable bytes.
    /// </summary>
    internal static unsafe std.ListValue* CopyPairInto(std.ListValue* self, std.PointerRange* _Right)
    {
        *(int*)self = *(int*)_Right;
        *(int*)((nint)self + 4) = *(int*)((nint)_Right + 4);
        return self;
    }

    internal static unsafe bool* IdentityBoolPointer(bool* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std._Zero_then_variadic_args_t* IdentityZeroTag(std._Zero_then_variadic_args_t* _Arg)
    {
        return _Arg;
    }

    internal static void ResetNothing()
    {
    }

    internal static unsafe sbyte* IdentitySBytePointer(sbyte* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Swaps the two bytes through a temporary. If both pointers name the same byte, its value
    /// stays the same.
    /// </summary>
    internal static unsafe void SwapSBytes(sbyte* _Left, sbyte* _Right)
    {
        sbyte temp = *_Left;
        *_Left = *_Right;
        *_Right = temp;
    }

    internal static unsafe std.UIntVectorView* CastAllocatorToUIntVectorView(std.UIntVectorCompressedPair* self)
    {
        return (std.UIntVectorView*)self;
    }

    internal static unsafe std.UIntVectorView* CastHeaderToUIntVectorView(std.BufferHeader* self)
    {
        return (std.UIntVectorView*)self;
    }

    internal static unsafe uint** AsUintPointerPointer(std.BufferHeader* self)
    {
        return (uint**)self;
    }

    /// <summary>
    /// Always returns null, so iterators of this kind report no owning container.
    /// </summary>
    internal static unsafe std._Container_base0* NullContainerBase(std._Iterator_base0* self)
    {
        return null;
    }

    internal static void ResetNothingElse()
    {
    }

    /// <summary>
    /// The size word is at offset 16 of the string object. GetWideStringSize reads the same word.
    /// </summary>
    internal static unsafe uint* GetWideStringSizePointer(std.WideStringStorage* self)
    {
        return (uint*)((nint)self + 16);
    }

    /// <summary>
    /// Reads the word as a signed int and reinterprets it as unsigned. The full 32-bit pattern is
    /// kept; for example, -1 becomes 4294967295.
    /// </summary>
    internal static unsafe uint GetWideStringSize(std.WideStringHeader* self)
    {
        return (uint)(*(int*)((nint)self + 16));
    }

    /// <summary>
    /// DestroyVizCtrl always runs. The 392-byte storage is freed only when bit 0 of flags is set:
    /// flags 0 tears the object down but keeps its memory, while flags 1 does both. The same
    /// pointer is returned either way.
    /// </summary>
    internal static unsafe void* DisposeVizCtrl(JalreRexCtrl* self, uint flags)
    {
        DestroyVizCtrl(self);
        if ((flags & 1u) != 0u)
        {
            delete(self, 392u);
        }
        return self;
    }

    internal static unsafe void NoOpDrawState(SCAD3D_USERVIEW_ITEM_DRAW_STATE* self)
    {
    }

    /// <summary>
    /// Releases only the member at offset 20. The handle and root pointer that InitTreeEvents
    /// stores at offsets 0 and 4 are not released here.
    /// </summary>
    internal static unsafe void DisposeTreeEvents(SHTree_Events* self)
    {
        ReleaseCopyableValue((ATL.CopyableValue4*)((nint)self + 20));
    }

    /// <summary>
    /// Stores the window handle in the first word and pRoot in the second. ForwardScrollEvent later
    /// reads the second word back as the tree.
    /// </summary>
    internal static unsafe void InitTreeEvents(SHTree_Events* self, HWND__* hWnd, void* pRoot)
    {
        *(int*)self = (int)hWnd;
        *(int*)((nint)self + 4) = (int)pRoot;
    }

    internal static unsafe void NoOpTreeEvents(SHTree_Events* self)
    {
    }

    /// <summary>
    /// FreeStorage releases the element buffer first. When bit 0 of flags is set, the 12-byte
    /// object itself, three pointer words, is freed as well.
    /// </summary>
    internal static unsafe void* DisposeNodePointerVector(std.MovableValue12* self, uint flags)
    {
        FreeStorage(self);
        if ((flags & 1u) != 0u)
        {
            delete(self, 12u);
        }
        return self;
    }

    /// <summary>
    /// Same two-stage disposal as DisposeNodePointerVector. FreeBodyVectorBuffer empties the
    /// vector, and bit 0 of flags decides whether the 12-byte object is freed too.
    /// </summary>
    internal static unsafe void* DisposeBodyVector(std.BodyVector* self, uint flags)
    {
        FreeBodyVectorBuffer(self);
        if ((flags & 1u) != 0u)
        {
            delete(self, 12u);
        }
        return self;
    }

    internal static unsafe void NoOpTreeEventsChar(SHTree_Events* self, uint nChar)
    {
    }

    /// <summary>
    /// Takes the tree from the word InitTreeEvents stored at offset 4. When that pointer is null,
    /// the scroll event is dropped without a call.
    /// </summary>
    internal static unsafe void ForwardScrollEvent(SHTree_Events* self, HWND__* hWnd, uint nSBCode, uint nPos)
    {
        SHTree* tree = (SHTree*)(*(int*)((nint)self + 4));
        if (tree != null)
        {
            // The scroll code and position go unchanged to the scrollbar member at offset 6664 of
            // the tree.
            OnScrollbarScroll((SHTree_Scrollbar*)((nint)tree + 6664), hWnd, nSBCode, nPos);
        }
    }

    /// <summary>
    /// Returns the buffer and clears the stored pointer, so this object no longer refers to the
    /// buffer and the caller must free it.
    /// </summary>
    internal static unsafe sbyte* ReleaseHandleOwnership(msclr.interop.details.CharBuffer* self)
    {
        int buffer = *(int*)self;
        *(int*)self = 0;
        return (sbyte*)buffer;
    }

    /// <summary>
    /// Returns the buffer but, unlike ReleaseHandleOwnership, leaves the stored pointer in place,
    /// so this object still holds it.
    /// </summary>
    internal static unsafe sbyte* GetHandle(msclr.interop.details.CharBuffer* self)
    {
        return (sbyte*)(*(int*)self);
    }

    /// <summary>
    /// Deletes the buffer but leaves the stored pointer as it was, so a second call on the same
    /// object would pass the same address again.
    /// </summary>
    internal static unsafe void ReleaseHandle(msclr.interop.details.CharBuffer* self)
    {
        delete((sbyte*)(*(int*)self));
    }

    /// <summary>
    /// Stores a newly allocated _size-byte buffer in the first word and overwrites any earlier
    /// pointer without freeing it.
    /// </summary>
    internal static unsafe msclr.interop.details.CharBuffer* AllocateHandle(msclr.interop.details.CharBuffer* self, uint _size)
    {
        *(int*)self = (int)@new(_size);
        return self;
    }

    /// <summary>
    /// Loads the node address from the iterator and adds 16, giving the node's value address just
    /// as NodeValueAt does.
    /// </summary>
    internal static unsafe std.NodeValueRef* OffsetNodePointer(std.NodeIterator* self)
    {
        return (std.NodeValueRef*)(*(int*)self + 16);
    }

    /// <summary>
    /// Two handles differ exactly when their first words, the node addresses, differ.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool NotEqualIntBased(std.NodeHandle* self, std.NodeHandle* _Right)
    {
        return *(int*)self != *(int*)_Right;
    }

    /// <summary>
    /// Copies the single address word into result, so both iterators then refer to the same
    /// element.
    /// </summary>
    internal static unsafe std.NodeIterator* CopyIntPointer(std.NodeIteratorSource* self, std.NodeIterator* result)
    {
        *(int*)result = *(int*)self;
        return result;
    }

    /// <summary>
    /// Compares only the current element address held in the first word.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool NotEqualNodeListConstIterator(std.NodeListConstIterator* self, std.NodeListConstIterator* _Right)
    {
        return *(int*)self != *(int*)_Right;
    }

    /// <summary>
    /// Steps forward 4 bytes, one pointer element; 0x1000 becomes 0x1004. There is no bound check,
    /// so the caller must compare against the end.
    /// </summary>
    internal static unsafe std.NodeConstIterator* IncrementPointer(std.NodeConstIterator* self)
    {
        *(int*)self = *(int*)self + 4;
        return self;
    }

    /// <summary>
    /// Begin is the first pointer of the list, copied into result.
    /// </summary>
    internal static unsafe std.NodeConstIterator* GetNodeListBegin(std.NodeList* self, std.NodeConstIterator* result)
    {
        *(int*)result = *(int*)self;
        return result;
    }

    /// <summary>
    /// Delegates to FreeNodeListBuffer, which skips a list whose first pointer is zero.
    /// </summary>
    internal static unsafe void DisposeNodeListBuffer(std.NodeList* self)
    {
        FreeNodeListBuffer(self);
    }

    /// <summary>
    /// All three words are zeroed. A later FreeNodeListBuffer reads the zero first pointer as empty
    /// and frees nothing.
    /// </summary>
    internal static unsafe std.NodeList* ZeroInitNodeList(std.NodeList* self)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        return self;
    }

    /// <summary>
    /// Delegates to FreeBodyVectorBuffer, which skips a vector whose first pointer is zero.
    /// </summary>
    internal static unsafe void DisposeBodyVectorBuffer(std.BodyVector* self)
    {
        FreeBodyVectorBuffer(self);
    }

    /// <summary>
    /// Sets first, last and end to zero, giving the empty state that FreeBodyVectorBuffer skips.
    /// </summary>
    internal static unsafe std.BodyVector* ZeroInitBodyVector(std.BodyVector* self)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool NotEqualIntVectorConstIterator(std.IntVectorConstIterator* self, std.IntVectorConstIterator* _Right)
    {
        return *(int*)self != *(int*)_Right;
    }

    /// <summary>
    /// End is the last pointer at offset 4, one past the final used element, not end-of-storage at
    /// offset 8.
    /// </summary>
    internal static unsafe std.IntVectorIterator* IntVectorEnd(std.IntVector* self, std.IntVectorIterator* result)
    {
        *(int*)result = *(int*)((nint)self + 4);
        return result;
    }

    /// <summary>
    /// Begin is the first pointer at offset 0.
    /// </summary>
    internal static unsafe std.IntVectorIterator* IntVectorBegin(std.IntVector* self, std.IntVectorIterator* result)
    {
        *(int*)result = *(int*)self;
        return result;
    }

    internal static unsafe std.NodeValueRef* IdentityNodeValueRef(std.NodeValueRef* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Returns source unchanged; self and the tag do not affect the result.
    /// </summary>
    internal static unsafe std.ShStringAllocator* ForwardShStringAllocatorRef(std.ShStringAllocator* self, std.ShStringAllocator* source, std.NilTag nilTag)
    {
        return source;
    }

    /// <summary>
    /// Offset 4 holds the last pointer, the same slot that ShStringEndSlot returns.
    /// </summary>
    internal static unsafe ShString** ShStringSlotAt4(std.ShStringVectorStorage* self)
    {
        return (ShString**)((nint)self + 4);
    }

    /// <summary>
    /// Offset 0 holds the first element pointer.
    /// </summary>
    internal static unsafe ShString** ShStringSlot(std.ShStringVectorStorage* self)
    {
        return (ShString**)self;
    }

    internal static unsafe std.ShStringVectorView* AsShStringVectorViewRef(std.ShStringVectorStorage* self)
    {
        return (std.ShStringVectorView*)self;
    }

    internal static unsafe std.ShStringAllocator* AsShStringAllocatorRef(std.ShStringVectorStorage* self)
    {
        return (std.ShStringAllocator*)self;
    }

    internal static unsafe std.DoublePointerAllocator* ForwardDoublePointerAllocator(std.DoublePointerAllocator* self, std.DoublePointerAllocator* source, std.NilTag nilTag)
    {
        return source;
    }

    /// <summary>
    /// Offset 4 of the double-pointer vector storage is its last pointer.
    /// </summary>
    internal static unsafe double*** DoublePtrSlotAt4(std.DoublePointerVectorStorage* self)
    {
        return (double***)((nint)self + 4);
    }

    internal static unsafe double*** DoublePtrSlot(std.DoublePointerVectorStorage* self)
    {
        return (double***)self;
    }

    internal static unsafe std.DoublePointerVectorView* AsDoublePointerVectorViewRef(std.DoublePointerVectorStorage* self)
    {
        return (std.DoublePointerVectorView*)self;
    }

    internal static unsafe std.DoublePointerAllocator* AsDoublePointerAllocatorRef(std.DoublePointerVectorStorage* self)
    {
        return (std.DoublePointerAllocator*)self;
    }

    internal static unsafe std.DoublePointerPointerAllocator* ForwardDoublePointerPointerAllocator(std.DoublePointerPointerAllocator* self, std.DoublePointerPointerAllocator* source, std.NilTag nilTag)
    {
        return source;
    }

    /// <summary>
    /// Offset 4 of the double-pointer-pointer storage is its last pointer.
    /// </summary>
    internal static unsafe double**** DoublePtrPtrSlotAt4(std.DoublePointerPointerVectorStorage* self)
    {
        return (double****)((nint)self + 4);
    }

    internal static unsafe double**** DoublePtrPtrSlot(std.DoublePointerPointerVectorStorage* self)
    {
        return (double****)self;
    }

    internal static unsafe std.DoublePointerPointerVectorView* AsDoublePointerPointerVectorViewRef(std.DoublePointerPointerVectorStorage* self)
    {
        return (std.DoublePointerPointerVectorView*)self;
    }

    internal static unsafe std.DoublePointerPointerAllocator* AsDoublePointerPointerAllocatorRef(std.DoublePointerPointerVectorStorage* self)
    {
        return (std.DoublePointerPointerAllocator*)self;
    }

    internal static unsafe std.IntPointerAllocator* ForwardIntPointerAllocator(std.IntPointerAllocator* self, std.IntPointerAllocator* source, std.NilTag nilTag)
    {
        return source;
    }

    /// <summary>
    /// Offset 4 of the int-pointer storage is its last pointer; IntPtrSlotAt4b returns the same
    /// slot.
    /// </summary>
    internal static unsafe int*** IntPtrSlotAt4(std.IntPointerVectorStorage* self)
    {
        return (int***)((nint)self + 4);
    }

    internal static unsafe int*** IntPtrSlot(std.IntPointerVectorStorage* self)
    {
        return (int***)self;
    }

    internal static unsafe std.IntPointerVectorView* AsIntPointerVectorViewRef(std.IntPointerVectorStorage* self)
    {
        return (std.IntPointerVectorView*)self;
    }

    internal static unsafe std.IntPointerAllocator* AsIntPointerAllocatorRef(std.IntPointerVectorStorage* self)
    {
        return (std.IntPointerAllocator*)self;
    }

    /// <summary>
    /// Frees the whole capacity, from first to end-of-storage at offset 8 in 4-byte units, not only
    /// the used part. Example: first 0x1000 and end 0x1010 give 0x10 &gt;&gt; 2 = 4 elements freed.
    /// A vector whose first word is zero is skipped. Afterward all three words are zeroed, so the
    /// vector reads as empty and a repeated call does nothing.
    /// </summary>
    internal static unsafe void FreeDoublePtrVectorBuffer(std.DoublePtrVector* self)
    {
        uint first = (uint)(*(int*)self);
        if (first != 0u)
        {
            FreeArray((void*)first, (uint)((int)((uint)(*(int*)((nint)self + 8)) - first) >> 2), 4u);
            *(int*)self = 0;
            *(int*)((nint)self + 4) = 0;
            *(int*)((nint)self + 8) = 0;
        }
    }

    /// <summary>
    /// Counts used elements from first to last. With first 0x1000 and last 0x100C, 12 &gt;&gt; 2
    /// gives 3.
    /// </summary>
    internal static unsafe uint DoublePtrVectorSize(std.DoublePtrVector* self)
    {
        return (uint)(*(int*)((nint)self + 4) - *(int*)self >> 2);
    }

    /// <summary>
    /// End comes from the last pointer at offset 4.
    /// </summary>
    internal static unsafe std.DoublePointerVectorIterator* DoublePtrVectorEnd(std.DoublePtrVector* self, std.DoublePointerVectorIterator* result)
    {
        *(int*)result = *(int*)((nint)self + 4);
        return result;
    }

    internal static unsafe std.DoublePointerVectorIterator* DoublePtrVectorBegin(std.DoublePtrVector* self, std.DoublePointerVectorIterator* result)
    {
        *(int*)result = *(int*)self;
        return result;
    }

    /// <summary>
    /// Same capacity-based release and zeroing as FreeDoublePtrVectorBuffer, for 4-byte double**
    /// elements.
    /// </summary>
    internal static unsafe void FreeDoublePtrPtrVectorBuffer(std.DoublePtrPtrVector* self)
    {
        uint first = (uint)(*(int*)self);
        if (first != 0u)
        {
            FreeArray((void*)first, (uint)((int)((uint)(*(int*)((nint)self + 8)) - first) >> 2), 4u);
            *(int*)self = 0;
            *(int*)((nint)self + 4) = 0;
            *(int*)((nint)self + 8) = 0;
        }
    }

    /// <summary>
    /// Same last-minus-first count in 4-byte units.
    /// </summary>
    internal static unsafe uint DoublePtrPtrVectorSize(std.DoublePtrPtrVector* self)
    {
        return (uint)(*(int*)((nint)self + 4) - *(int*)self >> 2);
    }

    internal static unsafe std.DoublePointerPointerVectorIterator* DoublePtrPtrVectorEnd(std.DoublePtrPtrVector* self, std.DoublePointerPointerVectorIterator* result)
    {
        *(int*)result = *(int*)((nint)self + 4);
        return result;
    }

    internal static unsafe std.DoublePointerPointerVectorIterator* DoublePtrPtrVectorBegin(std.DoublePtrPtrVector* self, std.DoublePointerPointerVectorIterator* result)
    {
        *(int*)result = *(int*)self;
        return result;
    }

    /// <summary>
    /// Same capacity-based release and zeroing as the double-pointer vectors, for int* elements.
    /// </summary>
    internal static unsafe void FreeIntPtrVectorBuffer(std.IntPtrVector* self)
    {
        uint first = (uint)(*(int*)self);
        if (first != 0u)
        {
            FreeArray((void*)first, (uint)((int)((uint)(*(int*)((nint)self + 8)) - first) >> 2), 4u);
            *(int*)self = 0;
            *(int*)((nint)self + 4) = 0;
            *(int*)((nint)self + 8) = 0;
        }
    }

    /// <summary>
    /// Same 4-byte-unit count from first to last.
    /// </summary>
    internal static unsafe uint IntPtrVectorSize(std.IntPtrVector* self)
    {
        return (uint)(*(int*)((nint)self + 4) - *(int*)self >> 2);
    }

    internal static unsafe std.IntPointerVectorIterator* IntPtrVectorEnd(std.IntPtrVector* self, std.IntPointerVectorIterator* result)
    {
        *(int*)result = *(int*)((nint)self + 4);
        return result;
    }

    internal static unsafe std.IntPointerVectorIterator* IntPtrVectorBegin(std.IntPtrVector* self, std.IntPointerVectorIterator* result)
    {
        *(int*)result = *(int*)self;
        return result;
    }

    /// <summary>
    /// Passes the same address to ClearRawVector as a word holder.
    /// </summary>
    internal static unsafe void ReleaseBitVectorHolder(std.BitVectorHolder* self)
    {
        ClearRawVector((std.BitWordHolder*)self);
    }

    /// <summary>
    /// Passes the same address to DisposeNodeHolder, then returns self.
    /// </summary>
    internal static unsafe std.NodeIterator* DisposeNodeIterator(std.NodeIterator* self)
    {
        DisposeNodeHolder((std.NodeHolder*)self);
        return self;
    }

    /// <summary>
    /// Same load-and-add-16 value address as OffsetNodePointer.
    /// </summary>
    internal static unsafe std.NodeValueRef* NodeValueSlot(std.NodeIterator* self)
    {
        return (std.NodeValueRef*)(*(int*)self + 16);
    }

    /// <summary>
    /// Only the node address is stored; the list argument is not kept.
    /// </summary>
    internal static unsafe std.NodeIterator* InitNodeIteratorAtNode(std.NodeIterator* self, std.TreeNode* _Pnode, std.NodeList2* _Plist)
    {
        *(int*)self = (int)_Pnode;
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualIntBased(std.NodeHandle* self, std.NodeHandle* _Right)
    {
        // Returns true when both handles hold the same node address.
        return *(int*)self == *(int*)_Right;
    }

    internal static unsafe std.TreeNode** AsTreeNodeSlot(std.NodeListHolder* self)
    {
        return (std.TreeNode**)self;
    }

    internal static unsafe std.NodeList2* AsNodeList2Ref(std.NodeListHolder* self)
    {
        return (std.NodeList2*)self;
    }

    /// <summary>
    /// Loads the stored address and returns it as a pointer into an array of node pointers.
    /// </summary>
    internal static unsafe std.TreeNode** ReadSlotPointer(std.NodeIteratorSource* self)
    {
        return (std.TreeNode**)(*(int*)self);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualNodeListConstIterator(std.NodeListConstIterator* self, std.NodeListConstIterator* _Right)
    {
        return *(int*)self == *(int*)_Right;
    }

    /// <summary>
    /// Moves to the next 4-byte node pointer in the array, with no bound check.
    /// </summary>
    internal static unsafe std.NodeListConstIterator* IncrementNodeListConstIterator(std.NodeListConstIterator* self)
    {
        *(int*)self = *(int*)self + 4;
        return self;
    }

    /// <summary>
    /// Zeroes first, last and end, giving the empty state.
    /// </summary>
    internal static unsafe std.NodeVectorBase2* ZeroInitNodeVectorBase(std.NodeVectorBase2* self)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        return self;
    }

    /// <summary>
    /// Frees the capacity from first to end-of-storage in 4-byte units, then zeroes all three
    /// words. A list whose first pointer is zero is skipped.
    /// </summary>
    internal static unsafe void FreeNodeListBuffer(std.NodeList* self)
    {
        uint first = (uint)(*(int*)self);
        if (first != 0u)
        {
            FreeArray((void*)first, (uint)((int)((uint)(*(int*)((nint)self + 8)) - first) >> 2), 4u);
            *(int*)self = 0;
            *(int*)((nint)self + 4) = 0;
            *(int*)((nint)self + 8) = 0;
        }
    }

    /// <summary>
    /// Destroys each 24-byte string from first up to last, then frees the capacity measured to
    /// end-of-storage and zeroes all three words. Example: first 0x2000, last 0x2030 and end 0x2048
    /// destroy 2 strings and free room for 3. Spare slots between last and end are freed without
    /// being destroyed.
    /// </summary>
    internal static unsafe void DestroyStringVectorElements(std.StringVectorBase* self)
    {
        ShString* current;
        uint first = (uint)(*(int*)self);
        if (first != 0u)
        {
            ShString* last = (ShString*)(*(int*)((nint)self + 4));
            current = (ShString*)first;
            // When first equals last there are no strings to destroy, so the loop is skipped and
            // only the buffer is freed.
            if ((nint)current != (nint)last)
            {
                do
                {
                    DestroyShString(current);
                    // Steps 24 bytes, one string object, matching the element size used to free
                    // the buffer.
                    current = (ShString*)((nint)current + 24);
                }
                while ((nint)current != (nint)last);
            }
            first = (uint)(*(int*)self);
            // Capacity is end-of-storage minus first, divided by 24; 0x48 bytes gives 3.
            FreeArray((void*)first, (uint)((*(int*)((nint)self + 8) - (int)first) / 24), 24u);
            *(int*)self = 0;
            *(int*)((nint)self + 4) = 0;
            *(int*)((nint)self + 8) = 0;
        }
    }

    /// <summary>
    /// Divides the used byte span by 24; first 0x2000 and last 0x2030 give 2.
    /// </summary>
    internal static unsafe uint StringVectorCount(std.StringVectorBase* self)
    {
        return (uint)((*(int*)((nint)self + 4) - *(int*)self) / 24);
    }

    /// <summary>
    /// End is the last pointer, one past the final string.
    /// </summary>
    internal static unsafe std.ShStringVectorIterator* StringVectorEnd(std.StringVectorBase* self, std.ShStringVectorIterator* result)
    {
        *(int*)result = *(int*)((nint)self + 4);
        return result;
    }

    /// <summary>
    /// Begin is the first pointer, copied into result.
    /// </summary>
    internal static unsafe std.ShStringVectorIterator* StringVectorBegin(std.StringVectorBase* self, std.ShStringVectorIterator* result)
    {
        *(int*)result = *(int*)self;
        return result;
    }

    /// <summary>
    /// Zeroes first, last and end, giving the empty state.
    /// </summary>
    internal static unsafe std.BodyVectorBase* ZeroInitBodyVectorBase(std.BodyVectorBase* self)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        *(int*)((nint)self + 8) = 0;
        return self;
    }

    internal static unsafe void FreeBodyVectorBuffer(std.BodyVector* self)
    {
        uint first = (uint)(*(int*)self);
        if (first != 0u)
        {
            // Uses the same span-from-storage-end count as FreeDoublePtrVectorBuffer, then nulls all
            // three pointers so a repeated call does nothing.
            FreeArray((void*)first, (uint)((int)((uint)(*(int*)((nint)self + 8)) - first) >> 2), 4u);
            *(int*)self = 0;
            *(int*)((nint)self + 4) = 0;
            *(int*)((nint)self + 8) = 0;
        }
    }

    internal static unsafe void NoOpReleaseNodePointerRange(std.MovableValue12* self, BstNode** first, BstNode** last)
    {
    }

    /// <summary>
    /// Returns true when _Ptr lies in [first, last): at or after the first word and strictly before
    /// the second. With first 0x1000 and last 0x1008, it accepts 0x1000 and 0x1004 but not 0x1008.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsInRange(std.MovableValue12* self, BstNode** _Ptr)
    {
        int inRange;
        // Both bounds are compared as unsigned addresses, so high addresses are not read as
        // negative.
        if (!((nuint)_Ptr >= (uint)(*(int*)((nint)self + 4))) && !((uint)(*(int*)self) > (nuint)_Ptr))
        {
            inRange = 1;
        }
        else
        {
            inRange = 0;
        }
        return (byte)inRange != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualIntVectorConstIterator(std.IntVectorConstIterator* self, std.IntVectorConstIterator* _Right)
    {
        return *(int*)self == *(int*)_Right;
    }

    /// <summary>
    /// Only the element address is stored; the vector argument is not kept.
    /// </summary>
    internal static unsafe std.IntVectorIterator* InitIntVectorSlot(std.IntVectorIterator* self, int* _Parg, std._Container_base0* _Pvector)
    {
        *(int*)self = (int)_Parg;
        return self;
    }

    internal static unsafe std.ShStringVectorView* AsShStringVectorViewFromCompressedPair(std.ShStringVectorCompressedPair* self)
    {
        return (std.ShStringVectorView*)self;
    }

    internal static unsafe std.ShStringAllocator* AsShStringAllocatorFromCompressedPair(std.ShStringVectorCompressedPair* self)
    {
        return (std.ShStringAllocator*)self;
    }

    internal static unsafe std.ShStringVectorIterator* InitShStringVectorIteratorFromShString(std.ShStringVectorIterator* self, ShString* _Parg, std._Container_base0* _Pvector)
    {
        *(int*)self = (int)_Parg;
        return self;
    }

    internal static unsafe std.ShStringAllocatorBase* ForwardShStringAllocatorBase(std.ShStringAllocatorBase* self, std.ShStringAllocatorBase* _Al)
    {
        return self;
    }

    /// <summary>
    /// Releases _Count strings of 24 bytes each.
    /// </summary>
    internal static unsafe void FreeShStringBuffer(std.ShStringAllocator* self, ShString* _Ptr, uint _Count)
    {
        FreeArray(_Ptr, _Count, 24u);
    }

    /// <summary>
    /// Requests room for _Count 24-byte strings; nothing is written into them here.
    /// </summary>
    internal static unsafe ShString* AllocShStringBuffer(std.ShStringAllocator* self, uint _Count)
    {
        return (ShString*)AllocateArray(_Count, 24u, true);
    }

    /// <summary>
    /// Offset 8 holds the end-of-storage pointer for the string vector.
    /// </summary>
    internal static unsafe ShString** ShStringSlotAt8(std.ShStringVectorStorage* self)
    {
        return (ShString**)((nint)self + 8);
    }

    internal static unsafe ShString** ShStringEndSlot(std.ShStringVectorStorage* self)
    {
        return (ShString**)((nint)self + 4);
    }

    internal static unsafe ShString** ShStringBeginSlot(std.ShStringVectorStorage* self)
    {
        return (ShString**)self;
    }

    internal static unsafe std.ShStringVectorView* AsShStringVectorViewFromStorage(std.ShStringVectorStorage* self)
    {
        return (std.ShStringVectorView*)self;
    }

    internal static unsafe std.ShStringAllocator* AsShStringAllocatorFromStorage(std.ShStringVectorStorage* self)
    {
        return (std.ShStringAllocator*)self;
    }

    internal static unsafe void NoOpShStringVectorStorage(std.ShStringVectorStorage* self)
    {
    }

    internal static unsafe std.DoublePointerVectorView* AsDoublePointerVectorViewFromCompressedPair(std.DoublePointerVectorCompressedPair* self)
    {
        return (std.DoublePointerVectorView*)self;
    }

    internal static unsafe std.DoublePointerAllocator* AsDoublePointerAllocatorFromCompressedPair(std.DoublePointerVectorCompressedPair* self)
    {
        return (std.DoublePointerAllocator*)self;
    }

    /// <summary>
    /// Stores the element address as one 32-bit word.
    /// </summary>
    internal static unsafe std.DoublePointerVectorIterator* InitDoublePtrVectorSlot(std.DoublePointerVectorIterator* self, double** _Parg, std._Container_base0* _Pvector)
    {
        *(int*)self = (int)_Parg;
        return self;
    }

    internal static unsafe std.DoublePointerAllocatorBase* ForwardDoublePointerAllocatorBase(std.DoublePointerAllocatorBase* self, std.DoublePointerAllocatorBase* _Al)
    {
        return self;
    }

    /// <summary>
    /// Releases _Count 4-byte double* slots.
    /// </summary>
    internal static unsafe void FreeDoublePtrBuffer(std.DoublePointerAllocator* self, double** _Ptr, uint _Count)
    {
        FreeArray(_Ptr, _Count, 4u);
    }

    /// <summary>
    /// Requests _Count 4-byte double* slots.
    /// </summary>
    internal static unsafe double** AllocDoublePtrBuffer(std.DoublePointerAllocator* self, uint _Count)
    {
        return (double**)AllocateArray(_Count, 4u, true);
    }

    /// <summary>
    /// Offset 8 is end-of-storage; DoubleSlotAt4 and DoubleSlotBegin return the last and first
    /// slots.
    /// </summary>
    internal static unsafe double*** DoubleSlotEnd(std.DoublePointerVectorStorage* self)
    {
        return (double***)((nint)self + 8);
    }

    internal static unsafe double*** DoubleSlotAt4(std.DoublePointerVectorStorage* self)
    {
        return (double***)((nint)self + 4);
    }

    internal static unsafe double*** DoubleSlotBegin(std.DoublePointerVectorStorage* self)
    {
        return (double***)self;
    }

    internal static unsafe std.DoublePointerVectorView* AsDoublePointerVectorViewFromStorage(std.DoublePointerVectorStorage* self)
    {
        return (std.DoublePointerVectorView*)self;
    }

    internal static unsafe std.DoublePointerAllocator* AsDoublePointerAllocatorFromStorage(std.DoublePointerVectorStorage* self)
    {
        return (std.DoublePointerAllocator*)self;
    }

    internal static unsafe void NoOpDoublePointerVectorStorage(std.DoublePointerVectorStorage* self)
    {
    }

    internal static unsafe std.DoublePointerPointerVectorView* AsDoublePointerPointerVectorViewFromCompressedPair(std.DoublePointerPointerVectorCompressedPair* self)
    {
        return (std.DoublePointerPointerVectorView*)self;
    }

    internal static unsafe std.DoublePointerPointerAllocator* AsDoublePointerPointerAllocatorFromCompressedPair(std.DoublePointerPointerVectorCompressedPair* self)
    {
        return (std.DoublePointerPointerAllocator*)self;
    }

    internal static unsafe std.DoublePointerPointerVectorIterator* InitDoubleVectorSlot(std.DoublePointerPointerVectorIterator* self, double*** _Parg, std._Container_base0* _Pvector)
    {
        *(int*)self = (int)_Parg;
        return self;
    }

    internal static unsafe std.DoublePointerPointerAllocatorBase* ForwardDoublePointerPointerAllocatorBase(std.DoublePointerPointerAllocatorBase* self, std.DoublePointerPointerAllocatorBase* _Al)
    {
        return self;
    }

    /// <summary>
    /// Releases _Count 4-byte double** slots.
    /// </summary>
    internal static unsafe void FreeDoubleBuffer(std.DoublePointerPointerAllocator* self, double*** _Ptr, uint _Count)
    {
        FreeArray(_Ptr, _Count, 4u);
    }

    /// <summary>
    /// Requests _Count 4-byte double** slots.
    /// </summary>
    internal static unsafe double*** AllocDoubleBuffer(std.DoublePointerPointerAllocator* self, uint _Count)
    {
        return (double***)AllocateArray(_Count, 4u, true);
    }

    /// <summary>
    /// Offset 8 is end-of-storage for the double-pointer-pointer vector.
    /// </summary>
    internal static unsafe double**** DoubleTripleSlotEnd(std.DoublePointerPointerVectorStorage* self)
    {
        return (double****)((nint)self + 8);
    }

    internal static unsafe double**** DoubleTripleSlotAt4(std.DoublePointerPointerVectorStorage* self)
    {
        return (double****)((nint)self + 4);
    }

    internal static unsafe double**** DoubleTripleSlotBegin(std.DoublePointerPointerVectorStorage* self)
    {
        return (double****)self;
    }

    internal static unsafe std.DoublePointerPointerVectorView* AsDoublePointerPointerVectorViewFromStorage(std.DoublePointerPointerVectorStorage* self)
    {
        return (std.DoublePointerPointerVectorView*)self;
    }

    internal static unsafe std.DoublePointerPointerAllocator* AsDoublePointerPointerAllocatorFromStorage(std.DoublePointerPointerVectorStorage* self)
    {
        return (std.DoublePointerPointerAllocator*)self;
    }

    internal static unsafe void NoOpDoublePointerPointerVectorStorage(std.DoublePointerPointerVectorStorage* self)
    {
    }

    internal static unsafe std.IntPointerVectorView* AsIntPointerVectorViewFromCompressedPair(std.IntPointerVectorCompressedPair* self)
    {
        return (std.IntPointerVectorView*)self;
    }

    internal static unsafe std.IntPointerAllocator* AsIntPointerAllocatorFromCompressedPair(std.IntPointerVectorCompressedPair* self)
    {
        return (std.IntPointerAllocator*)self;
    }

    internal static unsafe std.IntPointerVectorIterator* InitIntPtrVectorSlot(std.IntPointerVectorIterator* self, int** _Parg, std._Container_base0* _Pvector)
    {
        *(int*)self = (int)_Parg;
        return self;
    }

    internal static unsafe std.IntPointerAllocatorBase* ForwardIntPointerAllocatorBase(std.IntPointerAllocatorBase* self, std.IntPointerAllocatorBase* _Al)
    {
        return self;
    }

    /// <summary>
    /// Releases _Count 4-byte int* slots.
    /// </summary>
    internal static unsafe void FreeIntPtrBuffer(std.IntPointerAllocator* self, int** _Ptr, uint _Count)
    {
        FreeArray(_Ptr, _Count, 4u);
    }

    /// <summary>
    /// Requests _Count 4-byte int* slots.
    /// </summary>
    internal static unsafe int** AllocIntPtrBuffer(std.IntPointerAllocator* self, uint _Count)
    {
        return (int**)AllocateArray(_Count, 4u, true);
    }

    /// <summary>
    /// Offset 8 is end-of-storage for the int-pointer vector.
    /// </summary>
    internal static unsafe int*** IntPtrSlotEnd(std.IntPointerVectorStorage* self)
    {
        return (int***)((nint)self + 8);
    }

    internal static unsafe int*** IntPtrSlotAt4b(std.IntPointerVectorStorage* self)
    {
        return (int***)((nint)self + 4);
    }

    internal static unsafe int*** IntPtrSlotBegin(std.IntPointerVectorStorage* self)
    {
        return (int***)self;
    }

    internal static unsafe std.IntPointerVectorView* AsIntPointerVectorViewFromStorage(std.IntPointerVectorStorage* self)
    {
        return (std.IntPointerVectorView*)self;
    }

    internal static unsafe std.IntPointerAllocator* AsIntPointerAllocatorFromStorage(std.IntPointerVectorStorage* self)
    {
        return (std.IntPointerAllocator*)self;
    }

    internal static unsafe void NoOpIntPointerVectorStorage(std.IntPointerVectorStorage* self)
    {
    }

    /// <summary>
    /// Destroying a range of raw pointers needs no work, so nothing is done for first through last.
    /// </summary>
    internal static unsafe void NoOpRangeDouble(std.DoublePtrVector* self, double** _First, double** _Last)
    {
    }

    /// <summary>
    /// 1073741823 is the largest count with count times 4 inside an unsigned 32-bit size:
    /// 1073741823 × 4 = 4294967292.
    /// </summary>
    internal static unsafe uint DoublePtrVectorMaxSize(std.DoublePtrVector* self)
    {
        return 1073741823u;
    }

    internal static unsafe void NoOpRangeDoubleTriple(std.DoublePtrPtrVector* self, double*** _First, double*** _Last)
    {
    }

    /// <summary>
    /// Same 4-byte-element limit as DoublePtrVectorMaxSize.
    /// </summary>
    internal static unsafe uint DoublePtrPtrVectorMaxSize(std.DoublePtrPtrVector* self)
    {
        return 1073741823u;
    }

    internal static unsafe void NoOpRangeInt(std.IntPtrVector* self, int** _First, int** _Last)
    {
    }

    /// <summary>
    /// Same 4-byte-element limit, for int* elements.
    /// </summary>
    internal static unsafe uint IntPtrVectorMaxSize(std.IntPtrVector* self)
    {
        return 1073741823u;
    }

    /// <summary>
    /// Passes the holder to ClearRawVector, as ReleaseBitVectorHolder does for the wider view.
    /// </summary>
    internal static unsafe void ReleaseBitWordHolder(std.BitWordHolder* self)
    {
        ClearRawVector(self);
    }

    internal static unsafe void NoOpBitVectorHolder(std.BitVectorHolder* self)
    {
    }

    internal static unsafe void NoOpBitVectorHolderAlt(std.BitVectorHolder* self)
    {
    }

    internal static unsafe std.AllocNa* AsNaFromMz(std.AllocMz* self)
    {
        return (std.AllocNa*)self;
    }

    internal static unsafe std.NodeList2* AsNodeList2FromNa(std.AllocNa* self)
    {
        return (std.NodeList2*)self;
    }
}
