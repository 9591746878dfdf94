/*
 * Helpers for a native 3D viewer control that read and write fields at fixed byte offsets inside
 * native structs. Most control methods read the interface pointer stored as an int at control
 * offset 16 and forward to interface routines. Some settings are also kept in the control itself,
 * at bytes 53, 55 and 56 and the int at 308. The string helpers copy managed strings into HGlobal
 * memory, measure them and pass pointer plus length to native string routines; the wide/ANSI
 * converters return malloc blocks that the caller owns. The container, buffer and color helpers
 * set fields to zero or an empty marker, allocate head nodes, free fixed-size node blocks, and
 * pack or unpack RGB.
 */
using System;
using System.Runtime.InteropServices;
using std;

internal partial class Module1
{
    internal static unsafe void AppendAnsiString(JalreRexCtrl* control, string s, NarrowString* os)
    {
        sbyte* text, end;
        uint length;
        IntPtr intPtr = Marshal.StringToHGlobalAnsi(s);
        text = (sbyte*)intPtr.ToPointer();
        // The empty check comes first because the do-while below advances before it tests. Without
        // it, a terminator at index 0 would be skipped and the scan would run past the string.
        if (*text == 0)
        {
            length = 0u;
        }
        else
        {
            end = text;
            do
            {
                end += 1;
            }
            while (*end != 0);
            length = (uint)(int)(end - text);
        }
        AppendCString(os, text, length);
        // The HGlobal copy is freed right after the append, so nothing may keep text beyond this
        // point.
        Marshal.FreeHGlobal(intPtr);
    }
    /// <summary>
    /// Same steps as AppendAnsiString but in UTF-16. Length counts 16-bit units, not bytes, because
    /// end - text on char pointers divides by 2, so "hi" gives 2. The HGlobal copy is freed right
    /// after AssignWideChars, so that call must not keep the pointer.
    /// </summary>
    internal static unsafe void AppendUnicodeString(JalreRexCtrl* control, string s, WideStringHeader* os)
    {
        char* text, end;
        uint length;
        IntPtr intPtr = Marshal.StringToHGlobalUni(s);
        text = (char*)intPtr.ToPointer();
        if (*(ushort*)text == 0)
        {
            length = 0u;
        }
        else
        {
            end = text;
            do
            {
                end += 1;
            }
            while (*(short*)end != 0);
            length = (uint)(int)(end - text);
        }
        AssignWideChars(os, text, length);
        Marshal.FreeHGlobal(intPtr);
    }
    /// <summary>
    /// Same steps as AppendUnicodeString without the control argument; an empty s still calls
    /// AssignWideChars, with length 0.
    /// </summary>
    internal static unsafe void WriteUnicodeString(string s, WideStringHeader* os)
    {
        char* text, end;
        uint length;
        IntPtr intPtr = Marshal.StringToHGlobalUni(s);
        text = (char*)intPtr.ToPointer();
        if (*(ushort*)text == 0)
        {
            length = 0u;
        }
        else
        {
            end = text;
            do
            {
                end += 1;
            }
            while (*(short*)end != 0);
            length = (uint)(int)(end - text);
        }
        AssignWideChars(os, text, length);
        Marshal.FreeHGlobal(intPtr);
    }
    /// <summary>
    /// Tells whether _Ptr points into the current contents of str. At offset 20 is the capacity: at
    /// 16 or more the characters are in a separate block whose address is the first word, otherwise
    /// they sit inline from offset 0. The int at 16 is the length, so the test is start &lt;= _Ptr
    /// &lt; start + length; with start 1000 and length 5, 1004 is inside and 1005 is not. A null
    /// _Ptr gives false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsPointerInBuffer(NarrowString* str, sbyte* _Ptr)
    {
        if (_Ptr != null)
        {
            sbyte* data;
            uint capacity = *(uint*)((IntPtr)str + 20);
            sbyte* start;
            if (16u <= capacity)
            {
                start = (sbyte*)*(int*)str;
            }
            else
            {
                start = (sbyte*)str;
            }
            if (_Ptr >= start)
            {
                if (16u <= capacity)
                {
                    data = (sbyte*)*(int*)str;
                }
                else
                {
                    data = (sbyte*)str;
                }
                if (data + *(int*)((IntPtr)str + 16) > _Ptr)
                {
                    return true;
                }
            }
        }
        return false;
    }
    /// <summary>
    /// Measures a zero-terminated byte string and forwards to the three-argument AppendCString,
    /// returning its result. _Ptr must not be null; an empty string gives length 0.
    /// </summary>
    internal static unsafe NarrowString* AppendCString(NarrowString* str, sbyte* _Ptr)
    {
        sbyte* end;
        uint length;
        if (*_Ptr == 0)
        {
            length = 0u;
        }
        else
        {
            end = _Ptr;
            do
            {
                end += 1;
            }
            while (*end != 0);
            length = (uint)(int)(end - _Ptr);
        }
        return AppendCString(str, _Ptr, length);
    }
    /// <summary>
    /// Same steps and result as the two-argument AppendCString.
    /// </summary>
    internal static unsafe NarrowString* AppendNullTerminated(NarrowString* str, sbyte* _Ptr)
    {
        sbyte* end;
        uint length;
        if (*_Ptr == 0)
        {
            length = 0u;
        }
        else
        {
            end = _Ptr;
            do
            {
                end += 1;
            }
            while (*end != 0);
            length = (uint)(int)(end - _Ptr);
        }
        return AppendCString(str, _Ptr, length);
    }
    /// <summary>
    /// A sub-object 1311880 bytes into the interface at control offset 16 is released first, then
    /// the control's own resources.
    /// </summary>
    internal static unsafe void ReleaseViewerResources(JalreRexCtrl* control)
    {
        ReleaseReviewResources(*(int*)((IntPtr)control + 16) + 1311880);
        ReleaseControlResources(control);
    }
    /// <summary>
    /// Passes the interface pointer at control offset 16 to DisposeInterface; the field itself is
    /// not cleared here.
    /// </summary>
    internal static unsafe void DisposeRenderer(JalreRexCtrl* control)
    {
        DisposeInterface(*(int*)((IntPtr)control + 16));
    }
    internal static unsafe void SetActiveItem(JalreRexCtrl* control, int id)
    {
        SetInterfaceActiveItem(*(int*)((IntPtr)control + 16), id);
    }
    /// <summary>
    /// Zeros the three floats of the 12-byte block at offset 68 and returns info so the call can be
    /// chained; no other field changes.
    /// </summary>
    internal static unsafe SOGLRENDER_GRIDDATA_INFO* ResetGridOrigin(SOGLRENDER_GRIDDATA_INFO* info)
    {
        PaddingBlock12* ptr = (PaddingBlock12*)((IntPtr)info + 68);
        *(float*)((IntPtr)ptr + 8) = 0f;
        *(float*)((IntPtr)ptr + 4) = 0f;
        *(float*)ptr = 0f;
        return info;
    }
    internal static unsafe void ClearGridData(SOGLRENDER_GRIDDATA_INFO* info)
    {
    }
    /// <summary>
    /// Copies the 80-byte grid record from source to target and returns target.
    /// </summary>
    internal static unsafe SOGLRENDER_GRIDDATA_INFO* CopyGridInfo(SOGLRENDER_GRIDDATA_INFO* target, SOGLRENDER_GRIDDATA_INFO* source)
    {
        PaddingBlock12* targetBlock;
        PaddingBlock12* sourceBlock;
        SOGLRENDER_GRIDDATA_INFO* cursor = target;
        uint count;
        // offset is the byte distance from target to source, so cursor + offset always reads the
        // matching source byte. 32 two-byte copies cover bytes 0 to 63; then come the float at 64
        // and the 12-byte block at 68, 80 bytes in all.
        int offset = (int)((byte*)source - (byte*)target);
        count = 32u;
        do
        {
            *(ushort*)cursor = *(ushort*)((byte*)cursor + offset);
            cursor = (SOGLRENDER_GRIDDATA_INFO*)((byte*)cursor + 2);
            count -= 1u;
        }
        while (count > 0u);
        *(float*)((IntPtr)target + 64) = *(float*)((IntPtr)source + 64);
        sourceBlock = (PaddingBlock12*)((IntPtr)source + 68);
        targetBlock = (PaddingBlock12*)((IntPtr)target + 68);
        // The 12-byte block is copied float by float only when the two blocks sit at different
        // addresses, so copying a record onto itself leaves that block alone.
        if (targetBlock != sourceBlock)
        {
            *(float*)targetBlock = *(float*)sourceBlock;
            *(float*)((IntPtr)targetBlock + 4) = *(float*)((IntPtr)sourceBlock + 4);
            *(float*)((IntPtr)targetBlock + 8) = *(float*)((IntPtr)sourceBlock + 8);
        }
        return target;
    }
    internal static unsafe long GetCountPlusOne(RangeInfo* range)
    {
        // This does not store anything; it returns the long at offset 8 plus one. InitEmptyRange sets
        // that field to -1, so the first value after init is 0.
        return *(long*)((IntPtr)range + 8) + 1L;
    }
    /// <summary>
    /// Frees the head node, whose address is the first word of map, as one 12-byte element; the
    /// count word is left as it is.
    /// </summary>
    internal static unsafe void FreeNodeStorage(std.NodeMap* map)
    {
        FreeArray((void*)*(int*)map, 1u, 12u);
    }
    /// <summary>
    /// Returns other without copying anything; self and tag are not read.
    /// </summary>
    internal static unsafe std.NodeAllocator* SelectAllocatorCopy(std.NodeAllocator* self, std.NodeAllocator* other, NilTag tag)
    {
        return other;
    }
    /// <summary>
    /// Same free as FreeNodeStorage, for a BucketMap head.
    /// </summary>
    internal static unsafe void FreeBucketStorage(std.BucketMap* map)
    {
        FreeArray((void*)*(int*)map, 1u, 12u);
    }
    internal static unsafe void DestroyContainer(std.NodeContainer* container)
    {
        TidyContainer(container);
    }
    /// <summary>
    /// Copies only the first word, the head node address, into result; the count is not copied.
    /// </summary>
    internal static unsafe std.ContainerHeader* CopyHeader(std.NodeContainer* container, std.ContainerHeader* result)
    {
        *(int*)result = *(int*)container;
        return result;
    }
    internal static unsafe std.NodeIterator* AssignIterator(std.NodeIterator* self, std.NodeIterator* _Al)
    {
        return self;
    }
    /// <summary>
    /// The head node address is the first word of the map, so the map's own address serves as the
    /// slot.
    /// </summary>
    internal static unsafe std.BucketNode** GetNodeHeadSlot(std.BucketMap* map)
    {
        return (std.BucketNode**)map;
    }
    /// <summary>
    /// Frees one 12-byte node, the same element size FreeNodeStorage uses for head nodes.
    /// </summary>
    internal static unsafe void FreeNode(std.BucketMap* map, std.BucketNode* _Pnode)
    {
        FreeArray(_Pnode, 1u, 12u);
    }
    internal static unsafe std.NodeIterator* CopyAssignIterator(std.NodeIterator* self, std.NodeIterator* other)
    {
        return self;
    }
    /// <summary>
    /// Zeros the head and count words, then replaces the head with a node from AllocateHeadNode;
    /// the count stays 0. InitBucketMap, InitContainer, InitNodeMapDefault and InitBucketDefault
    /// repeat these steps.
    /// </summary>
    internal static unsafe std.NodeMap* InitNodeMap(std.NodeMap* map, std.NodeAllocator* _Al)
    {
        *(int*)map = 0;
        *(int*)((IntPtr)map + 4) = 0;
        *(int*)map = (int)AllocateHeadNode((std.BucketMap*)map, null, null);
        return map;
    }
    internal static unsafe std.NodeAllocator* AssignFromRight(std.NodeAllocator* self, std.NodeIterator* _Right)
    {
        return self;
    }
    internal static unsafe std.HeaderCopy* CopyHeaderInto(std.ContainerHeader* header, std.HeaderCopy* result)
    {
        *(int*)result = *(int*)header;
        return result;
    }
    internal static unsafe std.NodeAllocator* ReturnArgument(std.NodeAllocator* _Arg)
    {
        return _Arg;
    }
    internal static unsafe std.BucketMap* InitBucketMap(std.BucketMap* map, std.NodeAllocator* _Al)
    {
        *(int*)map = 0;
        *(int*)((IntPtr)map + 4) = 0;
        *(int*)map = (int)AllocateHeadNode(map, null, null);
        return map;
    }
    internal static unsafe std.NodeIterator* ReturnIteratorArg(std.NodeIterator* _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// Each call allocates a new head node through AllocateHeadNode instead of reading one from
    /// map, and the result is not stored in map.
    /// </summary>
    internal static unsafe std.BucketNode* GetHeadNode(std.BucketMap* map)
    {
        return AllocateHeadNode(map, null, null);
    }
    /// <summary>
    /// Zeros the two words of pair; tag and _Val1 are not read.
    /// </summary>
    internal static unsafe std.ValuePair* InitPairFromValue(std.ValuePair* pair, std._One_then_variadic_args_t tag, std.NodeAllocator* _Val1)
    {
        *(int*)pair = 0;
        *(int*)((IntPtr)pair + 4) = 0;
        return pair;
    }
    internal static unsafe std.ZeroPair* ZeroInitPair(std.ZeroPair* pair)
    {
        *(int*)pair = 0;
        *(int*)((IntPtr)pair + 4) = 0;
        return pair;
    }
    internal static unsafe std.NodeAllocator* AssignAllocator(std.NodeAllocator* self, std.NodeAllocator* _Right)
    {
        return self;
    }
    internal static unsafe std.NodeAllocator* ReturnAllocatorArg(std.NodeAllocator* _Arg)
    {
        return _Arg;
    }
    /// <summary>
    /// Computes in double through Math.Atan2 and narrows to float; atan2 below does the same. The
    /// order is y then x, so (1, 0) gives about 1.5708.
    /// </summary>
    internal static float atan2f(float _Y, float _X)
    {
        return (float)Math.Atan2(_Y, _X);
    }
    internal static float atan2(float _Yx, float _Xx)
    {
        return (float)Math.Atan2(_Yx, _Xx);
    }
    /// <summary>
    /// Runs the destructor, then frees the 268-byte block only when bit 0 of flags is set; other
    /// bits have no effect. The value returned is the argument in both cases.
    /// </summary>
    internal static unsafe void* ReleaseLicense(ShLicense* license, uint flags)
    {
        DestructLicense(license);
        if ((flags & 1u) != 0u)
        {
            delete(license, 268u);
        }
        return license;
    }
    /// <summary>
    /// Both cursors are predefined system cursors loaded with a null instance; show picks one and
    /// false picks the other.
    /// </summary>
    internal static unsafe void SetCursorVisible(JalreRexCtrl* control, [MarshalAs(UnmanagedType.U1)] bool show)
    {
        if (show)
        {
            SetCursor(LoadCursorW(0, 32514));
        }
        else
        {
            SetCursor(LoadCursorW(0, 32512));
        }
    }
    /// <summary>
    /// Returns the instance handle stored as an int at control offset 28.
    /// </summary>
    internal static unsafe HINSTANCE__* GetInstanceHandle(JalreRexCtrl* control)
    {
        return (HINSTANCE__*)*(int*)((IntPtr)control + 28);
    }
    /// <summary>
    /// Measures wname in 16-bit units, asks WideCharToMultiByte for the needed size with code page
    /// 0 (the system ANSI code page) and no output buffer, then converts into a new block. For
    /// "abc", cchWideChar is 3, byteCount is 3 and 4 bytes are allocated, with the terminator at
    /// index 3. Because the length passed leaves out the terminator, the API writes none, so one is
    /// added by hand.
    /// </summary>
    internal static unsafe sbyte* ConvertWideToAnsi(JalreRexCtrl* control, char* wname)
    {
        int byteCount;
        char* end;
        sbyte* result = null;
        end = wname;
        if (*(ushort*)wname != 0)
        {
            do
            {
                end += 1;
            }
            while (*(short*)end != 0);
        }
        int cchWideChar = (int)(end - wname);
        byteCount = WideCharToMultiByte(0u, 0u, wname, cchWideChar, null, 0, null, null);
        if (byteCount > 0)
        {
            // One extra byte for the terminator written below. The caller owns this malloc block.
            // An empty input or a failed conversion gives byteCount 0, so the result is null, not
            // an empty string.
            result = (sbyte*)malloc((uint)(byteCount + 1));
            WideCharToMultiByte(0u, 0u, wname, cchWideChar, result, byteCount, null, null);
        }
        if (result != null)
        {
            *(byteCount + result) = 0;
        }
        return result;
    }
    /// <summary>
    /// Mirrors ConvertWideToAnsi in the other direction. charCount is in UTF-16 units, so charCount
    /// * 2 + 2 bytes are allocated, the last two for the 16-bit terminator written at index
    /// charCount. For "abc" that is 8 bytes, with the terminator at byte 6. The caller owns the
    /// malloc block; empty input or a failed conversion returns null.
    /// </summary>
    internal static unsafe char* ConvertAnsiToWide(JalreRexCtrl* control, sbyte* cname)
    {
        int charCount;
        sbyte* end;
        char* result = null;
        end = cname;
        if (*cname != 0)
        {
            do
            {
                end += 1;
            }
            while (*end != 0);
        }
        int cchMultiByte = (int)(end - cname);
        charCount = MultiByteToWideChar(0u, 0u, cname, cchMultiByte, null, 0);
        if (charCount > 0)
        {
            result = (char*)malloc((uint)(charCount * 2 + 2));
            MultiByteToWideChar(0u, 0u, cname, cchMultiByte, result, charCount);
        }
        if (result != null)
        {
            *(short*)(charCount * 2 + (byte*)result) = 0;
        }
        return result;
    }
    /// <summary>
    /// Zeros the head and count words, then stores a new tree head from AllocateTreeHead in the
    /// first word. InitBigMap and InitBigTree repeat this for their types.
    /// </summary>
    internal static unsafe std.BigContainer* InitBigContainer(std.BigContainer* container)
    {
        *(int*)container = 0;
        *(int*)((IntPtr)container + 4) = 0;
        *(int*)container = (int)AllocateTreeHead((std.BigTree*)container);
        return container;
    }
    /// <summary>
    /// The block handle is at offset 16. It is released only when non-zero and then cleared, so a
    /// second call does nothing. ReleaseFloatBuffer follows the same steps.
    /// </summary>
    internal static unsafe void ReleaseBuffer(ResourceBuffer* buffer)
    {
        uint handle = *(uint*)((IntPtr)buffer + 16);
        if (handle != 0u)
        {
            ReleaseBlock(handle);
        }
        *(int*)((IntPtr)buffer + 16) = 0;
    }
    /// <summary>
    /// The empty state is 0 in the long at 0, no handle at 16 and -1 in the long at 8.
    /// InitEmptyFloatBuffer and InitEmptyRange write the same three fields.
    /// </summary>
    internal static unsafe ResourceBuffer* InitEmptyBuffer(ResourceBuffer* buffer)
    {
        *(long*)buffer = 0L;
        *(int*)((IntPtr)buffer + 16) = 0;
        *(long*)((IntPtr)buffer + 8) = -1L;
        return buffer;
    }
    internal static unsafe std.NodeContainer* InitContainer(std.NodeContainer* container)
    {
        *(int*)container = 0;
        *(int*)((IntPtr)container + 4) = 0;
        *(int*)container = (int)AllocateHeadNode((std.BucketMap*)container, null, null);
        return container;
    }
    /// <summary>
    /// Frees the tree head as one 24-byte element, the node size FreeBigNode also uses.
    /// </summary>
    internal static unsafe void FreeBigNodes(std.BigTree* tree)
    {
        FreeArray((void*)*(int*)tree, 1u, 24u);
    }
    internal static unsafe std.BigMap* InitBigMap(std.BigMap* map, MapHead* _Parg)
    {
        *(int*)map = 0;
        *(int*)((IntPtr)map + 4) = 0;
        *(int*)map = (int)AllocateTreeHead((std.BigTree*)map);
        return map;
    }
    internal static unsafe std.NodeMap* InitNodeMapDefault(std.NodeMap* map)
    {
        *(int*)map = 0;
        *(int*)((IntPtr)map + 4) = 0;
        *(int*)map = (int)AllocateHeadNode((std.BucketMap*)map, null, null);
        return map;
    }
    internal static unsafe void FreeBigNode(std.BigTree* tree, std.BigNode* _Pnode)
    {
        FreeArray(_Pnode, 1u, 24u);
    }
    internal static unsafe std.BigTree* InitBigTree(std.BigTree* tree, MapHead* _Parg)
    {
        *(int*)tree = 0;
        *(int*)((IntPtr)tree + 4) = 0;
        *(int*)tree = (int)AllocateTreeHead(tree);
        return tree;
    }
    internal static unsafe std.BucketMap* InitBucketDefault(std.BucketMap* map)
    {
        *(int*)map = 0;
        *(int*)((IntPtr)map + 4) = 0;
        *(int*)map = (int)AllocateHeadNode(map, null, null);
        return map;
    }
    /// <summary>
    /// Stores a fresh tree head from AllocateTreeHead in the first word; the count word is not
    /// changed.
    /// </summary>
    internal static unsafe void ResetBigTree(std.BigTree* tree)
    {
        *(int*)tree = (int)AllocateTreeHead(tree);
    }
    /// <summary>
    /// Zeros both words of pair; the copied zeroTag and the other arguments do not affect the
    /// result.
    /// </summary>
    internal static unsafe std.BigPair* InitPairWithValue(std.BigPair* pair, std._One_then_variadic_args_t tag, MapHead* _Val1, std._Zero_then_variadic_args_t* zeroTag)
    {
        std._Zero_then_variadic_args_t zero_then_variadic_args_t = *zeroTag;
        *(int*)pair = 0;
        *(int*)((IntPtr)pair + 4) = 0;
        return pair;
    }
    internal static unsafe std.ValuePair* InitZeroPair(std.ValuePair* pair, std._Zero_then_variadic_args_t tag)
    {
        *(int*)pair = 0;
        *(int*)((IntPtr)pair + 4) = 0;
        return pair;
    }
    internal static unsafe std.NodeAllocator* ReturnAllocatorSelf(std.NodeAllocator* self)
    {
        return self;
    }
    internal static unsafe std.NodeIterator* ReturnIteratorSelf(std.NodeIterator* self)
    {
        return self;
    }
    internal static unsafe std.BigMapValue* InitZeroMap(std.BigMapValue* map, std._Zero_then_variadic_args_t tag)
    {
        *(int*)map = 0;
        *(int*)((IntPtr)map + 4) = 0;
        return map;
    }
    internal static unsafe std.BigList* InitEmptyList(std.BigList* list)
    {
        *(int*)list = 0;
        *(int*)((IntPtr)list + 4) = 0;
        return list;
    }
    internal static unsafe std.BigRef* ReturnSelfRef(std.BigRef* self)
    {
        return self;
    }
    internal static unsafe std.BigSelf* ReturnBigSelf(std.BigSelf* self)
    {
        return self;
    }
    /// <summary>
    /// Reads the no-data background setting, stored as an int 99960236 bytes into the interface,
    /// and casts it to the enum without a range check.
    /// </summary>
    internal static unsafe CCad3DInterface2.NODATA_BG_TYPE GetNoDataBackground(CCad3DInterface2* iface)
    {
        return (CCad3DInterface2.NODATA_BG_TYPE)(*(int*)((IntPtr)iface + 99960236));
    }
    /// <summary>
    /// Stores the handle as an int at offset 12 of the state returned by AfxGetModuleState.
    /// </summary>
    internal static unsafe void AfxSetResourceHandle(HINSTANCE__* hInstResource)
    {
        *(int*)((IntPtr)AfxGetModuleState() + 12) = (int)hInstResource;
    }
    /// <summary>
    /// Returns 0 for any argument and does nothing else.
    /// </summary>
    internal static unsafe int UnlockResource(void* resource)
    {
        return 0;
    }
    /// <summary>
    /// Stores the flag at control byte 55 first. Then it either asks the control to redraw or
    /// suspends redraw on the interface at offset 16.
    /// </summary>
    internal static unsafe void SetAutoRefresh(JalreRexCtrl* control, [MarshalAs(UnmanagedType.U1)] bool enable)
    {
        *(bool*)((IntPtr)control + 55) = enable;
        if (enable)
        {
            RequestRedraw(control);
            return;
        }
        SuspendRedraw(*(int*)((IntPtr)control + 16));
    }
    /// <summary>
    /// Unlike SetAutoRefresh, this first resets render state on the sub-object 849752 bytes into
    /// the interface. Then it stores the flag at byte 56 and redraws or suspends redraw the same
    /// way. SetViewPreset does the same reset.
    /// </summary>
    internal static unsafe void SetRefreshEnabled(JalreRexCtrl* control, [MarshalAs(UnmanagedType.U1)] bool enable)
    {
        ResetRenderState(*(int*)((IntPtr)control + 16) + 849752);
        *(bool*)((IntPtr)control + 56) = enable;
        if (enable)
        {
            RequestRedraw(control);
        }
        else
        {
            SuspendRedraw(*(int*)((IntPtr)control + 16));
        }
    }
    /// <summary>
    /// With enable and autoMode, the flag at byte 53 is set and UpdateAutoSize picks the level from
    /// the primitive count. With enable but not autoMode, size 0 turns the level off and any other
    /// size turns it on and sets it, so size 4 gives level 4, enabled. Without enable, the flag is
    /// cleared and the level disabled, but size is still passed to SetLevel.
    /// </summary>
    internal static unsafe void ConfigureAutoSize(JalreRexCtrl* control, [MarshalAs(UnmanagedType.U1)] bool enable, int size, [MarshalAs(UnmanagedType.U1)] bool autoMode)
    {
        if (enable)
        {
            *(bool*)((IntPtr)control + 53) = autoMode;
            if (autoMode)
            {
                UpdateAutoSize(control);
            }
            else if (size == 0)
            {
                SetLevelEnabled(*(int*)((IntPtr)control + 16), false);
            }
            else
            {
                SetLevelEnabled(*(int*)((IntPtr)control + 16), true);
                SetLevel(*(int*)((IntPtr)control + 16), size);
            }
        }
        else
        {
            *(sbyte*)((IntPtr)control + 53) = 0;
            SetLevelEnabled(*(int*)((IntPtr)control + 16), false);
            SetLevel(*(int*)((IntPtr)control + 16), size);
        }
    }
    /// <summary>
    /// Does nothing unless the flag at control byte 53 is set. The level is the primitive count in
    /// whole millions, clamped: 999,999 gives 0 and disabled, 3,500,000 gives 3, and 10,000,000 or
    /// more gives 10. The middle branch always yields at least 1, so enabled is true there.
    /// </summary>
    internal static unsafe void UpdateAutoSize(JalreRexCtrl* control)
    {
        if (*(byte*)((IntPtr)control + 53) != 0)
        {
            int primitiveCount = GetPrimitiveCount(*(int*)((IntPtr)control + 16));
            int level;
            bool enabled;
            if (primitiveCount < 1000000)
            {
                level = 0;
                enabled = false;
            }
            else if (primitiveCount <= 10000000)
            {
                level = primitiveCount / 1000000;
                enabled = level != 0;
            }
            else
            {
                level = 10;
                enabled = true;
            }
            SetLevelEnabled(*(int*)((IntPtr)control + 16), enabled);
            SetLevel(*(int*)((IntPtr)control + 16), level);
        }
    }
    /// <summary>
    /// Passes the eight flags to the interface unchanged and in the same order.
    /// </summary>
    internal static unsafe void ApplyRenderOptions(JalreRexCtrl* control, [MarshalAs(UnmanagedType.U1)] bool phongShading, [MarshalAs(UnmanagedType.U1)] bool environmentLight, [MarshalAs(UnmanagedType.U1)] bool floorShadow, [MarshalAs(UnmanagedType.U1)] bool planeReflection, [MarshalAs(UnmanagedType.U1)] bool shadingEffect, [MarshalAs(UnmanagedType.U1)] bool silhouetteEdge, [MarshalAs(UnmanagedType.U1)] bool realtimeShadow, [MarshalAs(UnmanagedType.U1)] bool faxx)
    {
        ApplyInterfaceRenderOptions(*(int*)((IntPtr)control + 16), phongShading, environmentLight, floorShadow, planeReflection, shadingEffect, silhouetteEdge, realtimeShadow, faxx);
    }
    /// <summary>
    /// Returns the mode last stored by SetRenderMode at control offset 308.
    /// </summary>
    internal static unsafe int GetRenderMode(JalreRexCtrl* control)
    {
        return *(int*)((IntPtr)control + 308);
    }
    /// <summary>
    /// PrepareRenderModeChange runs first for any mode. Modes 0 to 4 each have their own apply
    /// call, while 5 and 6 share ApplyRenderModeVariant with false and true. The stored mode at 308
    /// changes only after its apply call. Any other value still runs the prepare step but leaves
    /// the stored mode as it was.
    /// </summary>
    internal static unsafe void SetRenderMode(JalreRexCtrl* control, int mode)
    {
        PrepareRenderModeChange(*(int*)((IntPtr)control + 16));
        switch (mode)
        {
            case 0:
                ApplyRenderMode0(*(int*)((IntPtr)control + 16));
                *(int*)((IntPtr)control + 308) = 0;
                break;
            case 1:
                ApplyRenderMode1(*(int*)((IntPtr)control + 16));
                *(int*)((IntPtr)control + 308) = 1;
                break;
            case 2:
                ApplyRenderMode2(*(int*)((IntPtr)control + 16));
                *(int*)((IntPtr)control + 308) = 2;
                break;
            case 3:
                ApplyRenderMode3(*(int*)((IntPtr)control + 16));
                *(int*)((IntPtr)control + 308) = 3;
                break;
            case 4:
                ApplyRenderMode4(*(int*)((IntPtr)control + 16));
                *(int*)((IntPtr)control + 308) = 4;
                break;
            case 5:
                ApplyRenderModeVariant(*(int*)((IntPtr)control + 16), false);
                *(int*)((IntPtr)control + 308) = 5;
                break;
            case 6:
                ApplyRenderModeVariant(*(int*)((IntPtr)control + 16), true);
                *(int*)((IntPtr)control + 308) = 6;
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// Clamps the percentage to 5 to 50 and sends it as a fraction: 30 becomes 0.3, 2 becomes 0.05
    /// and 80 becomes 0.5. A NaN fails both comparisons and is passed on as NaN.
    /// </summary>
    internal static unsafe void SetZoomRatio(JalreRexCtrl* control, float ratio)
    {
        if (ratio < 5f)
        {
            ratio = 5f;
        }
        else if ((double)ratio > 50.0)
        {
            ratio = 50f;
        }
        SetInterfaceZoomRatio(*(int*)((IntPtr)control + 16), (float)((double)ratio / 100.0));
    }
    /// <summary>
    /// When IsViewPresetSupported is false, mode becomes 1 and the method returns false, but preset
    /// 1 is still applied. Render state is reset before the switch for every mode. Modes 0 to 2
    /// turn off the view option and the preset layer, and only mode 1 sets the preset flag. Modes 3
    /// and 4 turn the layer on and switch off items 0 to 11 and 20 to 23; only mode 4 also turns
    /// off the view option. Other modes apply nothing and return true when supported.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool SetViewPreset(JalreRexCtrl* control, int mode)
    {
        bool result = true;
        if (!IsViewPresetSupported(control))
        {
            mode = 1;
            result = false;
        }
        ResetRenderState(*(int*)((IntPtr)control + 16) + 849752);
        switch (mode)
        {
            case 0:
                SetViewOption(*(int*)((IntPtr)control + 16), false);
                SetPresetLayerEnabled(*(int*)((IntPtr)control + 16), false);
                ApplyViewPreset0(*(int*)((IntPtr)control + 16));
                SetPresetFlag(*(int*)((IntPtr)control + 16), false);
                break;
            case 1:
                SetViewOption(*(int*)((IntPtr)control + 16), false);
                SetPresetLayerEnabled(*(int*)((IntPtr)control + 16), false);
                ApplyViewPreset1(*(int*)((IntPtr)control + 16));
                SetPresetFlag(*(int*)((IntPtr)control + 16), true);
                break;
            case 2:
                SetViewOption(*(int*)((IntPtr)control + 16), false);
                SetPresetLayerEnabled(*(int*)((IntPtr)control + 16), false);
                ApplyViewPreset2(*(int*)((IntPtr)control + 16));
                SetPresetFlag(*(int*)((IntPtr)control + 16), false);
                break;
            case 3:
                SetPresetLayerEnabled(*(int*)((IntPtr)control + 16), true);
                ApplyViewPreset3(*(int*)((IntPtr)control + 16));
                SetPresetFlag(*(int*)((IntPtr)control + 16), false);
                SetPresetItem(*(int*)((IntPtr)control + 16), 0, false);
                SetPresetItem(*(int*)((IntPtr)control + 16), 1, false);
                SetPresetItem(*(int*)((IntPtr)control + 16), 2, false);
                SetPresetItem(*(int*)((IntPtr)control + 16), 3, false);
                SetPresetItem(*(int*)((IntPtr)control + 16), 4, false);
                SetPresetItem(*(int*)((IntPtr)control + 16), 5, false);
                SetPresetItem(*(int*)((IntPtr)control + 16), 6, false);
                SetPresetItem(*(int*)((IntPtr)control + 16), 7, false);
                SetPresetItem(*(int*)((IntPtr)control + 16), 8, false);
                SetPresetItem(*(int*)((IntPtr)control + 16), 9, false);
                SetPresetItem(*(int*)((IntPtr)control + 16), 10, false);
                SetPresetItem(*(int*)((IntPtr)control + 16), 11, false);
                SetPresetItem(*(int*)((IntPtr)control + 16), 20, false);
                SetPresetItem(*(int*)((IntPtr)control + 16), 21, false);
                SetPresetItem(*(int*)((IntPtr)control + 16), 22, false);
                SetPresetItem(*(int*)((IntPtr)control + 16), 23, false);
                break;
            case 4:
                SetPresetLayerEnabled(*(int*)((IntPtr)control + 16), true);
                SetViewOption(*(int*)((IntPtr)control + 16), false);
                ApplyViewPreset4(*(int*)((IntPtr)control + 16));
                SetPresetFlag(*(int*)((IntPtr)control + 16), false);
                SetPresetItem(*(int*)((IntPtr)control + 16), 0, false);
                SetPresetItem(*(int*)((IntPtr)control + 16), 1, false);
                SetPresetItem(*(int*)((IntPtr)control + 16), 2, false);
                SetPresetItem(*(int*)((IntPtr)control + 16), 3, false);
                SetPresetItem(*(int*)((IntPtr)control + 16), 4, false);
                SetPresetItem(*(int*)((IntPtr)control + 16), 5, false);
                SetPresetItem(*(int*)((IntPtr)control + 16), 6, false);
                SetPresetItem(*(int*)((IntPtr)control + 16), 7, false);
                SetPresetItem(*(int*)((IntPtr)control + 16), 8, false);
                SetPresetItem(*(int*)((IntPtr)control + 16), 9, false);
                SetPresetItem(*(int*)((IntPtr)control + 16), 10, false);
                SetPresetItem(*(int*)((IntPtr)control + 16), 11, false);
                SetPresetItem(*(int*)((IntPtr)control + 16), 20, false);
                SetPresetItem(*(int*)((IntPtr)control + 16), 21, false);
                SetPresetItem(*(int*)((IntPtr)control + 16), 22, false);
                SetPresetItem(*(int*)((IntPtr)control + 16), 23, false);
                break;
            default:
                break;
        }
        return result;
    }
    internal static unsafe void ClearCrashInfo(SOGLRENDER_CRASHINFO* info)
    {
    }
    /// <summary>
    /// Returns begin plus 4 bytes per element, with no bounds check, so _Pos equal to the count
    /// gives the end address.
    /// </summary>
    internal static unsafe BstEntity** GetElementPointer(std.EntityVector* vector, uint _Pos)
    {
        return (BstEntity**)(*(int*)vector + (int)(_Pos * 4u));
    }
    internal static unsafe BstEntity*** GetDataField(std.EntityVectorData* data)
    {
        return (BstEntity***)((IntPtr)data + 4);
    }
    internal static unsafe std.BaseIterator* AsBaseIterator(std.EntityIterator* iterator)
    {
        return (std.BaseIterator*)iterator;
    }
    internal static unsafe std.BaseIterator* AsBaseIteratorFrom(std.EntityVectorData* data)
    {
        return (std.BaseIterator*)data;
    }
    internal static unsafe BstEntity*** GetDataPointer(std.EntityVectorData* data)
    {
        return (BstEntity***)data;
    }
    /// <summary>
    /// The count is (end - begin) &gt;&gt; 2 over 4-byte entries: begin 1000 and end 1012 give 3.
    /// GetNodeCount below uses the same formula.
    /// </summary>
    internal static unsafe uint GetElementCount(std.EntityVector* vector)
    {
        return (uint)(*(int*)((IntPtr)vector + 4) - *(int*)vector >> 2);
    }
    /// <summary>
    /// Copies the four floats at 0, 4, 8 and 12 from ia and returns color for chaining.
    /// </summary>
    internal static unsafe CRMColor* CopyColor(CRMColor* color, CRMColor* ia)
    {
        *(float*)color = *(float*)ia;
        *(float*)((IntPtr)color + 4) = *(float*)((IntPtr)ia + 4);
        *(float*)((IntPtr)color + 8) = *(float*)((IntPtr)ia + 8);
        *(float*)((IntPtr)color + 12) = *(float*)((IntPtr)ia + 12);
        return color;
    }
    /// <summary>
    /// Sets all four floats to 1 and returns color.
    /// </summary>
    internal static unsafe CRMColor* SetColorWhite(CRMColor* color)
    {
        *(float*)((IntPtr)color + 12) = 1f;
        *(float*)((IntPtr)color + 8) = 1f;
        *(float*)((IntPtr)color + 4) = 1f;
        *(float*)color = 1f;
        return color;
    }
    /// <summary>
    /// Tests bit 7 of the int at entity offset 8: 0x80 and 0x1A0 give true, 0x7F gives false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEntityFlagged(BstEntity* entity)
    {
        return ((uint)*(int*)((IntPtr)entity + 8) >> 7 & 1u) != 0u;
    }
    internal static unsafe void ClearColorBuffer(CRMColorb* color)
    {
    }
    /// <summary>
    /// Mask 136 is 0x88, so this is true when bit 3 or bit 7 of the int at node offset 288 is set;
    /// 8 alone gives true, 0x77 gives false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasSelectionFlags(CRMCad3DNode* node)
    {
        return (*(int*)((IntPtr)node + 288) & 136) != 0;
    }
    internal static unsafe void ClearColor(CRMColor* color)
    {
    }
    /// <summary>
    /// Unpacks the low three bytes into the floats at 0, 4 and 8 as fractions of 255 and sets the
    /// float at 12 to 1; the top byte is ignored. 0x00FF8000 gives 0, about 0.502 and 1.
    /// </summary>
    internal static unsafe CRMColor* SetColorFromPacked(CRMColor* target, uint color)
    {
        *(float*)target = (float)((color & 255) / 255.0);
        *(float*)((IntPtr)target + 4) = (float)((color >> 8 & 255) / 255.0);
        *(float*)((IntPtr)target + 8) = (float)((color >> 16 & 255) / 255.0);
        *(float*)((IntPtr)target + 12) = 1f;
        return target;
    }
    /// <summary>
    /// Uses the same inline-or-separate-block rule as IsPointerInBuffer, but for 16-bit chars the
    /// separate block starts at capacity 8. Returns data + _Off with no bounds check.
    /// </summary>
    internal static unsafe char* GetCharAt(WideStringHeader* str, uint _Off)
    {
        char* data;
        if (8u <= *(uint*)((IntPtr)str + 20))
        {
            data = (char*)*(int*)str;
        }
        else
        {
            data = (char*)str;
        }
        return data + _Off;
    }
    /// <summary>
    /// The reverse of SetColorFromPacked. Each float at 0, 4 and 8 is scaled by 255, truncated and
    /// masked to a byte, landing in bits 0-7, 8-15 and 16-23; the float at 12 is dropped. 0.5 gives
    /// 127, not 128, because of truncation, and the mask keeps only the low 8 bits of larger
    /// products.
    /// </summary>
    internal static unsafe uint PackRgbToUint(Color4f* color)
    {
        return (((uint)(*(float*)((IntPtr)color + 8) * 255.0) & 255u) << 8 | (uint)(*(float*)((IntPtr)color + 4) * 255.0) & 255u) << 8 | (uint)(*(float*)color * 255.0) & 255u;
    }
    /// <summary>
    /// This and the plain setters below only store the flag; unlike SetUseShipGrid they start no
    /// update.
    /// </summary>
    internal static unsafe void SetDisplayEnabled(CCad3DInterface2* iface, [MarshalAs(UnmanagedType.U1)] bool bShow)
    {
        *(bool*)((IntPtr)iface + 6828) = bShow;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GetDisplayEnabled(CCad3DInterface2* iface)
    {
        return *(byte*)((IntPtr)iface + 6828) != 0;
    }
    internal static unsafe void SetUseFlag(CCad3DInterface2* iface, [MarshalAs(UnmanagedType.U1)] bool bUse)
    {
        *(bool*)((IntPtr)iface + 6821) = bUse;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GetUseFlag(CCad3DInterface2* iface)
    {
        return *(byte*)((IntPtr)iface + 6821) != 0;
    }
    internal static unsafe void SetItemCount(CCad3DInterface2* iface, int count)
    {
        *(int*)((IntPtr)iface + 6824) = count;
    }
    internal static unsafe int GetItemCount(CCad3DInterface2* iface)
    {
        return *(int*)((IntPtr)iface + 6824);
    }
    internal static unsafe void SetPanelVisible(CCad3DInterface2* iface, [MarshalAs(UnmanagedType.U1)] bool bShow)
    {
        *(bool*)((IntPtr)iface + 6820) = bShow;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GetPanelVisible(CCad3DInterface2* iface)
    {
        return *(byte*)((IntPtr)iface + 6820) != 0;
    }
    /// <summary>
    /// Stores the flag, then at once updates the review object held 4496 bytes into the interface,
    /// so the grid follows the new setting.
    /// </summary>
    internal static unsafe void SetUseShipGrid(CCad3DInterface2* iface, [MarshalAs(UnmanagedType.U1)] bool bUseShipGrid)
    {
        *(bool*)((IntPtr)iface + 99960138) = bUseShipGrid;
        UpdateReviewGrid((CRMCad3DReview*)((IntPtr)iface + 4496));
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GetUseShipGrid(CCad3DInterface2* iface)
    {
        return *(byte*)((IntPtr)iface + 99960138) != 0;
    }
    internal static unsafe void SetOverlayVisible(CCad3DInterface2* iface, [MarshalAs(UnmanagedType.U1)] bool bShow)
    {
        *(bool*)((IntPtr)iface + 6968) = bShow;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GetOverlayVisible(CCad3DInterface2* iface)
    {
        return *(byte*)((IntPtr)iface + 6968) != 0;
    }
    /// <summary>
    /// Zeros the three words of an empty list. DisposeCollection releases it through
    /// ReleaseVyHandle, while the Vector4fList pair below uses ReleaseVector.
    /// </summary>
    internal static unsafe cfl.Vector3fList* InitEmptyCollection(cfl.Vector3fList* list)
    {
        *(int*)list = 0;
        *(int*)((IntPtr)list + 4) = 0;
        *(int*)((IntPtr)list + 8) = 0;
        return list;
    }
    internal static unsafe void DisposeCollection(cfl.Vector3fList* list)
    {
        ReleaseVyHandle((VyHandle*)list);
    }
    internal static unsafe cfl.Vector4fList* InitEmptyMap(cfl.Vector4fList* list)
    {
        *(int*)list = 0;
        *(int*)((IntPtr)list + 4) = 0;
        *(int*)((IntPtr)list + 8) = 0;
        return list;
    }
    internal static unsafe void DisposeMap(cfl.Vector4fList* list)
    {
        ReleaseVector((IntVector*)list);
    }
    /// <summary>
    /// Returns the address 16 bytes past the node that the first word of nodePtr points to.
    /// </summary>
    internal static unsafe std.MatrixNode* GetHeadOffset(std.MatrixNodePtr* nodePtr)
    {
        return (std.MatrixNode*)(*(int*)nodePtr + 16);
    }
    /// <summary>
    /// Two iterators are unequal when their first words differ; IsEqual below is the exact
    /// opposite.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNotEqual(std.MatrixIteratorBase* left, std.MatrixIteratorBase* _Right)
    {
        return *(int*)left != *(int*)_Right;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqual(std.MatrixIteratorBase* left, std.MatrixIteratorBase* _Right)
    {
        return *(int*)left == *(int*)_Right;
    }
    internal static unsafe std.MatrixNodePtr* CopyMatrixNodePtr(std.MatrixConstIterator* source, std.MatrixNodePtr* result)
    {
        *(int*)result = *(int*)source;
        return result;
    }
    /// <summary>
    /// Same setup as InitBigContainer, using AllocateFloatTreeHead.
    /// </summary>
    internal static unsafe std.FloatContainer* InitFloatContainer(std.FloatContainer* container)
    {
        *(int*)container = 0;
        *(int*)((IntPtr)container + 4) = 0;
        *(int*)container = (int)AllocateFloatTreeHead((std.FloatTree*)container);
        return container;
    }
    /// <summary>
    /// Returns the block at offset 16 as a float pointer; after ReleaseFloatBuffer or
    /// InitEmptyFloatBuffer this is null.
    /// </summary>
    internal static unsafe float* GetFloatBufferData(FloatBuffer* buffer)
    {
        return (float*)*(int*)((IntPtr)buffer + 16);
    }
    internal static unsafe void ReleaseFloatBuffer(FloatBuffer* buffer)
    {
        uint handle = *(uint*)((IntPtr)buffer + 16);
        if (handle != 0u)
        {
            ReleaseBlock(handle);
        }
        *(int*)((IntPtr)buffer + 16) = 0;
    }
    internal static unsafe FloatBuffer* InitEmptyFloatBuffer(FloatBuffer* buffer)
    {
        *(long*)buffer = 0L;
        *(int*)((IntPtr)buffer + 16) = 0;
        *(long*)((IntPtr)buffer + 8) = -1L;
        return buffer;
    }
    internal static unsafe RangeInfo* InitEmptyRange(RangeInfo* range)
    {
        *(long*)range = 0L;
        *(int*)((IntPtr)range + 16) = 0;
        *(long*)((IntPtr)range + 8) = -1L;
        return range;
    }
    /// <summary>
    /// Returns the count word at offset 4, which the Init methods set to 0.
    /// </summary>
    internal static unsafe uint GetContainerSize(std.NodeContainer* container)
    {
        return (uint)(*(int*)((IntPtr)container + 4));
    }
    internal static unsafe uint GetNodeCount(std.MeshPointerVector* vector)
    {
        return (uint)(*(int*)((IntPtr)vector + 4) - *(int*)vector >> 2);
    }
    internal static unsafe void ClearNodes(std.MeshPointerVector* vector)
    {
        ClearNodeStorage(vector);
    }
    /// <summary>
    /// Zeros the begin, end and third words, so GetNodeCount then gives 0.
    /// </summary>
    internal static unsafe std.MeshPointerVector* InitEmptyNodes(std.MeshPointerVector* vector)
    {
        *(int*)vector = 0;
        *(int*)((IntPtr)vector + 4) = 0;
        *(int*)((IntPtr)vector + 8) = 0;
        return vector;
    }
    /// <summary>
    /// Copies the begin word of vector into result and returns result.
    /// </summary>
    internal static unsafe std.BodyIterator* GetBodyBeginIterator(BodyVector* vector, std.BodyIterator* result)
    {
        *(int*)result = *(int*)vector;
        return result;
    }
}
