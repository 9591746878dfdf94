/*
 * Low-level helpers treat native vectors as three 32-bit pointer fields (begin at offset 0, end at
 * 4, capacity at 8) and work on them through raw offsets: zeroing, sizing, growing, freeing and
 * building iterators that hold a single pointer. Element sizes drive the arithmetic: 4 bytes for
 * body pointers, 2 for shorts and 24 for pf and bkx elements. Range helpers copy with memmove and
 * return the end of the destination, and rotation is built from three calls to ReverseBodyRange.
 * Other members set fields on entities, renderers and tree controls, destroy writers and models,
 * normalise a 3-float vector, and handle wide-character file input and putback, where the field at
 * offset 56 that ImbueWideFileBufferLocale sets steers UngetWideFileBufferChar.
 */
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
internal static unsafe std.bkg* CastToNodeHandle(std.bjy* node)
{
    return (std.bkg*)node;
}

/// <summary>
/// Subtracts the two stored addresses and then shifts right by 2, because subtraction binds before
/// the shift. This turns a byte gap into a count of 4-byte elements: 0x1010 minus 0x1000 is 16
/// bytes, giving 4. The result is negative when left comes before _Right.
/// </summary>
internal static unsafe int ComputeIndexDistance(std.BodyVectorConstIterator* left, std.BodyVectorConstIterator* _Right)
{
    return *(int*)left - *(int*)_Right >> 2;
}

internal static unsafe std.bkg* CastToNodeHandleFromBkb(std.bkb* node)
{
    return (std.bkg*)node;
}

/// <summary>
/// Returns a fixed cap whatever the allocator. GetMaxElementCount, GetBkxMaxSize, GetNilMaxSize and
/// the blf variants return the same constant, and CalculateGrowthCapacity uses it as its upper
/// limit.
/// </summary>
internal static unsafe uint GetMaxAllocationCount(std.IntPairTreeAllocatorBase* _Al)
{
    return 178956970u;
}

internal static unsafe void NoOpAssignIterator(std.BodyVectorConstIterator* target, std.BodyVectorConstIterator* source)
{
}

internal static unsafe uint GetMaxElementCount(std.IntPairTreeAllocatorBase* allocator)
{
    return 178956970u;
}

/// <summary>
/// Writes nothing when _Ptr is null; otherwise it copies one int from value. _Al is not used.
/// </summary>
internal static unsafe void AssignIntThroughPointer(std.IntListAllocatorBase* _Al, int* _Ptr, int* value)
{
    if (_Ptr != null)
    {
        *_Ptr = *value;
    }
}

/// <summary>
/// Copies the two 4-byte halves of the source into the pair at offsets 0 and 4. A null destination
/// makes it do nothing. The M and N variants and the AssignPairFrom* helpers behave the same for
/// their source types.
/// </summary>
internal static unsafe void CopyPairValueFromK(std.IntPairTreeAllocatorBase* _Al, std.IntPair* _Ptr, std.bkk* value)
{
    if (_Ptr != null)
    {
        *(int*)_Ptr = *(int*)value;
        *(int*)((nint)_Ptr + 4) = *(int*)((nint)value + 4);
    }
}

internal static unsafe std.IntPairTreeNode* PassThroughNode(std.IntPairTree* allocator, std.IntPairTreeNode* _Node, std.IntPair* unused)
{
    return _Node;
}

internal static unsafe std.bjp* IdentityPointer(std.bjp* _Arg)
{
    return _Arg;
}

internal static unsafe std.bjp* ForwardArgumentPointer(std.bjp* _Arg)
{
    return _Arg;
}

internal static unsafe void CopyPairValueFromM(std.IntPairTreeAllocatorBase* _Al, std.IntPair* _Ptr, std.bkm* value)
{
    if (_Ptr != null)
    {
        *(int*)_Ptr = *(int*)value;
        *(int*)((nint)_Ptr + 4) = *(int*)((nint)value + 4);
    }
}

internal static unsafe void CopyPairValueFromN(std.IntPairTreeAllocatorBase* _Al, std.IntPair* _Ptr, std.bkn* value)
{
    if (_Ptr != null)
    {
        *(int*)_Ptr = *(int*)value;
        *(int*)((nint)_Ptr + 4) = *(int*)((nint)value + 4);
    }
}

/// <summary>
/// The byte count is the distance between the two pointers, and memmove keeps the copy correct when
/// source and destination overlap. The result is _Dest advanced by that many bytes, one past the
/// last copied pointer: three pointers (12 bytes) copied to 0x2000 return 0x200C. _Al is unused.
/// </summary>
internal static unsafe BstBody** MoveBlockForward(BstBody** _First, BstBody** _Last, BstBody** _Dest, std.BodyAllocator* _Al)
{
    uint byteCount = (uint)(int)((nint)_Last - (nint)_First);
    memmove(_Dest, _First, byteCount);
    return (BstBody**)((int)byteCount + (nint)_Dest);
}

/// <summary>
/// Rotates the range so the element at _Mid becomes first, by reversing each half and then the
/// whole range. For example, [A,B,C,D,E] with _Mid at C becomes [B,A] and [E,D,C], then
/// [C,D,E,A,B]. The return value, _First plus the length of the second half, is where the old first
/// element ends up (index 3 here).
/// </summary>
internal static unsafe BstBody** RotateBodyRange(BstBody** _First, BstBody** _Mid, BstBody** _Last, std.random_access_iterator_tag tag)
{
    ReverseBodyRange(_First, _Mid);
    ReverseBodyRange(_Mid, _Last);
    ReverseBodyRange(_First, _Last);
    return _First + (_Last - _Mid);
}

