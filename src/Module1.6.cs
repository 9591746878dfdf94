using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
    internal static unsafe int wmemcmp(char* _S1, char* _S2, uint _N)
    {
        for (; _N > 0u; _N--, _S1++, _S2++)
        {
            if (*_S1 != *_S2)
            {
                // Characters compare as unsigned 16-bit values, so the sign of the result follows
                // code-unit order rather than culture rules.
                return *_S1 < *_S2 ? -1 : 1;
            }
        }
        return 0;
    }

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
        // Compares only the shared prefix first; if that matches, the shorter string orders first,
        // so "ab" sorts before "abc".
        uint count = _Left_size >= _Right_size ? _Right_size : _Left_size;
        int result = CompareWideCharsCounted(_Left, _Right, count);
        if (result != 0)
        {
            return result;
        }
        if (_Left_size < _Right_size)
        {
            return -1;
        }
        return _Left_size > _Right_size ? 1 : 0;
    }

    internal static unsafe std.oj* AsOjPointer(std.oi* a)
    {
        return (std.oj*)a;
    }

    internal static unsafe std.oj* AsOjPointerFromOk(std.ok* a)
    {
        return (std.oj*)a;
    }

    internal static unsafe ATL.CopyableValue4** AsEtPointerPointer(std.ok* a)
    {
        return (ATL.CopyableValue4**)a;
    }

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
        // The native GDI+ image handle sits at byte offset 4 of the Image wrapper; a null Image
        // passes a null handle through so GDI+ reports the error itself.
        Gdiplus.GpImage* nativeImage = image != null ? *(Gdiplus.GpImage**)((byte*)image + 4) : null;
        Gdiplus.Status status = GdipDrawImageRectI(*(Gdiplus.GpGraphics**)a, nativeImage, x, y, width, height);
        if (status != Gdiplus.Status.Ok)
        {
            *(Gdiplus.Status*)((byte*)a + 4) = status;
            return status;
        }
        return Gdiplus.Status.Ok;
    }

    internal static unsafe Gdiplus.Status TakeImageStatus(Gdiplus.Image* a)
    {
        // Reads the last recorded error at offset 8, then resets it to Ok so each error is
        // reported only once.
        Gdiplus.Status status = *(Gdiplus.Status*)((byte*)a + 8);
        *(Gdiplus.Status*)((byte*)a + 8) = Gdiplus.Status.Ok;
        return status;
    }

    internal static unsafe Gdiplus.Status StoreImageStatus(Gdiplus.Image* a, Gdiplus.Status status)
    {
        // Only failures overwrite the stored status; Ok never clears an earlier error.
        if (status != Gdiplus.Status.Ok)
        {
            *(Gdiplus.Status*)((byte*)a + 8) = status;
            return status;
        }
        return Gdiplus.Status.Ok;
    }

    internal static unsafe void SetNativeImage(Gdiplus.Image* a, Gdiplus.GpImage* nativeImage)
    {
        *(Gdiplus.GpImage**)((byte*)a + 4) = nativeImage;
    }

    internal static unsafe ATL.CopyableValue4** GetEtPointerSlot(std.ok* a)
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

    internal static unsafe ATL.CopyableValue4** AsEtPointerPointerAlt(std.ok* a)
    {
        return (ATL.CopyableValue4**)a;
    }

    internal static unsafe uint GetElementCount(std.IndexedBlock* a)
    {
        // Element count is (end - begin) in bytes divided by 4; for begin 0x1000 and end 0x1010
        // that gives 4 elements.
        return (uint)((*(int*)((byte*)a + 4) - *(int*)a) >> 2);
    }

    internal static unsafe std.CStringRef* GetStringDataPointer(std.WideStringHeader* a, std.CStringRef* b)
    {
        // Strings of capacity 8 or more (capacity at offset 20) live in a heap buffer whose
        // pointer is at offset 0; shorter ones are stored inline in the header itself. Offset 16
        // holds the length, so the result points one past the last character.
        char* data = 8u <= *(uint*)((byte*)a + 20) ? *(char**)a : (char*)a;
        *(char**)b = data + *(int*)((byte*)a + 16);
        return b;
    }

    internal static unsafe std.oo* InitIteratorFromChars(std.oo* a, char* _Parg, std._Container_base0* _Pstring)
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
        // Same inline-or-heap choice as above, keyed on the capacity at offset 20, but this
        // returns the start of the characters.
        char* data = 8u <= *(uint*)((byte*)a + 20) ? *(char**)a : (char*)a;
        *(char**)b = data;
        return b;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsStringEmpty(std.WideStringHeader* a)
    {
        return *(int*)((byte*)a + 16) == 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsShapeFlagSet(BstShapeEntity* a)
    {
        // Tests bit 2 of the flag word at offset 8, so a value of 4 yields true and 3 yields
        // false.
        return ((*(uint*)((byte*)a + 8) >> 2) & 1u) != 0u;
    }

    internal static unsafe std.WideStringAllocator* IdentityOc(std.WideStringAllocator* a)
    {
        return a;
    }

    internal static unsafe std.WideStringBase* IdentityOa(std.WideStringBase* a)
    {
        return a;
    }

    internal static unsafe void CopyRectangle(CRect* a, tagRECT* srcRect)
    {
        CopyRect((tagRECT*)a, srcRect);
    }

    internal static unsafe void SetMemDcWindow(CGDI_MemDC* a, HWND__* hWnd)
    {
        *(HWND__**)a = hWnd;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsPointerInStringBuffer(std.WideStringHeader* a, char* _Ptr)
    {
        if (_Ptr != null)
        {
            char* data = 8u <= *(uint*)((byte*)a + 20) ? *(char**)a : (char*)a;
            // The range is half-open: a pointer equal to data plus length (the terminator
            // position) counts as outside the buffer.
            if (_Ptr >= data && data + *(int*)((byte*)a + 16) > _Ptr)
            {
                return true;
            }
        }
        return false;
    }

    internal static unsafe uint MeasureWideString(char* _First)
    {
        // An empty string returns 0 before the loop, because the do-while always steps past the
        // first character before testing it.
        if (*_First == '\0')
        {
            return 0u;
        }
        char* end = _First;
        do
        {
            end++;
        } while (*end != '\0');
        // Length excludes the terminator; for "abc" end stops at index 3, giving 3.
        return (uint)(end - _First);
    }

    internal static unsafe std.WideStringHeader* AssignWideString(std.WideStringHeader* a, char* _Ptr)
    {
        return AssignWideChars(a, _Ptr, MeasureWideString(_Ptr));
    }

    internal static unsafe SHTree_Scrollbar* InitScrollbar(SHTree_Scrollbar* a)
    {
        *(HWND__**)a = null;
        *(void**)((byte*)a + 4) = null;
        return a;
    }

    internal static unsafe void DestroyScrollbarNoop(SHTree_Scrollbar* a)
    {
    }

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

    internal static unsafe void ApplyTreeDefaults(SHTree_Setup* a, HWND__* hWnd, void* pRoot)
    {
        // Fills the tree setup with defaults; colours are stored as packed 0xBBGGRR integers, so
        // 0xFFFFFF is white and 0xA9A9A9 a mid grey.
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

    internal static unsafe int GetRendererWidth(ShxImageRenderer* a)
    {
        // Width is right minus left of the rectangle at offsets 16 and 24; an inverted rectangle
        // gives a negative width.
        return *(int*)((byte*)a + 24) - *(int*)((byte*)a + 16);
    }

    internal static unsafe int GetRendererHeight(ShxImageRenderer* a)
    {
        return *(int*)((byte*)a + 28) - *(int*)((byte*)a + 20);
    }

    internal static unsafe int WndProcImageRendererPopup(HWND__* hWnd, uint iMessage, uint wParam, int lParam)
    {
        // These messages are swallowed so the popup does no default painting or background erase;
        // everything else goes to the default window procedure.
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

    internal static unsafe void SetRendererContext(ShxImageRenderer* a, HGLRC__* hRC, HDC__* hDC)
    {
        *(HGLRC__**)((byte*)a + 36) = hRC;
        *(HDC__**)((byte*)a + 40) = hDC;
        *((byte*)a + 32) = 1;
    }

    internal static unsafe void ReleaseRendererContext(ShxImageRenderer* a)
    {
        byte* renderer = (byte*)a;
        // Only contexts this renderer created itself (flag 0) are torn down; borrowed ones are
        // left to their owner.
        if (*(renderer + 32) == 0)
        {
            if (*(HGLRC__**)(renderer + 36) != null)
            {
                HDC__* hDC = *(HDC__**)(renderer + 40);
                // The context is made non-current before deletion, and the saved bitmap is
                // selected back into the DC before the offscreen bitmap is deleted, since a bitmap
                // still selected into a DC cannot be freed.
                wglMakeCurrent(hDC, null);
                wglDeleteContext(*(HGLRC__**)(renderer + 36));
                SelectObject(hDC, *(void**)(renderer + 48));
                DeleteObject(*(void**)(renderer + 44));
                DeleteDC(hDC);
                ReleaseDC(*(HWND__**)(renderer + 52), hDC);
                wglMakeCurrent(null, null);
            }
            *(HGLRC__**)(renderer + 36) = null;
        }
    }

    internal static unsafe void ReleaseStringArg(std.ov* a)
    {
        ReleaseShString((ShString*)a);
    }

    internal static unsafe std.ow* ClearOwNode(std.ow* a)
    {
        eyu((std.pq*)a);
        return a;
    }

    internal static unsafe std.ox* GetOwValueSlot(std.ow* a)
    {
        return (std.ox*)(*(byte**)a + 16);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsOtNotEqual(std.ot* a, std.ot* _Right)
    {
        return *(void**)a != *(void**)_Right;
    }

    internal static unsafe uint GetOyCount(std.oy* a)
    {
        return *(uint*)((byte*)a + 4);
    }

    internal static unsafe std.ow* CopyOyHead(std.oy* a, std.ow* b)
    {
        *(void**)b = *(void**)a;
        return b;
    }

    internal static unsafe std.ou* InitOuContainer(std.ou* a)
    {
        *(void**)a = null;
        *(uint*)((byte*)a + 4) = 0u;
        *(std.pj**)a = AllocateStringTreeHead((std.pl*)a);
        return a;
    }

    internal static unsafe std.oz* ClearOzNode(std.oz* a)
    {
        eyv((std.pr*)a);
        return a;
    }

    internal static unsafe std.pa* GetOzValueSlot(std.oz* a)
    {
        return (std.pa*)(*(byte**)a + 16);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsPbEqual(std.pb* a, std.pb* _Right)
    {
        return *(void**)a != *(void**)_Right;
    }

    internal static unsafe std.oz* CopyPcHead(std.pc* a, std.oz* b)
    {
        *(void**)b = *(void**)a;
        return b;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsPdNotEqual(std.pd* a, std.pd* _Right)
    {
        return *(void**)a != *(void**)_Right;
    }

    internal static unsafe BstMeshBlock** GetPeMeshBlocks(std.pe* a)
    {
        return *(BstMeshBlock***)a;
    }

    internal static unsafe float* AsFloatPointer(cfl.pg* a)
    {
        return (float*)a;
    }

    internal static unsafe float GetVectorLength(cfl.Vector3* a)
    {
        // The squared length is summed in double and rounded to float once, which limits overflow
        // and rounding for large components.
        float lengthSquared = GetVectorLengthSquared(a);
        return (float)Math.Sqrt(lengthSquared);
    }

    internal static unsafe cfl.Vector3* SubtractVectors(cfl.Vector3* a, cfl.Vector3* b, cfl.Vector3* r)
    {
        float* left = (float*)a;
        // The second argument receives the result, a minus r, and is returned; the third argument
        // is the subtrahend.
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

    internal static unsafe std.ox* IdentityOx(std.ox* _Val)
    {
        return _Val;
    }

    internal static unsafe std.ox* GetOwValueSlotAlt(std.ow* a)
    {
        return (std.ox*)(*(byte**)a + 16);
    }

    internal static unsafe std.ow* InitOwFromNode(std.ow* a, std.pj* _Pnode, std.pk* _Plist)
    {
        *(std.pj**)a = _Pnode;
        return a;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsOtEqual(std.ot* a, std.ot* _Right)
    {
        return *(void**)a == *(void**)_Right;
    }

    internal static unsafe std.ot* ClearOtNode(std.ot* a)
    {
        eyu((std.pq*)a);
        return a;
    }

    internal static unsafe uint* GetPlSizeSlot(std.pl* a)
    {
        return (uint*)((byte*)a + 4);
    }

    internal static unsafe std.pj** GetPlRootSlot(std.pl* a)
    {
        return (std.pj**)a;
    }

    internal static unsafe std.pk* AsPkPointer(std.pl* a)
    {
        return (std.pk*)a;
    }

    internal static unsafe void FreeTreeHead(std.pl* a)
    {
        FreeArray(*(void**)a, 1u, 44u);
    }

    internal static unsafe std.pj** GetOyRootSlot(std.oy* a)
    {
        return *(std.pj***)a;
    }

    internal static unsafe std.oy* InitOyContainer(std.oy* a, std.pm* _Parg)
    {
        *(void**)a = null;
        *(uint*)((byte*)a + 4) = 0u;
        *(std.pj**)a = AllocateStringTreeHead((std.pl*)a);
        return a;
    }

    internal static unsafe std.pa* GetOzValueSlotAlt(std.oz* a)
    {
        return (std.pa*)(*(byte**)a + 16);
    }

    internal static unsafe std.oz* InitOzFromNode(std.oz* a, std.pn* _Pnode, std.po* _Plist)
    {
        *(std.pn**)a = _Pnode;
        return a;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsPbEqualAlt(std.pb* a, std.pb* _Right)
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

    internal static unsafe std.pn** GetPcRootSlot(std.pc* a)
    {
        return *(std.pn***)a;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsPdEqual(std.pd* a, std.pd* _Right)
    {
        return *(void**)a == *(void**)_Right;
    }

    internal static unsafe BstMeshBlock** GetPdMeshBlocks(std.pd* a)
    {
        return *(BstMeshBlock***)a;
    }

    internal static unsafe std.pe* AdvancePeSlot(std.pe* a)
    {
        (*(BstMeshBlock***)a)++;
        return a;
    }

    internal static unsafe float GetVectorLengthSquared(cfl.Vector3* a)
    {
        float* v = (float*)a;
        double x = v[0];
        double y = v[1];
        double z = v[2];
        return (float)(x * x + y * y + z * z);
    }

    internal static unsafe cfl.Vector3* DivideVector(cfl.Vector3* a, cfl.Vector3* b, float s)
    {
        float* source = (float*)a;
        float* result = (float*)b;
        // Dividing by zero gives infinities or NaN rather than throwing.
        result[0] = source[0] / s;
        result[1] = source[1] / s;
        result[2] = source[2] / s;
        return b;
    }

    internal static unsafe std.pu* AsPuPointer(std.ps* a)
    {
        return (std.pu*)a;
    }

    internal static unsafe std.pk* AsPkPointerFromPu(std.pu* a)
    {
        return (std.pk*)a;
    }

    internal static unsafe std.ox* GetOtValueSlot(std.ot* a)
    {
        return (std.ox*)(*(byte**)a + 16);
    }

    internal static unsafe std.ot* InitOtFromNode(std.ot* a, std.pj* _Pnode, std.pk* _Plist)
    {
        *(std.pj**)a = _Pnode;
        return a;
    }

    internal static unsafe std.pj** AsPjPointer(std.pl* a)
    {
        return (std.pj**)a;
    }

    internal static unsafe std.pk* AsPkPointerAlt(std.pl* a)
    {
        return (std.pk*)a;
    }

    internal static unsafe void FreeNode(std.pl* a, std.pj* _Pnode)
    {
        FreeArray(_Pnode, 1u, 44u);
    }

    internal static unsafe std.pl* InitPlContainer(std.pl* a, std.pm* _Parg)
    {
        *(void**)a = null;
        *(uint*)((byte*)a + 4) = 0u;
        *(std.pj**)a = AllocateStringTreeHead(a);
        return a;
    }

    internal static unsafe std.pj** AsPjSlot(std.pj* _Pnode)
    {
        return (std.pj**)_Pnode;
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

    internal static unsafe void NoOpPdAssign(std.pd* a, std.pd* other)
    {
    }

    internal static unsafe std.pd* AdvancePdSlot(std.pd* a)
    {
        (*(BstMeshBlock***)a)++;
        return a;
    }

    internal static unsafe std.pq* InitPqFromNode(std.pq* a, std.pj* _Pnode, std.pk* _Plist)
    {
        *(std.pj**)a = _Pnode;
        return a;
    }

    internal static unsafe std.pr* InitPrFromNode(std.pr* a, std.pn* _Pnode, std.po* _Plist)
    {
        *(std.pn**)a = _Pnode;
        return a;
    }

    internal static unsafe std.pu* AsPuPointerAlt(std.ps* a)
    {
        return (std.pu*)a;
    }

    internal static unsafe std.pk* AsPkPointerFromPuAlt(std.pu* a)
    {
        return (std.pk*)a;
    }

    internal static unsafe std.ox* GetPjValueSlot(std.pj* _Pnode)
    {
        return (std.ox*)((byte*)_Pnode + 16);
    }

    internal static unsafe std.pj** GetPjRightSlot(std.pj* _Pnode)
    {
        return (std.pj**)((byte*)_Pnode + 8);
    }

    internal static unsafe std.pj** GetPjLeftSlot(std.pj* _Pnode)
    {
        return (std.pj**)((byte*)_Pnode + 4);
    }

    internal static unsafe std.pj** GetPjParentSlot(std.pj* _Pnode)
    {
        return (std.pj**)_Pnode;
    }

    internal static unsafe sbyte* GetPjIsNilFlag(std.pj* _Pnode)
    {
        return (sbyte*)((byte*)_Pnode + 13);
    }

    internal static unsafe void FreeNodeArray(std.qa* a, std.pj* _Ptr, uint _Count)
    {
        FreeArray(_Ptr, _Count, 44u);
    }

    internal static unsafe std.qa* AsQaPointer(std.pl* a)
    {
        return (std.qa*)a;
    }

    internal static unsafe void InitPlHead(std.pl* a)
    {
        *(std.pj**)a = AllocateStringTreeHead(a);
    }

    internal static unsafe std.pj** GetPjRightSlotAlt(std.pj* _Pnode)
    {
        return (std.pj**)((byte*)_Pnode + 8);
    }

    internal static unsafe std.pj** GetPjLeftSlotAlt(std.pj* _Pnode)
    {
        return (std.pj**)((byte*)_Pnode + 4);
    }

    internal static unsafe std.pa* GetPnValueSlot(std.pn* _Pnode)
    {
        return (std.pa*)((byte*)_Pnode + 16);
    }

    internal static unsafe std.pn** GetPnRightSlot(std.pn* _Pnode)
    {
        return (std.pn**)((byte*)_Pnode + 8);
    }

    internal static unsafe std.pn** GetPnLeftSlot(std.pn* _Pnode)
    {
        return (std.pn**)((byte*)_Pnode + 4);
    }

    internal static unsafe std.pn** GetPnParentSlot(std.pn* _Pnode)
    {
        return (std.pn**)_Pnode;
    }

    internal static unsafe sbyte* GetPnIsNilFlag(std.pn* _Pnode)
    {
        return (sbyte*)((byte*)_Pnode + 13);
    }

    internal static unsafe std.pj* GetPqRoot(std.pq* a)
    {
        return *(std.pj**)a;
    }

    internal static unsafe std.qa* AsQaPointerFromPu(std.pu* a)
    {
        return (std.qa*)a;
    }

    internal static unsafe void FreeNodeArrayAlt(std.qb* a, std.pj* _Ptr, uint _Count)
    {
        FreeArray(_Ptr, _Count, 44u);
    }

    internal static unsafe uint* GetPlSizeSlotAlt(std.pl* a)
    {
        return (uint*)((byte*)a + 4);
    }

    internal static unsafe std.ox* GetPjValueSlotAlt(std.pj* _Pnode)
    {
        return (std.ox*)((byte*)_Pnode + 16);
    }

    internal static unsafe sbyte* GetPjIsNilFlagAlt(std.pj* _Pnode)
    {
        return (sbyte*)((byte*)_Pnode + 13);
    }

    internal static unsafe sbyte* GetPjColorFlag(std.pj* _Pnode)
    {
        return (sbyte*)((byte*)_Pnode + 12);
    }

    internal static unsafe std.pj** GetOyLeftSlot(std.oy* a)
    {
        return (std.pj**)(*(byte**)a + 4);
    }

    internal static unsafe std.pj** GetOyRightSlot(std.oy* a)
    {
        return (std.pj**)(*(byte**)a + 8);
    }

    internal static unsafe void FreeTreeNodes(std.oy* a, std.pj* _Rootnode)
    {
        std.pj* node = _Rootnode;
        // Walks the right spine iteratively and recurses only on the child at offset 8, until a
        // node whose is-nil byte (offset 13) is set, so the sentinel head is never freed here.
        while (*(sbyte*)((byte*)node + 13) == 0)
        {
            FreeTreeNodes(a, *(std.pj**)((byte*)node + 8));
            // The offset 0 link is read before the node is freed, since the node memory is invalid
            // afterwards.
            std.pj* next = *(std.pj**)node;
            // Each 44-byte node holds its string value at offset 16, which must be released before
            // the node itself.
            ReleaseShString((ShString*)((byte*)node + 16));
            FreeArray(node, 1u, 44u);
            node = next;
        }
    }

    internal static unsafe sbyte* GetPjColorFlagAlt(std.pj* _Pnode)
    {
        return (sbyte*)((byte*)_Pnode + 12);
    }

    internal static unsafe std.pj* AllocateNodes(std.qa* a, uint _Count)
    {
        return (std.pj*)AllocateArray(_Count, 44u, true);
    }

    internal static unsafe std.pj* AllocateNodesAlt(std.qb* a, uint _Count)
    {
        return (std.pj*)AllocateArray(_Count, 44u, true);
    }

    internal static unsafe ShString* AssignShString(ShString* a, char* _off)
    {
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

    internal static unsafe std.ox* IdentityOxAlt(std.ox* _Val)
    {
        return _Val;
    }

    internal static unsafe std.pj** IdentityPjSlot(std.pj** _Val)
    {
        return _Val;
    }

    internal static unsafe void NoOpDeallocateSlot(std.qa* a, std.pj** _Ptr)
    {
    }

    internal static unsafe std.ps* InitPsFromArgs(std.ps* a, std._One_then_variadic_args_t tag, std.pm* _Val1, std._Zero_then_variadic_args_t* b)
    {
        *(void**)a = null;
        *(uint*)((byte*)a + 4) = 0u;
        return a;
    }

    internal static unsafe void DestroyOxValue(std.qa* a, std.ox* _Ptr)
    {
        ReleaseShString((ShString*)_Ptr);
    }

    internal static unsafe void ConstructPjSlot(std.qa* a, std.pj** _Ptr, std.pj** b)
    {
        // A null destination slot is skipped rather than written.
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

    internal static unsafe std.ov* IdentityOv(std.ov* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void NoOpDeallocateSlotAlt(std.qb* _Al, std.pj** _Ptr)
    {
    }

    internal static unsafe std.pm* IdentityPm(std.pm* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.pu* InitPuEmpty(std.pu* a, std._Zero_then_variadic_args_t tag)
    {
        *(void**)a = null;
        *(uint*)((byte*)a + 4) = 0u;
        return a;
    }

    internal static unsafe void DestroyOxValueAlt(std.qb* _Al, std.ox* _Ptr)
    {
        ReleaseShString((ShString*)_Ptr);
    }

    internal static unsafe std.pj** IdentityPjSlotAlt(std.pj** _Arg)
    {
        return _Arg;
    }

    internal static unsafe void ConstructPjSlotAlt(std.qb* _Al, std.pj** _Ptr, std.pj** a)
    {
        if (_Ptr != null)
        {
            *_Ptr = *a;
        }
    }

    internal static unsafe std.pk* InitPkEmpty(std.pk* a)
    {
        *(void**)a = null;
        *(uint*)((byte*)a + 4) = 0u;
        return a;
    }

    internal static unsafe std.qa* IdentityQa(std.qa* a)
    {
        return a;
    }

    internal static unsafe std.qb* IdentityQb(std.qb* a)
    {
        return a;
    }

    internal static unsafe std.qd* BuildOyResult(std.oy* a, std.qd* b, std.ov* c)
    {
        std.pj* node = BuyStringTreeNode((std.pl*)a, c);
        InsertStringTreeNode(a, b, false, (std.ox*)((byte*)node + 16), node);
        return b;
    }

    internal static unsafe void NoOpDeallocateSlotB(std.qb* a, std.pj** _Ptr)
    {
    }

    internal static unsafe void DestroyOxValueB(std.qb* a, std.ox* _Ptr)
    {
        ReleaseShString((ShString*)_Ptr);
    }

    internal static unsafe void ConstructPjSlotB(std.qb* a, std.pj** _Ptr, std.pj** b)
    {
        if (_Ptr != null)
        {
            *_Ptr = *b;
        }
    }

    internal static unsafe void* DeleteStringNode(std.ox* a, uint flags)
    {
        ReleaseShString((ShString*)a);
        // Bit 0 of flags asks for the 28-byte block itself to be freed after its string is
        // released; without it only the contents are destroyed.
        if ((flags & 1u) != 0u)
        {
            delete((void*)a, 28u);
        }
        return (void*)a;
    }

    internal static unsafe void DestroyStringValue(std.ox* a)
    {
        ReleaseShString((ShString*)a);
    }

    internal static unsafe std.ow* ClearOwNodeAlt(std.ow* a)
    {
        fct((std.pq*)a);
        return a;
    }

    internal static unsafe std.pm* AsPmPointer(std.pl* a)
    {
        return (std.pm*)a;
    }

    internal static unsafe void FreeNodeAlt(std.pl* a, std.pj* _Pnode)
    {
        FreeArray(_Pnode, 1u, 44u);
    }

    internal static unsafe ShString* GetNodeStringValue(std.oy* a, std.pj* _Pnode)
    {
        return (ShString*)((byte*)_Pnode + 16);
    }

    internal static unsafe ShString* AsShStringFromOx(std.oy* a, std.ox* _Val)
    {
        return (ShString*)_Val;
    }

    internal static unsafe void ReplaceNodeValue(std.oy* a, std.pj* _Newnode)
    {
        ReleaseShString((ShString*)((byte*)_Newnode + 16));
        FreeArray(_Newnode, 1u, 44u);
    }

    internal static unsafe std.pm* AsPmPointerAlt(std.ps* a)
    {
        return (std.pm*)a;
    }

    internal static unsafe std.ot* ClearOtNodeAlt(std.ot* a)
    {
        fct((std.pq*)a);
        return a;
    }

    internal static unsafe std.ox* IdentityOxB(std.ox* _Arg)
    {
        return _Arg;
    }

    internal static unsafe ShString* AsShStringFromOxAlt(std.ox* _Val)
    {
        return (ShString*)_Val;
    }

    internal static unsafe uint GetOyHashCode(std.oy* a)
    {
        // Every instance returns the same constant, so all allocators of this kind compare as
        // interchangeable.
        return 97612893u;
    }

    internal static unsafe uint GetQaHashCode(std.qa* a, std.NilTag nil)
    {
        return 97612893u;
    }

    internal static unsafe std.qa* AsQaPointerAlt(std.pl* a)
    {
        return (std.qa*)a;
    }

    internal static unsafe std.qa* AsQaPointerFromPuAlt(std.pu* a)
    {
        return (std.qa*)a;
    }

    internal static unsafe uint GetQbHashCode(std.qb* _Al)
    {
        return 97612893u;
    }

    internal static unsafe uint GetQbHashCodeAlt(std.qb* a)
    {
        return 97612893u;
    }

    internal static unsafe std.pj* ReturnNodeArg(std.oy* a, std.pj* _Node, std.ox* value)
    {
        return _Node;
    }

    internal static unsafe std.ow* IdentityOwB(std.ow* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.ow* IdentityOwC(std.ow* _Arg)
    {
        return _Arg;
    }

    internal static unsafe ShString* IdentityShStringB(ShString* _Arg)
    {
        return _Arg;
    }

    internal static unsafe BstNode** IdentityBstNodeSlot(BstNode** _Arg)
    {
        return _Arg;
    }
}
