using std;
using ATL;
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
    /// <summary>
    /// Zeroes the three 4-byte fields only when _Ptr is non-null.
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

    internal static std.tq* IdentityTqPointer(std.tq* a, std._Exact_args_t tag)
    {
        return a;
    }

    internal static std.bev* StoreIntValue(std.bev* a, int* _Arg)
    {
        *(int**)a = _Arg;
        return a;
    }

    internal static std.bam* IdentityBamPointer(std.bam* _Arg)
    {
        return _Arg;
    }

    internal static std.baq* IdentityBaqPointer(std.baq* _Arg)
    {
        return _Arg;
    }

    internal static void EmptyConstructBuffer(std.bcx* a, bas* _Ptr)
    {
    }

    internal static void EmptyBindVector(std.bdb* a, PaddingBlock24* _Ptr)
    {
    }

    internal static void ReleaseTriple(std.bdc* a, std.bai* _Ptr)
    {
        DestroyAndFreeBai(_Ptr);
    }

    internal static void EmptyReleaseNode(std.bdj* a, bbe* _Ptr)
    {
    }

    /// <summary>
    /// Bit 0 of flags decides whether the 72-byte block itself is freed. The pointer is returned
    /// either way, so callers must not use it after a free.
    /// </summary>
    internal static void* FreeIfOwnedBuffer(bas* a, uint flags)
    {
        if ((flags & 1u) != 0u)
        {
            delete((void*)a, 72u);
        }
        return (void*)a;
    }

    internal static void* FreeIfOwnedVector(PaddingBlock24* a, uint flags)
    {
        if ((flags & 1u) != 0u)
        {
            delete((void*)a, 24u);
        }
        return (void*)a;
    }

    /// <summary>
    /// Contents are always destroyed; the 12-byte block is freed only when bit 0 is set.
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

    internal static void* FreeIfOwnedBox(bbe* a, uint flags)
    {
        if ((flags & 1u) != 0u)
        {
            delete((void*)a, 24u);
        }
        return (void*)a;
    }

    internal static bbe* ReadPointerValue(std.azo* a)
    {
        return (bbe*)(*((int*)a));
    }


    internal static void DeallocateNodes(std.bbn* a, std.bbl* _Pnode)
    {
        FreeArray((void*)_Pnode, 1, 20);
    }

    internal static std.bal* InitializeHandle(std.bal* a)
    {
        hwv((std.bbh*)a);
        return a;
    }

    internal static uint MaxCountForBan(std.ban* a)
    {
        return 89478485;
    }

    internal static void DeallocateTreeNodes(std.bbw* a, std.bbu* _Pnode)
    {
        FreeArray((void*)_Pnode, 1, 24);
    }

    internal static std.bap* InitializeTreeHead(std.bap* a)
    {
        hww((std.bbr*)a);
        return a;
    }

    internal static uint MaxCountForBar(std.bar* a)
    {
        return 134217727;
    }

    internal static void EmptyReleaseBox(bbe* a)
    {
    }

    internal static uint MaxSizeForBdg(std.bdg* a, NilTag tag)
    {
        return 89478485;
    }

    internal static std.bdg* CastToBdg(std.bbt* a)
    {
        return (std.bdg*)a;
    }

    internal static uint MaxSizeForBdi(std.bdi* a, NilTag tag)
    {
        return 134217727;
    }

    internal static std.bdi* CastToBdi(std.bbz* a)
    {
        return (std.bdi*)a;

    }

    internal static std.bdg* ReinterpretBdf(std.bdf* a)
    {
        return (std.bdg*)a;
    }

    internal static uint MaxSizeForBdr(std.bdr* _Al)
    {
        return 89478485;
    }

    internal static std.bdi* ReinterpretBcu(std.bcu* a)
    {
        return (std.bdi*)a;
    }

    internal static uint MaxCountForBdt(std.bdt* _Al)
    {
        return 134217727;
    }

    internal static uint MaxSizeForBdrSecond(std.bdr* a)
    {
        return 89478485;
    }

    internal static uint MaxCountForBdtSecond(std.bdt* a)
    {
        return 134217727;
    }

    internal static PointerRange* IdentityJz(PointerRange* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Writes nothing when _Ptr is null. b must be valid whenever _Ptr is set.
    /// </summary>
    internal static void CopyIntValue(std.bdd* a, int* _Ptr, int* b)
    {
        if (_Ptr != null)
            *(int*)_Ptr = *(int*)b;
    }

    internal static std.bbi* PassThroughNode(std.ban* a, std.bbi* _Node, std.bam* param3)
    {
        return _Node;
    }

    internal static std.bbs* PassThroughBbsNode(std.bar* a, std.bbs* _Node, std.baq* param3)
    {
        return _Node;
    }

    internal static bas* IdentityBas(bas* _Arg)
    {
        return _Arg;
    }

    internal static bbe* IdentityBbe(bbe* _Arg)
    {
        return _Arg;
    }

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

    internal static bbe* IdentityBbeSecond(bbe* _Arg)
    {
        return _Arg;
    }

    internal static bbe* IdentityBbeThird(bbe* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Copies the int the tuple points to, then zeroes the three doubles that start at offset 8.
    /// _Val2 is not read.
    /// </summary>
    internal static std.bam* InitPairFromTuple(std.bam* a, std.piecewise_construct_t tag, std.beu* _Val1, std.tq* _Val2)
    {
        int* num = *(int**)_Val1;
        *((int*)a) = *num;
        PaddingBlock24* num2 = (PaddingBlock24*)((byte*)a + 8);
        *((double*)num2 + 2) = 0;
        *((double*)num2 + 1) = 0;
        *(double*)num2 = 0;
        return a;
    }

    /// <summary>
    /// Same as above, but the three zeroed ints start at offset 4.
    /// </summary>
    internal static std.baq* InitPairFromTupleInts(std.baq* a, std.piecewise_construct_t tag, std.beu* _Val1, std.tq* _Val2)
    {
        int* num = *(int**)_Val1;
        *((int*)a) = *num;
        std.bai* num2 = (std.bai*)((byte*)a + 4);
        *((int*)num2) = 0;
        *(int*)((byte*)num2 + 4) = 0;
        *(int*)((byte*)num2 + 8) = 0;
        return a;
    }

    /// <summary>
    /// Copies two consecutive 3-float vectors (bytes 0..11 and 12..23). Self-assignment returns
    /// early.
    /// </summary>
    internal static bbe* CopyAssignVectorPair(bbe* b, bbe* a)
    {
        if (b == a)
        {
            return b;
        }
        *((float*)b) = *((float*)a);
        *((float*)b + 1) = *((float*)a + 1);
        *((float*)b + 2) = *((float*)a + 2);
        PaddingBlock12* num = (PaddingBlock12*)((byte*)a + 12);
        PaddingBlock12* num2 = (PaddingBlock12*)((byte*)b + 12);
        if (num2 != num)
        {
            *((float*)num2) = *((float*)num);
            *((float*)num2 + 1) = *((float*)num + 1);
            *((float*)num2 + 2) = *((float*)num + 2);
        }
        return b;
    }

    internal static std.bam* InitTupleWithVector(std.bam* a, std.beu* _Val1, std.tq* _Val2, std.azx tag1, std.azw tag2)
    {
        int* num = *(int**)_Val1;
        *((int*)a) = *num;
        PaddingBlock24* num2 = (PaddingBlock24*)((byte*)a + 8);
        *((double*)num2 + 2) = 0;
        *((double*)num2 + 1) = 0;
        *(double*)num2 = 0;

        return a;
    }

    internal static std.baq* InitTupleWithInts(std.baq* a, std.beu* _Val1, std.tq* _Val2, std.azx tag1, std.azw tag2)
    {
        int* num = *(int**)_Val1;
        *((int*)a) = *num;
        std.bai* num2 = (std.bai*)((byte*)a + 4);
        *((int*)num2) = 0;
        *(int*)((byte*)num2 + 4) = 0;
        *(int*)((byte*)num2 + 8) = 0;

        return a;
    }

    internal static std.beu* IdentityTupleArg(std.beu* _Arg)
    {
        return _Arg;
    }

    internal static int* ReadTupleIntPointer(std.beu* _Tuple)
    {
        return *((int**)_Tuple);
    }

    internal static std.tq* IdentityTqPointerAlt(std.tq* a)
    {
        return a;
    }

    internal static BstEntity*** CastToEntityPointers(std.aaf* a)
    {
        return (BstEntity***)a;
    }

    internal static std.aeb* CastToAeb(std.ahy* a)
    {
        return (std.aeb*)a;
    }

    internal static std.aeb* CastToAebFromAaf(std.aaf* a)
    {
        return (std.aeb*)a;
    }

    internal static PaddingBlock24* SetVector3(PaddingBlock24* a, double dx, double dy, double dz)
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
    /// Uses a temporary, so swapping a pointer with itself leaves the value unchanged.
    /// </summary>
    internal static void SwapInts(int* _Left, int* _Right)
    {
        int num;
        num = *(int*)_Left;
        *(int*)_Left = *(int*)_Right;
        *(int*)_Right = num;
    }

    /// <summary>
    /// Returns early when both pointers are the same.
    /// </summary>
    internal static PaddingBlock24* CopyVector3(PaddingBlock24* b, PaddingBlock24* a)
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

    internal static PaddingBlock24* ResetVector3(PaddingBlock24* a)
    {
        *((double*)a + 2) = *((double*)a + 1) = *(double*)a = 0;
        return a;
    }


    /// <summary>
    /// Offset 57 holds the enabled flag. The native call through the handle at offset 16 runs only
    /// when the flag actually changes, so repeated calls do not repeat the switch.
    /// </summary>
    internal static void SetEnabledState(JalreRexCtrl* a, [MarshalAs(UnmanagedType.U1)] bool enable)
    {
        if (enable)
        {
            if (*(bool*)((byte*)a + 57) != enable)
            {
                lnu(*(int*)((byte*)a + 16) + 98385840, -1);
            }

            *(bool*)((byte*)a + 57) = enable;
            // Runs on every enable, even when the flag was already set.
            iat(a);
        }
        else
        {
            // Disabling calls the native switch only if the control was enabled.
            if (*(bool*)((byte*)a + 57))
            {
                lnt(*(int*)((byte*)a + 16) + 98385840);
            }

            *(sbyte*)((byte*)a + 57) = 0;
        }
    }

    /// <summary>
    /// Offset 58 is the deferred flag. Which native call runs depends on its current value, and the
    /// call is made before the flag is overwritten.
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


    /// <summary>
    /// Returns false without loading if the first check fails or the native load rejects the
    /// buffer. The follow-up step runs only on success.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool LoadBinaryData(JalreRexCtrl* a, byte* pBinary, long Size)
    {
        // Size is narrowed to int. Sizes at or above 2^31 bytes do not fit and wrap.
        int num = (int)Size;
        if (!JalreRexCtrl_CanLoadBinary(a))
        {
            return false;
        }
        if (!LoadModelFromBinary(*(int*)((byte*)a + 16) + 24, pBinary, num))
        {
            return false;
        }
        JalreRexCtrl_OnBinaryLoaded(a);
        return true;
    }

    internal static void SetVisibleState(JalreRexCtrl* a, [MarshalAs(UnmanagedType.U1)] bool visible)
    {
        // Visibility is applied to both native objects only when the check on the handle passes;
        // otherwise the call does nothing.
        if (lca(*(int*)((byte*)a + 16) + 24))
        {
            Frame_SetVisible(*(int*)((byte*)a + 16), visible);
            Frame_SetGridVisible(*(int*)((byte*)a + 16) + 24, visible);
        }
    }


    /// <summary>
    /// Unchecked index: _Pos must be below the size. Slots are 4 bytes apart.
    /// </summary>
    internal static char** GetElementAt(std.bex* a, uint _Pos)
    {
        return (char**)((int)(_Pos * 4) + *(int*)a);
    }


    internal static void ClearAndRelease(std.bex* a)
    {
        FreeBufferStorage(a);
    }

    internal static std.bex* InitEmptyBuffer(std.bex* a)
    {
        *(int*)a = 0;
        *(int*)((byte*)a + 4) = 0;
        *(int*)((byte*)a + 8) = 0;
        return a;
    }

    internal static void ClearVectorStorage(std.vd* a)
    {
        TidyWideStringVector(a);
    }

    internal static std.vd* InitEmptyVector(std.vd* a)
    {
        *(int*)a = 0;
        *(int*)((byte*)a + 4) = 0;
        *(int*)((byte*)a + 8) = 0;
        return a;
    }

    internal static char*** GetSecondPointerSlot(std.bey* a)
    {
        return (char***)((byte*)a + 4);
    }

    internal static char*** GetFirstPointerSlot(std.bey* a)
    {
        return (char***)a;
    }

    internal static std.bez* CastToBez(std.bey* a)
    {
        return (std.bez*)a;
    }

    internal static std.bey* InitEmptyStringVector(std.bey* a)
    {
        *(int*)a = 0;
        *(int*)((byte*)a + 4) = 0;
        *(int*)((byte*)a + 8) = 0;
        return a;
    }

    /// <summary>
    /// Frees the storage only when the begin pointer is set, then zeroes begin, end and capacity so
    /// a second call does nothing.
    /// </summary>
    internal static void FreeBufferStorage(std.bex* a)
    {
        uint num = (uint)(*(int*)a);
        if (num != 0u)
        {
            // The element count passed to the free is capacity minus begin, divided by 4, because
            // each slot is a 4-byte pointer.
            FreeArray((void*)num, (uint)((int)((uint)(*(int*)((byte*)a + 8)) - num) >> 2), 4);
            *(int*)a = 0;
            *(int*)((byte*)a + 4) = 0;
            *(int*)((byte*)a + 8) = 0;
        }
    }

    /// <summary>
    /// Moves the end pointer back by _Count slots without freeing anything. The caller must ensure
    /// _Count is at most the current size.
    /// </summary>
    internal static void ShrinkEndBy(std.bex* a, uint _Count)
    {
        *(int*)((byte*)a + 4) = *(int*)((byte*)a + 4) + (int)_Count * -4;
    }

    internal static uint GetBufferSize(std.bex* a)
    {
        // Number of used slots: (end - begin) / 4. An empty buffer gives 0.
        return (uint)(*(int*)((byte*)a + 4) - *(int*)a >> 2);
    }

    internal static WideStringHeader* ReadHwPointer(std.bfb* a)
    {
        return (WideStringHeader*)(*(int*)a);
    }



    internal static WideStringHeader** GetThirdHwSlot(std.aad* a)
    {
        return (WideStringHeader**)((byte*)a + 8);
    }

    internal static WideStringHeader** GetSecondHwSlot(std.aad* a)
    {
        return (WideStringHeader**)((byte*)a + 4);
    }

    internal static WideStringHeader** GetFirstHwSlot(std.aad* a)
    {
        return (WideStringHeader**)a;
    }

    internal static std.bfc* CastToBfc(std.aad* a)
    {
        return (std.bfc*)a;
    }

    internal static std.aad* InitEmptyHwList(std.aad* a)
    {
        *(int*)a = 0;
        *(int*)((byte*)a + 4) = 0;
        *(int*)((byte*)a + 8) = 0;
        return a;
    }

    internal static void EmptyInsertHook(std.vd* a, WideStringHeader* _First, WideStringHeader* _Last)
    {
    }


    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsInRange(std.vd* a, WideStringHeader* _Ptr)
    {
        int num;
        // Half-open test: begin <= _Ptr < end. A pointer equal to end is outside the range.
        if (_Ptr < *(WideStringHeader**)((byte*)a + 4) && *((WideStringHeader**)a) <= _Ptr)
        {
            num = 1;
        }
        else
        {
            num = 0;
        }
        return num != 0;
    }

    internal static uint MaxCountForVd(std.vd* a)
    {
        return 178956970u;
    }

    /// <summary>
    /// Reads the slot at offset 4, which the other vector helpers use as the end pointer.
    /// </summary>
    internal static std.bfb* GetBeginIterator(std.vd* a, std.bfb* b)
    {
        *(int*)b = *(int*)((byte*)a + 4);
        return b;
    }

    internal static uint GetVectorCount(std.vd* a)
    {
        // This is the capacity in 24-byte elements, not the size; GetVectorSize uses the end
        // pointer instead.
        return (uint)((*(int*)((byte*)a + 8) - *(int*)a) / 24);
    }

    internal static std.bez* CastToBezFromBff(std.bff* a)
    {
        return (std.bez*)a;
    }

    internal static void DeallocateStrings(std.bez* a, char** _Ptr, uint _Count)
    {
        FreeArray((void*)_Ptr, _Count, 4);
    }

    internal static char*** GetThirdStringSlot(std.bey* a)
    {
        return (char***)((byte*)a + 8);
    }

    internal static char*** GetSecondStringSlot(std.bey* a)
    {
        return (char***)((byte*)a + 4);
    }

    internal static char*** GetFirstStringSlot(std.bey* a)
    {
        return (char***)a;
    }

    internal static std.bfg* CastToBfg(std.bey* a)
    {
        return (std.bfg*)a;
    }

    internal static void EmptyStringReset(std.bey* a)
    {
    }

    /// <summary>
    /// Growth rule for a buffer of 4-byte slots: grow the current capacity by half, but never
    /// return less than the requested count. Example: capacity 10 and request 12 gives 15; capacity
    /// 10 and request 20 gives 20.
    /// </summary>
    internal static uint CalculateNewCapacity(std.bex* a, uint _Count)
    {
        uint num;
        uint num2 = (uint)(*(int*)((byte*)a + 8) - *(int*)a >> 2);
        uint num3 = num2 >> 1;
        uint num4;
        // Adding half would pass the 1073741823 slot limit, so the grown value drops to zero and
        // the requested count is used instead.
        if (1073741823u - num3 < num2)
        {
            num4 = 0u;
        }
        else
        {
            num4 = num3 + num2;
        }
        num = num4;

        uint num5;
        if (num4 >= _Count)
        {
            num5 = num;
        }
        else
        {
            num5 = _Count;
        }

        num2 = num5;
        return num2;
    }

    internal static void EmptyRangeInsert(std.bex* a, char** _First, char** _Last)
    {
    }

    internal static uint MaxStringCapacity(std.bex* a)
    {
        return 1073741823u;
    }

    internal static uint GetStringCount(std.bex* a)
    {
        // Unused slots: (capacity - end) / 4.
        return (uint)(*(int*)((byte*)a + 8) - *(int*)((byte*)a + 4) >> 2);
    }

    internal static std.bfc* CastToBfcFromAhw(std.ahw* a)
    {
        return (std.bfc*)a;
    }

    internal static WideStringHeader* ReadHwValue(std.bfh* a)
    {
        return *(WideStringHeader**)a;
    }


    /// <summary>
    /// Moves the iterator back by _Off elements of 24 bytes; a negative _Off moves it forward.
    /// </summary>
    internal static std.bfb* OffsetIteratorBack(std.bfb* a, int _Off)
    {
        *(int*)a = *(int*)a + _Off * -24;
        return a;
    }


    internal static std.bfb* InitIteratorWithContainer(std.bfb* a, WideStringHeader* _Parg, std._Container_base0* _Pvector)
    {
        *((WideStringHeader**)a) = _Parg;
        return a;
    }

    internal static uint MaxCountForBfc(std.bfc* a, NilTag tag)
    {
        return 178956970u;

    }

    internal static void DeallocateHwBuffer(std.bfc* a, WideStringHeader* _Ptr, uint _Count)
    {
        FreeArray((void*)_Ptr, _Count, 24);
    }

    /// <summary>
    /// Count is in 24-byte elements. Pair each allocation with the matching free using the same
    /// count and size.
    /// </summary>
    internal static WideStringHeader* AllocateHwBuffer(std.bfc* a, uint _Count)
    {
        return (WideStringHeader*)(AllocateArray(_Count, 24u, true));
    }

    internal static WideStringHeader** GetHwEndSlot(std.aad* a)
    {
        return (WideStringHeader**)((byte*)a + 8);
    }

    internal static std.adz* CastToAdz(std.aad* a)
    {
        return (std.adz*)a;
    }

    internal static std.bfc* CastToBfcFromAad(std.aad* a)
    {
        return (std.bfc*)a;
    }

    internal static void EmptyHwListReset(std.aad* a)
    {
    }

    /// <summary>
    /// Same growth rule for 24-byte elements. Example: capacity 4 and request 5 gives 6; capacity 0
    /// gives 0 and then the request wins.
    /// </summary>
    internal static uint CalculateVectorCapacity(std.vd* a, uint _Count)
    {
        uint num;
        uint num2 = (uint)((*(int*)((byte*)a + 8) - *(int*)a) / 24);
        uint num3 = num2 >> 1;
        uint num4;

        // Keeps capacity plus half at or below 178956970, the element limit for 24-byte items.
        if (178956970u - num3 < num2)
        {
            num4 = 0u;
        }
        else
        {
            num4 = num3 + num2;
        }

        num = num4;

        uint num5;
        if (num4 >= _Count)
        {
            num5 = num;
        }
        else
        {
            num5 = _Count;
        }

        num2 = num5;
        return num2;
    }

    internal static uint GetVectorSize(std.vd* a)
    {
        return (uint)((*(int*)((byte*)a + 4) - *(int*)a) / 24);
    }

    internal static uint GetVectorSpare(std.vd* a)
    {
        return (uint)((*(int*)((byte*)a + 8) - *(int*)((byte*)a + 4)) / 24);
    }

    internal static std.bfg* CastToBfgFromBff(std.bff* a)
    {
        return (std.bfg*)a;
    }

    internal static uint MaxStringAllocCount(std.bez* a, NilTag tag)
    {
        return 1073741823u;
    }


    internal static char** AllocateStrings(std.bez* a, uint _Count)
    {
        return (char**)(AllocateArray(_Count, 4, true));
    }

    internal static char*** GetStringEndSlot(std.bey* a)
    {
        return (char***)((byte*)a + 8);
    }

    internal static std.bfg* CastToBfgFromBey(std.bey* a)
    {
        return (std.bfg*)a;
    }

    internal static std.bez* CastToBezFromBey(std.bey* a)
    {
        return (std.bez*)a;
    }

    internal static uint GetStringBufferSize(std.bex* a)
    {
        return (uint)(*(int*)((byte*)a + 8) - *(int*)a >> 2);
    }


    internal static void DeallocateStringBuffer(std.bfi* a, char** _Ptr, uint _Count)
    {
        FreeArray((void*)_Ptr, _Count, 4);
    }

    internal static std.adz* CastToAdzFromAhw(std.ahw* a)
    {
        return (std.adz*)a;
    }

    internal static std.bfc* CastToBfcFromAhw2(std.ahw* a)
    {
        return (std.bfc*)a;
    }

    internal static std.bfh* InitHwIteratorWithContainer(std.bfh* a, WideStringHeader* _Parg, std._Container_base0* _Pvector)
    {
        *(WideStringHeader**)a = _Parg;
        return a;
    }


    internal static std.bfb* OffsetIteratorForward(std.bfb* a, int _Off)
    {
        *(int*)a = *(int*)a + _Off * 24;
        return a;
    }

    internal static uint MaxCountForBfk(std.bfk* _Al)
    {
        return 178956970u;
    }

    internal static WideStringHeader* AllocateHwBlock(std.bfk* a, uint _Count)
    {
        return (WideStringHeader*)AllocateArray(_Count, 24, true);
    }

    internal static void DeallocateHwBlock(std.bfk* a, WideStringHeader* _Ptr, uint _Count)
    {
        FreeArray((void*)_Ptr, _Count, 24);
    }

    internal static std.bfg* CastToBfgFromBffAlt(std.bff* a)
    {
        return (std.bfg*)a;
    }

    internal static std.bez* CastToBezFromBffAlt(std.bff* a)
    {
        return (std.bez*)a;
    }

    internal static uint MaxCountForBfi(std.bfi* _Al)
    {
        return 1073741823u;
    }


    internal static char** AllocateStringBlock(std.bfi* a, uint _Count)
    {
        return (char**)(AllocateArray(_Count, 4, true));
    }

    internal static std.bfh* OffsetHwIterator(std.bfh* a, int _Off)
    {
        *(int*)a = *((int*)a) + _Off * 24;
        return a;
    }

    internal static uint MaxBlockCountForBfk(std.bfk* a)
    {
        return 178956970u;
    }

    internal static uint MaxStringBlockCount(std.bfi* a)
    {
        return 1073741823u;
    }

    internal static WideStringHeader* IdentityHwPointer(WideStringHeader* _Val)
    {
        return (WideStringHeader*)_Val;
    }

    internal static WideStringHeader* IdentityHwPointerAlt(WideStringHeader* _Ptr)
    {
        return (WideStringHeader*)_Ptr;
    }


    internal static std.bff* InitZeroedBff(std.bff* a, std._Zero_then_variadic_args_t tag)
    {
        *(int*)a = 0;
        *(int*)((byte*)a + 4) = 0;
        *(int*)((byte*)a + 8) = 0;
        return a;
    }

    internal static std.ahw* InitZeroedAhw(std.ahw* a, std._Zero_then_variadic_args_t tag)
    {
        *(int*)a = 0;
        *(int*)((byte*)a + 4) = 0;
        *(int*)((byte*)a + 8) = 0;
        return a;
    }

    internal static WideStringHeader* UninitCopyHwRange(std.vd* a, WideStringHeader* _First, WideStringHeader* _Last, WideStringHeader* _Ptr)
    {
        return (WideStringHeader*)UninitializedCopyWideStrings(_First, _Last, _Ptr, (std.bfc*)a);
    }

    /// <summary>
    /// The ranges may overlap, since memmove is used. Returns the destination past the last copied
    /// slot. An empty range copies nothing.
    /// </summary>
    internal static char** MoveStringRange(std.bex* a, char** _First, char** _Last, char** _Ptr)
    {
        int num = (int)((byte*)_Last - (byte*)_First);
        uint _Size = (uint)num;
        memmove((void*)_Ptr, (void*)_First, _Size);

        var ret = (char**)((byte*)_Ptr + num);
        return ret;
    }

    internal static void EmptyDestroyRange(char** _First, char** _Last, std.bez* _Al)
    {
    }

    internal static std.bfg* InitEmptyBfg(std.bfg* a)
    {
        *(int*)a = 0;
        *(int*)((byte*)a + 4) = 0;
        *(int*)((byte*)a + 8) = 0;
        return a;
    }

    internal static std.bez* IdentityBez(std.bez* a)
    {
        return (std.bez*)a;
    }

    internal static std.adz* InitEmptyAdz(std.adz* a)
    {
        *(int*)a = 0;
        *(int*)((byte*)a + 4) = 0;
        *(int*)((byte*)a + 8) = 0;
        return a;
    }

    internal static std.bfc* IdentityBfc(std.bfc* a)
    {
        return (std.bfc*)a;
    }

    internal static std.bfi* IdentityBfi(std.bfi* a)
    {
        return (std.bfi*)a;
    }

    internal static std.bfk* IdentityBfk(std.bfk* a)
    {
        return (std.bfk*)a;
    }
    internal static char** MoveStringRangeTo(char** _First, char** _Last, char** _Dest, std.bez* _Al)
    {
        int num = (int)((byte*)_Last - (byte*)_First);
        uint _Size = (uint)num;
        memmove((void*)_Dest, (void*)_First, _Size);
        return (char**)((byte*)_Dest + num);
    }


    internal static void EmptyDestroyRangeTagged(char** _First, char** _Last, std.bez* _Al, AllocatorTag tag)
    {
    }

    internal static WideStringHeader* IdentityHwSource(WideStringHeader* _Src)
    {
        return (WideStringHeader*)_Src;
    }

    internal static WideStringHeader** StoreHwPointer(WideStringHeader** _Dest, WideStringHeader* _Src)
    {
        *_Dest = _Src;
        return _Dest;
    }

    internal static char** IdentityStringPointer(char** _Src)
    {
        return (char**)_Src;
    }

    internal static char** MoveStringRangeForward(char** _First, char** _Last, char** _Dest, std.bez* _Al)
    {
        int num = (int)((byte*)_Last - (byte*)_First);
        uint _Size = (uint)num;
        memmove((void*)_Dest, (void*)_First, _Size);
        return (char**)((byte*)_Dest + num);
    }

    internal static char*** StoreStringPointer(char*** _Dest, char** _Src)
    {
        *_Dest = _Src;
        return (char***)_Dest;
    }

    internal static std._Really_trivial_ptr_iterator_tag* IdentityIteratorTag(std._Really_trivial_ptr_iterator_tag* a, char*** _First, char*** _Dest)
    {
        return (std._Really_trivial_ptr_iterator_tag*)a;
    }

    internal static char** MoveStringRangeTagged(char** _First, char** _Last, char** _Dest, std.bez* _Al, std._Really_trivial_ptr_iterator_tag iteratorTag, AllocatorTag tag)
    {
        int num = (int)((byte*)_Last - (byte*)_First);
        uint _Size = (uint)num;
        memmove((void*)_Dest, (void*)_First, _Size);
        return (char**)((byte*)_Dest + num);
    }

    internal static WideStringHeader* IdentityHwArg(WideStringHeader* _Arg)
    {
        return (WideStringHeader*)_Arg;
    }


    internal static char** MoveStringRangeSimple(char** _First, char** _Last, char** _Dest)
    {
        int num = (int)((byte*)_Last - (byte*)_First);
        uint _Size = (uint)num;
        memmove((void*)_Dest, ((void*)_First), _Size);
        return (char**)((byte*)_Dest + num);
    }

    /// <summary>
    /// Moves a wide string from _Right into a. Short strings are copied in place, while long
    /// strings hand over their heap pointer. _Right is then reset so both never own the same
    /// buffer.
    /// </summary>
    internal static void MoveAssignHwString(WideStringHeader* a, WideStringHeader* _Right)
    {
        // A capacity below 8 means the characters live inside the object; the length plus the
        // terminator are copied as 2-byte units.
        if ((uint)(*(int*)((byte*)_Right + 20)) < 8u)
        {
            uint num = (uint)(*(int*)((byte*)_Right + 16) + 1);
            if (num != 0u)
            {
                memmove((void*)a, (void*)_Right, num << 1);
            }
        }
        else
        {
            // Long form: the pointer moves to the target, and the source slot is cleared before
            // the reset below so it does not free the buffer the target now holds.
            if (a != null)
            {
                *((int*)a) = *((int*)_Right);
            }
            *((int*)_Right) = 0;
        }
        *(int*)((byte*)a + 16) = *(int*)((byte*)_Right + 16);
        *(int*)((byte*)a + 20) = *(int*)((byte*)_Right + 20);
        // Must run after length and capacity are copied, because it resets the source's fields.
        TidyWideString(_Right, false, 0u);
    }

    internal static WideStringHeader** CastToHwPointers(std.aad* a)
    {
        return (WideStringHeader**)a;
    }

    internal static std.adz* CastToAdzFromAhwAlt(std.ahw* a)
    {
        return (std.adz*)a;
    }

    internal static std.adz* CastToAdzFromAad(std.aad* a)
    {
        return (std.adz*)a;
    }

    internal static WideStringHeader** GetSecondHwSlotAlt(std.aad* a)
    {
        return (WideStringHeader**)((byte*)a + 4);
    }

    internal static WideStringHeader* IdentityHwArgAlt(WideStringHeader* _Arg)
    {
        return (WideStringHeader*)_Arg;
    }

    /// <summary>
    /// Counts 16-bit units up to the first zero, then assigns that many characters. An empty input
    /// gives a count of zero. _Ptr must not be null.
    /// </summary>
    internal static WideStringHeader* AssignCString(WideStringHeader* a, char* _Ptr)
    {

        char* ptr;
        uint num;
        if (*(ushort*)_Ptr == 0)
        {
            num = 0u;
        }
        else
        {
            ptr = _Ptr;
            bool flag;
            do
            {
                ptr++;
                flag = (*(short*)ptr == 0);
            }
            while (!flag);
            // Pointer subtraction on char* yields characters, not bytes. Example: "ab" gives 2.
            num = (uint)(ptr - _Ptr);
        }

        WideStringHeader* result;
        var etr = AssignWideChars(a, _Ptr, num);
        result = (WideStringHeader*)etr;
        return result;


    }

    internal static std.aaj* CastToAaj(std.aeg* a)
    {
        return (std.aaj*)a;
    }

    internal static std.aaj* CastToAajFromAai(std.aai* a)
    {
        return (std.aaj*)a;
    }

    internal static BstGridLine** CastToGridLinePointers(std.aai* a)
    {
        return (BstGridLine**)a;
    }

    internal static BstGridLine* GetGridLineAt(std.vi* a, uint _Pos)
    {
        // Elements are 64 bytes apart (_Pos << 6). No bounds check.
        return (BstGridLine*)((int)(_Pos << 6) + *(int*)a);
    }


    internal static void EmptyMatterPropertyHook(SCAD3DINTERFACE2_GET_MATTERPROPERTY* a)
    {
    }

    internal static std.vs* ResetAikState(std.vs* a)
    {
        fub((std.aik*)a);
        return (std.vs*)a;
    }

    internal static std.ajg* GetAjgSlot(std.vs* a)
    {
        return (std.ajg*)((*(int*)a) + 16);
    }

    internal static std.ajg* IdentityAjg(std.ajg* _Val)
    {
        return (std.ajg*)_Val;
    }

    internal static std.ajg* GetAjgSlotAlt(std.vs* a)
    {
        return (std.ajg*)((*(int*)a) + 16);
    }

    internal static std.ajg* GetAjgSlotFromBf(std.bf* a)
    {
        return (std.ajg*)((*(int*)a) + 16);
    }


    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool AreVector3Equal(PaddingBlock12* b, PaddingBlock12* a)
    {
        int num;
        // Exact float comparison, with no tolerance. -0 equals +0, and NaN never equals anything.
        if ((double)(*(float*)b) == (double)(*(float*)a) && (double)(*((float*)b + 1)) == (double)(*((float*)a + 1)) && (double)(*((float*)b + 2)) == (double)(*((float*)a + 2)))
        {
            num = 1;
        }
        else
        {
            num = 0;
        }
        return num != 0;
    }


    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsStringEqual(CopyableValue4* str1, char* psz2)
    {
        // True only when the comparison returns zero.
        return (byte)((CompareCString(str1, psz2) == 0) ? 1 : 0) != 0;
    }

    internal static void ResetCanvasDefaults(SD2DWND_CANVAS_DEFAULT* a)
    {
    }

    internal static void ResetCameraBackup(SOPENGL2DCAMERA_BACKKUP* a)
    {
    }

    internal static BlockNode* GetBfsAt(BlockList* a, uint _Pos)
    {
        // Elements are 12 bytes apart. No bounds check.
        return (BlockNode*)((int)(_Pos * 12) + (*(int*)a));
    }

    internal static void ClearBfrStorage(BlockList* a)
    {
        ClearBlocks(a);
    }

    internal static SD2DWND_BACKUP_COLUMN* GetBackupColumnAt(BlockNode* a, uint _Pos)
    {
        // Columns are 40 bytes apart. No bounds check.
        return (SD2DWND_BACKUP_COLUMN*)((int)(_Pos * 40) + *(int*)a);
    }


    internal static PointerRange* GetJzAt(PointerVector* a, uint _Pos)
    {
        // Elements are 8 bytes apart. No bounds check.
        return (PointerRange*)((int)(_Pos << 3) + *(int*)a);
    }

    internal static void ClearAzzStorage(PointerVector* a)
    {
        ClearPointerVector(a);
    }

    internal static PointerVector* InitEmptyAzz(PointerVector* a)
    {
        *(int*)a = 0;
        *(int*)((byte*)a + 4) = 0;
        *(int*)((byte*)a + 8) = 0;
        return a;
    }

    /// <summary>
    /// Frees the handle at offset 16 only if it is nonzero. It then clears it, zeroes the first 8
    /// bytes and sets the next 8 bytes to -1.
    /// </summary>
    internal static void ResetBftStorage(bft* a)
    {

        uint num = (uint)(*(int*)((byte*)a + 16));
        if (num != 0U)
        {
            FreeBuffer(num);
        }
        *(int*)((byte*)a + 16) = 0;
        *((long*)a) = 0;
        *(long*)((byte*)a + 8) = -1;
    }

    internal static float GetComponentW(bfu* a)
    {
        return *(float*)((byte*)a + 12);
    }

    internal static float GetComponentZ(bfu* a)
    {
        return *(float*)((byte*)a + 8);
    }

    internal static float GetComponentY(bfu* a)
    {
        return *(float*)((byte*)a + 4);
    }

    internal static float GetComponentX(bfu* a)
    {
        return *(float*)a;
    }

    internal static void EmptyBfuHook(bfu* a)
    {
    }

    /// <summary>
    /// Converts a packed colour with red in the low byte, then green, then blue, to floats in 0..1.
    /// Example: 0x00FF8000 gives r=0, g=128/255≈0.502, b=1.0, a=1.0.
    /// </summary>
    internal static PaddingBlock16* SetColorFromArgb(PaddingBlock16* a, uint c)
    {
        *(float*)a = (float)((byte)c / 255.0);
        *((float*)a + 1) = (float)((byte)(c >> 8) / 255.0);
        *((float*)a + 2) = (float)((byte)(c >> 16) / 255.0);
        // An alpha byte of zero means the value carries no alpha, so the result is fully opaque;
        // 0x00000000 becomes opaque black, never transparent.
        if (c <= 16777215u)
        {
            *((float*)a + 3) = 1f;
        }
        else
        {
            *((float*)a + 3) = (float)((byte)(c >> 24) / 255.0);
        }
        return (PaddingBlock16*)a;
    }

    internal static float* GetFloatAt(VyHandle* a, uint _Pos)
    {
        return (float*)((int)(_Pos << 2) + *(int*)a);
    }

    internal static int* ReadFyPointer(CopyableValue12* a)
    {
        return (int*)(*(int*)a);
    }

    internal static SD2DWND_BACKUP_COLUMN** GetSecondBackupSlot(ColumnVector* a)
    {
        return (SD2DWND_BACKUP_COLUMN**)((byte*)a + 4);
    }

    internal static SD2DWND_BACKUP_COLUMN** GetFirstBackupSlot(ColumnVector* a)
    {
        return ((SD2DWND_BACKUP_COLUMN**)(a));
    }

    internal static ColumnAllocator* CastToBfw(ColumnVector* a)
    {
        return (ColumnAllocator*)a;
    }

    internal static BlockNode** GetSecondBfsSlot(NodeVectorBase* a)
    {
        return (BlockNode**)((byte*)a + 4);
    }

    internal static BlockNode** GetFirstBfsSlot(NodeVectorBase* a)
    {
        return (BlockNode**)((a));
    }

    internal static NodeAllocator* CastToBfz(NodeVectorBase* a)
    {
        return (NodeAllocator*)a;
    }

    internal static NodeVectorBase* InitEmptyBfy(NodeVectorBase* a)
    {
        *(int*)a = 0;
        *(int*)((byte*)a + 4) = 0;
        *(int*)((byte*)a + 8) = 0;

        return a;
    }

}