/// <summary>
/// Does the same memmove copy as MoveBlockForward, for 2-byte elements; CopyShortBlock,
/// CopyFloatRange and MoveBlockTagged repeat it. An empty range copies zero bytes and returns
/// _Dest.
/// </summary>
internal static unsafe short* CopyShortRange(short* _First, short* _Last, short* _Dest)
{
    uint byteCount = (uint)(int)((nint)_Last - (nint)_First);
    memmove(_Dest, _First, byteCount);
    return (short*)((int)byteCount + (nint)_Dest);
}

internal static unsafe short* CopyShortBlock(short* _First, short* _Last, short* _Dest)
{
    uint byteCount = (uint)(int)((nint)_Last - (nint)_First);
    memmove(_Dest, _First, byteCount);
    return (short*)((int)byteCount + (nint)_Dest);
}

/// <summary>
/// The iterator's only field is the element pointer, read as a 32-bit int.
/// </summary>
internal static unsafe BstBody** DereferenceBodyIterator(std.BodyVectorIterator* iterator)
{
    return (BstBody**)*(int*)iterator;
}

internal static unsafe void StoreIntValue(std.IntListAllocatorBase* allocator, int* _Ptr, int* value)
{
    if (_Ptr != null)
    {
        *_Ptr = *value;
    }
}

internal static unsafe void AssignPairFromK(std.IntPairTreeAllocatorBase* allocator, std.IntPair* _Ptr, std.bkk* value)
{
    if (_Ptr != null)
    {
        *(int*)_Ptr = *(int*)value;
        *(int*)((nint)_Ptr + 4) = *(int*)((nint)value + 4);
    }
}

internal static unsafe void AssignPairFromM(std.IntPairTreeAllocatorBase* allocator, std.IntPair* _Ptr, std.bkm* value)
{
    if (_Ptr != null)
    {
        *(int*)_Ptr = *(int*)value;
        *(int*)((nint)_Ptr + 4) = *(int*)((nint)value + 4);
    }
}

internal static unsafe void AssignPairFromN(std.IntPairTreeAllocatorBase* allocator, std.IntPair* _Ptr, std.bkn* value)
{
    if (_Ptr != null)
    {
        *(int*)_Ptr = *(int*)value;
        *(int*)((nint)_Ptr + 4) = *(int*)((nint)value + 4);
    }
}

internal static unsafe std._Really_trivial_ptr_iterator_tag* ForwardTrivialIteratorTag(std._Really_trivial_ptr_iterator_tag* tag, BstBody*** first, BstBody*** last)
{
    return tag;
}

internal static unsafe BstBody** MoveBlockTagged(BstBody** _First, BstBody** _Last, BstBody** _Dest, std.BodyAllocator* allocator, std._Really_trivial_ptr_iterator_tag iteratorTag, std.AllocatorTag allocatorTag)
{
    uint byteCount = (uint)(int)((nint)_Last - (nint)_First);
    memmove(_Dest, _First, byteCount);
    return (BstBody**)((int)byteCount + (nint)_Dest);
}

/// <summary>
/// _Last is decremented before each swap so it points at a real element. The inner check stops when
/// the pointers meet on the middle element of an odd-length range, and the loop condition stops
/// once they meet after the last swap of an even-length range. For example, four elements swap
/// (0,3) and then (1,2), ending with both pointers at index 2.
/// </summary>
internal static unsafe void ReverseBodyRange(BstBody** _First, BstBody** _Last)
{
    while (_First != _Last)
    {
        _Last--;
        if (_First == _Last)
        {
            break;
        }
        BstBody* temp = *_First;
        *_First = *_Last;
        *_Last = temp;
        _First++;
    }
}

internal static unsafe std.IntPair* AssignPairFromKValue(std.IntPair* pair, std.bkk* _Right)
{
    *(int*)pair = *(int*)_Right;
    *(int*)((nint)pair + 4) = *(int*)((nint)_Right + 4);
    return pair;
}

internal static unsafe std.IntPair* AssignPairFromMValue(std.IntPair* pair, std.bkm* _Right)
{
    *(int*)pair = *(int*)_Right;
    *(int*)((nint)pair + 4) = *(int*)((nint)_Right + 4);
    return pair;
}

internal static unsafe std.IntPair* AssignPairFromNValue(std.IntPair* pair, std.bkn* _Right)
{
    *(int*)pair = *(int*)_Right;
    *(int*)((nint)pair + 4) = *(int*)((nint)_Right + 4);
    return pair;
}

/// <summary>
/// Swaps through a temporary in three steps; SwapBodyHandles does the same.
/// </summary>
internal static unsafe void SwapBodies(BstBody** _Left, BstBody** _Right)
{
    BstBody* temp = *_Left;
    *_Left = *_Right;
    *_Right = temp;
}

internal static unsafe BstAssembly** AssemblyIdentity(BstAssembly** _Arg)
{
    return _Arg;
}

internal static unsafe BstPart** PartIdentity(BstPart** _Arg)
{
    return _Arg;
}

internal static unsafe BstBody** BodyIdentity(BstBody** _Arg)
{
    return _Arg;
}

internal static unsafe void SwapBodyHandles(BstBody** _Left, BstBody** _Right)
{
    BstBody* temp = *_Left;
    *_Left = *_Right;
    *_Right = temp;
}

internal static unsafe BstBody** BodyIdentityCopy(BstBody** _Arg)
{
    return _Arg;
}

internal static unsafe float* CopyFloatRange(float* _First, float* _Last, float* _Dest)
{
    uint byteCount = (uint)(int)((nint)_Last - (nint)_First);
    memmove(_Dest, _First, byteCount);
    return (float*)((int)byteCount + (nint)_Dest);
}

/// <summary>
/// Moves the stored pointer in place by _Off elements of 4 bytes each and returns the same
/// iterator. A negative _Off moves backward.
/// </summary>
internal static unsafe std.BodyVectorConstIterator* AdvancePointer(std.BodyVectorConstIterator* iterator, int _Off)
{
    *(int*)iterator = *(int*)iterator + (_Off << 2);
    return iterator;
}

