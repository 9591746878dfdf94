/*
 * Helpers that read and write raw 32-bit memory layouts behind growable arrays of PMI item
 * records, 3D vectors, floats, narrow strings and a 64-byte-node tree. Each array is three 32-bit
 * pointer fields at offsets 0, 4 and 8 (first element, one past the last element, end of
 * capacity). Counts divide the used byte span by a fixed element size, and allocate, free and
 * maximum-size helpers use that same size: 128, 40, 8, 252, 12, 4, 1, or 64 for tree nodes. Many
 * other members only reinterpret one pointer type as another, or return self or the other argument
 * so calls can chain. Tree helpers expose node fields by offset and tear down a subtree.
 * Overflow-checked additions and power-of-two rounding are at the end.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using ATL;
using std;

internal partial class Module1
{
    /// <summary>
    /// Both delete overloads bind to free in msvcrt with the C calling convention.
    /// SuppressUnmanagedCodeSecurity skips the per-call security stack walk, which matters for
    /// small calls made often.
    /// </summary>
    [DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl, EntryPoint = "free")]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void delete([In] void* p0, [In] uint p1);

    [DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl, EntryPoint = "free", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    internal static unsafe extern void delete([In] void* p0);

    /// <summary>
    /// Reinterprets the storage so its first 32-bit field reads as a pointer to the first display
    /// property record.
    /// </summary>
    internal static unsafe BstPMIItemDisplayProperty** AsDisplayPropertyPointers(DisplayPropertyStorageRef* self)
    {
        return ((BstPMIItemDisplayProperty**)self);
    }

    internal static unsafe DisplayPropertyBuffer* ToDisplayPropertyBuffer(DisplayPropertyStorageRef* self)
    {
        return ((DisplayPropertyBuffer*)self);
    }

    internal static unsafe DisplayPropertyBuffer* ToDisplayPropertyStorage(DisplayPropertyStorageRef* self)
    {
        return ((DisplayPropertyBuffer*)self);
    }

    internal static unsafe void ReleaseDisplayPropertyStorage(DisplayPropertyStorageRef* self)
    {
    }

    /// <summary>
    /// The first-element pointer is at offset 0 and the one-past-last pointer is at offset 4. Both
    /// are read as 32-bit ints.
    /// </summary>
    internal static unsafe uint FlagNoteCount(FlagNoteStorage* self)
    {
        // The byte span is divided by the 128-byte record size. For example, first 0x1000 and last
        // 0x1100 give 256 / 128 = 2 flag notes. When the array is empty, both fields are equal and
        // the result is 0.
        return ((uint)(*(int*)((nint)(self) + 4) - *(int*)(self)) / 128);
    }

    internal static unsafe uint RoughnessCount(RoughnessStorage* self)
    {
        // The same span is divided by the 40-byte roughness size. A 120-byte span gives 3.
        return ((uint)(*(int*)((nint)(self) + 4) - *(int*)(self)) / 40);
    }

    internal static unsafe uint GeomToleranceCount(GeomToleranceStorage* self)
    {
        // Geometric tolerance records are 8 bytes, so a 64-byte span gives 8.
        return ((uint)(*(int*)((nint)(self) + 4) - *(int*)(self)) / 8);
    }

    internal static unsafe uint FlagNoteBufferCount(FlagNoteBuffer* self)
    {
        // FlagNoteBuffer uses the same layout and 128-byte element size as FlagNoteCount.
        return ((uint)(*(int*)((nint)(self) + 4) - *(int*)(self)) / 128);
    }

    internal static unsafe uint DimensionCount(DimensionStorage* self)
    {
        // Dimension records are 252 bytes, so a 504-byte span gives 2.
        return ((uint)(*(int*)((nint)(self) + 4) - *(int*)(self)) / 252);
    }

    internal static unsafe uint DisplayPropertyCount(DisplayPropertyStorage* self)
    {
        // Display property records are 128 bytes, the same size AllocateDisplayProperties
        // requests.
        return ((uint)(*(int*)((nint)(self) + 4) - *(int*)(self)) / 128);
    }

    /// <summary>
    /// Offset 8 holds the end-of-capacity pointer, offset 4 holds one past the last used element,
    /// and offset 0 holds the first element. AsLastSlot and AsFirstSlot return the same addresses
    /// as the two helpers below.
    /// </summary>
    internal static unsafe Vector3** GetEndItemSlot(AxesVector* self)
    {
        return ((Vector3**)((nint)(self) + 8));
    }

    internal static unsafe Vector3** GetLastItemSlot(AxesVector* self)
    {
        return ((Vector3**)((nint)(self) + 4));
    }

    internal static unsafe Vector3** GetFirstItemSlot(AxesVector* self)
    {
        return ((Vector3**)(self));
    }

    internal static unsafe AxesAllocator* ToItemRange(AxesVector* self)
    {
        return ((AxesAllocator*)(self));
    }

    internal static unsafe void ClearFreePoints(FreePointsVector* self)
    {
        {
            // The first-element field is read as an unsigned value. Zero means no buffer was ever
            // allocated, so there is nothing to free.
            uint first = (uint)(*(int*)(self));
            if (first != 0u)
            {                
                // The free uses the capacity, not the used count, because the whole block was
                // allocated at that size. For example, first 0x2000 and end 0x2030 give 48 / 12 =
                // 4 elements. All three fields are then zeroed, so a second call sees first == 0
                // and does nothing.
                FreeArray((void*)first, (uint)((*(int*)((nint)(self) + 8) - (int)first) / 12), 12);
                *(int*)(self) = default(int);
                *(int*)((nint)(self) + 4) = default(int);
                *(int*)((nint)(self) + 8) = default(int);
            }
        }
    }

    internal static unsafe void ResetBlockHeader(StringBlockHeader* self)
    {
    }

    /// <summary>
    /// The allocator object holds no state, so the result is the other allocator. The tag argument
    /// only selects this overload.
    /// </summary>
    internal static unsafe CharAllocator* AssignAllocator(CharAllocator* self, CharAllocator* other, NilTag tag)
    {
        return (other);
    }

    /// <summary>
    /// Offset 16 is the length field that ClampRangeSize reads. AsHeaderSizeSlot returns this same
    /// offset, while GetCapacitySlot uses offset 20.
    /// </summary>
    internal static unsafe uint* GetHeaderSizeSlot(StringHeader* self)
    {
        return ((uint*)((nint)(self) + 16));
    }

    /// <summary>
    /// StringHeader and CharAllocator share a start address, so a plain cast gives the allocator
    /// view.
    /// </summary>
    internal static unsafe CharAllocator* ToStringBuffer(StringHeader* self)
    {
        return ((CharAllocator*)(self));
    }

    internal static unsafe CharAllocator* AsStringBuffer(StringHeader* self)
    {
        return ((CharAllocator*)(self));
    }

    internal static unsafe TreeNodeList* ToTreeNodeBase(TreeNodeBase* self)
    {
        return ((TreeNodeList*)(self));
    }

    internal static unsafe TreeListHead* ToTreeNodeList(TreeNodeList* self)
    {
        return ((TreeListHead*)(self));
    }

    /// <summary>
    /// Only the node pointer is stored, at offset 0. The list argument is accepted but not kept, so
    /// equality tests compare nodes alone.
    /// </summary>
    internal static unsafe TreeIterator* InitIterator(TreeIterator* self, TreeNode2* _Pnode, TreeListHead* _Plist)
    {
        *(int*)(self) = ((int)(_Pnode));
        return (self);
    }

    internal static unsafe TreeNode2** AsTreeNodePointer(TreeHead* self)
    {
        return ((TreeNode2**)(self));
    }

    internal static unsafe TreeListHead* AsTreeHeadList(TreeHead* self)
    {
        return ((TreeListHead*)(self));
    }

    /// <summary>
    /// Exactly one 64-byte node is returned to FreeArray. The tree head argument is not used.
    /// </summary>
    internal static unsafe void FreeTreeNode(TreeHead* self, TreeNode2* _Pnode)
    {
        FreeArray(_Pnode, 1, 64);
    }

    internal static unsafe TreeNode2** AsNodePointer(TreeNode2* _Pnode)
    {
        return ((TreeNode2**)(_Pnode));
    }

    /// <summary>
    /// The count must match the count used when the float block was allocated, because FreeArray
    /// receives count and 4-byte element size together.
    /// </summary>
    internal static unsafe void FreeFloatBuffer(FloatAllocator* self, float* _Ptr, uint _Count)
    {
        FreeArray(_Ptr, _Count, 4);
    }

    /// <summary>
    /// Offset 8 is the end-of-capacity pointer of the float array, in the same three-field layout
    /// as the other arrays.
    /// </summary>
    internal static unsafe float** GetFloatBufferSlot(FloatVectorStorage* self)
    {
        return ((float**)((nint)(self) + 8));
    }

    internal static unsafe FloatVectorView* ToFloatVectorView(FloatVectorStorage* self)
    {
        return ((FloatVectorView*)(self));
    }

    internal static unsafe FloatVectorView* AsFloatVectorView(FloatVectorStorage* self)
    {
        return ((FloatVectorView*)(self));
    }

    internal static unsafe FloatAllocator* ToFloatStorage(FloatVectorStorage* self)
    {
        return ((FloatAllocator*)(self));
    }

    internal static unsafe TextAllocator* ToTextStorage(TextVector* self)
    {
        return ((TextAllocator*)(self));
    }

    internal static unsafe TextAllocator* AsTextStorage(TextVector* self)
    {
        return ((TextAllocator*)(self));
    }

    /// <summary>
    /// Requests _Count records of 128 bytes each. The same size is passed by FreeTextAttributes, so
    /// allocation and release agree.
    /// </summary>
    internal static unsafe BstPMIItemTextAttribute* AllocateTextAttributes(TextAllocator* self, uint _Count)
    {
        return ((BstPMIItemTextAttribute*)(AllocateArray(_Count, 128, true)));
    }

    internal static unsafe PointStorage* ToPointStorage(PointVector* self)
    {
        return ((PointStorage*)(self));
    }

    internal static unsafe PointStorage* AsPointStorage(PointVector* self)
    {
        return ((PointStorage*)(self));
    }

    internal static unsafe RoughnessAllocator* ToRoughnessBuffer(StyleVector* self)
    {
        return ((RoughnessAllocator*)(self));
    }

    internal static unsafe RoughnessAllocator* AsRoughnessBuffer(StyleVector* self)
    {
        return ((RoughnessAllocator*)(self));
    }

    /// <summary>
    /// 40-byte records, matching FreeRoughnesses and RoughnessCount.
    /// </summary>
    internal static unsafe BstPMIItemRoughness* AllocateRoughnesses(RoughnessAllocator* self, uint _Count)
    {
        return ((BstPMIItemRoughness*)(AllocateArray(_Count, 40, true)));
    }

    internal static unsafe StyleStorage* ToStyleStorage(StyleBase* self)
    {
        return ((StyleStorage*)(self));
    }

    internal static unsafe StyleStorage* AsStyleStorage(StyleBase* self)
    {
        return ((StyleStorage*)(self));
    }

    internal static unsafe GeomToleranceAllocator* ToToleranceStorage(ToleranceVector* self)
    {
        return ((GeomToleranceAllocator*)(self));
    }

    internal static unsafe GeomToleranceAllocator* AsToleranceStorage(ToleranceVector* self)
    {
        return ((GeomToleranceAllocator*)(self));
    }

    /// <summary>
    /// 8-byte records, matching FreeGeomTolerances and GeomToleranceCount.
    /// </summary>
    internal static unsafe BstPMIItemGeomTolerance* AllocateGeomTolerances(GeomToleranceAllocator* self, uint _Count)
    {
        return ((BstPMIItemGeomTolerance*)(AllocateArray(_Count, 8, true)));
    }

    internal static unsafe ToleranceStorage* ToNoteStorage(NoteVector* self)
    {
        return ((ToleranceStorage*)(self));
    }

    internal static unsafe ToleranceStorage* AsNoteStorage(NoteVector* self)
    {
        return ((ToleranceStorage*)(self));
    }

    internal static unsafe FlagNoteAllocator* ToFlagNoteBuffer(FlagNoteVector* self)
    {
        return ((FlagNoteAllocator*)(self));
    }

    internal static unsafe FlagNoteAllocator* AsFlagNoteBuffer(FlagNoteVector* self)
    {
        return ((FlagNoteAllocator*)(self));
    }

    /// <summary>
    /// 128-byte records, matching FreeFlagNotes and FlagNoteCount.
    /// </summary>
    internal static unsafe BstPMIItemFlagNote* AllocateFlagNotes(FlagNoteAllocator* self, uint _Count)
    {
        return ((BstPMIItemFlagNote*)(AllocateArray(_Count, 128, true)));
    }

    internal static unsafe NoteStorage* ToLinkStorage(LinkVector* self)
    {
        return ((NoteStorage*)(self));
    }

    internal static unsafe NoteStorage* AsLinkStorage(LinkVector* self)
    {
        return ((NoteStorage*)(self));
    }

    internal static unsafe DimensionAllocator* ToDimensionStorage(DimensionVector* self)
    {
        return ((DimensionAllocator*)(self));
    }

    internal static unsafe DimensionAllocator* AsDimensionStorage(DimensionVector* self)
    {
        return ((DimensionAllocator*)(self));
    }

    /// <summary>
    /// 252-byte records, matching FreeDimensions and DimensionCount.
    /// </summary>
    internal static unsafe BstPMIItemDimension* AllocateDimensions(DimensionAllocator* self, uint _Count)
    {
        return ((BstPMIItemDimension*)(AllocateArray(_Count, 252, true)));
    }

    internal static unsafe TitleStorage* ToTitleStorage(TitleVector* self)
    {
        return ((TitleStorage*)(self));
    }

    internal static unsafe TitleStorage* AsTitleStorage(TitleVector* self)
    {
        return ((TitleStorage*)(self));
    }

    internal static unsafe DisplayPropertyBuffer* ToDisplayBuffer(DisplayVector* self)
    {
        return ((DisplayPropertyBuffer*)(self));
    }

    internal static unsafe DisplayPropertyBuffer* AsDisplayBuffer(DisplayVector* self)
    {
        return ((DisplayPropertyBuffer*)(self));
    }

    /// <summary>
    /// 128-byte records, matching FreeDisplayProperties and DisplayPropertyCount.
    /// </summary>
    internal static unsafe BstPMIItemDisplayProperty* AllocateDisplayProperties(DisplayPropertyBuffer* self, uint _Count)
    {
        return ((BstPMIItemDisplayProperty*)(AllocateArray(_Count, 128, true)));
    }

    internal static unsafe SymbolStorage* ToSymbolStorage(DisplayPropertyStorageRef* self)
    {
        return ((SymbolStorage*)(self));
    }

    internal static unsafe SymbolStorage* AsSymbolStorage(DisplayPropertyStorageRef* self)
    {
        return ((SymbolStorage*)(self));
    }

    /// <summary>
    /// 33554431 is 4294967295 divided by the 128-byte record size, rounded down. Any count up to it
    /// therefore has a byte size that fits in 32 bits.
    /// </summary>
    internal static unsafe uint FlagNoteMaxSize(FlagNoteStorage* self)
    {
        return (33554431);
    }

    internal static unsafe void FreeTextAttributes(TextAttributeAllocator* self, BstPMIItemTextAttribute* _Ptr, uint _Count)
    {
        FreeArray(_Ptr, _Count, 128);
    }

    /// <summary>
    /// 107374182 is 4294967295 divided by 40, rounded down.
    /// </summary>
    internal static unsafe uint RoughnessMaxSize(RoughnessStorage* self)
    {
        return (107374182);
    }

    internal static unsafe void FreeRoughnesses(RoughnessBufferAllocator* self, BstPMIItemRoughness* _Ptr, uint _Count)
    {
        FreeArray(_Ptr, _Count, 40);
    }

    /// <summary>
    /// 536870911 is 4294967295 divided by 8, rounded down.
    /// </summary>
    internal static unsafe uint GeomToleranceMaxSize(GeomToleranceStorage* self)
    {
        return (536870911);
    }

    internal static unsafe void FreeGeomTolerances(GeomToleranceBufferAllocator* self, BstPMIItemGeomTolerance* _Ptr, uint _Count)
    {
        FreeArray(_Ptr, _Count, 8);
    }

    internal static unsafe uint FlagNoteBufferMaxSize(FlagNoteBuffer* self)
    {
        return (33554431);
    }

    internal static unsafe void FreeFlagNotes(FlagNoteBufferAllocator* self, BstPMIItemFlagNote* _Ptr, uint _Count)
    {
        FreeArray(_Ptr, _Count, 128);
    }

    /// <summary>
    /// 17043521 is 4294967295 divided by 252, rounded down. As a check, 17043521 * 252 =
    /// 4294967292.
    /// </summary>
    internal static unsafe uint DimensionMaxSize(DimensionStorage* self)
    {
        return (17043521);
    }

    internal static unsafe void FreeDimensions(DimensionBufferAllocator* self, BstPMIItemDimension* _Ptr, uint _Count)
    {
        FreeArray(_Ptr, _Count, 252);
    }

    internal static unsafe uint DisplayPropertyMaxSize(DisplayPropertyStorage* self)
    {
        return (33554431);
    }

    internal static unsafe void FreeDisplayProperties(DisplayPropertyBufferAllocator* self, BstPMIItemDisplayProperty* _Ptr, uint _Count)
    {
        FreeArray(_Ptr, _Count, 128);
    }

    internal static unsafe AxesAllocator* ToCellRange(CellVector* self)
    {
        return ((AxesAllocator*)(self));
    }

    /// <summary>
    /// Frees _Count 12-byte vectors. Callers pass the capacity they allocated, as ClearFreePoints
    /// does.
    /// </summary>
    internal static unsafe void FreeAxes(AxesAllocator* self, Vector3* _Ptr, uint _Count)
    {
        FreeArray(_Ptr, _Count, 12);
    }

    internal static unsafe Vector3** AsLastSlot(AxesVector* self)
    {
        return ((Vector3**)((nint)(self) + 4));
    }

    internal static unsafe Vector3** AsFirstSlot(AxesVector* self)
    {
        return ((Vector3**)(self));
    }

    internal static unsafe AxesView* ToAxesStorage(AxesVector* self)
    {
        return ((AxesView*)(self));
    }

    internal static unsafe void ReleaseAxes(AxesVector* self)
    {
    }

    internal static unsafe void EraseAxesRange(FreePointsVector* self, Vector3* _First, Vector3* _Last)
    {
    }

    /// <summary>
    /// 357913941 is 4294967295 divided by the 12-byte vector size, rounded down.
    /// </summary>
    internal static unsafe uint FreePointsMaxSize(FreePointsVector* self)
    {
        return (357913941);
    }

    internal static unsafe uint FreePointsCount(FreePointsVector* self)
    {
        // The subtraction is divided by 12 before the cast. Two vectors span 24 bytes and give 2.
        return ((uint)((*(int*)((nint)(self) + 4) - *(int*)(self)) / 12));
    }

    internal static unsafe CharAllocator* ToStringStorage(StringAllocHolder* self)
    {
        return ((CharAllocator*)(self));
    }

    internal static unsafe CharAllocator* AsStringStorage(StringAllocHolder* self)
    {
        return ((CharAllocator*)(self));
    }

    /// <summary>
    /// The allocator copy carries no data, so self is returned unchanged.
    /// </summary>
    internal static unsafe CharAllocatorBase* CopyAllocatorHelper(CharAllocatorBase* self, CharAllocatorBase* _Al)
    {
        return (self);
    }

    /// <summary>
    /// Characters are single bytes, so the count passed to FreeArray is also the byte count.
    /// </summary>
    internal static unsafe void FreeBytes(CharAllocator* self, sbyte* _Ptr, uint _Count)
    {
        FreeArray(_Ptr, _Count, 1);
    }

    /// <summary>
    /// The capacity field sits four bytes after the length field at offset 16.
    /// </summary>
    internal static unsafe uint* GetCapacitySlot(StringHeader* self)
    {
        return ((uint*)((nint)(self) + 20));
    }

    internal static unsafe uint* AsHeaderSizeSlot(StringHeader* self)
    {
        return ((uint*)((nint)(self) + 16));
    }

    internal static unsafe StringBlockHeader* ToBlockHeader(StringHeader* self)
    {
        return ((StringBlockHeader*)(self));
    }

    internal static unsafe StringBlock* ToBlockStorage(StringHeader* self)
    {
        return ((StringBlock*)(self));
    }

    internal static unsafe StringBlock* AsBlockStorage(StringHeader* self)
    {
        return ((StringBlock*)(self));
    }

    /// <summary>
    /// Returns how many characters from _Off can be taken without running past the string's length.
    /// For example, length 10, _Off 4 and _Size 100 give remaining 6, so the result is 6. With
    /// _Size 3 the result is 3.
    /// </summary>
    internal static unsafe uint ClampRangeSize(NarrowString* self, uint _Off, uint _Size)
    {
        // The length is read from offset 16, the same field GetHeaderSizeSlot exposes.
        uint remaining = unchecked((uint)(*(int*)((nint)(self) + 16)) - _Off);  
        uint result;
        if (_Size > remaining)
        {
            result = remaining;
        }
        else
        {
            result = _Size;
        }
        return (result);
    }

    /// <summary>
    /// Like InitIterator, this stores only the node pointer at offset 0 and keeps no list pointer.
    /// </summary>
    internal static unsafe NodeIterator* InitNodeIterator(NodeIterator* self, TreeNode2* _Pnode, TreeListHead* _Plist)
    {
        *(int*)(self) = ((int)(_Pnode));
        return (self);
    }

    internal static unsafe TreeNodeList* AsTreeNodeBase(TreeNodeBase* self)
    {
        return ((TreeNodeList*)(self));
    }

    internal static unsafe TreeListHead* AsTreeNodeList(TreeNodeList* self)
    {
        return ((TreeListHead*)(self));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsIteratorNotEqual(TreeIterator* self, TreeIterator* _Right)
    {
        // Two iterators differ exactly when their stored node pointers differ.
        return *(int*)self != *(int*)_Right;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsIteratorEqual(TreeIterator* self, TreeIterator* _Right)
    {
        return *(int*)self == *(int*)_Right;
    }

    internal static unsafe TreeNode2** AsNodeSlot(TreeNode2* _Pnode)
    {
        return ((TreeNode2**)(_Pnode));
    }

    /// <summary>
    /// FreeArray receives the 64-byte node size. This must match the 64 used by AllocateTreeNodes.
    /// </summary>
    internal static unsafe void FreeTreeNodes(TreeNodeAllocator* self, TreeNode2* _Ptr, uint _Count)
    {
        FreeArray(_Ptr, _Count, 64);
    }

    internal static unsafe TreeNodeAllocator* ToNodeAllocator(TreeHead* self)
    {
        return ((TreeNodeAllocator*)(self));
    }

    /// <summary>
    /// Only the first 4 bytes are written, with the pointer returned by AllocateNodeTreeHead. The field at offset 4
    /// read by AsTreeSizeSlot is left as it was.
    /// </summary>
    internal static unsafe void ResetTreeHead(TreeHead* self)
    {
        *(int*)(self) = ((int)(AllocateNodeTreeHead(self)));
    }

    /// <summary>
    /// Offset 8 of a node is the same slot that DestroyTreeNodes recurses into.
    /// </summary>
    internal static unsafe TreeNode2** GetRightChildSlot(TreeNode2* _Pnode)
    {
        return ((TreeNode2**)((nint)(_Pnode) + 8));
    }

    /// <summary>
    /// Offset 4 of a node is the slot that GetRootSlot reads on the head node.
    /// </summary>
    internal static unsafe TreeNode2** GetParentSlot(TreeNode2* _Pnode)
    {
        return ((TreeNode2**)((nint)(_Pnode) + 4));
    }

    internal static unsafe FloatVectorView* ToVectorView(FloatVectorCompressedPair* self)
    {
        return ((FloatVectorView*)(self));
    }

    internal static unsafe FloatVectorView* AsVectorView(FloatVectorCompressedPair* self)
    {
        return ((FloatVectorView*)(self));
    }

    internal static unsafe FloatAllocator* ToFloatVectorStorage(FloatVectorCompressedPair* self)
    {
        return ((FloatAllocator*)(self));
    }

    internal static unsafe void FreeFloatStorage(FloatAllocatorBase* self, float* _Ptr, uint _Count)
    {
        FreeArray(_Ptr, _Count, 4);
    }

    internal static unsafe PointStorage* ToPointVectorStorage(TextVector* self)
    {
        return ((PointStorage*)(self));
    }

    internal static unsafe PointStorage* AsPointVectorStorage(TextVector* self)
    {
        return ((PointStorage*)(self));
    }

    /// <summary>
    /// The tag argument only selects the overload. The result equals TextMaxSizeOf and
    /// TextCapacity.
    /// </summary>
    internal static unsafe uint TextMaxSize(TextAllocator* self, NilTag tag)
    {
        return (33554431);
    }

    internal static unsafe StyleStorage* ToStyleBuffer(StyleVector* self)
    {
        return ((StyleStorage*)(self));
    }

    internal static unsafe StyleStorage* AsStyleBuffer(StyleVector* self)
    {
        return ((StyleStorage*)(self));
    }

    /// <summary>
    /// The same 40-byte-based limit as RoughnessMaxSize, reached through the allocator view.
    /// </summary>
    internal static unsafe uint RoughnessCapacity(RoughnessAllocator* self, NilTag tag)
    {
        return (107374182);
    }

    internal static unsafe ToleranceStorage* ToToleranceBuffer(ToleranceVector* self)
    {
        return ((ToleranceStorage*)(self));
    }

    internal static unsafe ToleranceStorage* AsToleranceBuffer(ToleranceVector* self)
    {
        return ((ToleranceStorage*)(self));
    }

    internal static unsafe uint GeomToleranceCapacity(GeomToleranceAllocator* self, NilTag tag)
    {
        return (536870911);
    }

    internal static unsafe NoteStorage* ToFlagNoteStorage(FlagNoteVector* self)
    {
        return ((NoteStorage*)(self));
    }

    internal static unsafe NoteStorage* AsFlagNoteStorage(FlagNoteVector* self)
    {
        return ((NoteStorage*)(self));
    }

    /// <summary>
    /// The same 128-byte-based limit as FlagNoteMaxSize.
    /// </summary>
    internal static unsafe uint FlagNoteCapacity(FlagNoteAllocator* self, NilTag tag)
    {
        return (33554431);
    }

    internal static unsafe TitleStorage* ToDimensionBuffer(DimensionVector* self)
    {
        return ((TitleStorage*)(self));
    }

    internal static unsafe TitleStorage* AsDimensionBuffer(DimensionVector* self)
    {
        return ((TitleStorage*)(self));
    }

    /// <summary>
    /// The same 252-byte-based limit as DimensionMaxSize.
    /// </summary>
    internal static unsafe uint DimensionCapacity(DimensionAllocator* self, NilTag tag)
    {
        return (17043521);
    }

    internal static unsafe SymbolStorage* ToDisplayStorage(DisplayVector* self)
    {
        return ((SymbolStorage*)(self));
    }

    internal static unsafe SymbolStorage* AsDisplayStorage(DisplayVector* self)
    {
        return ((SymbolStorage*)(self));
    }

    internal static unsafe uint DisplayPropertyCapacity(DisplayPropertyBuffer* self, NilTag tag)
    {
        return (33554431);
    }

    internal static unsafe BstPMIItemTextAttribute* AllocateTextAttributeBuffer(TextAttributeAllocator* self, uint _Count)
    {
        return ((BstPMIItemTextAttribute*)(AllocateArray(_Count, 128, true)));
    }

    internal static unsafe BstPMIItemRoughness* AllocateRoughnessBuffer(RoughnessBufferAllocator* self, uint _Count)
    {
        return ((BstPMIItemRoughness*)(AllocateArray(_Count, 40, true)));
    }

    internal static unsafe BstPMIItemGeomTolerance* AllocateGeomToleranceBuffer(GeomToleranceBufferAllocator* self, uint _Count)
    {
        return ((BstPMIItemGeomTolerance*)(AllocateArray(_Count, 8, true)));
    }

    internal static unsafe BstPMIItemFlagNote* AllocateFlagNoteBuffer(FlagNoteBufferAllocator* self, uint _Count)
    {
        return ((BstPMIItemFlagNote*)(AllocateArray(_Count, 128, true)));
    }

    internal static unsafe BstPMIItemDimension* AllocateDimensionBuffer(DimensionBufferAllocator* self, uint _Count)
    {
        return ((BstPMIItemDimension*)(AllocateArray(_Count, 252, true)));
    }

    internal static unsafe BstPMIItemDisplayProperty* AllocateDisplayPropertyBuffer(DisplayPropertyBufferAllocator* self, uint _Count)
    {
        return ((BstPMIItemDisplayProperty*)(AllocateArray(_Count, 128, true)));
    }

    internal static unsafe AxesView* ToCellStorage(CellVector* self)
    {
        return ((AxesView*)(self));
    }

    /// <summary>
    /// The same 12-byte-based limit as FreePointsMaxSize.
    /// </summary>
    internal static unsafe uint AxesCapacity(AxesAllocator* self, NilTag tag)
    {
        return (357913941);
    }

    /// <summary>
    /// Allocates _Count 12-byte vectors. Release them with FreeAxes or FreeAxesBuffer, which use
    /// the same size.
    /// </summary>
    internal static unsafe Vector3* AllocateAxes(AxesAllocator* self, uint _Count)
    {
        return ((Vector3*)(AllocateArray(_Count, 12, true)));
    }

    internal static unsafe AxesView* AsAxesView(AxesVector* self)
    {
        return ((AxesView*)(self));
    }

    internal static unsafe AxesAllocator* AsAxesList(AxesVector* self)
    {
        return ((AxesAllocator*)(self));
    }

    internal static unsafe void FreeAxesBuffer(AxesAllocatorBase* self, Vector3* _Ptr, uint _Count)
    {
        FreeArray(_Ptr, _Count, 12);
    }

    internal static unsafe StringBlock* ToStringBlock(StringAllocHolder* self)
    {
        return ((StringBlock*)(self));
    }

    internal static unsafe StringBlock* AsStringBlock(StringAllocHolder* self)
    {
        return ((StringBlock*)(self));
    }

    /// <summary>
    /// Returns one less than StringMaxSize.
    /// </summary>
    internal static unsafe uint RangeMaxSize(NarrowString* self)
    {
        return (4294967294);
    }

    internal static unsafe void FreeCharBuffer(CharAllocatorBase* self, sbyte* _Ptr, uint _Count)
    {
        FreeArray(_Ptr, _Count, 1);
    }
    
    /// <summary>
    /// Assigning from source changes nothing, because the allocator has no fields. Self is returned
    /// so assignments chain.
    /// </summary>
    [SpecialName]
    internal static unsafe CharAllocatorBase* AssignAllocatorFrom(CharAllocatorBase* self, CharAllocatorBase* source)
    {
        return (self);
    }

    /// <summary>
    /// Reads back the node pointer that InitNodeIterator stored at offset 0.
    /// </summary>
    internal static unsafe TreeNode2* GetIteratorNode(NodeIterator* self)
    {
        return (*((TreeNode2**)self));
    }

    internal static unsafe TreeNodeAllocator* ToNodeAllocatorList(TreeNodeList* self)
    {
        return ((TreeNodeAllocator*)(self));
    }

    /// <summary>
    /// The iterator is reinterpreted as a NodeIterator for fub, then returned so calls can chain.
    /// </summary>
    internal static unsafe TreeIterator* ResetIterator(TreeIterator* self)
    {
        fub(((NodeIterator*)(self)));
        return (self);
    }

    internal static unsafe TreeNode2** GetRightChildSlotAlt(TreeNode2* _Pnode)
    {
        return ((TreeNode2**)((nint)(_Pnode) + 8));
    }

    internal static unsafe TreeNode2** GetParentSlotAlt(TreeNode2* _Pnode)
    {
        return ((TreeNode2**)((nint)(_Pnode) + 4));
    }

    internal static unsafe void FreeTreeNodeBuffer(TreeNodeBufferAllocator* self, TreeNode2* _Ptr, uint _Count)
    {
        FreeArray(_Ptr, _Count, 64);
    }

    internal static unsafe uint* AsTreeSizeSlot(TreeHead* self)
    {
        return ((uint*)((nint)(self) + 4));
    }

    /// <summary>
    /// The value starts at offset 16, so in a 64-byte node it can occupy up to 48 bytes.
    /// </summary>
    internal static unsafe NodeValue* GetNodeValueStorage(TreeNode2* _Pnode)
    {
        return ((NodeValue*)((nint)(_Pnode) + 16));
    }

    /// <summary>
    /// A nonzero byte at offset 13 marks the head node. DestroyTreeNodes stops walking when it
    /// reaches such a node.
    /// </summary>
    internal static unsafe sbyte* GetNodeIsNilFlag(TreeNode2* _Pnode)
    {
        return ((sbyte*)((nint)(_Pnode) + 13));
    }

    /// <summary>
    /// Offset 12 is a separate one-byte field just before the marker byte at 13.
    /// </summary>
    internal static unsafe sbyte* GetNodeColorFlag(TreeNode2* _Pnode)
    {
        return ((sbyte*)((nint)(_Pnode) + 12));
    }

    /// <summary>
    /// The tree object's first field points to the head node. The root is kept in the head's
    /// offset-4 slot, the same offset GetParentSlot uses.
    /// </summary>
    internal static unsafe TreeNode2** GetRootSlot(TreeRoot* self)
    {
        return ((TreeNode2**)((nint)(*((TreeNode2**)self)) + 4));
    }

    /// <summary>
    /// The head node's offset-8 slot, the same offset GetRightChildSlot uses, is returned here.
    /// </summary>
    internal static unsafe TreeNode2** GetRightmostSlot(TreeRoot* self)
    {
        return ((TreeNode2**)((nint)(*((TreeNode2**)self)) + 8));
    }

    /// <summary>
    /// Frees a subtree. The subtree under each node's offset-8 slot is freed by recursion, and the
    /// chain through offset 0 is followed in a loop, so recursion depth follows only the offset-8
    /// direction.
    /// </summary>
    internal static unsafe void DestroyTreeNodes(TreeRoot* self, TreeNode2* _Rootnode)
    {
        TreeNode2* node = _Rootnode;   
        // If the starting node already has its marker byte set, for example the head of an empty
        // tree, nothing is freed.
        if (*((sbyte*)((nint)(_Rootnode) + 13)) == default(sbyte))
        {
            do
            {
                DestroyTreeNodes(self, *((TreeNode2**)((nint)(node) + 8)));
                // The next node is read before the current node is freed, because its fields can't
                // be read after FreeArray.
                node = *((TreeNode2**)(node));
                // The value at offset 16 goes to DestroyNodeValue while its 64-byte node is still allocated.
                // Only then is the node itself released.
                DestroyNodeValue(((NodeValue*)((nint)(_Rootnode) + 16)), 0);
                FreeArray(_Rootnode, 1, 64);
                _Rootnode = node;
            }
            while (*((sbyte*)((nint)(node) + 13)) == default(sbyte));
        }
    }

    /// <summary>
    /// The allocator is not read. The result equals TextMaxSize.
    /// </summary>
    internal static unsafe uint TextMaxSizeOf(TextAttributeAllocator* _Al)
    {
        return (33554431);
    }

    internal static unsafe uint RoughnessMaxSizeOf(RoughnessBufferAllocator* _Al)
    {
        return (107374182);
    }

    internal static unsafe uint GeomToleranceMaxSizeOf(GeomToleranceBufferAllocator* _Al)
    {
        return (536870911);
    }

    internal static unsafe uint FlagNoteMaxSizeOf(FlagNoteBufferAllocator* _Al)
    {
        return (33554431);
    }

    internal static unsafe uint DimensionMaxSizeOf(DimensionBufferAllocator* _Al)
    {
        return (17043521);
    }

    internal static unsafe uint DisplayPropertyMaxSizeOf(DisplayPropertyBufferAllocator* _Al)
    {
        return (33554431);
    }

    internal static unsafe AxesView* AsCellView(CellVector* self)
    {
        return ((AxesView*)(self));
    }

    internal static unsafe AxesAllocator* AsCellAxes(CellVector* self)
    {
        return ((AxesAllocator*)(self));
    }

    internal static unsafe uint AxesMaxSizeOf(AxesAllocatorBase* _Al)
    {
        return (357913941);
    }

    /// <summary>
    /// Allocates 12-byte vectors through the base allocator view, using the same size as
    /// AllocateAxes.
    /// </summary>
    internal static unsafe Vector3* AllocateAxesBlock(AxesAllocatorBase* self, uint _Count)
    {
        return ((Vector3*)(AllocateArray(_Count, 12, true)));
    }

    /// <summary>
    /// With 1-byte elements, the limit is the largest 32-bit unsigned value itself.
    /// </summary>
    internal static unsafe uint StringMaxSize(CharAllocator* self, NilTag tag)
    {
        return (4294967295);
    }

    internal static unsafe sbyte* AllocateChars(CharAllocator* self, uint _Count)
    {
        return ((sbyte*)(AllocateArray(_Count, 1, true)));
    }

    internal static unsafe NodeValue* GetNodeValueSlot(TreeNode2* _Pnode)
    {
        return ((NodeValue*)((nint)(_Pnode) + 16));
    }

    internal static unsafe sbyte* GetNodeIsNilSlot(TreeNode2* _Pnode)
    {
        return ((sbyte*)((nint)(_Pnode) + 13));
    }

    internal static unsafe sbyte* GetNodeColorSlot(TreeNode2* _Pnode)
    {
        return ((sbyte*)((nint)(_Pnode) + 12));
    }

    /// <summary>
    /// Allocates _Count 64-byte nodes. A single node is later released with FreeTreeNode.
    /// </summary>
    internal static unsafe TreeNode2* AllocateTreeNodes(TreeNodeAllocator* self, uint _Count)
    {
        return ((TreeNode2*)(AllocateArray(_Count, 64, true)));
    }

    internal static unsafe uint TextCapacity(TextAttributeAllocator* self)
    {
        return (33554431);
    }

    internal static unsafe uint RoughnessCapacityOf(RoughnessBufferAllocator* self)
    {
        return (107374182);
    }

    internal static unsafe uint GeomToleranceCapacity(GeomToleranceBufferAllocator* self)
    {
        return (536870911);
    }

    internal static unsafe uint FlagNoteCapacityOf(FlagNoteBufferAllocator* self)
    {
        return (33554431);
    }

    internal static unsafe uint DimensionCapacityOf(DimensionBufferAllocator* self)
    {
        return (17043521);
    }

    internal static unsafe uint DisplayPropertyCapacityOf(DisplayPropertyBufferAllocator* self)
    {
        return (33554431);
    }

    internal static unsafe uint AxesCapacityOf(AxesAllocatorBase* self)
    {
        return (357913941);
    }

    internal static unsafe uint CharMaxSize(CharAllocatorBase* _Al)
    {
        return (4294967295);
    }

    internal static unsafe sbyte* AllocateCharBuffer(CharAllocatorBase* self, uint _Count)
    {
        return ((sbyte*)(AllocateArray(_Count, 1, true)));
    }

    internal static unsafe TreeNode2* AllocateTreeNodeBuffer(TreeNodeBufferAllocator* self, uint _Count)
    {
        return ((TreeNode2*)(AllocateArray(_Count, 64, true)));
    }

    internal static unsafe uint CharCapacity(CharAllocatorBase* self)
    {
        return (4294967295);
    }
    
    /// <summary>
    /// Checks for overflow before adding, because the unsigned sum would wrap silently. For
    /// example, tLeft 4294967290 and tRight 10 leave room 5 &lt; 10, so the method fails and
    /// *ptResult is untouched. With 3 and 4, it writes 7 and returns 0.
    /// </summary>
    internal static unsafe int TryAddUint(uint* ptResult, uint tLeft, uint tRight)
    {
        if ((4294967295 - tLeft) < tRight)
        {
            // On overflow the method returns this negative code and writes nothing.
            return -2147024362;
        }
        *(int*)(ptResult) = ((int)((tLeft + tRight)));
        return 0;
    }

    /// <summary>
    /// The category name is ignored and self is returned unchanged. ConfigureCategory02 through
    /// ConfigureCategory23 follow the same pattern for their own types.
    /// </summary>
    internal static unsafe Category01* ConfigureCategory01(Category01* self, char* pszCategoryName)
    {
        return (self);
    }

    internal static unsafe Category02* ConfigureCategory02(Category02* self, char* pszCategoryName)
    {
        return (self);
    }

    internal static unsafe Category03* ConfigureCategory03(Category03* self, char* pszCategoryName)
    {
        return (self);
    }

    internal static unsafe Category04* ConfigureCategory04(Category04* self, char* pszCategoryName)
    {
        return (self);
    }

    internal static unsafe Category05* ConfigureCategory05(Category05* self, char* pszCategoryName)
    {
        return (self);
    }

    internal static unsafe Category06* ConfigureCategory06(Category06* self, char* pszCategoryName)
    {
        return (self);
    }

    internal static unsafe Category07* ConfigureCategory07(Category07* self, char* pszCategoryName)
    {
        return (self);
    }

    internal static unsafe Category08* ConfigureCategory08(Category08* self, char* pszCategoryName)
    {
        return (self);
    }

    internal static unsafe Category09* ConfigureCategory09(Category09* self, char* pszCategoryName)
    {
        return (self);
    }

    internal static unsafe Category10* ConfigureCategory10(Category10* self, char* pszCategoryName)
    {
        return (self);
    }

    internal static unsafe Category11* ConfigureCategory11(Category11* self, char* pszCategoryName)
    {
        return (self);
    }

    internal static unsafe Category12* ConfigureCategory12(Category12* self, char* pszCategoryName)
    {
        return (self);
    }

    internal static unsafe Category13* ConfigureCategory13(Category13* self, char* pszCategoryName)
    {
        return (self);
    }

    internal static unsafe Category14* ConfigureCategory14(Category14* self, char* pszCategoryName)
    {
        return (self);
    }

    internal static unsafe Category15* ConfigureCategory15(Category15* self, char* pszCategoryName)
    {
        return (self);
    }

    internal static unsafe Category16* ConfigureCategory16(Category16* self, char* pszCategoryName)
    {
        return (self);
    }

    internal static unsafe Category17* ConfigureCategory17(Category17* self, char* pszCategoryName)
    {
        return (self);
    }

    internal static unsafe Category18* ConfigureCategory18(Category18* self, char* pszCategoryName)
    {
        return (self);
    }

    internal static unsafe Category19* ConfigureCategory19(Category19* self, char* pszCategoryName)
    {
        return (self);
    }

    internal static unsafe Category20* ConfigureCategory20(Category20* self, char* pszCategoryName)
    {
        return (self);
    }

    internal static unsafe Category21* ConfigureCategory21(Category21* self, char* pszCategoryName)
    {
        return (self);
    }

    internal static unsafe Category22* ConfigureCategory22(Category22* self, char* pszCategoryName)
    {
        return (self);
    }

    internal static unsafe Category23* ConfigureCategory23(Category23* self, char* pszCategoryName)
    {
        return (self);
    }

    /// <summary>
    /// Uses the same check and return values as TryAddUint.
    /// </summary>
    internal static unsafe int TryAddUintChecked(uint* ptResult, uint tLeft, uint tRight)
    {
        if ((4294967295 - tLeft) < tRight)
        {
            return -2147024362;
        }
        *(int*)(ptResult) = ((int)((tLeft + tRight)));
        return 0;
    }

    /// <summary>
    /// The check compares the headroom below int.MaxValue with tRight. For example, tLeft
    /// 2147483600 and tRight 100 leave 47 &lt; 100, so it fails. With 5 and 6, it writes 11 and
    /// returns 0.
    /// </summary>
    internal static unsafe int TryAddSigned(int* ptResult, int tLeft, int tRight)
    {
        if ((2147483647 - tLeft) < tRight)
        {
            return -2147024362;
        }
        *(int*)(ptResult) = (tLeft + tRight);
        return 0;
    }

    /// <summary>
    /// The whole release is done by FreeShortBuffer.
    /// </summary>
    internal static unsafe void ReleaseCategoryBuffer(CategoryBuffer* self)
    {
        FreeShortBuffer(self);
    }

    /// <summary>
    /// Rounds n up to a multiple of nAlign by adding nAlign - 1 and then masking off the low bits.
    /// For example, n 13 and nAlign 8 give 20 &amp; ~7 = 16, and n 16 stays 16. The mask gives a
    /// multiple only when nAlign is a power of two.
    /// </summary>
    internal static int AlignUp(int n, uint nAlign)
    {
        return ((int)((nAlign + (uint)(n)) - 1) &~ ((int)(nAlign) - 1));
    }

    /// <summary>
    /// The identity conversions here and below return their argument unchanged. They let element
    /// pointers pass where a plain address is expected.
    /// </summary>
    internal static unsafe BstPMIItemTextAttribute* ToTextAttributePointer(BstPMIItemTextAttribute* _Ptr)
    {
        return (_Ptr);
    }

    internal static unsafe BstPMIItemRoughness* ToRoughnessPointer(BstPMIItemRoughness* _Ptr)
    {
        return (_Ptr);
    }

    internal static unsafe void ConstructRoughnessRange(RoughnessAllocator* self, BstPMIItemRoughness* _Ptr, BstPMIItemRoughness* source)
    {
        BstPMIItemRoughness* original = _Ptr;        
        bool constructed = default(bool);
        // The constructed flag records whether CopyConstructRoughness returned. The finally block cleans up only when
        // CopyConstructRoughness threw, and the exception still propagates.
        try
        {
            // A null target counts as done without copying, so the finally block never passes null
            // to delete.
            if (((void*)_Ptr) == null)
            {
                constructed = true;
            }
            else
            {
                // The roughness is copied from source into the memory at _Ptr. The flag is set
                // only after the copy returns.
                CopyConstructRoughness(_Ptr, source);
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                // original and _Ptr hold the same address here, because _Ptr is never reassigned.
                delete(((void*)(original)), ((void*)(_Ptr)));
            }
        }
    }

    internal static unsafe BstPMIItemGeomTolerance* ToGeomTolerancePointer(BstPMIItemGeomTolerance* _Ptr)
    {
        return (_Ptr);
    }

    internal static unsafe BstPMIItemFlagNote* ToFlagNotePointer(BstPMIItemFlagNote* _Ptr)
    {
        return (_Ptr);
    }

    internal static unsafe BstPMIItemDimension* ToDimensionPointer(BstPMIItemDimension* _Ptr)
    {
        return (_Ptr);
    }

    internal static unsafe void ConstructDimensionRange(DimensionAllocator* self, BstPMIItemDimension* _Ptr, BstPMIItemDimension* source)
    {
        BstPMIItemDimension* original = _Ptr;        
        bool constructed = default(bool);
        // Same pattern as ConstructRoughnessRange, with CopyConstructDimension building the 252-byte dimension.
        try
        {
            if (((void*)_Ptr) == null)
            {
                constructed = true;
            }
            else
            {
                // Copies a dimension from source. If this throws, the finally block below runs
                // with the flag still false.
                CopyConstructDimension(_Ptr, source);
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                delete(((void*)(original)), ((void*)(_Ptr)));
            }
        }
    }

    internal static unsafe BstPMIItemDisplayProperty* ToDisplayPropertyPointer(BstPMIItemDisplayProperty* _Ptr)
    {
        return (_Ptr);
    }

    internal static unsafe Vector3* ToAxisPointer(Vector3* _Ptr)
    {
        return (_Ptr);
    }

    internal static unsafe CharAllocator* ToStringArgument(CharAllocator* _Arg)
    {
        return (_Arg);
    }

    internal static unsafe void ReleaseFloatRange(float* _First, float* _Last, FloatAllocator* _Al)
    {
    }

    /// <summary>
    /// No allocator state is copied. Self comes back so the result can be used right away.
    /// </summary>
    internal static unsafe CharAllocator* AssignStringAllocator(CharAllocator* self, CharAllocatorBase* _Right)
    {
        return (self);
    }

    internal static unsafe sbyte** ToCharSlotPointer(sbyte** _Val)
    {
        return (_Val);
    }

    internal static unsafe void ReleaseCharSlot(CharAllocator* self, sbyte** _Ptr)
    {
    }

    internal static unsafe sbyte* ToCharPointer(sbyte* _Ptr)
    {
        return (_Ptr);
    }

    /// <summary>
    /// Copies the pointer held in source into the slot _Ptr. A null slot is skipped and nothing is
    /// written.
    /// </summary>
    internal static unsafe void CopyCharSlot(CharAllocator* self, sbyte** _Ptr, sbyte** source)
    {
        {
            if (_Ptr != null)
            {
                *_Ptr = *source;
            }
        }
    }

    internal static unsafe TreeNode2** ToNodeSlotPointer(TreeNode2** _Val)
    {
        return (_Val);
    }

    internal static unsafe void ReleaseNodeSlot(TreeNodeAllocator* self, TreeNode2** _Ptr)
    {
    }

    internal static unsafe void ReleaseAxesRange(Vector3* _First, Vector3* _Last, AxesAllocator* _Al)
    {
    }

    internal static unsafe NodeValue* ToNodeValuePointer(NodeValue* _Val)
    {
        return (_Val);
    }

    /// <summary>
    /// Destroys the node value with the same 0 argument that DestroyTreeNodes passes, without
    /// freeing the node that holds it.
    /// </summary>
    internal static unsafe void ResetNodeValue(TreeNodeAllocator* self, NodeValue* _Ptr)
    {
        DestroyNodeValue(_Ptr, 0);
    }

    /// <summary>
    /// Same as CopyCharSlot but for node pointers: the slot is written only when non-null.
    /// </summary>
    internal static unsafe void CopyNodeSlot(TreeNodeAllocator* self, TreeNode2** _Ptr, TreeNode2** source)
    {
        {
            if (_Ptr != null)
            {
                *_Ptr = *source;
            }
        }
    }

    [SpecialName]
    internal static unsafe BstFreePoints* AssignFreePoints(BstFreePoints* self, BstFreePoints* source)
    {
        // Reinterprets both objects as FreePointsVector for AssignFreePointsVector and returns self, so assignments
        // can chain.
        AssignFreePointsVector(((FreePointsVector*)(self)), ((FreePointsVector*)(source)));
        return (self);
    }

    /// <summary>
    /// Zeroes the three pointer fields so the view reads as empty, then returns self. No buffer is
    /// freed, so any block the fields pointed to must already be released or owned elsewhere.
    /// </summary>
    internal static unsafe FloatVectorView* ClearVectorView(FloatVectorView* self)
    {
        *(int*)(self) = default(int);
        *(int*)((nint)(self) + 4) = default(int);
        *(int*)((nint)(self) + 8) = default(int);
        return (self);
    }

    /// <summary>
    /// Same zeroing as ClearVectorView, applied to a point array. It also frees nothing.
    /// </summary>
    internal static unsafe PointStorage* ClearPointStorage(PointStorage* self)
    {
        *(int*)(self) = default(int);
        *(int*)((nint)(self) + 4) = default(int);
        *(int*)((nint)(self) + 8) = default(int);
        return (self);
    }

    /// <summary>
    /// Zeroes first, last and end, so any count helper on the storage then returns 0.
    /// </summary>
    internal static unsafe StyleStorage* ClearStyleStorage(StyleStorage* self)
    {
        *(int*)(self) = default(int);
        *(int*)((nint)(self) + 4) = default(int);
        *(int*)((nint)(self) + 8) = default(int);
        return (self);
    }

    /// <summary>
    /// Three-field reset with no release, like the other Clear helpers.
    /// </summary>
    internal static unsafe ToleranceStorage* ClearToleranceStorage(ToleranceStorage* self)
    {
        *(int*)(self) = default(int);
        *(int*)((nint)(self) + 4) = default(int);
        *(int*)((nint)(self) + 8) = default(int);
        return (self);
    }

    /// <summary>
    /// Resets the note storage to empty by writing three zero ints.
    /// </summary>
    internal static unsafe NoteStorage* ClearNoteStorage(NoteStorage* self)
    {
        *(int*)(self) = default(int);
        *(int*)((nint)(self) + 4) = default(int);
        *(int*)((nint)(self) + 8) = default(int);
        return (self);
    }

    /// <summary>
    /// Resets the title storage to empty. The old buffer is not touched.
    /// </summary>
    internal static unsafe TitleStorage* ClearTitleStorage(TitleStorage* self)
    {
        *(int*)(self) = default(int);
        *(int*)((nint)(self) + 4) = default(int);
        *(int*)((nint)(self) + 8) = default(int);
        return (self);
    }

    /// <summary>
    /// Same three-field reset for symbol storage.
    /// </summary>
    internal static unsafe SymbolStorage* ClearSymbolStorage(SymbolStorage* self)
    {
        *(int*)(self) = default(int);
        *(int*)((nint)(self) + 4) = default(int);
        *(int*)((nint)(self) + 8) = default(int);
        return (self);
    }

    /// <summary>
    /// Zeroes the vector fields, so ClearFreePoints and FreePointsCount would then see an empty
    /// array.
    /// </summary>
    internal static unsafe AxesView* ClearAxesView(AxesView* self)
    {
        *(int*)(self) = default(int);
        *(int*)((nint)(self) + 4) = default(int);
        *(int*)((nint)(self) + 8) = default(int);
        return (self);
    }

    /// <summary>
    /// Returns the other allocator, not self, like AssignAllocator. The tag only selects the
    /// overload.
    /// </summary>
    internal static unsafe TreeNodeAllocator* AssignTreeNodeAllocator(TreeNodeAllocator* self, TreeNodeAllocator* other, NilTag tag)
    {
        return (other);
    }

    internal static unsafe TreeNodeAllocator* AsTreeNodeAllocator(TreeHead* self)
    {
        return ((TreeNodeAllocator*)(self));
    }

    /// <summary>
    /// Returns other unchanged. The same holds for the roughness, tolerance, flag note and
    /// dimension versions below.
    /// </summary>
    internal static unsafe TextAllocator* AssignTextStorage(TextAllocator* self, TextAllocator* other, NilTag tag)
    {
        return (other);
    }

    internal static unsafe RoughnessAllocator* AssignRoughnessStorage(RoughnessAllocator* self, RoughnessAllocator* other, NilTag tag)
    {
        return (other);
    }

    internal static unsafe GeomToleranceAllocator* AssignGeomToleranceStorage(GeomToleranceAllocator* self, GeomToleranceAllocator* other, NilTag tag)
    {
        return (other);
    }

    internal static unsafe FlagNoteAllocator* AssignFlagNoteStorage(FlagNoteAllocator* self, FlagNoteAllocator* other, NilTag tag)
    {
        return (other);
    }

    /// <summary>
    /// The dimension allocator has no state to copy, so handing back other is the whole assignment.
    /// </summary>
    internal static unsafe DimensionAllocator* AssignDimensionStorage(DimensionAllocator* self, DimensionAllocator* other, NilTag tag)
    {
        return (other);
    }
}
