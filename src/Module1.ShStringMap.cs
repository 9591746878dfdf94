/*
 * Low-level helpers that read and write native objects through fixed byte offsets. Most of them
 * serve a string map stored as a tree. Its header keeps a head-node pointer at offset 0 and an
 * element count at offset 4, and each 44-byte node holds left, parent and right links at 0, 4 and
 * 8, two flag bytes at 12 and 13, and a ShString value at 16. Iterators are a single node pointer,
 * so stepping, comparing and reading values all go through that pointer. Other helpers read a
 * wide-string header that stores its characters either inline or behind a pointer, keep GDI+
 * status fields, set up tree and scrollbar fields, tear down an OpenGL renderer, and do
 * three-float vector math. A map's head node has to be allocated before any node is inserted, and
 * the nodes have to be freed before the head.
 */
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Walks both buffers in step for exactly _N chars and returns -1 or 1 at the first differing
    /// char, compared as unsigned 16-bit code units. It returns 0 when all _N chars match,
    /// including when _N is 0. Neither buffer is checked for a terminator, so both must hold at
    /// least _N chars.
    /// </summary>
    internal static unsafe int wmemcmp(char* _S1, char* _S2, uint _N)
    {
        for (; _N > 0u; _N--, _S1++, _S2++)
        {
            if (*_S1 != *_S2)
            {
                return *_S1 < *_S2 ? -1 : 1;
            }
        }
        return 0;
    }

    /// <summary>
    /// Gives the same result as wmemcmp but indexes with i instead of advancing the pointers;
    /// CompareWideStrings uses it for the shared prefix.
    /// </summary>
    internal static unsafe int CompareWideCharsCounted(char* _First1, char* _First2, uint _Count)
    {
        for (uint i = 0u; i < _Count; i++)
        {
            if (_First1[i] != _First2[i])
            {
                return _First1[i] < _First2[i] ? -1 : 1;
            }
        }
        return 0;
    }

    internal static unsafe int CompareWideStrings(char* _Left, uint _Left_size, char* _Right, uint _Right_size)
    {
        // Only the shorter length is compared char by char. For example, "ab" (2) against "abc"
        // (3) compares 2 chars, finds them equal, then reaches the length test and returns -1.
        uint count = _Left_size >= _Right_size ? _Right_size : _Left_size;
        int result = CompareWideCharsCounted(_Left, _Right, count);
        if (result != 0)
        {
            return result;
        }
        // Equal prefixes are ordered by length, so a string sorts before any longer string that
        // starts with it.
        if (_Left_size < _Right_size)
        {
            return -1;
        }
        return _Left_size > _Right_size ? 1 : 0;
    }

    /// <summary>
    /// Changes only the pointer type; the address is returned as it is.
    /// </summary>
    internal static unsafe std.oj* AsOjPointer(std.oi* a)
    {
        return (std.oj*)a;
    }

    internal static unsafe std.oj* AsOjPointerFromOk(std.ok* a)
    {
        return (std.oj*)a;
    }

    internal static unsafe ATL.CopyableValue4** AsCopyableValue4PointerPointer(std.ok* a)
    {
        return (ATL.CopyableValue4**)a;
    }

    /// <summary>
    /// Writes x, y, width and height as four consecutive ints starting at the rectangle's address.
    /// It returns the same pointer so the call can be chained.
    /// </summary>
    internal static unsafe Gdiplus.Rect* SetRectValues(Gdiplus.Rect* a, int x, int y, int width, int height)
    {
        int* fields = (int*)a;
        fields[0] = x;
        fields[1] = y;
        fields[2] = width;
        fields[3] = height;
        return a;
    }

    internal static unsafe Gdiplus.Status DrawImageRectChecked(Gdiplus.Graphics* a, Gdiplus.Image* image, int x, int y, int width, int height)
    {
        // The wrapped native image handle is read from offset 4 of the Image object; a null image
        // passes a null handle on to GdipDrawImageRectI.
        Gdiplus.GpImage* nativeImage = image != null ? *(Gdiplus.GpImage**)((byte*)image + 4) : null;
        // The native graphics handle is the first field of the Graphics object.
        Gdiplus.Status status = GdipDrawImageRectI(*(Gdiplus.GpGraphics**)a, nativeImage, x, y, width, height);
        // A failure is also stored at offset 4 of the Graphics object, but success leaves that
        // field as it was, so an earlier error stays recorded.
        if (status != Gdiplus.Status.Ok)
        {
            *(Gdiplus.Status*)((byte*)a + 4) = status;
            return status;
        }
        return Gdiplus.Status.Ok;
    }

    internal static unsafe Gdiplus.Status TakeImageStatus(Gdiplus.Image* a)
    {
        // Reads the status kept at offset 8 and resets it to Ok, so a second call right after a
        // failure returns Ok.
        Gdiplus.Status status = *(Gdiplus.Status*)((byte*)a + 8);
        *(Gdiplus.Status*)((byte*)a + 8) = Gdiplus.Status.Ok;
        return status;
    }

    internal static unsafe Gdiplus.Status StoreImageStatus(Gdiplus.Image* a, Gdiplus.Status status)
    {
        // Only non-Ok values are written, so a later success never hides an earlier failure that
        // TakeImageStatus has not yet read.
        if (status != Gdiplus.Status.Ok)
        {
            *(Gdiplus.Status*)((byte*)a + 8) = status;
            return status;
        }
        return Gdiplus.Status.Ok;
    }

    /// <summary>
    /// Stores the handle at offset 4, the same field DrawImageRectChecked reads as the native
    /// image.
    /// </summary>
    internal static unsafe void SetNativeImage(Gdiplus.Image* a, Gdiplus.GpImage* nativeImage)
    {
        *(Gdiplus.GpImage**)((byte*)a + 4) = nativeImage;
    }

    /// <summary>
    /// Returns the address of the pointer field at offset 4, not its value, so callers can write
    /// through it.
    /// </summary>
    internal static unsafe ATL.CopyableValue4** GetCopyableValue4PointerSlot(std.ok* a)
    {
        return (ATL.CopyableValue4**)((byte*)a + 4);
    }

    internal static unsafe std.oj* AsOjPointerAlt(std.oi* a)
    {
        return (std.oj*)a;
    }

    internal static unsafe std.oj* AsOjPointerAltOk(std.ok* a)
    {
        return (std.oj*)a;
    }

    internal static unsafe ATL.CopyableValue4** AsCopyableValue4PointerPointerAlt(std.ok* a)
    {
        return (ATL.CopyableValue4**)a;
    }

    /// <summary>
    /// Reads two pointers at offsets 0 and 4 and returns their byte distance shifted right by 2, so
    /// it counts 4-byte elements. A begin of 0x1000 and an end of 0x1010 give 16 &gt;&gt; 2 = 4;
    /// equal pointers give 0.
    /// </summary>
    internal static unsafe uint GetElementCount(std.IndexedBlock* a)
    {
        return (uint)((*(int*)((byte*)a + 4) - *(int*)a) >> 2);
    }

    internal static unsafe std.CStringRef* GetStringDataPointer(std.WideStringHeader* a, std.CStringRef* b)
    {
        // When the uint at offset 20 is at least 8, the first field is a pointer to the
        // characters; below 8 the characters sit inline from offset 0. The int at offset 16 is the
        // length, so the stored result points one past the last character.
        char* data = 8u <= *(uint*)((byte*)a + 20) ? *(char**)a : (char*)a;
        *(char**)b = data + *(int*)((byte*)a + 16);
        return b;
    }

    /// <summary>
    /// Stores the character pointer as the iterator's only field; _Pstring is ignored.
    /// </summary>
    internal static unsafe std.WideStringConstIterator* InitIteratorFromChars(std.WideStringConstIterator* a, char* _Parg, std._Container_base0* _Pstring)
    {
        *(char**)a = _Parg;
        return a;
    }

    internal static unsafe std.CStringRef* InitPointerFromChars(std.CStringRef* a, char* _Parg, std._Container_base0* _Pstring)
    {
        *(char**)a = _Parg;
        return a;
    }

    internal static unsafe char* IdentityChars(char* _Val)
    {
        return _Val;
    }

    internal static unsafe char* IdentityCharsAlt(char* _Val)
    {
        return _Val;
    }

    internal static unsafe char* IdentityCharsForAllocator(std.WideStringBase* a, char* _Val)
    {
        return _Val;
    }

    internal static unsafe std.CStringRef* GetStringBufferPointer(std.WideStringHeader* a, std.CStringRef* b)
    {
        // Chooses the buffer with the same inline-or-pointer test as GetStringDataPointer but does
        // not add the length, so this yields the first character instead of the end.
        char* data = 8u <= *(uint*)((byte*)a + 20) ? *(char**)a : (char*)a;
        *(char**)b = data;
        return b;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsStringEmpty(std.WideStringHeader* a)
    {
        // Tests only the length at offset 16; the capacity and the buffer are not read.
        return *(int*)((byte*)a + 16) == 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsShapeFlagSet(BstShapeEntity* a)
    {
        // Tests bit 2 of the uint at offset 8. A value of 4 or 12 returns true, and 3 or 8 returns
        // false.
        return ((*(uint*)((byte*)a + 8) >> 2) & 1u) != 0u;
    }

    internal static unsafe std.WideStringAllocator* IdentityWideStringAllocatorAlt(std.WideStringAllocator* a)
    {
        return a;
    }

    internal static unsafe std.WideStringBase* IdentityWideStringBaseAlt(std.WideStringBase* a)
    {
        return a;
    }

    /// <summary>
    /// The CRect is handed to the Win32 CopyRect as a tagRECT, so its first 16 bytes must be left,
    /// top, right and bottom ints.
    /// </summary>
    internal static unsafe void CopyRectangle(CRect* a, tagRECT* srcRect)
    {
        CopyRect((tagRECT*)a, srcRect);
    }

    /// <summary>
    /// The window handle is the first field of the memory DC object; any earlier value is
    /// overwritten.
    /// </summary>
    internal static unsafe void SetMemDcWindow(CGDI_MemDC* a, HWND__* hWnd)
    {
        *(HWND__**)a = hWnd;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsPointerInStringBuffer(std.WideStringHeader* a, char* _Ptr)
    {
        // A null pointer is never treated as inside the buffer.
        if (_Ptr != null)
        {
            char* data = 8u <= *(uint*)((byte*)a + 20) ? *(char**)a : (char*)a;
            // The range is half-open. With a length of 5, a pointer at data + 4 counts as inside
            // and data + 5 does not.
            if (_Ptr >= data && data + *(int*)((byte*)a + 16) > _Ptr)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Returns the count of chars before the first '\0', so "abc" gives 3 and an empty string gives
    /// 0. _First must not be null and must be terminated.
    /// </summary>
    internal static unsafe uint MeasureWideString(char* _First)
    {
        // The early return covers the empty string, because the do-while below always steps past
        // the first char before it tests anything.
        if (*_First == '\0')
        {
            return 0u;
        }
        char* end = _First;
        do
        {
            end++;
        } while (*end != '\0');
        return (uint)(end - _First);
    }

    internal static unsafe std.WideStringHeader* AssignWideString(std.WideStringHeader* a, char* _Ptr)
    {
        // The length is measured first so that AssignWideChars gets an explicit count and never
        // copies the terminator.
        return AssignWideChars(a, _Ptr, MeasureWideString(_Ptr));
    }

    /// <summary>
    /// Both fields start out null; AttachScrollbar later fills the same two offsets with a window
    /// handle and a root pointer.
    /// </summary>
    internal static unsafe SHTree_Scrollbar* InitScrollbar(SHTree_Scrollbar* a)
    {
        *(HWND__**)a = null;
        *(void**)((byte*)a + 4) = null;
        return a;
    }

    internal static unsafe void DestroyScrollbarNoop(SHTree_Scrollbar* a)
    {
    }

    /// <summary>
    /// Overwrites both fields without releasing whatever they held before.
    /// </summary>
    internal static unsafe void AttachScrollbar(SHTree_Scrollbar* a, HWND__* hWnd, void* pRoot)
    {
        *(HWND__**)a = hWnd;
        *(void**)((byte*)a + 4) = pRoot;
    }

    internal static unsafe void ReleaseScrollbarNoop(SHTree_Scrollbar* a)
    {
    }

    internal static unsafe SHTree_Setup* IdentitySetup(SHTree_Setup* a)
    {
        return a;
    }

    internal static unsafe void ReleaseSetupNoop(SHTree_Setup* a)
    {
    }

    /// <summary>
    /// Writes the window handle and root pointer at offsets 0 and 4, then fixed ints and single
    /// bytes at the other offsets. Offsets 16, 32 and 44 are set to 0 and 72 is set to -1. Bytes
    /// outside the listed offsets, such as 57–59 and 69–71, keep their earlier contents.
    /// </summary>
    internal static unsafe void ApplyTreeDefaults(SHTree_Setup* a, HWND__* hWnd, void* pRoot)
    {
        byte* setup = (byte*)a;
        *(HWND__**)setup = hWnd;
        *(void**)(setup + 4) = pRoot;
        *(int*)(setup + 52) = 10;
        *(int*)(setup + 60) = 20;
        *(int*)(setup + 64) = 30;
        *(int*)(setup + 48) = 10;
        *(setup + 68) = 0;
        *(setup + 56) = 1;
        *(int*)(setup + 72) = -1;
        *(setup + 76) = 1;
        *(int*)(setup + 8) = 0xFFFFFF;
        *(int*)(setup + 12) = 0xF0F0F0;
        *(int*)(setup + 24) = 0xFCE1CB;
        *(int*)(setup + 28) = 0xCEA27D;
        *(int*)(setup + 36) = 0xE0D8DA;
        *(int*)(setup + 40) = 0xD2C8C8;
        *(setup + 77) = 1;
        *(int*)(setup + 16) = 0;
        *(int*)(setup + 32) = 0;
        *(int*)(setup + 44) = 0;
        *(int*)(setup + 20) = 0xA9A9A9;
    }

    internal static unsafe void DisposeSetupNoop(SHTree_Setup* a)
    {
    }

    /// <summary>
    /// Returns the int at 24 minus the int at 16, so 10 and 110 give a width of 100. The result
    /// goes negative if the second value is smaller.
    /// </summary>
    internal static unsafe int GetRendererWidth(ShxImageRenderer* a)
    {
        return *(int*)((byte*)a + 24) - *(int*)((byte*)a + 16);
    }

    internal static unsafe int GetRendererHeight(ShxImageRenderer* a)
    {
        // Uses the same subtraction as the width, with the int at 28 minus the int at 20.
        return *(int*)((byte*)a + 28) - *(int*)((byte*)a + 20);
    }

    internal static unsafe int WndProcImageRendererPopup(HWND__* hWnd, uint iMessage, uint wParam, int lParam)
    {
        // These three messages are answered with 0 and never reach DefWindowProcW; every other
        // message goes to the default handler.
        switch (iMessage)
        {
            case 2:  // WM_DESTROY
                return 0;
            case 15: // WM_PAINT
                return 0;
            case 20: // WM_ERASEBKGND
                return 0;
        }
        return DefWindowProcW(hWnd, iMessage, wParam, lParam);
    }

    /// <summary>
    /// Stores both handles and sets the byte at offset 32 to 1, which ReleaseRendererContext checks
    /// before it releases anything.
    /// </summary>
    internal static unsafe void SetRendererContext(ShxImageRenderer* a, HGLRC__* hRC, HDC__* hDC)
    {
        *(HGLRC__**)((byte*)a + 36) = hRC;
        *(HDC__**)((byte*)a + 40) = hDC;
        *((byte*)a + 32) = 1;
    }

    internal static unsafe void ReleaseRendererContext(ShxImageRenderer* a)
    {
        byte* renderer = (byte*)a;
        // Cleanup runs only while the byte at offset 32 is 0, so a renderer that got its handles
        // through SetRendererContext keeps them here.
        if (*(renderer + 32) == 0)
        {
            // If no rendering context is stored, nothing is released, but the context field is
            // still cleared afterwards.
            if (*(HGLRC__**)(renderer + 36) != null)
            {
                HDC__* hDC = *(HDC__**)(renderer + 40);
                // The context is made non-current before wglDeleteContext. The object saved at
                // offset 48 is selected back into the DC before DeleteObject frees the one at
                // offset 44, because a GDI object should not be deleted while it is selected into
                // a DC.
                wglMakeCurrent(hDC, null);
                wglDeleteContext(*(HGLRC__**)(renderer + 36));
                SelectObject(hDC, *(void**)(renderer + 48));
                DeleteObject(*(void**)(renderer + 44));
                DeleteDC(hDC);
                // The window handle passed to ReleaseDC comes from offset 52.
                ReleaseDC(*(HWND__**)(renderer + 52), hDC);
                wglMakeCurrent(null, null);
            }
            *(HGLRC__**)(renderer + 36) = null;
        }
    }

    internal static unsafe void ReleaseStringArg(std.ShStringMapEmplacePair* a)
    {
        // The pair's first field is a ShString, so releasing it through this cast frees the key
        // string.
        ReleaseShString((ShString*)a);
    }

    internal static unsafe std.ShStringMapIterator* StepShStringMapIterator(std.ShStringMapIterator* a)
    {
        // The iterator is a single node pointer; eyu updates it in place, and the same iterator is
        // returned for chaining.
        eyu((std.ShStringMapIteratorBase*)a);
        return a;
    }

    internal static unsafe std.ShStringMapValue* GetShStringMapIteratorValueSlot(std.ShStringMapIterator* a)
    {
        // The node's value starts 16 bytes in, after the three links and the two flag bytes.
        return (std.ShStringMapValue*)(*(byte**)a + 16);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsShStringMapConstIteratorNotEqual(std.ShStringMapConstIterator* a, std.ShStringMapConstIterator* _Right)
    {
        // Iterators compare by node pointer only, with no check that both belong to the same map.
        return *(void**)a != *(void**)_Right;
    }

    internal static unsafe uint GetShStringMapTreeCount(std.ShStringMapTree* a)
    {
        // The element count is the uint at offset 4 of the map header.
        return *(uint*)((byte*)a + 4);
    }

    /// <summary>
    /// Copies the head-node pointer into the iterator, which makes it the position past the last
    /// element.
    /// </summary>
    internal static unsafe std.ShStringMapIterator* CopyShStringMapTreeHead(std.ShStringMapTree* a, std.ShStringMapIterator* b)
    {
        *(void**)b = *(void**)a;
        return b;
    }

    /// <summary>
    /// The head and the size are cleared first. The head node returned by AllocateStringTreeHead
    /// then replaces the null head.
    /// </summary>
    internal static unsafe std.ShStringMap* InitShStringMap(std.ShStringMap* a)
    {
        *(void**)a = null;
        *(uint*)((byte*)a + 4) = 0u;
        *(std.ShStringMapNode**)a = AllocateStringTreeHead((std.ShStringMapStorage*)a);
        return a;
    }

    internal static unsafe std.oz* ClearOzNode(std.oz* a)
    {
        // eyv works on the node pointer in place and the same object is returned.
        eyv((std.pr*)a);
        return a;
    }

    internal static unsafe std.pa* GetOzValueSlot(std.oz* a)
    {
        // Uses the same 16-byte value offset as the string map nodes.
        return (std.pa*)(*(byte**)a + 16);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsPbNotEqual(std.pb* a, std.pb* _Right)
    {
        return *(void**)a != *(void**)_Right;
    }

    internal static unsafe std.oz* CopyPcHead(std.pc* a, std.oz* b)
    {
        *(void**)b = *(void**)a;
        return b;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsMeshBlockPointerVectorConstIteratorNotEqual(std.MeshBlockPointerVectorConstIterator* a, std.MeshBlockPointerVectorConstIterator* _Right)
    {
        return *(void**)a != *(void**)_Right;
    }

    /// <summary>
    /// Returns the element pointer the iterator holds, not the element itself.
    /// </summary>
    internal static unsafe BstMeshBlock** ReadMeshBlockPointerVectorIteratorPointer(std.MeshBlockPointerVectorIterator* a)
    {
        return *(BstMeshBlock***)a;
    }

    internal static unsafe float* AsFloatPointer(cfl.pg* a)
    {
        return (float*)a;
    }

    /// <summary>
    /// Takes the square root of GetVectorLengthSquared, so (3, 4, 0) gives sqrt(25) = 5.
    /// </summary>
    internal static unsafe float GetVectorLength(cfl.Vector3* a)
    {
        return (float)Math.Sqrt(GetVectorLengthSquared(a));
    }

    /// <summary>
    /// Here a is the left operand, b receives the result and r is the right operand, so b = a - r.
    /// For example, a (5, 5, 5) and r (1, 2, 3) write (4, 3, 2) into b. b may alias a or r, because
    /// each component is read just before its own slot is written.
    /// </summary>
    internal static unsafe cfl.Vector3* SubtractVectors(cfl.Vector3* a, cfl.Vector3* b, cfl.Vector3* r)
    {
        float* left = (float*)a;
        float* result = (float*)b;
        float* right = (float*)r;
        result[0] = left[0] - right[0];
        result[1] = left[1] - right[1];
        result[2] = left[2] - right[2];
        return b;
    }

    internal static unsafe std.pa* IdentityPa(std.pa* _Val)
    {
        return _Val;
    }

    internal static unsafe std.ShStringMapValue* IdentityShStringMapValue(std.ShStringMapValue* _Val)
    {
        return _Val;
    }

    internal static unsafe std.ShStringMapValue* GetShStringMapIteratorValueSlotAlt(std.ShStringMapIterator* a)
    {
        return (std.ShStringMapValue*)(*(byte**)a + 16);
    }

    /// <summary>
    /// Only the node pointer is stored; _Plist is ignored.
    /// </summary>
    internal static unsafe std.ShStringMapIterator* InitShStringMapIteratorFromNode(std.ShStringMapIterator* a, std.ShStringMapNode* _Pnode, std.ShStringMapView* _Plist)
    {
        *(std.ShStringMapNode**)a = _Pnode;
        return a;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsShStringMapConstIteratorEqual(std.ShStringMapConstIterator* a, std.ShStringMapConstIterator* _Right)
    {
        return *(void**)a == *(void**)_Right;
    }

    internal static unsafe std.ShStringMapConstIterator* StepShStringMapConstIterator(std.ShStringMapConstIterator* a)
    {
        eyu((std.ShStringMapIteratorBase*)a);
        return a;
    }

    internal static unsafe uint* GetShStringMapStorageSizeSlot(std.ShStringMapStorage* a)
    {
        return (uint*)((byte*)a + 4);
    }

    internal static unsafe std.ShStringMapNode** GetShStringMapStorageHeadSlot(std.ShStringMapStorage* a)
    {
        return (std.ShStringMapNode**)a;
    }

    internal static unsafe std.ShStringMapView* AsShStringMapViewPointer(std.ShStringMapStorage* a)
    {
        return (std.ShStringMapView*)a;
    }

    /// <summary>
    /// Frees only the head node, as one 44-byte block. Call it after FreeTreeNodes has freed the
    /// nodes below the root, because the head is the only link to them.
    /// </summary>
    internal static unsafe void FreeTreeHead(std.ShStringMapStorage* a)
    {
        FreeArray(*(void**)a, 1u, 44u);
    }

    /// <summary>
    /// Dereferences the header to reach the head node and returns its offset-0 link slot, which
    /// holds the leftmost node.
    /// </summary>
    internal static unsafe std.ShStringMapNode** GetShStringMapTreeLeftmostSlot(std.ShStringMapTree* a)
    {
        return *(std.ShStringMapNode***)a;
    }

    /// <summary>
    /// Follows the same steps as InitShStringMap; the comparator argument is not used.
    /// </summary>
    internal static unsafe std.ShStringMapTree* InitShStringMapTree(std.ShStringMapTree* a, std.ShStringLess* _Parg)
    {
        *(void**)a = null;
        *(uint*)((byte*)a + 4) = 0u;
        *(std.ShStringMapNode**)a = AllocateStringTreeHead((std.ShStringMapStorage*)a);
        return a;
    }

    internal static unsafe std.pa* GetOzValueSlotAlt(std.oz* a)
    {
        return (std.pa*)(*(byte**)a + 16);
    }

    /// <summary>
    /// Only the node pointer is stored; _Plist is ignored.
    /// </summary>
    internal static unsafe std.oz* InitOzFromNode(std.oz* a, std.pn* _Pnode, std.po* _Plist)
    {
        *(std.pn**)a = _Pnode;
        return a;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsPbEqual(std.pb* a, std.pb* _Right)
    {
        return *(void**)a == *(void**)_Right;
    }

    internal static unsafe std.pb* ClearPbNode(std.pb* a)
    {
        eyv((std.pr*)a);
        return a;
    }

    internal static unsafe std.pn** AsPnPointer(std.pp* a)
    {
        return (std.pn**)a;
    }

    internal static unsafe std.po* AsPoPointer(std.pp* a)
    {
        return (std.po*)a;
    }

    internal static unsafe std.pn** GetPcLeftmostSlot(std.pc* a)
    {
        return *(std.pn***)a;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsMeshBlockPointerVectorConstIteratorEqual(std.MeshBlockPointerVectorConstIterator* a, std.MeshBlockPointerVectorConstIterator* _Right)
    {
        return *(void**)a == *(void**)_Right;
    }

    internal static unsafe BstMeshBlock** ReadMeshBlockPointerVectorConstIteratorPointer(std.MeshBlockPointerVectorConstIterator* a)
    {
        return *(BstMeshBlock***)a;
    }

    /// <summary>
    /// Advances the held pointer by one pointer-sized element; the same iterator is returned.
    /// </summary>
    internal static unsafe std.MeshBlockPointerVectorIterator* AdvanceMeshBlockPointerVectorIterator(std.MeshBlockPointerVectorIterator* a)
    {
        (*(BstMeshBlock***)a)++;
        return a;
    }

    /// <summary>
    /// Squares and sums the components in double and narrows the result to float only once, at the
    /// end.
    /// </summary>
    internal static unsafe float GetVectorLengthSquared(cfl.Vector3* a)
    {
        float* v = (float*)a;
        double x = v[0];
        double y = v[1];
        double z = v[2];
        return (float)(x * x + y * y + z * z);
    }

    /// <summary>
    /// Divides each component of a by s and writes it to b. A value of 0 for s gives infinities or
    /// NaN under IEEE float rules instead of an exception.
    /// </summary>
    internal static unsafe cfl.Vector3* DivideVector(cfl.Vector3* a, cfl.Vector3* b, float s)
    {
        float* source = (float*)a;
        float* result = (float*)b;
        result[0] = source[0] / s;
        result[1] = source[1] / s;
        result[2] = source[2] / s;
        return b;
    }

    internal static unsafe std.ShStringMapCompressedPair* AsShStringMapCompressedPairPointer(std.ShStringMapOuterCompressedPair* a)
    {
        return (std.ShStringMapCompressedPair*)a;
    }

    internal static unsafe std.ShStringMapView* AsShStringMapViewFromCompressedPair(std.ShStringMapCompressedPair* a)
    {
        return (std.ShStringMapView*)a;
    }

    internal static unsafe std.ShStringMapValue* GetShStringMapConstIteratorValueSlot(std.ShStringMapConstIterator* a)
    {
        return (std.ShStringMapValue*)(*(byte**)a + 16);
    }

    internal static unsafe std.ShStringMapConstIterator* InitShStringMapConstIteratorFromNode(std.ShStringMapConstIterator* a, std.ShStringMapNode* _Pnode, std.ShStringMapView* _Plist)
    {
        *(std.ShStringMapNode**)a = _Pnode;
        return a;
    }

    internal static unsafe std.ShStringMapNode** AsShStringMapNodePointer(std.ShStringMapStorage* a)
    {
        return (std.ShStringMapNode**)a;
    }

    internal static unsafe std.ShStringMapView* AsShStringMapViewPointerAlt(std.ShStringMapStorage* a)
    {
        return (std.ShStringMapView*)a;
    }

    /// <summary>
    /// Frees _Pnode as one 44-byte block without touching its string, so the value must already be
    /// released, as DestroyShStringMapNode does.
    /// </summary>
    internal static unsafe void FreeNode(std.ShStringMapStorage* a, std.ShStringMapNode* _Pnode)
    {
        FreeArray(_Pnode, 1u, 44u);
    }

    /// <summary>
    /// Works like InitShStringMap but passes the storage straight to AllocateStringTreeHead.
    /// </summary>
    internal static unsafe std.ShStringMapStorage* InitShStringMapStorage(std.ShStringMapStorage* a, std.ShStringLess* _Parg)
    {
        *(void**)a = null;
        *(uint*)((byte*)a + 4) = 0u;
        *(std.ShStringMapNode**)a = AllocateStringTreeHead(a);
        return a;
    }

    internal static unsafe std.ShStringMapNode** AsShStringMapNodeSlot(std.ShStringMapNode* _Pnode)
    {
        return (std.ShStringMapNode**)_Pnode;
    }

    internal static unsafe std.pz* AsPzPointer(std.pw* a)
    {
        return (std.pz*)a;
    }

    internal static unsafe std.po* AsPoPointerFromPz(std.pz* a)
    {
        return (std.po*)a;
    }

    internal static unsafe std.pa* GetPbValueSlot(std.pb* a)
    {
        return (std.pa*)(*(byte**)a + 16);
    }

    internal static unsafe std.pb* InitPbFromNode(std.pb* a, std.pn* _Pnode, std.po* _Plist)
    {
        *(std.pn**)a = _Pnode;
        return a;
    }

    internal static unsafe std.pn** AsPnPointerAlt(std.pp* a)
    {
        return (std.pn**)a;
    }

    internal static unsafe std.pn** AsPnSlot(std.pn* _Pnode)
    {
        return (std.pn**)_Pnode;
    }

    internal static unsafe void NoOpMeshBlockPointerVectorConstIteratorAssign(std.MeshBlockPointerVectorConstIterator* a, std.MeshBlockPointerVectorConstIterator* other)
    {
    }

    internal static unsafe std.MeshBlockPointerVectorConstIterator* AdvanceMeshBlockPointerVectorConstIterator(std.MeshBlockPointerVectorConstIterator* a)
    {
        (*(BstMeshBlock***)a)++;
        return a;
    }

    internal static unsafe std.ShStringMapIteratorBase* InitShStringMapIteratorBaseFromNode(std.ShStringMapIteratorBase* a, std.ShStringMapNode* _Pnode, std.ShStringMapView* _Plist)
    {
        *(std.ShStringMapNode**)a = _Pnode;
        return a;
    }

    internal static unsafe std.pr* InitPrFromNode(std.pr* a, std.pn* _Pnode, std.po* _Plist)
    {
        *(std.pn**)a = _Pnode;
        return a;
    }

    internal static unsafe std.ShStringMapCompressedPair* AsShStringMapCompressedPairPointerAlt(std.ShStringMapOuterCompressedPair* a)
    {
        return (std.ShStringMapCompressedPair*)a;
    }

    internal static unsafe std.ShStringMapView* AsShStringMapViewFromCompressedPairAlt(std.ShStringMapCompressedPair* a)
    {
        return (std.ShStringMapView*)a;
    }

    internal static unsafe std.ShStringMapValue* GetShStringMapNodeValueSlot(std.ShStringMapNode* _Pnode)
    {
        return (std.ShStringMapValue*)((byte*)_Pnode + 16);
    }

    /// <summary>
    /// The right link is at offset 8, the parent link at 4 and the left link at 0.
    /// </summary>
    internal static unsafe std.ShStringMapNode** GetShStringMapNodeRightSlot(std.ShStringMapNode* _Pnode)
    {
        return (std.ShStringMapNode**)((byte*)_Pnode + 8);
    }

    internal static unsafe std.ShStringMapNode** GetShStringMapNodeParentSlot(std.ShStringMapNode* _Pnode)
    {
        return (std.ShStringMapNode**)((byte*)_Pnode + 4);
    }

    internal static unsafe std.ShStringMapNode** GetShStringMapNodeLeftSlot(std.ShStringMapNode* _Pnode)
    {
        return (std.ShStringMapNode**)_Pnode;
    }

    /// <summary>
    /// The byte at offset 13 marks a nil or head node; FreeTreeNodes stops descending when it is
    /// nonzero.
    /// </summary>
    internal static unsafe sbyte* GetShStringMapNodeIsNilFlag(std.ShStringMapNode* _Pnode)
    {
        return (sbyte*)((byte*)_Pnode + 13);
    }

    /// <summary>
    /// Frees _Count nodes of 44 bytes each as one block.
    /// </summary>
    internal static unsafe void FreeNodeArray(std.ShStringMapAllocator* a, std.ShStringMapNode* _Ptr, uint _Count)
    {
        FreeArray(_Ptr, _Count, 44u);
    }

    internal static unsafe std.ShStringMapAllocator* AsShStringMapAllocatorPointer(std.ShStringMapStorage* a)
    {
        return (std.ShStringMapAllocator*)a;
    }

    internal static unsafe void InitShStringMapStorageHead(std.ShStringMapStorage* a)
    {
        *(std.ShStringMapNode**)a = AllocateStringTreeHead(a);
    }

    internal static unsafe std.ShStringMapNode** GetShStringMapNodeRightSlotAlt(std.ShStringMapNode* _Pnode)
    {
        return (std.ShStringMapNode**)((byte*)_Pnode + 8);
    }

    internal static unsafe std.ShStringMapNode** GetShStringMapNodeParentSlotAlt(std.ShStringMapNode* _Pnode)
    {
        return (std.ShStringMapNode**)((byte*)_Pnode + 4);
    }

    internal static unsafe std.pa* GetPnValueSlot(std.pn* _Pnode)
    {
        return (std.pa*)((byte*)_Pnode + 16);
    }

    internal static unsafe std.pn** GetPnRightSlot(std.pn* _Pnode)
    {
        return (std.pn**)((byte*)_Pnode + 8);
    }

    internal static unsafe std.pn** GetPnParentSlot(std.pn* _Pnode)
    {
        return (std.pn**)((byte*)_Pnode + 4);
    }

    internal static unsafe std.pn** GetPnLeftSlot(std.pn* _Pnode)
    {
        return (std.pn**)_Pnode;
    }

    internal static unsafe sbyte* GetPnIsNilFlag(std.pn* _Pnode)
    {
        return (sbyte*)((byte*)_Pnode + 13);
    }

    internal static unsafe std.ShStringMapNode* GetShStringMapIteratorBaseNode(std.ShStringMapIteratorBase* a)
    {
        return *(std.ShStringMapNode**)a;
    }

    internal static unsafe std.ShStringMapAllocator* AsShStringMapAllocatorFromCompressedPair(std.ShStringMapCompressedPair* a)
    {
        return (std.ShStringMapAllocator*)a;
    }

    internal static unsafe void FreeNodeArrayAlt(std.ShStringMapAllocatorBase* a, std.ShStringMapNode* _Ptr, uint _Count)
    {
        FreeArray(_Ptr, _Count, 44u);
    }

    internal static unsafe uint* GetShStringMapStorageSizeSlotAlt(std.ShStringMapStorage* a)
    {
        return (uint*)((byte*)a + 4);
    }

    internal static unsafe std.ShStringMapValue* GetShStringMapNodeValueSlotAlt(std.ShStringMapNode* _Pnode)
    {
        return (std.ShStringMapValue*)((byte*)_Pnode + 16);
    }

    internal static unsafe sbyte* GetShStringMapNodeIsNilFlagAlt(std.ShStringMapNode* _Pnode)
    {
        return (sbyte*)((byte*)_Pnode + 13);
    }

    internal static unsafe sbyte* GetShStringMapNodeColorFlag(std.ShStringMapNode* _Pnode)
    {
        return (sbyte*)((byte*)_Pnode + 12);
    }

    /// <summary>
    /// The root is the head node's parent link at offset 4, reached through the header's head
    /// pointer.
    /// </summary>
    internal static unsafe std.ShStringMapNode** GetShStringMapTreeRootSlot(std.ShStringMapTree* a)
    {
        return (std.ShStringMapNode**)(*(byte**)a + 4);
    }

    /// <summary>
    /// The rightmost node is kept in the head node's right link at offset 8.
    /// </summary>
    internal static unsafe std.ShStringMapNode** GetShStringMapTreeRightmostSlot(std.ShStringMapTree* a)
    {
        return (std.ShStringMapNode**)(*(byte**)a + 8);
    }

    internal static unsafe void FreeTreeNodes(std.ShStringMapTree* a, std.ShStringMapNode* _Rootnode)
    {
        std.ShStringMapNode* node = _Rootnode;
        // Recurses only on the right child at offset 8 and walks the left links (offset 0)
        // iteratively, until a node whose is-nil byte (offset 13) is set, so the sentinel head is
        // never freed here.
        while (*(sbyte*)((byte*)node + 13) == 0)
        {
            // The right subtree is freed first, by recursion.
            FreeTreeNodes(a, *(std.ShStringMapNode**)((byte*)node + 8));
            // The left link is read before the node is freed, because the node's memory is gone
            // once FreeArray returns.
            std.ShStringMapNode* next = *(std.ShStringMapNode**)node;
            // The string at offset 16 is released before the block that holds it is freed.
            ReleaseShString((ShString*)((byte*)node + 16));
            FreeArray(node, 1u, 44u);
            node = next;
        }
    }

    internal static unsafe sbyte* GetShStringMapNodeColorFlagAlt(std.ShStringMapNode* _Pnode)
    {
        return (sbyte*)((byte*)_Pnode + 12);
    }

    /// <summary>
    /// Allocates _Count nodes of 44 bytes each with AllocateArray; the allocator argument is
    /// unused.
    /// </summary>
    internal static unsafe std.ShStringMapNode* AllocateNodes(std.ShStringMapAllocator* a, uint _Count)
    {
        return (std.ShStringMapNode*)AllocateArray(_Count, 44u, true);
    }

    internal static unsafe std.ShStringMapNode* AllocateNodesAlt(std.ShStringMapAllocatorBase* a, uint _Count)
    {
        return (std.ShStringMapNode*)AllocateArray(_Count, 44u, true);
    }

    internal static unsafe ShString* AssignShString(ShString* a, char* _off)
    {
        // fbn receives the characters and their measured length. The same call sits behind
        // AssignShStringAlt, AppendWideString and AssignWideStringChecked.
        fbn((std.WideStringHeader*)a, _off, MeasureWideString(_off));
        return a;
    }

    internal static unsafe ShString* AssignShStringAlt(ShString* a, char* _off)
    {
        fbn((std.WideStringHeader*)a, _off, MeasureWideString(_off));
        return a;
    }

    internal static unsafe std.pa* IdentityPaAlt(std.pa* _Val)
    {
        return _Val;
    }

    internal static unsafe std.ShStringMapValue* IdentityShStringMapValueAlt(std.ShStringMapValue* _Val)
    {
        return _Val;
    }

    internal static unsafe std.ShStringMapNode** IdentityShStringMapNodeSlot(std.ShStringMapNode** _Val)
    {
        return _Val;
    }

    internal static unsafe void NoOpDeallocateSlot(std.ShStringMapAllocator* a, std.ShStringMapNode** _Ptr)
    {
    }

    /// <summary>
    /// Clears the head and size but does not allocate a head node, unlike InitShStringMapStorage;
    /// the comparator and tag arguments are not stored.
    /// </summary>
    internal static unsafe std.ShStringMapOuterCompressedPair* InitShStringMapOuterCompressedPair(std.ShStringMapOuterCompressedPair* a, std._One_then_variadic_args_t tag, std.ShStringLess* _Val1, std._Zero_then_variadic_args_t* b)
    {
        *(void**)a = null;
        *(uint*)((byte*)a + 4) = 0u;
        return a;
    }

    internal static unsafe void DestroyShStringMapValue(std.ShStringMapAllocator* a, std.ShStringMapValue* _Ptr)
    {
        ReleaseShString((ShString*)_Ptr);
    }

    /// <summary>
    /// Copies the node pointer from b into the slot; a null slot is skipped.
    /// </summary>
    internal static unsafe void ConstructShStringMapNodeSlot(std.ShStringMapAllocator* a, std.ShStringMapNode** _Ptr, std.ShStringMapNode** b)
    {
        if (_Ptr != null)
        {
            *_Ptr = *b;
        }
    }

    internal static unsafe std.WideStringHeader* AppendWideString(std.WideStringHeader* a, char* _Ptr)
    {
        return fbn(a, _Ptr, MeasureWideString(_Ptr));
    }

    internal static unsafe std.WideStringHeader* AssignWideStringChecked(std.WideStringHeader* a, char* _Ptr)
    {
        return fbn(a, _Ptr, MeasureWideString(_Ptr));
    }

    internal static unsafe ShString* IdentityShString(ShString* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.ShStringMapEmplacePair* IdentityShStringMapEmplacePair(std.ShStringMapEmplacePair* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void NoOpDeallocateSlotAlt(std.ShStringMapAllocatorBase* _Al, std.ShStringMapNode** _Ptr)
    {
    }

    internal static unsafe std.ShStringLess* IdentityShStringLess(std.ShStringLess* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Clears the same two fields as the outer pair without allocating a head.
    /// </summary>
    internal static unsafe std.ShStringMapCompressedPair* InitShStringMapCompressedPairEmpty(std.ShStringMapCompressedPair* a, std._Zero_then_variadic_args_t tag)
    {
        *(void**)a = null;
        *(uint*)((byte*)a + 4) = 0u;
        return a;
    }

    internal static unsafe void DestroyShStringMapValueAlt(std.ShStringMapAllocatorBase* _Al, std.ShStringMapValue* _Ptr)
    {
        ReleaseShString((ShString*)_Ptr);
    }

    internal static unsafe std.ShStringMapNode** IdentityShStringMapNodeSlotAlt(std.ShStringMapNode** _Arg)
    {
        return _Arg;
    }

    internal static unsafe void ConstructShStringMapNodeSlotAlt(std.ShStringMapAllocatorBase* _Al, std.ShStringMapNode** _Ptr, std.ShStringMapNode** a)
    {
        if (_Ptr != null)
        {
            *_Ptr = *a;
        }
    }

    internal static unsafe std.ShStringMapView* InitShStringMapViewEmpty(std.ShStringMapView* a)
    {
        *(void**)a = null;
        *(uint*)((byte*)a + 4) = 0u;
        return a;
    }

    internal static unsafe std.ShStringMapAllocator* IdentityShStringMapAllocator(std.ShStringMapAllocator* a)
    {
        return a;
    }

    internal static unsafe std.ShStringMapAllocatorBase* IdentityShStringMapAllocatorBase(std.ShStringMapAllocatorBase* a)
    {
        return a;
    }

    internal static unsafe std.ShStringMapInsertResult* EmplaceIntoShStringMapTree(std.ShStringMapTree* a, std.ShStringMapInsertResult* b, std.ShStringMapEmplacePair* c)
    {
        // BuyStringTreeNode builds a node from the pair, then InsertStringTreeNode links it in. It
        // passes the node's value at offset 16 and the literal false, and writes the outcome into
        // b.
        std.ShStringMapNode* node = BuyStringTreeNode((std.ShStringMapStorage*)a, c);
        InsertStringTreeNode(a, b, false, (std.ShStringMapValue*)((byte*)node + 16), node);
        return b;
    }

    internal static unsafe void NoOpDeallocateSlotB(std.ShStringMapAllocatorBase* a, std.ShStringMapNode** _Ptr)
    {
    }

    internal static unsafe void DestroyShStringMapValueB(std.ShStringMapAllocatorBase* a, std.ShStringMapValue* _Ptr)
    {
        ReleaseShString((ShString*)_Ptr);
    }

    internal static unsafe void ConstructShStringMapNodeSlotB(std.ShStringMapAllocatorBase* a, std.ShStringMapNode** _Ptr, std.ShStringMapNode** b)
    {
        if (_Ptr != null)
        {
            *_Ptr = *b;
        }
    }

    internal static unsafe void* DeleteStringValue(std.ShStringMapValue* a, uint flags)
    {
        // The string is released in every case. Bit 0 of flags decides whether the 28-byte block
        // is also freed with delete, and the pointer is returned either way.
        ReleaseShString((ShString*)a);
        if ((flags & 1u) != 0u)
        {
            delete((void*)a, 28u);
        }
        return (void*)a;
    }

    internal static unsafe void DestroyStringValue(std.ShStringMapValue* a)
    {
        ReleaseShString((ShString*)a);
    }

    internal static unsafe std.ShStringMapIterator* StepShStringMapIteratorAlt(std.ShStringMapIterator* a)
    {
        // Steps with fct, where StepShStringMapIterator uses eyu; both update the node pointer in
        // place.
        fct((std.ShStringMapIteratorBase*)a);
        return a;
    }

    internal static unsafe std.ShStringLess* AsShStringLessPointer(std.ShStringMapStorage* a)
    {
        return (std.ShStringLess*)a;
    }

    internal static unsafe void FreeNodeAlt(std.ShStringMapStorage* a, std.ShStringMapNode* _Pnode)
    {
        FreeArray(_Pnode, 1u, 44u);
    }

    internal static unsafe ShString* GetNodeStringValue(std.ShStringMapTree* a, std.ShStringMapNode* _Pnode)
    {
        // Returns the value at node offset 16 as a ShString; the tree argument is not read.
        return (ShString*)((byte*)_Pnode + 16);
    }

    internal static unsafe ShString* AsShStringFromShStringMapValue(std.ShStringMapTree* a, std.ShStringMapValue* _Val)
    {
        return (ShString*)_Val;
    }

    /// <summary>
    /// Releases the value string before freeing the 44-byte node, in the same order FreeTreeNodes
    /// uses.
    /// </summary>
    internal static unsafe void DestroyShStringMapNode(std.ShStringMapTree* a, std.ShStringMapNode* _Newnode)
    {
        ReleaseShString((ShString*)((byte*)_Newnode + 16));
        FreeArray(_Newnode, 1u, 44u);
    }

    internal static unsafe std.ShStringLess* AsShStringLessPointerAlt(std.ShStringMapOuterCompressedPair* a)
    {
        return (std.ShStringLess*)a;
    }

    internal static unsafe std.ShStringMapConstIterator* StepShStringMapConstIteratorAlt(std.ShStringMapConstIterator* a)
    {
        fct((std.ShStringMapIteratorBase*)a);
        return a;
    }

    internal static unsafe std.ShStringMapValue* IdentityShStringMapValueB(std.ShStringMapValue* _Arg)
    {
        return _Arg;
    }

    internal static unsafe ShString* AsShStringFromShStringMapValueAlt(std.ShStringMapValue* _Val)
    {
        return (ShString*)_Val;
    }

    internal static unsafe uint GetShStringMapTreeMaxSize(std.ShStringMapTree* a)
    {
        // This count and the other three max-size methods return the same fixed value and ignore
        // their arguments.
        return 97612893u;
    }

    internal static unsafe uint GetShStringMapAllocatorMaxSize(std.ShStringMapAllocator* a, std.NilTag nil)
    {
        return 97612893u;
    }

    internal static unsafe std.ShStringMapAllocator* AsShStringMapAllocatorPointerAlt(std.ShStringMapStorage* a)
    {
        return (std.ShStringMapAllocator*)a;
    }

    internal static unsafe std.ShStringMapAllocator* AsShStringMapAllocatorFromCompressedPairAlt(std.ShStringMapCompressedPair* a)
    {
        return (std.ShStringMapAllocator*)a;
    }

    internal static unsafe uint GetShStringMapAllocatorBaseMaxSize(std.ShStringMapAllocatorBase* _Al)
    {
        return 97612893u;
    }

    internal static unsafe uint GetShStringMapAllocatorBaseMaxSizeAlt(std.ShStringMapAllocatorBase* a)
    {
        return 97612893u;
    }

    /// <summary>
    /// Returns the node unchanged; the tree and the value are ignored.
    /// </summary>
    internal static unsafe std.ShStringMapNode* ReturnNodeArg(std.ShStringMapTree* a, std.ShStringMapNode* _Node, std.ShStringMapValue* value)
    {
        return _Node;
    }

    internal static unsafe std.ShStringMapIterator* IdentityShStringMapIteratorB(std.ShStringMapIterator* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.ShStringMapIterator* IdentityShStringMapIteratorC(std.ShStringMapIterator* _Arg)
    {
        return _Arg;
    }

    internal static unsafe ShString* IdentityShStringB(ShString* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal static unsafe BstNode** IdentityBstNodeSlot(BstNode** _Arg)
    {
        return _Arg;
    }
}