internal static unsafe std.BodyVectorIterator* AdvanceIterator(std.BodyVectorIterator* iterator, int _Off)
{
    *(int*)iterator = *(int*)iterator + (_Off << 2);
    return iterator;
}

/// <summary>
/// Returns the address of the capacity field at offset 8, not its value.
/// </summary>
internal static unsafe float** GetFloatPointerCapacity(std.FloatVectorStorage* header)
{
    return (float**)((nint)header + 8);
}

/// <summary>
/// Computes the capacity in 4-byte elements as the field at offset 8 minus the begin pointer; a
/// buffer from 0x1000 to 0x1020 gives 8.
/// </summary>
internal static unsafe uint GetVyCapacity(std.VyHandle* vector)
{
    return (uint)(*(int*)((nint)vector + 8) - *(int*)vector >> 2);
}

/// <summary>
/// Stores only the element pointer; the container argument is ignored.
/// </summary>
internal static unsafe std.BodyVectorConstIterator* MakeBodyIterator(std.BodyVectorConstIterator* iterator, BstBody** _Parg, std._Container_base0* _Pvector)
{
    *(int*)iterator = (int)_Parg;
    return iterator;
}

internal static unsafe std.BodyVectorIterator* MakeBodyIteratorAlt(std.BodyVectorIterator* iterator, BstBody** _Parg, std._Container_base0* _Pvector)
{
    *(int*)iterator = (int)_Parg;
    return iterator;
}

/// <summary>
/// Copies the end pointer from offset 4 into result and returns result, so the call can be chained.
/// </summary>
internal static unsafe std.BodyVectorIterator* GetBodyEndIterator(std.BodyVector* vector, std.BodyVectorIterator* result)
{
    *(int*)result = *(int*)((nint)vector + 4);
    return result;
}

/// <summary>
/// Frees the buffer held at offset 16 only when it is nonzero, then always zeroes the field, so a
/// second call does nothing.
/// </summary>
internal static unsafe void ReleaseBuffer(RangeInfo* range)
{
    uint buffer = (uint)(*(int*)((nint)range + 16));
    if (buffer != 0u)
    {
        DeleteRangeBuffer(buffer, 3u);
    }
    *(int*)((nint)range + 16) = 0;
}

internal static unsafe void NoOpResetVector(std.ShortVectorStorage* vector)
{
}

internal static unsafe void NoOpCopyShorts(short* first, short* last, std.ShortAllocator* allocator, std.AllocatorTag tag)
{
}

internal static unsafe void NoOpDestroyShorts(short* _First, short* _Last, std.ShortAllocator* _Al)
{
}

internal static unsafe void NoOpReleaseShorts(std.ShortVector* vector, short* _First, short* _Last)
{
}

/// <summary>
/// Frees _Count elements of 2 bytes each; the allocator argument is unused.
/// </summary>
internal static unsafe void DeallocateShorts(std.ShortAllocatorBase* allocator, short* _Ptr, uint _Count)
{
    FreeArray(_Ptr, _Count, 2u);
}

internal static unsafe void DeallocateShortBuffer(std.ShortAllocator* allocator, short* _Ptr, uint _Count)
{
    FreeArray(_Ptr, _Count, 2u);
}

internal static unsafe std.ShortAllocator* CastToShortAllocator(std.ShortVectorCompressedPair* pair)
{
    return (std.ShortAllocator*)pair;
}

internal static unsafe std.ShortAllocator* CastToShortAllocatorFromStorage(std.ShortVectorStorage* vector)
{
    return (std.ShortAllocator*)vector;
}

/// <summary>
/// The start, end and capacity pointers sit at offsets 0, 4 and 8. These accessors return field
/// addresses so callers can read or replace them.
/// </summary>
internal static unsafe short** GetShortPointerStart(std.ShortVectorStorage* vector)
{
    return (short**)vector;
}

internal static unsafe short** GetShortPointerEnd(std.ShortVectorStorage* vector)
{
    return (short**)((nint)vector + 4);
}

internal static unsafe std.ShortVectorView* CastToShortLayout(std.ShortVectorCompressedPair* pair)
{
    return (std.ShortVectorView*)pair;
}

internal static unsafe std.ShortVectorView* CastToShortLayoutFromStorage(std.ShortVectorStorage* vector)
{
    return (std.ShortVectorView*)vector;
}

internal static unsafe short** GetShortPointerCapacity(std.ShortVectorStorage* vector)
{
    return (short**)((nint)vector + 8);
}

/// <summary>
/// The element count passed to FreeArray is the capacity span in bytes halved: begin 0x1000 and
/// capacity 0x1010 give 16 bytes, or 8 shorts. Afterwards all three pointers are zeroed, so the
/// vector reads as empty and a repeated call does nothing. A vector whose begin is 0 is left
/// unchanged.
/// </summary>
internal static unsafe void DeallocateAndClearShorts(std.ShortVector* vector)
{
    uint buffer = (uint)(*(int*)vector);
    if (buffer != 0u)
    {
        FreeArray((void*)buffer, (uint)((int)((uint)(*(int*)((nint)vector + 8)) - buffer) >> 1), 2u);
        *(int*)vector = 0;
        *(int*)((nint)vector + 4) = 0;
        *(int*)((nint)vector + 8) = 0;
    }
}

internal static unsafe void ClearShortVector(std.ShortVector* vector)
{
    DeallocateAndClearShorts(vector);
}

internal static unsafe std.ShortAllocatorBase* IdentityAllocator(std.ShortAllocatorBase* allocator)
{
    return allocator;
}

internal static unsafe std.ShortAllocator* IdentityShortAllocator(std.ShortAllocator* allocator)
{
    return allocator;
}

