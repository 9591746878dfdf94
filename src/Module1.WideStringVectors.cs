/*
 * Helpers for low-level memory layouts that are reached through raw pointers and fixed byte
 * offsets. Most are vector-like blocks of three 32-bit slots: begin, end and capacity end. The
 * Init* methods zero those slots to make an empty vector. The size, spare and capacity helpers
 * subtract the same slots and divide by the element size: 4 bytes for wide-char pointers, 24 for
 * WideStringHeader. CalculateNewCapacity and CalculateVectorCapacity grow capacity by half, capped
 * at a fixed limit. FreeBufferStorage and the Deallocate* methods pass the counts back to
 * FreeArray. Other helpers initialise int-keyed map values, copy and compare vectors and colours,
 * and drive a JalreRexCtrl's enabled, visible and binary-load state.
 */
using std;
using ATL;
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
    /// <summary>
    /// Writes zero into each of the three 32-bit words at _Ptr, the same empty state
    /// InitEmptyBuffer writes. A null _Ptr is skipped and nothing is written. The a argument is not
    /// read.
    /// </summary>
    internal static void ClearTriple(std.bdc* a, std.bai* _Ptr)
    {
        if (_Ptr != null)
        {
            *(int*)_Ptr = 0;
            *(int*)((byte*)_Ptr + 4) = 0;
            *(int*)((byte*)_Ptr + 8) = 0;
        }
    }

    /// <summary>
    /// Returns a unchanged; the tag carries no data and only selects this overload.
    /// </summary>
    internal static std.EmptyTuple* IdentityEmptyTuplePointer(std.EmptyTuple* a, std._Exact_args_t tag)
    {
        return a;
    }

    /// <summary>
    /// Stores the address _Arg, not the int it points to, in the first slot of a. Later readers
    /// such as ReadTupleIntPointer get that address back, so the int must still be alive when they
    /// dereference it.
    /// </summary>
    internal static std.IntRefTupleValue* StoreIntValue(std.IntRefTupleValue* a, int* _Arg)
    {
        *(int**)a = _Arg;
        return a;
    }

    internal static std.IntToVector3dMapValue* IdentityIntToVector3dMapValuePointer(std.IntToVector3dMapValue* _Arg)
    {
        return _Arg;
    }

    internal static std.IntToVectorMapValue* IdentityIntToVectorMapValuePointer(std.IntToVectorMapValue* _Arg)
    {
        return _Arg;
    }

    internal static void EmptyConstructBuffer(std.bcx* a, bas* _Ptr)
    {
    }

    internal static void EmptyBindVector(std.bdb* a, Vector3d* _Ptr)
    {
    }

    /// <summary>
    /// Hands the element to DestroyAndFreeBai but never frees the 12-byte block itself;
    /// ReleaseAndFreeIfOwned is the variant that also frees it.
    /// </summary>
    internal static void ReleaseTriple(std.bdc* a, std.bai* _Ptr)
    {
        DestroyAndFreeBai(_Ptr);
    }

    internal static void EmptyReleaseNode(std.Vector3PairAllocator* a, Vector3Pair* _Ptr)
    {
    }

    /// <summary>
    /// Only bit 0 of flags is tested: when set, the 72-byte block at a is released, and other bits
    /// are ignored. The same pointer is returned either way, so after a call with bit 0 set it must
    /// not be dereferenced.
    /// </summary>
    internal static void* FreeIfOwnedBuffer(bas* a, uint flags)
    {
        if ((flags & 1u) != 0u)
        {
            delete((void*)a, 72u);
        }
        return (void*)a;
    }

    /// <summary>
    /// Same pattern as FreeIfOwnedBuffer for a 24-byte Vector3d block: bit 0 frees, and the pointer
    /// is returned in both cases.
    /// </summary>
    internal static void* FreeIfOwnedVector(Vector3d* a, uint flags)
    {
        if ((flags & 1u) != 0u)
        {
            delete((void*)a, 24u);
        }
        return (void*)a;
    }

    /// <summary>
    /// The contents go to DestroyAndFreeBai first, while the 12-byte block is still valid. Only
    /// then, if bit 0 of flags is set, is the block itself freed. Reversing the order would read
    /// freed memory.
    /// </summary>
    internal static void* ReleaseAndFreeIfOwned(std.bai* a, uint flags)
    {
        DestroyAndFreeBai(a);
        if ((flags & 1u) != 0u)
        {
            delete((void*)a, 12u);
        }
        return (void*)a;
    }

    /// <summary>
    /// Same pattern as FreeIfOwnedVector for a 24-byte Vector3Pair block.
    /// </summary>
    internal static void* FreeIfOwnedBox(Vector3Pair* a, uint flags)
    {
        if ((flags & 1u) != 0u)
        {
            delete((void*)a, 24u);
        }
        return (void*)a;
    }

    /// <summary>
    /// The iterator holds one 32-bit address, which is read back as a Vector3Pair pointer.
    /// </summary>
    internal static Vector3Pair* ReadPointerValue(std.Vector3PairVectorIterator* a)
    {
        return (Vector3Pair*)(*((int*)a));
    }


    /// <summary>
    /// Frees exactly one 20-byte node; FreeArray takes a pointer, an element count and an element
    /// size.
    /// </summary>
    internal static void DeallocateNode(std.bbn* a, std.bbl* _Pnode)
    {
        FreeArray(_Pnode, 1, 20);
    }

    /// <summary>
    /// Runs hwv on the iterator viewed as its base type and returns the same pointer so calls can
    /// be chained.
    /// </summary>
    internal static std.IntToVector3dMapIterator* InitializeHandle(std.IntToVector3dMapIterator* a)
    {
        hwv((std.IntToVector3dMapIteratorBase*)a);
        return a;
    }

    /// <summary>
    /// Fixed upper bound that ignores a. MaxSizeForIntToVector3dMapAllocator,
    /// MaxSizeForIntToVector3dMapAllocatorBase and its Second variant return the same value, so all
    /// four must change together.
    /// </summary>
    internal static uint MaxCountForIntToVector3dMapTree(std.IntToVector3dMapTree* a)
    {
        return 89478485;
    }

    /// <summary>
    /// Frees exactly one 24-byte tree node.
    /// </summary>
    internal static void DeallocateTreeNode(std.bbw* a, std.bbu* _Pnode)
    {
        FreeArray(_Pnode, 1, 24);
    }

    internal static std.IntToVectorMapIterator* InitializeTreeHead(std.IntToVectorMapIterator* a)
    {
        hww((std.IntToVectorMapIteratorBase*)a);
        return a;
    }

    /// <summary>
    /// Fixed bound shared with MaxSizeForIntToVectorMapAllocator,
    /// MaxCountForIntToVectorMapAllocatorBase and its Second variant; keep them equal.
    /// </summary>
    internal static uint MaxCountForIntToVectorMapTree(std.IntToVectorMapTree* a)
    {
        return 134217727;
    }

    internal static void EmptyReleaseBox(Vector3Pair* a)
    {
    }

    internal static uint MaxSizeForIntToVector3dMapAllocator(std.IntToVector3dMapAllocator* a, NilTag tag)
    {
        return 89478485;
    }

    /// <summary>
    /// Reinterprets with no offset, so the allocator is taken to sit at byte 0 of the storage; the
    /// other Cast* helpers in this file rely on the same rule.
    /// </summary>
    internal static std.IntToVector3dMapAllocator* CastToIntToVector3dMapAllocator(std.IntToVector3dMapStorage* a)
    {
        return (std.IntToVector3dMapAllocator*)a;
    }

    internal static uint MaxSizeForIntToVectorMapAllocator(std.IntToVectorMapAllocator* a, NilTag tag)
    {
        return 134217727;
    }

    internal static std.IntToVectorMapAllocator* CastToIntToVectorMapAllocator(std.IntToVectorMapStorage* a)
    {
        return (std.IntToVectorMapAllocator*)a;

    }

    internal static std.IntToVector3dMapAllocator* ReinterpretIntToVector3dMapCompressedPair(std.IntToVector3dMapCompressedPair* a)
    {
        return (std.IntToVector3dMapAllocator*)a;
    }

    internal static uint MaxSizeForIntToVector3dMapAllocatorBase(std.IntToVector3dMapAllocatorBase* _Al)
    {
        return 89478485;
    }

    internal static std.IntToVectorMapAllocator* ReinterpretIntToVectorMapCompressedPair(std.IntToVectorMapCompressedPair* a)
    {
        return (std.IntToVectorMapAllocator*)a;
    }

    internal static uint MaxCountForIntToVectorMapAllocatorBase(std.IntToVectorMapAllocatorBase* _Al)
    {
        return 134217727;
    }

    internal static uint MaxSizeForIntToVector3dMapAllocatorBaseSecond(std.IntToVector3dMapAllocatorBase* a)
    {
        return 89478485;
    }

    internal static uint MaxCountForIntToVectorMapAllocatorBaseSecond(std.IntToVectorMapAllocatorBase* a)
    {
        return 134217727;
    }

    internal static PointerRange* IdentityPointerRange(PointerRange* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Copies one int only when the destination is non-null; b is always read when _Ptr is set and
    /// must then be valid.
    /// </summary>
    internal static void CopyIntValue(std.bdd* a, int* _Ptr, int* b)
    {
        if (_Ptr != null)
            *_Ptr = *b;
    }

    /// <summary>
    /// Returns _Node as given; the value argument is ignored.
    /// </summary>
    internal static std.IntToVector3dMapNode* PassThroughNode(std.IntToVector3dMapTree* a, std.IntToVector3dMapNode* _Node, std.IntToVector3dMapValue* param3)
    {
        return _Node;
    }

    internal static std.IntToVectorMapNode* PassThroughIntToVectorMapNode(std.IntToVectorMapTree* a, std.IntToVectorMapNode* _Node, std.IntToVectorMapValue* param3)
    {
        return _Node;
    }

    internal static bas* IdentityBas(bas* _Arg)
    {
        return _Arg;
    }

    internal static Vector3Pair* IdentityVector3Pair(Vector3Pair* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same guarded copy as CopyIntValue; the allocator argument is unused.
    /// </summary>
    internal static void CopyIntThroughAlloc(std.bdp* _Al, int* _Ptr, int* a)
    {
        if (_Ptr != null)
        {
            *(_Ptr) = *(a);
        }
    }

    internal static void CopyIntValueChecked(std.bdp* a, int* _Ptr, int* b)
    {
        if (_Ptr != null)
        {
            *(_Ptr) = *(b);
        }
    }

    internal static Vector3Pair* IdentityVector3PairSecond(Vector3Pair* _Arg)
    {
        return _Arg;
    }

    internal static Vector3Pair* IdentityVector3PairThird(Vector3Pair* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Piecewise construction: the key is read through the pointer stored in _Val1's first slot
    /// (see StoreIntValue), and the Vector3d at byte 8 is zeroed. For example, a tuple pointing at
    /// 7 leaves 7 in bytes 0 to 3 and three 0.0 doubles in bytes 8 to 31.
    /// </summary>
    internal static std.IntToVector3dMapValue* InitPairFromTuple(std.IntToVector3dMapValue* a, std.piecewise_construct_t tag, std.IntRefTuple* _Val1, std.EmptyTuple* _Val2)
    {
        int* key = *(int**)_Val1;
        *((int*)a) = *key;
        Vector3d* vector = (Vector3d*)((byte*)a + 8);
        *((double*)vector + 2) = 0;
        *((double*)vector + 1) = 0;
        *(double*)vector = 0;
        return a;
    }

    /// <summary>
    /// Int-keyed variant: the key goes in bytes 0 to 3 and the three-slot triple at byte 4 is
    /// zeroed, so the value starts as an empty vector.
    /// </summary>
    internal static std.IntToVectorMapValue* InitPairFromTupleInts(std.IntToVectorMapValue* a, std.piecewise_construct_t tag, std.IntRefTuple* _Val1, std.EmptyTuple* _Val2)
    {
        int* key = *(int**)_Val1;
        *((int*)a) = *key;
        std.bai* vector = (std.bai*)((byte*)a + 4);
        *((int*)vector) = 0;
        *(int*)((byte*)vector + 4) = 0;
        *(int*)((byte*)vector + 8) = 0;
        return a;
    }

    /// <summary>
    /// Self-assignment returns at once. Otherwise the first three floats are copied, then the
    /// second triple starting at byte 12, for 24 bytes in all.
    /// </summary>
    internal static Vector3Pair* CopyAssignVectorPair(Vector3Pair* b, Vector3Pair* a)
    {
        if (b == a)
        {
            return b;
        }
        *((float*)b) = *((float*)a);
        *((float*)b + 1) = *((float*)a + 1);
        *((float*)b + 2) = *((float*)a + 2);
        PaddingBlock12* sourceSecond = (PaddingBlock12*)((byte*)a + 12);
        PaddingBlock12* targetSecond = (PaddingBlock12*)((byte*)b + 12);
        if (targetSecond != sourceSecond)
        {
            *((float*)targetSecond) = *((float*)sourceSecond);
            *((float*)targetSecond + 1) = *((float*)sourceSecond + 1);
            *((float*)targetSecond + 2) = *((float*)sourceSecond + 2);
        }
        return b;
    }

    /// <summary>
    /// Writes the same layout as InitPairFromTuple; the two index-sequence tags carry no data.
    /// </summary>
    internal static std.IntToVector3dMapValue* InitTupleWithVector(std.IntToVector3dMapValue* a, std.IntRefTuple* _Val1, std.EmptyTuple* _Val2, std.IndexSequenceOfZero tag1, std.EmptyIndexSequence tag2)
    {
        int* key = *(int**)_Val1;
        *((int*)a) = *key;
        Vector3d* vector = (Vector3d*)((byte*)a + 8);
        *((double*)vector + 2) = 0;
        *((double*)vector + 1) = 0;
        *(double*)vector = 0;

        return a;
    }

    /// <summary>
    /// Same layout as InitPairFromTupleInts: key at byte 0 and an empty triple at byte 4.
    /// </summary>
    internal static std.IntToVectorMapValue* InitTupleWithInts(std.IntToVectorMapValue* a, std.IntRefTuple* _Val1, std.EmptyTuple* _Val2, std.IndexSequenceOfZero tag1, std.EmptyIndexSequence tag2)
    {
        int* key = *(int**)_Val1;
        *((int*)a) = *key;
        std.bai* vector = (std.bai*)((byte*)a + 4);
        *((int*)vector) = 0;
        *(int*)((byte*)vector + 4) = 0;
        *(int*)((byte*)vector + 8) = 0;

        return a;
    }

    internal static std.IntRefTuple* IdentityTupleArg(std.IntRefTuple* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Returns the int pointer stored by StoreIntValue without dereferencing it.
    /// </summary>
    internal static int* ReadTupleIntPointer(std.IntRefTuple* _Tuple)
    {
        return *((int**)_Tuple);
    }

    internal static std.EmptyTuple* IdentityEmptyTuplePointerAlt(std.EmptyTuple* a)
    {
        return a;
    }

    /// <summary>
    /// Reinterprets storage as its begin slot, which sits at byte 0.
    /// </summary>
    internal static BstEntity*** CastToEntityPointers(std.EntityPointerVectorStorage* a)
    {
        return (BstEntity***)a;
    }

    internal static std.EntityPointerVectorView* CastToEntityPointerVectorView(std.EntityPointerVectorCompressedPair* a)
    {
        return (std.EntityPointerVectorView*)a;
    }

    internal static std.EntityPointerVectorView* CastToEntityPointerVectorViewFromStorage(std.EntityPointerVectorStorage* a)
    {
        return (std.EntityPointerVectorView*)a;
    }

    /// <summary>
    /// Writes x, y and z as doubles at byte offsets 0, 8 and 16 and returns a for chaining.
    /// </summary>
    internal static Vector3d* SetVector3(Vector3d* a, double dx, double dy, double dz)
    {
        *(double*)a = dx;
        *((double*)a + 1) = dy;
        *((double*)a + 2) = dz;
        return a;
    }

    internal static int* IdentityIntPointer(int* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Swaps through a temporary; passing the same pointer twice leaves the value unchanged.
    /// </summary>
    internal static void SwapInts(int* _Left, int* _Right)
    {
        int temp;
        temp = *_Left;
        *_Left = *_Right;
        *_Right = temp;
    }

    /// <summary>
    /// Self-copy returns early. Otherwise the three doubles are copied one by one, so partially
    /// overlapping inputs are not supported.
    /// </summary>
    internal static Vector3d* CopyVector3(Vector3d* b, Vector3d* a)
    {
        if (b == a)
        {
            return b;
        }
        *(double*)b = *(double*)a;
        *((double*)b + 1) = *((double*)a + 1);
        *((double*)b + 2) = *((double*)a + 2);
        return b;
    }

    /// <summary>
    /// The chained assignment zeroes z, then y, then x.
    /// </summary>
    internal static Vector3d* ResetVector3(Vector3d* a)
    {
        *((double*)a + 2) = *((double*)a + 1) = *(double*)a = 0;
        return a;
    }


    /// <summary>
    /// Keeps the enabled flag at byte 57 in step with calls on the object whose address is stored
    /// at byte 16. The calls are made on that address plus a fixed offset.
    /// </summary>
    internal static void SetEnabledState(JalreRexCtrl* a, [MarshalAs(UnmanagedType.U1)] bool enable)
    {
        if (enable)
        {
            if (*(bool*)((byte*)a + 57) != enable)
            {
                // lnu runs only on a false-to-true change. A repeated enable skips it but still
                // sets the flag and calls iat.
                lnu(*(int*)((byte*)a + 16) + 98385840, -1);
            }

            *(bool*)((byte*)a + 57) = enable;
            iat(a);
        }
        else
        {
            // lnt runs only when the flag was set, so disabling twice calls it once. The disable
            // path never calls iat.
            if (*(bool*)((byte*)a + 57))
            {
                lnt(*(int*)((byte*)a + 16) + 98385840);
            }

            *(sbyte*)((byte*)a + 57) = 0;
        }
    }

    /// <summary>
    /// Works on a second flag at byte 58. When that flag is already set, lnu fires only if the
    /// byte-57 flag differs from enable, and iat is then called. When it is clear, enabling calls
    /// lnt and disabling only stores the flag.
    /// </summary>
    internal static void SetDeferredEnabled(JalreRexCtrl* a, [MarshalAs(UnmanagedType.U1)] bool enable)
    {
        if (*(bool*)((byte*)a + 58))
        {
            if (*(bool*)((byte*)a + 57) != enable)
            {
                lnu(*(int*)((byte*)a + 16) + 98385840, -1);
            }

            *(bool*)((byte*)a + 58) = enable;
            iat(a);
        }
        else
        {
            if (enable)
            {
                lnt(*(int*)((byte*)a + 16) + 98385840);
            }

            *(bool*)((byte*)a + 58) = enable;
        }
    }


    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool LoadBinaryData(JalreRexCtrl* a, byte* pBinary, long Size)
    {
        // The long Size is narrowed to int before being passed on; the unchecked cast keeps only
        // the low 32 bits.
        int size = (int)Size;
        // When JalreRexCtrl_CanLoadBinary refuses, the call returns false before any data is
        // handed over.
        if (!JalreRexCtrl_CanLoadBinary(a))
        {
            return false;
        }
        // The model object lives 24 bytes past the address stored at byte 16 of the control; a
        // failed load returns false and skips the notification.
        if (!LoadModelFromBinary(*(int*)((byte*)a + 16) + 24, pBinary, size))
        {
            return false;
        }
        // JalreRexCtrl_OnBinaryLoaded runs only after a successful load, so it can rely on the
        // model being updated.
        JalreRexCtrl_OnBinaryLoaded(a);
        return true;
    }

    /// <summary>
    /// Both the frame and its grid get the same value, but only when lca accepts the model object.
    /// Otherwise visible is dropped and no state is stored.
    /// </summary>
    internal static void SetVisibleState(JalreRexCtrl* a, [MarshalAs(UnmanagedType.U1)] bool visible)
    {
        if (lca(*(int*)((byte*)a + 16) + 24))
        {
            Frame_SetVisible(*(int*)((byte*)a + 16), visible);
            Frame_SetGridVisible(*(int*)((byte*)a + 16) + 24, visible);
        }
    }


    internal static char** GetElementAt(std.WideCharPointerVector* a, uint _Pos)
    {
        // The address is begin plus _Pos times 4, with no range check, so callers must keep _Pos
        // below GetBufferSize. For example, begin 4096 and _Pos 3 give 4108.
        return (char**)((int)(_Pos * 4) + *(int*)a);
    }


    internal static void ClearAndRelease(std.WideCharPointerVector* a)
    {
        FreeBufferStorage(a);
    }

    /// <summary>
    /// All three slots zero means size, spare and capacity all compute as 0.
    /// </summary>
    internal static std.WideCharPointerVector* InitEmptyBuffer(std.WideCharPointerVector* a)
    {
        *(int*)a = 0;
        *(int*)((byte*)a + 4) = 0;
        *(int*)((byte*)a + 8) = 0;
        return a;
    }

    internal static void ClearVectorStorage(std.WideStringVector* a)
    {
        TidyWideStringVector(a);
    }

    internal static std.WideStringVector* InitEmptyVector(std.WideStringVector* a)
    {
        *(int*)a = 0;
        *(int*)((byte*)a + 4) = 0;
        *(int*)((byte*)a + 8) = 0;
        return a;
    }

    /// <summary>
    /// Slot layout: byte 0 is begin, byte 4 is end, and byte 8 is capacity end.
    /// </summary>
    internal static char*** GetSecondPointerSlot(std.WideCharPointerVectorStorage* a)
    {
        return (char***)((byte*)a + 4);
    }

    internal static char*** GetFirstPointerSlot(std.WideCharPointerVectorStorage* a)
    {
        return (char***)a;
    }

    internal static std.WideCharPointerAllocator* CastToWideCharPointerAllocator(std.WideCharPointerVectorStorage* a)
    {
        return (std.WideCharPointerAllocator*)a;
    }

    internal static std.WideCharPointerVectorStorage* InitEmptyStringVector(std.WideCharPointerVectorStorage* a)
    {
        *(int*)a = 0;
        *(int*)((byte*)a + 4) = 0;
        *(int*)((byte*)a + 8) = 0;
        return a;
    }

    /// <summary>
    /// An empty vector, with begin 0, is left untouched. Otherwise the whole block is freed and all
    /// three slots are zeroed, so a second call does nothing.
    /// </summary>
    internal static void FreeBufferStorage(std.WideCharPointerVector* a)
    {
        uint first = (uint)(*(int*)a);
        if (first != 0u)
        {
            // The count passed is the capacity, not the size, so the whole allocation is returned.
            // For example, begin 4096 and capacity end 4136 give 40 bytes, shifted right by 2 to
            // 10 slots.
            FreeArray((void*)first, (uint)((int)((uint)(*(int*)((byte*)a + 8)) - first) >> 2), 4);
            *(int*)a = 0;
            *(int*)((byte*)a + 4) = 0;
            *(int*)((byte*)a + 8) = 0;
        }
    }

    /// <summary>
    /// Moves end back by _Count pointers (4 bytes each) without freeing anything or checking that
    /// _Count is no larger than the size.
    /// </summary>
    internal static void ShrinkEndBy(std.WideCharPointerVector* a, uint _Count)
    {
        *(int*)((byte*)a + 4) = *(int*)((byte*)a + 4) + (int)_Count * -4;
    }

    internal static uint GetBufferSize(std.WideCharPointerVector* a)
    {
        // Size is (end - begin) >> 2. For example, 12 bytes in use gives 3 pointers.
        return (uint)(*(int*)((byte*)a + 4) - *(int*)a >> 2);
    }

    internal static WideStringHeader* ReadWideStringVectorIteratorPointer(std.WideStringVectorIterator* a)
    {
        return (WideStringHeader*)(*(int*)a);
    }



    /// <summary>
    /// Same three-slot layout with 24-byte elements: byte 8 is capacity end, byte 4 is end, byte 0
    /// is begin.
    /// </summary>
    internal static WideStringHeader** GetThirdWideStringSlot(std.WideStringVectorStorage* a)
    {
        return (WideStringHeader**)((byte*)a + 8);
    }

    internal static WideStringHeader** GetSecondWideStringSlot(std.WideStringVectorStorage* a)
    {
        return (WideStringHeader**)((byte*)a + 4);
    }

    internal static WideStringHeader** GetFirstWideStringSlot(std.WideStringVectorStorage* a)
    {
        return (WideStringHeader**)a;
    }

    internal static std.WideStringElementAllocator* CastToWideStringElementAllocator(std.WideStringVectorStorage* a)
    {
        return (std.WideStringElementAllocator*)a;
    }

    internal static std.WideStringVectorStorage* InitEmptyWideStringVectorStorage(std.WideStringVectorStorage* a)
    {
        *(int*)a = 0;
        *(int*)((byte*)a + 4) = 0;
        *(int*)((byte*)a + 8) = 0;
        return a;
    }

    internal static void EmptyInsertHook(std.WideStringVector* a, WideStringHeader* _First, WideStringHeader* _Last)
    {
    }


    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsInRange(std.WideStringVector* a, WideStringHeader* _Ptr)
    {
        // Half-open test: true only for begin <= _Ptr < end, so the end position itself counts as
        // outside.
        return _Ptr < *(WideStringHeader**)((byte*)a + 4) && *((WideStringHeader**)a) <= _Ptr;
    }

    /// <summary>
    /// Same bound as MaxCountForWideStringElementAllocator and the other wide-string Max* helpers,
    /// and the cap inside CalculateVectorCapacity; change them together.
    /// </summary>
    internal static uint MaxCountForWideStringVector(std.WideStringVector* a)
    {
        return 178956970u;
    }

    /// <summary>
    /// Copies the end slot into the iterator b and returns b, not a.
    /// </summary>
    internal static std.WideStringVectorIterator* GetEndIterator(std.WideStringVector* a, std.WideStringVectorIterator* b)
    {
        *(int*)b = *(int*)((byte*)a + 4);
        return b;
    }

    internal static uint GetVectorCapacity(std.WideStringVector* a)
    {
        // Divides the capacity byte span by the 24-byte element size. For example, 240 bytes gives
        // 10.
        return (uint)((*(int*)((byte*)a + 8) - *(int*)a) / 24);
    }

    internal static std.WideCharPointerAllocator* CastToWideCharPointerAllocatorFromCompressedPair(std.WideCharPointerVectorCompressedPair* a)
    {
        return (std.WideCharPointerAllocator*)a;
    }

    internal static void DeallocateStrings(std.WideCharPointerAllocator* a, char** _Ptr, uint _Count)
    {
        // Frees _Count 4-byte slots starting at _Ptr.
        FreeArray(_Ptr, _Count, 4);
    }

    internal static char*** GetThirdStringSlot(std.WideCharPointerVectorStorage* a)
    {
        return (char***)((byte*)a + 8);
    }

    internal static char*** GetSecondStringSlot(std.WideCharPointerVectorStorage* a)
    {
        return (char***)((byte*)a + 4);
    }

    internal static char*** GetFirstStringSlot(std.WideCharPointerVectorStorage* a)
    {
        return (char***)a;
    }

    internal static std.WideCharPointerVectorView* CastToWideCharPointerVectorView(std.WideCharPointerVectorStorage* a)
    {
        return (std.WideCharPointerVectorView*)a;
    }

    internal static void EmptyStringReset(std.WideCharPointerVectorStorage* a)
    {
    }

    /// <summary>
    /// Grows capacity by half, falling back to the requested count. Example: capacity 10 gives half
    /// 5 and grown 15; a request of 12 returns 15, and a request of 20 returns 20. An empty vector
    /// gives grown 0, so the request itself is returned.
    /// </summary>
    internal static uint CalculateNewCapacity(std.WideCharPointerVector* a, uint _Count)
    {
        uint capacity = (uint)(*(int*)((byte*)a + 8) - *(int*)a >> 2);
        uint half = capacity >> 1;
        uint grown;
        // Overflow guard: if adding half would pass the limit that MaxStringCapacity returns,
        // grown becomes 0. The result then falls back to _Count rather than a wrapped value.
        if (1073741823u - half < capacity)
        {
            grown = 0u;
        }
        else
        {
            grown = half + capacity;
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

    internal static void EmptyRangeInsert(std.WideCharPointerVector* a, char** _First, char** _Last)
    {
    }

    internal static uint MaxStringCapacity(std.WideCharPointerVector* a)
    {
        return 1073741823u;
    }

    /// <summary>
    /// Spare is (capacity end - end) &gt;&gt; 2, the number of pointers that fit without
    /// reallocating.
    /// </summary>
    internal static uint GetStringSpare(std.WideCharPointerVector* a)
    {
        return (uint)(*(int*)((byte*)a + 8) - *(int*)((byte*)a + 4) >> 2);
    }

    internal static std.WideStringElementAllocator* CastToWideStringElementAllocatorFromCompressedPair(std.WideStringVectorCompressedPair* a)
    {
        return (std.WideStringElementAllocator*)a;
    }

    internal static WideStringHeader* ReadWideStringVectorConstIteratorPointer(std.WideStringVectorConstIterator* a)
    {
        return *(WideStringHeader**)a;
    }


    /// <summary>
    /// Moves back _Off elements of 24 bytes each. For example, _Off 2 subtracts 48 bytes, and a
    /// negative _Off moves forward.
    /// </summary>
    internal static std.WideStringVectorIterator* OffsetIteratorBack(std.WideStringVectorIterator* a, int _Off)
    {
        *(int*)a = *(int*)a + _Off * -24;
        return a;
    }


    /// <summary>
    /// Only _Parg is stored; the container argument is ignored.
    /// </summary>
    internal static std.WideStringVectorIterator* InitIteratorWithContainer(std.WideStringVectorIterator* a, WideStringHeader* _Parg, std._Container_base0* _Pvector)
    {
        *((WideStringHeader**)a) = _Parg;
        return a;
    }

    internal static uint MaxCountForWideStringElementAllocator(std.WideStringElementAllocator* a, NilTag tag)
    {
        return 178956970u;

    }

    internal static void DeallocateWideStringBuffer(std.WideStringElementAllocator* a, WideStringHeader* _Ptr, uint _Count)
    {
        FreeArray(_Ptr, _Count, 24);
    }

    /// <summary>
    /// Asks AllocateArray for _Count elements of 24 bytes.
    /// </summary>
    internal static WideStringHeader* AllocateWideStringBuffer(std.WideStringElementAllocator* a, uint _Count)
    {
        return (WideStringHeader*)(AllocateArray(_Count, 24u, true));
    }

    internal static WideStringHeader** GetWideStringEndSlot(std.WideStringVectorStorage* a)
    {
        return (WideStringHeader**)((byte*)a + 8);
    }

    internal static std.WideStringVectorView* CastToWideStringVectorView(std.WideStringVectorStorage* a)
    {
        return (std.WideStringVectorView*)a;
    }

    internal static std.WideStringElementAllocator* CastToWideStringElementAllocatorFromStorage(std.WideStringVectorStorage* a)
    {
        return (std.WideStringElementAllocator*)a;
    }

    internal static void EmptyWideStringStorageReset(std.WideStringVectorStorage* a)
    {
    }

    /// <summary>
    /// Same growth rule as CalculateNewCapacity for 24-byte elements. Example: capacity 4 gives
    /// half 2 and grown 6; a request of 5 returns 6, and a request of 9 returns 9. The guard uses
    /// the bound from MaxCountForWideStringVector.
    /// </summary>
    internal static uint CalculateVectorCapacity(std.WideStringVector* a, uint _Count)
    {
        uint capacity = (uint)((*(int*)((byte*)a + 8) - *(int*)a) / 24);
        uint half = capacity >> 1;
        uint grown;

        if (178956970u - half < capacity)
        {
            grown = 0u;
        }
        else
        {
            grown = half + capacity;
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

    internal static uint GetVectorSize(std.WideStringVector* a)
    {
        // Size is (end - begin) / 24. For example, 72 bytes is 3 strings.
        return (uint)((*(int*)((byte*)a + 4) - *(int*)a) / 24);
    }

    internal static uint GetVectorSpare(std.WideStringVector* a)
    {
        // Spare slots before a reallocation is needed: (capacity end - end) / 24.
        return (uint)((*(int*)((byte*)a + 8) - *(int*)((byte*)a + 4)) / 24);
    }

    internal static std.WideCharPointerVectorView* CastToWideCharPointerVectorViewFromCompressedPair(std.WideCharPointerVectorCompressedPair* a)
    {
        return (std.WideCharPointerVectorView*)a;
    }

    internal static uint MaxStringAllocCount(std.WideCharPointerAllocator* a, NilTag tag)
    {
        return 1073741823u;
    }


    internal static char** AllocateStrings(std.WideCharPointerAllocator* a, uint _Count)
    {
        return (char**)(AllocateArray(_Count, 4, true));
    }

    internal static char*** GetStringEndSlot(std.WideCharPointerVectorStorage* a)
    {
        return (char***)((byte*)a + 8);
    }

    internal static std.WideCharPointerVectorView* CastToWideCharPointerVectorViewFromStorage(std.WideCharPointerVectorStorage* a)
    {
        return (std.WideCharPointerVectorView*)a;
    }

    internal static std.WideCharPointerAllocator* CastToWideCharPointerAllocatorFromStorage(std.WideCharPointerVectorStorage* a)
    {
        return (std.WideCharPointerAllocator*)a;
    }

    internal static uint GetStringBufferCapacity(std.WideCharPointerVector* a)
    {
        return (uint)(*(int*)((byte*)a + 8) - *(int*)a >> 2);
    }


    internal static void DeallocateStringBuffer(std.WideCharPointerAllocatorBase* a, char** _Ptr, uint _Count)
    {
        FreeArray(_Ptr, _Count, 4);
    }

    internal static std.WideStringVectorView* CastToWideStringVectorViewFromCompressedPair(std.WideStringVectorCompressedPair* a)
    {
        return (std.WideStringVectorView*)a;
    }

    internal static std.WideStringElementAllocator* CastToWideStringElementAllocatorFromCompressedPair2(std.WideStringVectorCompressedPair* a)
    {
        return (std.WideStringElementAllocator*)a;
    }

    internal static std.WideStringVectorConstIterator* InitWideStringConstIteratorWithContainer(std.WideStringVectorConstIterator* a, WideStringHeader* _Parg, std._Container_base0* _Pvector)
    {
        *(WideStringHeader**)a = _Parg;
        return a;
    }


    /// <summary>
    /// Moves forward _Off elements, 24 bytes each.
    /// </summary>
    internal static std.WideStringVectorIterator* OffsetIteratorForward(std.WideStringVectorIterator* a, int _Off)
    {
        *(int*)a = *(int*)a + _Off * 24;
        return a;
    }

    internal static uint MaxCountForWideStringElementAllocatorBase(std.WideStringElementAllocatorBase* _Al)
    {
        return 178956970u;
    }

    internal static WideStringHeader* AllocateWideStringBlock(std.WideStringElementAllocatorBase* a, uint _Count)
    {
        return (WideStringHeader*)AllocateArray(_Count, 24, true);
    }

    internal static void DeallocateWideStringBlock(std.WideStringElementAllocatorBase* a, WideStringHeader* _Ptr, uint _Count)
    {
        FreeArray(_Ptr, _Count, 24);
    }

    internal static std.WideCharPointerVectorView* CastToWideCharPointerVectorViewFromCompressedPairAlt(std.WideCharPointerVectorCompressedPair* a)
    {
        return (std.WideCharPointerVectorView*)a;
    }

    internal static std.WideCharPointerAllocator* CastToWideCharPointerAllocatorFromCompressedPairAlt(std.WideCharPointerVectorCompressedPair* a)
    {
        return (std.WideCharPointerAllocator*)a;
    }

    internal static uint MaxCountForWideCharPointerAllocatorBase(std.WideCharPointerAllocatorBase* _Al)
    {
        return 1073741823u;
    }


    internal static char** AllocateStringBlock(std.WideCharPointerAllocatorBase* a, uint _Count)
    {
        return (char**)(AllocateArray(_Count, 4, true));
    }

    internal static std.WideStringVectorConstIterator* OffsetWideStringConstIterator(std.WideStringVectorConstIterator* a, int _Off)
    {
        *(int*)a = *((int*)a) + _Off * 24;
        return a;
    }

    internal static uint MaxBlockCountForWideStringElementAllocatorBase(std.WideStringElementAllocatorBase* a)
    {
        return 178956970u;
    }

    internal static uint MaxStringBlockCount(std.WideCharPointerAllocatorBase* a)
    {
        return 1073741823u;
    }

    internal static WideStringHeader* IdentityWideStringPointer(WideStringHeader* _Val)
    {
        return _Val;
    }

    internal static WideStringHeader* IdentityWideStringPointerAlt(WideStringHeader* _Ptr)
    {
        return _Ptr;
    }


    /// <summary>
    /// Zeroes the three slots; the tag only selects this constructor form.
    /// </summary>
    internal static std.WideCharPointerVectorCompressedPair* InitZeroedWideCharPointerVectorCompressedPair(std.WideCharPointerVectorCompressedPair* a, std._Zero_then_variadic_args_t tag)
    {
        *(int*)a = 0;
        *(int*)((byte*)a + 4) = 0;
        *(int*)((byte*)a + 8) = 0;
        return a;
    }

    internal static std.WideStringVectorCompressedPair* InitZeroedWideStringVectorCompressedPair(std.WideStringVectorCompressedPair* a, std._Zero_then_variadic_args_t tag)
    {
        *(int*)a = 0;
        *(int*)((byte*)a + 4) = 0;
        *(int*)((byte*)a + 8) = 0;
        return a;
    }

    internal static WideStringHeader* UninitCopyWideStringRange(std.WideStringVector* a, WideStringHeader* _First, WideStringHeader* _Last, WideStringHeader* _Ptr)
    {
        // Passes the vector itself as the element allocator, relying on the allocator sitting at
        // byte 0.
        return UninitializedCopyWideStrings(_First, _Last, _Ptr, (std.WideStringElementAllocator*)a);
    }

    internal static char** MoveStringRange(std.WideCharPointerVector* a, char** _First, char** _Last, char** _Ptr)
    {
        // The span is measured in bytes. memmove permits overlapping source and destination, so
        // ranges can shift inside one buffer.
        int byteCount = (int)((byte*)_Last - (byte*)_First);
        memmove((void*)_Ptr, (void*)_First, (uint)byteCount);

        // Returns one past the last slot written. For example, 3 pointers are 12 bytes, so the
        // result is _Ptr plus 3.
        return (char**)((byte*)_Ptr + byteCount);
    }

    internal static void EmptyDestroyRange(char** _First, char** _Last, std.WideCharPointerAllocator* _Al)
    {
    }

    internal static std.WideCharPointerVectorView* InitEmptyWideCharPointerVectorView(std.WideCharPointerVectorView* a)
    {
        *(int*)a = 0;
        *(int*)((byte*)a + 4) = 0;
        *(int*)((byte*)a + 8) = 0;
        return a;
    }

    internal static std.WideCharPointerAllocator* IdentityWideCharPointerAllocator(std.WideCharPointerAllocator* a)
    {
        return a;
    }

    internal static std.WideStringVectorView* InitEmptyWideStringVectorView(std.WideStringVectorView* a)
    {
        *(int*)a = 0;
        *(int*)((byte*)a + 4) = 0;
        *(int*)((byte*)a + 8) = 0;
        return a;
    }

    internal static std.WideStringElementAllocator* IdentityWideStringElementAllocator(std.WideStringElementAllocator* a)
    {
        return a;
    }

    internal static std.WideCharPointerAllocatorBase* IdentityWideCharPointerAllocatorBase(std.WideCharPointerAllocatorBase* a)
    {
        return a;
    }

    internal static std.WideStringElementAllocatorBase* IdentityWideStringElementAllocatorBase(std.WideStringElementAllocatorBase* a)
    {
        return a;
    }
    internal static char** MoveStringRangeTo(char** _First, char** _Last, char** _Dest, std.WideCharPointerAllocator* _Al)
    {
        // Same byte move as MoveStringRange; the allocator argument is unused.
        int byteCount = (int)((byte*)_Last - (byte*)_First);
        memmove((void*)_Dest, (void*)_First, (uint)byteCount);
        return (char**)((byte*)_Dest + byteCount);
    }


    internal static void EmptyDestroyRangeTagged(char** _First, char** _Last, std.WideCharPointerAllocator* _Al, AllocatorTag tag)
    {
    }

    internal static WideStringHeader* IdentityWideStringSource(WideStringHeader* _Src)
    {
        return _Src;
    }

    /// <summary>
    /// Stores _Src into *_Dest and returns _Dest, not the stored value.
    /// </summary>
    internal static WideStringHeader** StoreWideStringPointer(WideStringHeader** _Dest, WideStringHeader* _Src)
    {
        *_Dest = _Src;
        return _Dest;
    }

    internal static char** IdentityStringPointer(char** _Src)
    {
        return _Src;
    }

    internal static char** MoveStringRangeForward(char** _First, char** _Last, char** _Dest, std.WideCharPointerAllocator* _Al)
    {
        int byteCount = (int)((byte*)_Last - (byte*)_First);
        memmove((void*)_Dest, (void*)_First, (uint)byteCount);
        return (char**)((byte*)_Dest + byteCount);
    }

    internal static char*** StoreStringPointer(char*** _Dest, char** _Src)
    {
        *_Dest = _Src;
        return _Dest;
    }

    internal static std._Really_trivial_ptr_iterator_tag* IdentityIteratorTag(std._Really_trivial_ptr_iterator_tag* a, char*** _First, char*** _Dest)
    {
        return a;
    }

    /// <summary>
    /// Same byte move; the iterator tag and allocator tag only select the overload.
    /// </summary>
    internal static char** MoveStringRangeTagged(char** _First, char** _Last, char** _Dest, std.WideCharPointerAllocator* _Al, std._Really_trivial_ptr_iterator_tag iteratorTag, AllocatorTag tag)
    {
        int byteCount = (int)((byte*)_Last - (byte*)_First);
        memmove((void*)_Dest, (void*)_First, (uint)byteCount);
        return (char**)((byte*)_Dest + byteCount);
    }

    internal static WideStringHeader* IdentityWideStringArg(WideStringHeader* _Arg)
    {
        return _Arg;
    }


    internal static char** MoveStringRangeSimple(char** _First, char** _Last, char** _Dest)
    {
        int byteCount = (int)((byte*)_Last - (byte*)_First);
        memmove((void*)_Dest, ((void*)_First), (uint)byteCount);
        return (char**)((byte*)_Dest + byteCount);
    }

    /// <summary>
    /// Moves one string header into a. Byte 16 holds the length and byte 20 the capacity.
    /// Characters live inline in the header when capacity is below 8, and in a buffer whose address
    /// sits in the first word otherwise.
    /// </summary>
    internal static void MoveAssignWideString(WideStringHeader* a, WideStringHeader* _Right)
    {
        if ((uint)(*(int*)((byte*)_Right + 20)) < 8u)
        {
            // Inline case: length + 1 characters are copied, terminator included. For example,
            // length 5 moves 6 chars, which is 12 bytes.
            uint charCount = (uint)(*(int*)((byte*)_Right + 16) + 1);
            if (charCount != 0u)
            {
                memmove((void*)a, (void*)_Right, charCount << 1);
            }
        }
        else
        {
            // Buffer case: the buffer address moves to a and the source's first word is cleared,
            // so the buffer belongs to a alone.
            if (a != null)
            {
                *((int*)a) = *((int*)_Right);
            }
            *((int*)_Right) = 0;
        }
        *(int*)((byte*)a + 16) = *(int*)((byte*)_Right + 16);
        *(int*)((byte*)a + 20) = *(int*)((byte*)_Right + 20);
        // Length and capacity have been copied in both cases before _Right is handed to
        // TidyWideString with false and 0.
        TidyWideString(_Right, false, 0u);
    }

    internal static WideStringHeader** CastToWideStringPointers(std.WideStringVectorStorage* a)
    {
        return (WideStringHeader**)a;
    }

    internal static std.WideStringVectorView* CastToWideStringVectorViewFromCompressedPairAlt(std.WideStringVectorCompressedPair* a)
    {
        return (std.WideStringVectorView*)a;
    }

    internal static std.WideStringVectorView* CastToWideStringVectorViewFromStorage(std.WideStringVectorStorage* a)
    {
        return (std.WideStringVectorView*)a;
    }

    internal static WideStringHeader** GetSecondWideStringSlotAlt(std.WideStringVectorStorage* a)
    {
        return (WideStringHeader**)((byte*)a + 4);
    }

    internal static WideStringHeader* IdentityWideStringArgAlt(WideStringHeader* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Counts 16-bit units up to the first zero and passes that length, terminator excluded, to
    /// AssignWideChars. For example, "ab" gives 2.
    /// </summary>
    internal static WideStringHeader* AssignCString(WideStringHeader* a, char* _Ptr)
    {

        char* ptr;
        uint length;
        // The do-while advances before it tests, so an empty string needs this separate check to
        // give length 0.
        if (*(ushort*)_Ptr == 0)
        {
            length = 0u;
        }
        else
        {
            ptr = _Ptr;
            do
            {
                ptr++;
            }
            while (*(short*)ptr != 0);
            length = (uint)(ptr - _Ptr);
        }

        return AssignWideChars(a, _Ptr, length);


    }

    internal static std.aaj* CastToAaj(std.aeg* a)
    {
        return (std.aaj*)a;
    }

    internal static std.aaj* CastToAajFromGridLineVectorStorage(std.GridLineVectorStorage* a)
    {
        return (std.aaj*)a;
    }

    internal static BstGridLine** CastToGridLinePointers(std.GridLineVectorStorage* a)
    {
        return (BstGridLine**)a;
    }

    internal static BstGridLine* GetGridLineAt(std.GridLineVector* a, uint _Pos)
    {
        // Element stride is 64 bytes (_Pos << 6), with no range check.
        return (BstGridLine*)((int)(_Pos << 6) + *(int*)a);
    }


    internal static void EmptyMatterPropertyHook(SCAD3DINTERFACE2_GET_MATTERPROPERTY* a)
    {
    }

    internal static std.TreeNode2Iterator* StepTreeNode2Iterator(std.TreeNode2Iterator* a)
    {
        // Steps the iterator with fub on its base view and returns it.
        fub((std.TreeNode2IteratorBase*)a);
        return a;
    }

    internal static std.TreeNode2Value* GetTreeNode2ValueSlot(std.TreeNode2Iterator* a)
    {
        // A node's value starts 16 bytes past the node address held in the iterator.
        return (std.TreeNode2Value*)((*(int*)a) + 16);
    }

    internal static std.TreeNode2Value* IdentityTreeNode2Value(std.TreeNode2Value* _Val)
    {
        return _Val;
    }

    internal static std.TreeNode2Value* GetTreeNode2ValueSlotAlt(std.TreeNode2Iterator* a)
    {
        return (std.TreeNode2Value*)((*(int*)a) + 16);
    }

    internal static std.TreeNode2Value* GetTreeNode2ValueSlotFromConstIterator(std.TreeNode2ConstIterator* a)
    {
        return (std.TreeNode2Value*)((*(int*)a) + 16);
    }


    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool AreVector3Equal(PaddingBlock12* b, PaddingBlock12* a)
    {
        // Each float is widened to double and compared exactly. NaN components never compare
        // equal, and -0 equals 0.
        return (double)(*(float*)b) == (double)(*(float*)a) && (double)(*((float*)b + 1)) == (double)(*((float*)a + 1)) && (double)(*((float*)b + 2)) == (double)(*((float*)a + 2));
    }


    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsStringEqual(CopyableValue4* str1, char* psz2)
    {
        // True only when CompareCString returns 0.
        return CompareCString(str1, psz2) == 0;
    }

    internal static void ResetCanvasDefaults(SD2DWND_CANVAS_DEFAULT* a)
    {
    }

    internal static void ResetCameraBackup(SOPENGL2DCAMERA_BACKKUP* a)
    {
    }

    internal static BlockNode* GetBlockNodeAt(BlockList* a, uint _Pos)
    {
        // 12-byte stride from begin, with no range check.
        return (BlockNode*)((int)(_Pos * 12) + (*(int*)a));
    }

    internal static void ClearBlockListStorage(BlockList* a)
    {
        ClearBlocks(a);
    }

    internal static SD2DWND_BACKUP_COLUMN* GetBackupColumnAt(BlockNode* a, uint _Pos)
    {
        // 40-byte stride from the first word of the node.
        return (SD2DWND_BACKUP_COLUMN*)((int)(_Pos * 40) + *(int*)a);
    }


    internal static PointerRange* GetPointerRangeAt(PointerVector* a, uint _Pos)
    {
        // 8-byte stride (_Pos << 3).
        return (PointerRange*)((int)(_Pos << 3) + *(int*)a);
    }

    internal static void ClearPointerVectorStorage(PointerVector* a)
    {
        ClearPointerVector(a);
    }

    internal static PointerVector* InitEmptyPointerVector(PointerVector* a)
    {
        *(int*)a = 0;
        *(int*)((byte*)a + 4) = 0;
        *(int*)((byte*)a + 8) = 0;
        return a;
    }

    /// <summary>
    /// Frees the buffer at byte 16 only when it is non-zero, then clears it. The first 8 bytes
    /// become 0 and the next 8 become -1.
    /// </summary>
    internal static void ResetBftStorage(bft* a)
    {

        uint handle = (uint)(*(int*)((byte*)a + 16));
        if (handle != 0U)
        {
            FreeBuffer(handle);
        }
        *(int*)((byte*)a + 16) = 0;
        *((long*)a) = 0;
        *(long*)((byte*)a + 8) = -1;
    }

    /// <summary>
    /// Components sit at bytes 0, 4, 8 and 12 as x, y, z and w.
    /// </summary>
    internal static float GetComponentW(Vector4f* a)
    {
        return *(float*)((byte*)a + 12);
    }

    internal static float GetComponentZ(Vector4f* a)
    {
        return *(float*)((byte*)a + 8);
    }

    internal static float GetComponentY(Vector4f* a)
    {
        return *(float*)((byte*)a + 4);
    }

    internal static float GetComponentX(Vector4f* a)
    {
        return *(float*)a;
    }

    internal static void EmptyVector4fHook(Vector4f* a)
    {
    }

    /// <summary>
    /// Bytes are taken from low to high, each divided by 255. For example, c = 0x800000FF gives
    /// 1.0, 0, 0 and alpha 128/255, about 0.502.
    /// </summary>
    internal static Color4f* SetColorFromArgb(Color4f* a, uint c)
    {
        *(float*)a = (float)((byte)c / 255.0);
        *((float*)a + 1) = (float)((byte)(c >> 8) / 255.0);
        *((float*)a + 2) = (float)((byte)(c >> 16) / 255.0);
        // Any value whose top byte is zero gets alpha 1.0, so a top byte of 0 means opaque rather
        // than transparent.
        if (c <= 16777215u)
        {
            *((float*)a + 3) = 1f;
        }
        else
        {
            *((float*)a + 3) = (float)((byte)(c >> 24) / 255.0);
        }
        return a;
    }

    internal static float* GetFloatAt(VyHandle* a, uint _Pos)
    {
        // 4-byte stride from begin, with no range check.
        return (float*)((int)(_Pos << 2) + *(int*)a);
    }

    internal static int* ReadIntVectorPointer(IntVector* a)
    {
        return (int*)(*(int*)a);
    }

    /// <summary>
    /// Backup vector layout: byte 0 is begin and byte 4 is end.
    /// </summary>
    internal static SD2DWND_BACKUP_COLUMN** GetSecondBackupSlot(ColumnVector* a)
    {
        return (SD2DWND_BACKUP_COLUMN**)((byte*)a + 4);
    }

    internal static SD2DWND_BACKUP_COLUMN** GetFirstBackupSlot(ColumnVector* a)
    {
        return ((SD2DWND_BACKUP_COLUMN**)(a));
    }

    internal static ColumnAllocator* CastToColumnAllocator(ColumnVector* a)
    {
        return (ColumnAllocator*)a;
    }

    internal static BlockNode** GetSecondBlockNodeSlot(NodeVectorBase* a)
    {
        return (BlockNode**)((byte*)a + 4);
    }

    internal static BlockNode** GetFirstBlockNodeSlot(NodeVectorBase* a)
    {
        return (BlockNode**)((a));
    }

    internal static NodeAllocator* CastToNodeAllocator(NodeVectorBase* a)
    {
        return (NodeAllocator*)a;
    }

    /// <summary>
    /// Zeroes all three slots, giving an empty node vector.
    /// </summary>
    internal static NodeVectorBase* InitEmptyNodeVectorBase(NodeVectorBase* a)
    {
        *(int*)a = 0;
        *(int*)((byte*)a + 4) = 0;
        *(int*)((byte*)a + 8) = 0;

        return a;
    }

}