/// <summary>
/// Zeroes begin, end and capacity to form an empty vector with no buffer; the other ZeroInit
/// helpers do the same for their types.
/// </summary>
internal static unsafe std.ShortVectorView* ZeroInitShortVectorView(std.ShortVectorView* layout)
{
    *(int*)layout = 0;
    *(int*)((nint)layout + 4) = 0;
    *(int*)((nint)layout + 8) = 0;
    return layout;
}

internal static unsafe std.ShortVectorCompressedPair* ZeroInitShortVectorCompressedPair(std.ShortVectorCompressedPair* pair, std._Zero_then_variadic_args_t tag)
{
    *(int*)pair = 0;
    *(int*)((nint)pair + 4) = 0;
    *(int*)((nint)pair + 8) = 0;
    return pair;
}

internal static unsafe std.ShortVectorStorage* ZeroInitShortVectorStorage(std.ShortVectorStorage* vector)
{
    *(int*)vector = 0;
    *(int*)((nint)vector + 4) = 0;
    *(int*)((nint)vector + 8) = 0;
    return vector;
}

internal static unsafe std.ShortVector* ZeroInitShortVector(std.ShortVector* vector)
{
    *(int*)vector = 0;
    *(int*)((nint)vector + 4) = 0;
    *(int*)((nint)vector + 8) = 0;
    return vector;
}

/// <summary>
/// ORs bit 0x10000 into the int at offset 8 and leaves all other flag bits as they were;
/// SetEntityFlagOne does the same with bit 1.
/// </summary>
internal static unsafe void MarkEntityDirty(BstEntity* entity)
{
    *(int*)((nint)entity + 8) = *(int*)((nint)entity + 8) | 65536;
}

/// <summary>
/// Increments the byte at offset 12; a value of 255 wraps to 0.
/// </summary>
internal static unsafe void IncrementShapeCounter(BstShapeEntity* entity)
{
    *(sbyte*)((nint)entity + 12) = (sbyte)(*(byte*)((nint)entity + 12) + 1);
}

/// <summary>
/// Turns an index into an address as begin plus _Pos times 4, so _Pos 3 is begin+12. Nothing checks
/// the range, so _Pos must be below the element count.
/// </summary>
internal static unsafe BstBody** GetBodyAtOffset(std.BodyVector* vector, uint _Pos)
{
    return (BstBody**)((int)(_Pos * 4u) + *(int*)vector);
}

internal static unsafe void SetEntityId(BstEntity* entity, int id)
{
    *(int*)((nint)entity + 4) = id;
}

internal static unsafe std.VyHandle* ZeroInitVy(std.VyHandle* vector)
{
    *(int*)vector = 0;
    *(int*)((nint)vector + 4) = 0;
    *(int*)((nint)vector + 8) = 0;
    return vector;
}

/// <summary>
/// The index goes to offset 56; SetRendererModel stores the model pointer at offset 4.
/// </summary>
internal static unsafe void SetRendererIndex(ShxImageRenderer* renderer, int index)
{
    *(int*)((nint)renderer + 56) = index;
}

internal static unsafe void SetRendererModel(ShxImageRenderer* renderer, BstModel* m)
{
    *(int*)((nint)renderer + 4) = (int)m;
}

/// <summary>
/// Always runs the destructor, but frees the 24-byte block only when bit 0 of flags is set, so a
/// caller can destroy an object whose memory it does not own. The returned pointer must not be used
/// once it has been freed. DisposeStlWriter, DisposeU3DWriter and DeleteModel follow the same rule
/// with their own sizes.
/// </summary>
internal static unsafe void* DisposeObjWriter(ShWfObjWriter* writer, uint flags)
{
    ShWfObjWriter_Destruct(writer);
    if ((flags & 1u) != 0u)
    {
        delete(writer, 24u);
    }
    return writer;
}

internal static unsafe void* DisposeStlWriter(ShSTLWriter* writer, uint flags)
{
    ShSTLWriter_Destruct(writer);
    if ((flags & 1u) != 0u)
    {
        delete(writer, 4u);
    }
    return writer;
}

internal static unsafe void* DisposeU3DWriter(ShU3DWriter* writer, uint flags)
{
    ShU3DWriter_Destruct(writer);
    if ((flags & 1u) != 0u)
    {
        delete(writer, 32u);
    }
    return writer;
}

/// <summary>
/// Hands the freeing to ReleaseBkxBuffer.
/// </summary>
internal static unsafe void ClearElementVector(std.bkx* vector)
{
    ReleaseBkxBuffer(vector);
}

internal static unsafe std.bkx* ZeroInitBkx(std.bkx* vector)
{
    *(int*)vector = 0;
    *(int*)((nint)vector + 4) = 0;
    *(int*)((nint)vector + 8) = 0;
    return vector;
}

internal static unsafe float* CastToFloatPointer(PaddingBlock12* block)
{
    return (float*)block;
}

internal static unsafe std.bkz* ReturnSecondNilArg(std.bkz* first, std.bkz* second, std.NilTag nil)
{
    return second;
}

internal static unsafe cfl.pf** GetPfPointerAt4(std.blb* pair)
{
    return (cfl.pf**)((nint)pair + 4);
}

internal static unsafe cfl.pf** GetPfPointerAt0(std.blb* pair)
{
    return (cfl.pf**)pair;
}

internal static unsafe std.bkz* CastToBkzFromBlb(std.blb* pair)
{
    return (std.bkz*)pair;
}

internal static unsafe std.blb* ZeroInitBlbVector(std.blb* pair)
{
    *(int*)pair = 0;
    *(int*)((nint)pair + 4) = 0;
    *(int*)((nint)pair + 8) = 0;
    return pair;
}

/// <summary>
/// The capacity in elements is the capacity pointer minus begin, divided by 24: 72 bytes gives 3
/// elements for FreeArray. All three pointers are then reset so the vector is empty. Nothing
/// happens when begin is 0.
/// </summary>
internal static unsafe void ReleaseBkxBuffer(std.bkx* vector)
{
    uint buffer = (uint)(*(int*)vector);
    if (buffer != 0u)
    {
        FreeArray((void*)buffer, (uint)((*(int*)((nint)vector + 8) - (int)buffer) / 24), 24u);
        *(int*)vector = 0;
        *(int*)((nint)vector + 4) = 0;
        *(int*)((nint)vector + 8) = 0;
    }
}

/// <summary>
/// The size is end minus begin, divided by 24. GetBkxCapacity uses the capacity pointer instead,
/// and GetBkxUnusedCapacity uses capacity minus end.
/// </summary>
internal static unsafe uint GetBkxCount(std.bkx* vector)
{
    return (uint)((*(int*)((nint)vector + 4) - *(int*)vector) / 24);
}

internal static unsafe std.bkw* GetBkxEndPointer(std.bkx* vector, std.bkw* result)
{
    *(int*)result = *(int*)((nint)vector + 4);
    return result;
}

internal static unsafe std.bkw* GetBkxBeginPointer(std.bkx* vector, std.bkw* result)
{
    *(int*)result = *(int*)vector;
    return result;
}

internal static unsafe std.bkz* CastToBkzFromBld(std.bld* pair)
{
    return (std.bkz*)pair;
}

internal static unsafe std.bkw* InitWithPointer(std.bkw* iterator, cfl.pf* _Parg, std._Container_base0* _Pvector)
{
    *(int*)iterator = (int)_Parg;
    return iterator;
}

internal static unsafe std.blf* ReturnBlfFirst(std.blf* allocator, std.blf* _Al)
{
    return allocator;
}

internal static unsafe void DeallocatePfRange(std.bkz* allocator, cfl.pf* _Ptr, uint _Count)
{
    FreeArray(_Ptr, _Count, 24u);
}

/// <summary>
/// Allocates _Count elements of 24 bytes and ignores the allocator argument; the true flag goes to
/// AllocateArray as it is.
/// </summary>
internal static unsafe cfl.pf* AllocatePfBuffer(std.bkz* allocator, uint _Count)
{
    return (cfl.pf*)AllocateArray(_Count, 24u, true);
}

internal static unsafe cfl.pf** GetPfPointerAt8(std.blb* pair)
{
    return (cfl.pf**)((nint)pair + 8);
}

internal static unsafe cfl.pf** GetPfPointerAt4Alt(std.blb* pair)
{
    return (cfl.pf**)((nint)pair + 4);
}

internal static unsafe cfl.pf** GetPfPointerAt0Alt(std.blb* pair)
{
    return (cfl.pf**)pair;
}

internal static unsafe std.blg* CastToBlgFromBlb(std.blb* pair)
{
    return (std.blg*)pair;
}

internal static unsafe std.blg* CastToBlgFromBlbAlt(std.blb* pair)
{
    return (std.blg*)pair;
}

internal static unsafe std.bkz* CastToBkzFromBlbAlt(std.blb* pair)
{
    return (std.bkz*)pair;
}

internal static unsafe void NoOpResetPfVector(std.blb* pair)
{
}

internal static unsafe void NoOpPfRangeBkx(std.bkx* vector, cfl.pf* _First, cfl.pf* _Last)
{
}

internal static unsafe uint GetBkxMaxSize(std.bkx* vector)
{
    return 178956970u;
}

internal static unsafe std.blg* CastToBlgFromBld(std.bld* pair)
{
    return (std.blg*)pair;
}

internal static unsafe std.blg* CastToBlgFromBldAlt(std.bld* pair)
{
    return (std.blg*)pair;
}

internal static unsafe std.bkz* CastToBkzFromBld2(std.bld* pair)
{
    return (std.bkz*)pair;
}

internal static unsafe uint GetNilMaxSize(std.bkz* allocator, std.NilTag nil)
{
    return 178956970u;
}

internal static unsafe cfl.pf* AllocatePfForBlf(std.blf* allocator, uint _Count)
{
    return (cfl.pf*)AllocateArray(_Count, 24u, true);
}

internal static unsafe void DeallocatePfForBlf(std.blf* allocator, cfl.pf* _Ptr, uint _Count)
{
    FreeArray(_Ptr, _Count, 24u);
}

internal static unsafe std.blf* AssignBlfSelf(std.blf* allocator, std.blf* other)
{
    return allocator;
}

internal static unsafe uint GetBlfMaxSize(std.blf* _Al)
{
    return 178956970u;
}

internal static unsafe uint GetBlfMaxSizeAlt(std.blf* allocator)
{
    return 178956970u;
}

/// <summary>
/// Maps true to 1.0 and false to 0.0.
/// </summary>
internal static double BoolToDouble([MarshalAs(UnmanagedType.U1)] bool _Left)
{
    return _Left ? 1.0 : 0.0;
}

internal static unsafe std.blb* ZeroInitBlbWithAllocator(std.blb* pair, std.bkz* _Al)
{
    *(int*)pair = 0;
    *(int*)((nint)pair + 4) = 0;
    *(int*)((nint)pair + 8) = 0;
    return pair;
}

/// <summary>
/// Copies the iterator range into uninitialised storage at _Ptr, passing the vector itself as the
/// allocator.
/// </summary>
internal static unsafe cfl.pf* InsertPfRange(std.bkx* vector, std.bkw _First, std.bkw _Last, cfl.pf* _Ptr)
{
    return UninitializedCopyPfIterators(_First, _Last, _Ptr, (std.bkz*)vector);
}

internal static unsafe std.bkz* ReturnBkzArgument(std.bkz* allocator, std.blf* _Right)
{
    return allocator;
}

internal static unsafe std.bld* ZeroInitBldVariadic(std.bld* pair, std._Zero_then_variadic_args_t tag)
{
    *(int*)pair = 0;
    *(int*)((nint)pair + 4) = 0;
    *(int*)((nint)pair + 8) = 0;
    return pair;
}

internal static unsafe void NoOpDestroyPfRange(cfl.pf* _First, cfl.pf* _Last, std.bkz* _Al)
{
}

internal static unsafe std.blg* ZeroInitBlg(std.blg* layout)
{
    *(int*)layout = 0;
    *(int*)((nint)layout + 4) = 0;
    *(int*)((nint)layout + 8) = 0;
    return layout;
}

internal static unsafe std.bkz* IdentityBkz(std.bkz* allocator)
{
    return allocator;
}

internal static unsafe void NoOpPfRangeArgs(std.bkx* vector, cfl.pf* first, cfl.pf* last)
{
}

/// <summary>
/// Grows by half the current capacity and never returns less than _Count: a capacity of 10 gives
/// 15, while a request for 20 returns 20. If capacity plus half would pass the fixed cap,
/// newCapacity becomes 0, so exactly _Count is returned.
/// </summary>
internal static unsafe uint CalculateGrowthCapacity(std.bkx* vector, uint _Count)
{
    uint oldCapacity = (uint)((*(int*)((nint)vector + 8) - *(int*)vector) / 24);
    uint growth = oldCapacity >> 1;
    uint newCapacity = 178956970u - growth < oldCapacity ? 0u : growth + oldCapacity;
    return newCapacity >= _Count ? newCapacity : _Count;
}

internal static unsafe uint GetBkxUnusedCapacity(std.bkx* vector)
{
    return (uint)((*(int*)((nint)vector + 8) - *(int*)((nint)vector + 4)) / 24);
}

internal static unsafe std.blf* PassThroughBlf(std.blf* allocator)
{
    return allocator;
}

internal static unsafe cfl.pf** GetPfPointerAt8Alt(std.blb* pair)
{
    return (cfl.pf**)((nint)pair + 8);
}

internal static unsafe uint GetBkxCapacity(std.bkx* vector)
{
    return (uint)((*(int*)((nint)vector + 8) - *(int*)vector) / 24);
}

internal static unsafe cfl.pf* IdentityPfPointer(cfl.pf* _Ptr)
{
    return _Ptr;
}

internal static unsafe cfl.pf* ForwardPfArgument(cfl.pf* _Arg)
{
    return _Arg;
}

internal static unsafe std.bkz* ForwardBkzArgument(std.bkz* _Arg)
{
    return _Arg;
}

internal static unsafe std.bld* ZeroInitBldWithValue(std.bld* pair, std._One_then_variadic_args_t tag, std.bkz* _Val1)
{
    *(int*)pair = 0;
    *(int*)((nint)pair + 4) = 0;
    *(int*)((nint)pair + 8) = 0;
    return pair;
}

internal static unsafe std.blf* IdentityBlf(std.blf* _Arg)
{
    return _Arg;
}

internal static unsafe void NoOpDestroyPfTagged(cfl.pf* first, cfl.pf* last, std.bkz* allocator, std.AllocatorTag tag)
{
}

/// <summary>
/// Performs the same copy for plain pointer ranges; the general-pointer and any-allocator tags pick
/// the overload.
/// </summary>
internal static unsafe cfl.pf* InsertPfRangeTagged(std.bkx* vector, cfl.pf* _First, cfl.pf* _Last, cfl.pf* _Ptr)
{
    return UninitializedCopyPfRange(_First, _Last, _Ptr, (std.bkz*)vector, new std._General_ptr_iterator_tag(), new std._Any_tag());
}

internal static unsafe std.bkz* ReturnBkzLeft(std.bkz* left, std.bkz* _Right)
{
    return left;
}

internal static unsafe cfl.pf* IdentityPfSource(cfl.pf* _Src)
{
    return _Src;
}

/// <summary>
/// Moves elements into uninitialised storage at _Dest, whereas CopyPfRange copies them.
/// </summary>
internal static unsafe cfl.pf* MoveRangeTagged(cfl.pf* _First, cfl.pf* _Last, cfl.pf* _Dest, std.bkz* _Al)
{
    return UninitializedMovePfRange(_First, _Last, _Dest, _Al, new std._General_ptr_iterator_tag(), new std._Any_tag());
}

internal static unsafe cfl.pf** AssignPfAt(cfl.pf** _Dest, cfl.pf* _Src)
{
    *_Dest = _Src;
    return _Dest;
}

internal static unsafe cfl.pf* CopyPfRange(cfl.pf* _First, cfl.pf* _Last, cfl.pf* _Dest, std.bkz* _Al)
{
    return UninitializedCopyPfRange(_First, _Last, _Dest, _Al, new std._General_ptr_iterator_tag(), new std._Any_tag());
}

internal static unsafe std.bkz* IdentityBkzArgument(std.bkz* _Arg)
{
    return _Arg;
}

/// <summary>
/// Reads the element pointer from the iterator's only field.
/// </summary>
internal static unsafe cfl.pf* DereferencePfIterator(std.bkw* iterator)
{
    return (cfl.pf*)*(int*)iterator;
}

internal static unsafe std._Trivially_copyable_ptr_iterator_tag* ForwardTrivialCopyTag(std._Trivially_copyable_ptr_iterator_tag* tag, cfl.pf** first, cfl.pf** last)
{
    return tag;
}

internal static unsafe cfl.pf* CopyPfRangeAlt(cfl.pf* _First, cfl.pf* _Last, cfl.pf* _Dest, std.bkz* _Al)
{
    return UninitializedCopyPfRange(_First, _Last, _Dest, _Al, new std._General_ptr_iterator_tag(), new std._Any_tag());
}

internal static unsafe std._Trivially_copyable_ptr_iterator_tag* ForwardTrivialCopyTagAlt(std._Trivially_copyable_ptr_iterator_tag* tag, cfl.pf** first, cfl.pf** last)
{
    return tag;
}

internal static unsafe cfl.pf* IdentityPfArgument(cfl.pf* _Arg)
{
    return _Arg;
}

internal static unsafe cfl.pf* IdentityPfArgumentAlt(cfl.pf* _Arg)
{
    return _Arg;
}

internal static unsafe cfl.pf* IdentityPfArgumentFinal(cfl.pf* _Arg)
{
    return _Arg;
}

/// <summary>
/// The length is computed in double from the three floats and then narrowed to float. A length at
/// or below 1e-6 leaves the vector unchanged, which avoids dividing by zero. For example, (3,4,0)
/// has length 5 and becomes (0.6,0.8,0). The vector is changed in place and the same pointer is
/// returned.
/// </summary>
internal static unsafe PaddingBlock12* NormalizeVector3(PaddingBlock12* vector)
{
    float x = *(float*)vector;
    float y = *(float*)((nint)vector + 4);
    float z = *(float*)((nint)vector + 8);
    double dX = x;
    double dY = y;
    double dZ = z;
    float length = (float)Math.Sqrt((double)(float)(dX * dX + dY * dY + dZ * dZ));
    if ((float)Math.Abs((double)length) > 1E-06f)
    {
        *(float*)vector = (float)((double)x / (double)length);
        *(float*)((nint)vector + 4) = (float)((double)y / (double)length);
        *(float*)((nint)vector + 8) = (float)((double)z / (double)length);
    }
    return vector;
}

/// <summary>
/// Copies three consecutive floats from arr into offsets 0, 4 and 8.
/// </summary>
internal static unsafe cfl.Vector3* CopyFloat3(cfl.Vector3* vector, float* arr)
{
    *(float*)vector = *arr;
    *(float*)((nint)vector + 4) = *(float*)((nint)arr + 4);
    *(float*)((nint)vector + 8) = *(float*)((nint)arr + 8);
    return vector;
}

internal static float AbsoluteFloat(float _Xx)
{
    return (float)Math.Abs((double)_Xx);
}

internal static unsafe void NoOpReleaseWn(wn* value)
{
}

/// <summary>
/// Stores the pointer at offset 8, while the overload that also takes an hwnd stores it at offset
/// 4.
/// </summary>
internal static unsafe void SetTreeControlPointer(SHTreeControl* control, void* pointer)
{
    *(int*)((nint)control + 8) = (int)pointer;
}

/// <summary>
/// Stores the pointer at offset 4 before the embedded tree at offset 16 is initialised with the
/// hwnd, the control and the same pointer.
/// </summary>
internal static unsafe void SetTreeControlPointerAndHwnd(SHTreeControl* control, void* pointer, HWND__* hwnd)
{
    *(int*)((nint)control + 4) = (int)pointer;
    InitializeTree((SHTree*)((nint)control + 16), hwnd, control, pointer);
}

internal static unsafe void* AllocateRaw(uint nSize)
{
    return @new(nSize);
}

/// <summary>
/// Destructs first, then frees the 1152 bytes only when bit 0 of flags is set.
/// </summary>
internal static unsafe void* DeleteModel(BstModel* model, uint flags)
{
    BstModel_Destruct(model);
    if ((flags & 1u) != 0u)
    {
        delete(model, 1152u);
    }
    return model;
}

internal static unsafe void SetEntityFlagOne(BstEntity* entity)
{
    *(int*)((nint)entity + 8) = *(int*)((nint)entity + 8) | 1;
}

internal static unsafe std.ahc* IdentityAhc(std.ahc* value)
{
    return value;
}

internal static unsafe std.acv* IdentityAcv(std.acv* value)
{
    return value;
}

/// <summary>
/// The first field of COleDateTime holds the date as a double.
/// </summary>
internal static unsafe double GetOleDateValue(ATL.COleDateTime* date)
{
    return *(double*)date;
}

/// <summary>
/// The ATL call writes the converted date straight into that double, and its result is returned
/// unchanged.
/// </summary>
internal static unsafe int ConvertSystemTimeToOleDate(ATL.COleDateTime* date, _SYSTEMTIME* systimeSrc)
{
    return AtlConvertSystemTimeToVariantTime(systimeSrc, (double*)date);
}

[return: MarshalAs(UnmanagedType.U1)]
internal static unsafe bool ReadWideChar(char* _Wchar, _iobuf* _File)
{
    // fgetwc returns 65535 (WEOF) at end of file or on error. In that case *_Wchar is left
    // untouched and false is returned.
    ushort value = fgetwc(_File);
    if (value == 65535)
    {
        return false;
    }
    *(ushort*)_Wchar = value;
    return true;
}

[return: MarshalAs(UnmanagedType.U1)]
internal static unsafe bool WriteWideChar([MarshalAs(UnmanagedType.U2)] char _Wchar, _iobuf* _File)
{
    // Success means fputwc did not return 65535.
    return fputwc(_Wchar, _File) != 65535;
}

[return: MarshalAs(UnmanagedType.U1)]
internal static unsafe bool UngetWideChar(char* _Wchar, _iobuf* _File)
{
    // Success means ungetwc did not return 65535.
    return ungetwc(*(ushort*)_Wchar, _File) != 65535;
}

internal static unsafe void ResetBlmSubobject(std.blm* stream)
{
    // The nested stream sits at offset 120. Its own destructor runs before the base-stream
    // destructor, the usual order for a derived object. ResetBlnSubobject does the same at offset
    // 104.
    std.blm* subobject = (std.blm*)((nint)stream + 120);
    DestroyBlmStream(subobject);
    DestroyStreamBase((std.xe*)subobject);
}

internal static unsafe void ResetBlnSubobject(std.bln* stream)
{
    std.bln* subobject = (std.bln*)((nint)stream + 104);
    DestroyBlnStream(subobject);
    DestroyStreamBase((std.xe*)subobject);
}

/// <summary>
/// Both fields are zeroed first so the object holds defined values while AllocateBloHead runs; its
/// result is then stored at offset 0.
/// </summary>
internal static unsafe std.blo* InitializeBlo(std.blo* value)
{
    *(int*)value = 0;
    *(int*)((nint)value + 4) = 0;
    *(int*)value = AllocateBloHead((std.blx*)value, 0, 0);
    return value;
}

internal static unsafe std.blq* GetBlqFromBlp(std.blp* iterator)
{
    // Returns the address 16 bytes past the node pointer that the iterator holds.
    return (std.blq*)(*(int*)iterator + 16);
}

[return: MarshalAs(UnmanagedType.U1)]
internal static unsafe bool NotEqualBlr(std.blr* left, std.blr* _Right)
{
    // Compares only the stored pointers.
    return *(int*)left != *(int*)_Right;
}

internal static unsafe std.blp* CopyUzToBlp(std.uz* source, std.blp* result)
{
    *(int*)result = *(int*)source;
    return result;
}

internal static unsafe std.we* CloseWe(std.we* stream)
{
    kgf((std.abq*)stream);
    return stream;
}

internal static unsafe std.afx* GetAfxFromWe(std.we* stream)
{
    return (std.afx*)(*(int*)stream + 16);
}

internal static unsafe std.NarrowStdString* GetNarrowStdStringAtOffset(std.NarrowStdStringVector* vector, uint _Pos)
{
    // Turns an index into an address for 24-byte elements as begin plus _Pos times 24, so _Pos 2
    // is begin+48. _Pos must lie within the vector.
    return (std.NarrowStdString*)((int)(_Pos * 24u) + *(int*)vector);
}

internal static unsafe std.NarrowStdStringVector* ZeroInitNarrowStdStringVector(std.NarrowStdStringVector* vector)
{
    *(int*)vector = 0;
    *(int*)((nint)vector + 4) = 0;
    *(int*)((nint)vector + 8) = 0;
    return vector;
}

internal static unsafe void ImbueWideFileBufferLocale(std.WideFileBuffer* fileBuffer, std.locale* _Loc)
{
    // Offset 56 holds the codecvt facet only when conversion is needed. A zero there marks a
    // no-conversion locale, which UngetWideFileBufferChar uses to decide whether to hand
    // characters straight back to the C file with ungetwc. The stream buffer is reinitialised only
    // in the converting case.
    std.WideCodecvt* facet = UseCodecvtFacet(_Loc);
    if (CodecvtAlwaysNoconv((std.codecvt_base*)facet))
    {
        *(int*)((nint)fileBuffer + 56) = 0;
    }
    else
    {
        *(int*)((nint)fileBuffer + 56) = (int)facet;
        InitStreamBuffer((std.WideStreamBuffer*)fileBuffer);
    }
}

internal static unsafe std.WideStreamBuffer* SetWideFileBufferBuffer(std.WideFileBuffer* fileBuffer, char* _Buffer, long _Count)
{
    // Returns null when there is no open file at offset 76 or when setvbuf fails. Mode 4 is used
    // only for a null buffer with a zero count, otherwise mode 0. The count is doubled because
    // setvbuf takes bytes and the buffer holds 2-byte characters. On success the file buffer is
    // reset around the same file.
    _iobuf* file = *(_iobuf**)((nint)fileBuffer + 76);
    if (file != null)
    {
        int mode = _Buffer == null && _Count == 0L ? 4 : 0;
        if (setvbuf(file, (sbyte*)_Buffer, mode, (uint)_Count << 1) == 0)
        {
            InitFileBuffer(fileBuffer, file, std.WideFileBuffer._Initfl._Openfl);
            return (std.WideStreamBuffer*)fileBuffer;
        }
    }
    return null;
}

internal static unsafe ushort UngetWideFileBufferChar(std.WideFileBuffer* fileBuffer, ushort _Meta)
{
    // First tries to step back within the current read area. This works when a character comes
    // before the read pointer and _Meta is either 65535 or equal to that character. Success
    // returns _Meta, or 0 when _Meta was 65535, so a successful putback is not mistaken for
    // failure.
    std.WideStreamBuffer* streamBuffer = (std.WideStreamBuffer*)fileBuffer;
    if (GetReadPointer(streamBuffer) != null && (nuint)(nint)GetReadBufferStart(streamBuffer) < (nuint)(nint)GetReadPointer(streamBuffer))
    {
        if (_Meta == 65535 || *(ushort*)((nint)GetReadPointer(streamBuffer) - 2) == _Meta)
        {
            DecrementReadPointer(streamBuffer);
            return _Meta != 65535 ? _Meta : (ushort)0;
        }
    }
    // Otherwise an open file and a real character are needed. With no conversion facet (offset 56
    // is zero), ungetwc on the file is tried first.
    _iobuf* file = *(_iobuf**)((nint)fileBuffer + 76);
    if (file != null && _Meta != 65535)
    {
        if (*(int*)((nint)fileBuffer + 56) == 0 && ungetwc(_Meta, file) != 65535)
        {
            return _Meta;
        }
        // Falls back to the one-character slot at offset 60. The slot is used only when the read
        // pointer is not already on it, so this path can hold only one pushed-back character. A
        // return of 65535 signals failure.
        ushort* putback = (ushort*)((nint)fileBuffer + 60);
        if ((nint)GetReadPointer(streamBuffer) != (nint)putback)
        {
            *putback = _Meta;
            SetPutbackGetArea(fileBuffer);
            return _Meta;
        }
        return 65535;
    }
    return 65535;
}
}
