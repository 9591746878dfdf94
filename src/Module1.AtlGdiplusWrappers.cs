/*
 * Thin static helpers that work on raw pointers into native-layout structures and read fields at
 * fixed offsets, casting pointer-sized fields through int, so they assume 4-byte pointers. The
 * GDI+ wrappers read a native handle from the object's second int and write any failing status
 * into its third int. ATL-style helpers move or attach handles, copy BSTRs and VARIANTs, and start
 * or stop critical sections and GDI+, and each mapping of a Win32 error to an HRESULT uses the
 * same bit pattern. Small float routines add 3-vectors and multiply or reset 4×4 matrices stored
 * as 16 row-major floats. Accessors for three-pointer vector storage of PMI items sit beside
 * FreeArray calls that pass a fixed element size for each item type.
 */
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Each of the four trig wrappers widens the float to double, calls Math.Sin or Math.Cos and
    /// rounds back to float, so sinf and sin give the same result, as do cosf and cos.
    /// </summary>
    internal static float sinf(float _X)
    {
        return (float)Math.Sin(_X);
    }
    internal static float sin(float _Xx)
    {
        return (float)Math.Sin(_Xx);
    }
    internal static float cosf(float _X)
    {
        return (float)Math.Cos(_X);
    }
    internal static float cos(float _Xx)
    {
        return (float)Math.Cos(_Xx);
    }
    /// <summary>
    /// These casts reinterpret the pointer at the same address and read or convert nothing, so the
    /// caller must know the two layouts share their leading fields.
    /// </summary>
    internal static unsafe std.po* CastPzToPo(std.pz* self) {
        return (std.po*)self;
    }
    internal static unsafe std.pz* CastPwToPz(std.pw* self) {
        return (std.pz*)self;
    }
    internal static unsafe std.po* CastPpToPo(std.pp* self) {
        return (std.po*)self;
    }
    /// <summary>
    /// Adds the floats at byte offsets 0, 4 and 8 component by component (other plus self) into
    /// result and returns result. Each component is read before its own store, so result may be the
    /// same vector as self or other. Example: self (1,2,3) and other (4,5,6) write (5,7,9).
    /// </summary>
    internal static unsafe cfl.Vector3* AddVector3(cfl.Vector3* self, cfl.Vector3* result, cfl.Vector3* other) {
        *(float*)result = (float)(*(float*)other + *(float*)self);
        *(float*)((nint)result + 4) = (float)(*(float*)((nint)other + 4) + *(float*)((nint)self + 4));
        *(float*)((nint)result + 8) = (float)(*(float*)((nint)other + 8) + *(float*)((nint)self + 8));
        return result;
    }
    internal static void NoOp() {
        return;
    }
    /// <summary>
    /// The native image handle is the second int of the wrapper. On failure the status is stored in
    /// the third int and returned. On success that slot is left as it was, so it holds the most
    /// recent failure, not the outcome of the last call.
    /// </summary>
    internal static unsafe Gdiplus.Status SaveImageToStream(Gdiplus.Image* self, IStream* stream, _GUID* clsidEncoder, Gdiplus.EncoderParameters* encoderParams) {
        Gdiplus.Status status;
        Gdiplus.Status result;

        status = GdipSaveImageToStream(*((int*)self + 1), stream, clsidEncoder, encoderParams);
        if ( status != Gdiplus.Status.Ok )
        {
            *((int*)self + 2) = (int)status;
            result = status;
        }
        else
        {
            result = Gdiplus.Status.Ok;
        }
        return result;
    }
    /// <summary>
    /// Follows the SaveImageToStream pattern, but the encoder writes to the named file rather than
    /// to a stream.
    /// </summary>
    internal static unsafe Gdiplus.Status SaveImageToFile(Gdiplus.Image* self, char* filename, _GUID* clsidEncoder, Gdiplus.EncoderParameters* encoderParams) {
        Gdiplus.Status status;
        Gdiplus.Status result;

        status = GdipSaveImageToFile(*((int*)self + 1), filename, clsidEncoder, encoderParams);
        if ( status != Gdiplus.Status.Ok )
        {
            *((int*)self + 2) = (int)status;
            result = status;
        }
        else
        {
            result = Gdiplus.Status.Ok;
        }
        return result;
    }
    /// <summary>
    /// Follows the same status pattern. The rotation or flip changes the native image in place,
    /// with no copy.
    /// </summary>
    internal static unsafe Gdiplus.Status RotateFlipImage(Gdiplus.Image* self, Gdiplus.RotateFlipType rotateFlipType) {
        Gdiplus.Status status;
        Gdiplus.Status result;

        status = GdipImageRotateFlip(*((int*)self + 1), rotateFlipType);
        if ( status != Gdiplus.Status.Ok )
        {
            *((int*)self + 2) = (int)status;
            result = status;
        }
        else
        {
            result = Gdiplus.Status.Ok;
        }
        return result;
    }
    /// <summary>
    /// Takes the BitmapData filled by an earlier successful LockBitmapBits on the same bitmap. That
    /// structure carries the lock between the two calls, so each successful lock needs exactly one
    /// matching unlock.
    /// </summary>
    internal static unsafe Gdiplus.Status UnlockBitmapBits(Gdiplus.Bitmap* self, Gdiplus.BitmapData* lockedBitmapData) {
        Gdiplus.Status status;
        Gdiplus.Status result;

        status = GdipBitmapUnlockBits(*((int*)self + 1), lockedBitmapData);
        if ( status != Gdiplus.Status.Ok )
        {
            *((int*)self + 2) = (int)status;
            result = status;
        }
        else
        {
            result = Gdiplus.Status.Ok;
        }
        return result;
    }
    /// <summary>
    /// Passes rect, flags and pixel format through unchanged and lets GDI+ fill lockedBitmapData. A
    /// failure is recorded in the bitmap's status slot, so on failure the data should not be used
    /// or unlocked.
    /// </summary>
    internal static unsafe Gdiplus.Status LockBitmapBits(Gdiplus.Bitmap* self, Gdiplus.Rect* rect, uint flags, int format, Gdiplus.BitmapData* lockedBitmapData) {
        Gdiplus.Status status;
        Gdiplus.Status result;

        status = GdipBitmapLockBits(*((int*)self + 1), rect, flags, format, lockedBitmapData);
        if ( status != Gdiplus.Status.Ok )
        {
            *((int*)self + 2) = (int)status;
            result = status;
        }
        else
        {
            result = Gdiplus.Status.Ok;
        }
        return result;
    }
    /// <summary>
    /// Follows the same status pattern. The DPI values go to GDI+ unchecked.
    /// </summary>
    internal static unsafe Gdiplus.Status SetBitmapResolution(Gdiplus.Bitmap* self, float xdpi, float ydpi) {
        Gdiplus.Status status;
        Gdiplus.Status result;

        status = GdipBitmapSetResolution(*((int*)self + 1), xdpi, ydpi);
        if ( status != Gdiplus.Status.Ok )
        {
            *((int*)self + 2) = (int)status;
            result = status;
        }
        else
        {
            result = Gdiplus.Status.Ok;
        }
        return result;
    }
    /// <summary>
    /// Returns the address of float i counting from x, with no bounds check. For a three-float
    /// vector only i = 0, 1, 2 address its own components.
    /// </summary>
    internal static unsafe float* GetVectorElementPtr(cfl.Vector3* self, int i) {
        return i + (float*)self;
    }
    /// <summary>
    /// Computes the row-major product self × other into result, one element per iteration for
    /// indices 0 through 15. Example: index 6 takes row 1 of self (elements 4–7) and column 2 of
    /// other (elements 2, 6, 10, 14).
    /// </summary>
    internal static unsafe cfl.Matrix4x4* MultiplyMatrices(cfl.Matrix4x4* self, cfl.Matrix4x4* result, cfl.Matrix4x4* other) {
        float* left = (float*)self;
        float* right = (float*)other;
        float* output = (float*)result;
        int index = 0;

        do
        {
            // Clearing the low two bits gives the offset of the row start, and the low two bits
            // give the column. Example: index 13 gives row offset 12 and column 1.
            int row = index >> 2 << 2;
            int column = index & 3;
            // The four products are summed in double and rounded to float once. Output elements
            // are stored while inputs are still being read, so result should not share memory with
            // self or other.
            output[index] = (float)((double)right[column + 4] * left[row + 1]
                                  + (double)right[column] * left[row]
                                  + (double)right[column + 8] * left[row + 2]
                                  + (double)right[column + 12] * left[row + 3]);
            ++index;
        }
        while ( index < 16 );
        return result;
    }
    /// <summary>
    /// Writes 1 where index % 5 == 0, which is indices 0, 5, 10 and 15, the diagonal of a 4×4
    /// matrix. Every other element gets 0.
    /// </summary>
    internal static unsafe cfl.Matrix4x4* SetIdentityMatrix(cfl.Matrix4x4* self) {
        float* element = (float*)self;
        int index = 0;

        do
        {
            element[index] = index % 5 == 0 ? 1f : 0f;
            ++index;
        }
        while ( index < 16 );
        return self;
    }
    internal static unsafe cfl.Matrix4x4* PassThroughMatrix(cfl.Matrix4x4* self) {
        return self;
    }
    /// <summary>
    /// Stores x, y and z at byte offsets 0, 4 and 8 and returns self so calls can be chained.
    /// </summary>
    internal static unsafe cfl.Vector3* SetVector3(cfl.Vector3* self, float x, float y, float z) {
        *(float*)self = x;
        *(float*)((nint)self + 4) = y;
        *(float*)((nint)self + 8) = z;
        return self;
    }
    /// <summary>
    /// Call GetImageEncodersSize first to learn the count and the byte size, then pass both here
    /// with a buffer of at least size bytes.
    /// </summary>
    internal static unsafe Gdiplus.Status GetImageEncoders(uint numEncoders, uint size, Gdiplus.ImageCodecInfo* encoders) {
        return GdipGetImageEncoders(numEncoders, size, encoders);
    }
    internal static unsafe Gdiplus.Status GetImageEncodersSize(uint* numEncoders, uint* size) {
        return GdipGetImageEncodersSize(numEncoders, size);
    }
    /// <summary>
    /// Values that are zero or negative as signed ints are returned unchanged. Positive codes keep
    /// their low 16 bits, ORed with 0x80070000. Example: 5 becomes 0x80070005, which is
    /// -2147024891.
    /// </summary>
    internal static int HRESULT_FROM_WIN32(uint x) {
        return (int)x <= 0 ? (int)x : (int)(x & 65535u | 2147942400u);
    }
    /// <summary>
    /// Multiplies in 64 bits so the true product is always available for the range check. Example:
    /// 65535 × 65537 = 4294967295 fits and is written with result 0, while 65536 × 65536 = 2^32
    /// does not fit, leaves *piResult unchanged and returns the negative code.
    /// </summary>
    internal static unsafe int TryMultiplyUInt32(uint* piResult, uint iLeft, uint iRight) {
        ulong product;
        int result;

        result = -2147024362;
        product = (ulong)iRight * iLeft;
        if ( product <= 0xFFFFFFFF )
        {
            *piResult = (uint)product;
            result = 0;
        }
        return result;
    }
    /// <summary>
    /// Same logic and results as TryMultiplyUInt32.
    /// </summary>
    internal static unsafe int TryMultiplyUInt32Safe(uint* piResult, uint iLeft, uint iRight) {
        ulong product;
        int result;

        result = -2147024362;
        product = (ulong)iRight * iLeft;
        if ( product <= 0xFFFFFFFF )
        {
            *piResult = (uint)product;
            result = 0;
        }
        return result;
    }
    /// <summary>
    /// Raises the structured exception with no argument array: the count is 0 and the pointer is
    /// null.
    /// </summary>
    internal static unsafe void RaiseSehException(uint dwExceptionCode, uint dwExceptionFlags) {
        RaiseException(dwExceptionCode, dwExceptionFlags, 0u, null);
    }
    /// <summary>
    /// -2147024882 is raised through AfxThrowMemoryException. Every other value, success codes
    /// included, goes to AfxThrowOleException, so callers must test for failure before calling.
    /// </summary>
    internal static void ThrowOnFailure(int hr) {
        if ( hr == -2147024882 )
        {
            AfxThrowMemoryException();
        }
        AfxThrowOleException(hr);
    }
    internal static unsafe void ResetCriticalSection(ATL.CComCriticalSection* self) {
        return;
    }
    /// <summary>
    /// Returns 0 on success. On failure it turns GetLastError into an HRESULT with the same mapping
    /// as HRESULT_FROM_WIN32, written inline.
    /// </summary>
    internal static unsafe int InitCriticalSectionChecked(ATL.CComCriticalSection* self) {
        uint lastError;
        int result;

        result = 0;
        if ( InitializeCriticalSectionEx((_RTL_CRITICAL_SECTION*)self, 0u, 0u) == 0 )
        {
            lastError = GetLastError();
            result = (int)lastError <= 0 ? (int)lastError : (int)(lastError & 65535u | 2147942400u);
        }
        return result;
    }
    /// <summary>
    /// Always reports 0. The critical section must not be entered again afterwards.
    /// </summary>
    internal static unsafe int FreeCriticalSection(ATL.CComCriticalSection* self) {
        DeleteCriticalSection((_RTL_CRITICAL_SECTION*)self);
        return 0;
    }
    /// <summary>
    /// The module instance handle is the second int of the module object.
    /// </summary>
    internal static unsafe HINSTANCE__* GetModuleInstance(ATL.CAtlBaseModule* self) {
        return (HINSTANCE__*)*((int*)self + 1);
    }
    /// <summary>
    /// The heap handle is the second int of the heap wrapper. Flags are 0, and a failed
    /// allocation's return value is passed straight back.
    /// </summary>
    internal static unsafe void* HeapAllocate(ATL.CWin32Heap* self, uint nBytes) {
        return HeapAlloc(*((int*)self + 1), 0u, nBytes);
    }
    /// <summary>
    /// A null pointer is skipped, so freeing null is allowed.
    /// </summary>
    internal static unsafe void HeapFreeBlock(ATL.CWin32Heap* self, void* p) {
        if ( p != null )
        {
            HeapFree(*((int*)self + 1), 0u, p);
        }
    }
    internal static unsafe uint HeapBlockSize(ATL.CWin32Heap* self, void* p) {
        return HeapSize(*((int*)self + 1), 0u, p);
    }
    /// <summary>
    /// Stores the duplicate into self even when it is null. It throws the memory failure only when
    /// the source held a string and duplication returned null, so copying a null BSTR yields null
    /// without error.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe ATL.CComBSTR* CopyBstrFrom(ATL.CComBSTR* self, ATL.CComBSTR* src) {
        char* copy;

        copy = DuplicateBstr(src);
        *(int*)self = (int)copy;
        if ( *(int*)src != 0 && copy == null )
        {
            ThrowOnFailure(-2147024882);
        }
        return self;
    }
    /// <summary>
    /// A null source returns null with no allocation. Otherwise the copy uses the byte length,
    /// which keeps embedded null characters and an odd byte count.
    /// </summary>
    internal static unsafe char* DuplicateBstr(ATL.CComBSTR* self) {
        uint bstr;

        bstr = (uint)*(int*)self;
        if ( bstr == 0u )
        {
            return null;
        }
        return SysAllocStringByteLen(*(int*)self, SysStringByteLen(bstr));
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsBstrEmpty(ATL.CComBSTR* self) {
        return *(int*)self == 0;
    }
    /// <summary>
    /// The destination's type field is set to VT_EMPTY before VariantCopy, so the copy does not
    /// treat the uninitialised destination as an old value to clear. On failure the variant becomes
    /// VT_ERROR holding hr at byte offset 8, and then the error is thrown.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe ATL.CComVariant* CopyVariant(ATL.CComVariant* self, ATL.CComVariant* varSrc) {
        int hr;

        *(short*)self = (short)VarEnum.VT_EMPTY;
        hr = VariantCopy((tagVARIANT*)self, (tagVARIANT*)varSrc);
        if ( hr < 0 )
        {
            *(short*)self = (short)VarEnum.VT_ERROR;
            *((int*)self + 2) = hr;
            ThrowOnFailure(hr);
        }
        return self;
    }
    /// <summary>
    /// Returns VariantCopy's HRESULT without throwing and without marking self as VT_ERROR, unlike
    /// AssignVariant.
    /// </summary>
    internal static unsafe int CopyVariantFrom(ATL.CComVariant* self, tagVARIANT* pSrc) {
        return VariantCopy((tagVARIANT*)self, pSrc);
    }
    /// <summary>
    /// Does not set VT_EMPTY first, so self must already hold a valid VARIANT. On failure it is
    /// marked VT_ERROR with hr at byte offset 8, and then the error is thrown.
    /// </summary>
    internal static unsafe void AssignVariant(ATL.CComVariant* self, tagVARIANT* pSrc) {
        int hr;

        hr = VariantCopy((tagVARIANT*)self, pSrc);
        if ( hr < 0 )
        {
            *(short*)self = (short)VarEnum.VT_ERROR;
            *((int*)self + 2) = hr;
            ThrowOnFailure(hr);
        }
    }
    /// <summary>
    /// Zeroes the first three ints and the two 16-bit values at byte offset 16, and sets the fourth
    /// int to 2.
    /// </summary>
    internal static unsafe ATL.CNilStringData* InitNilStringData(ATL.CNilStringData* self) {
        *(int*)self = 0;
        *((int*)self + 3) = 2;
        *((int*)self + 1) = 0;
        *((int*)self + 2) = 0;
        *((short*)self + 8) = 0;
        *((short*)self + 9) = 0;
        return self;
    }
    /// <summary>
    /// Stores the manager pointer in the first int, the slot InitNilStringData clears.
    /// </summary>
    internal static unsafe void SetStringMgr(ATL.CNilStringData* self, ATL.IAtlStringMgr* pMgr) {
        *((int*)self + 0) = (int)pMgr;
    }
    /// <summary>
    /// Copies the whole 64-bit value in one assignment.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe ATL.CFileTimeSpan* CopyFileTimeSpan(ATL.CFileTimeSpan* self, ATL.CFileTimeSpan* span) {
        *(long*)self = *(long*)span;
        return self;
    }
    internal static int _AfxInitManaged() {
        return 0;
    }
    /// <summary>
    /// Copies only the string member at byte offset 20, through CopyConstructCString. All other
    /// bytes of self stay as they were.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe CArchive* CopyArchive(CArchive* self, CArchive* arSrc) {
        CopyConstructCString((ATL.CopyableValue4*)((nint)self + 20), (ATL.CopyableValue4*)((nint)arSrc + 20));
        return self;
    }
    /// <summary>
    /// Returns self unchanged. Nothing is copied from dcSrc.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe CDumpContext* CopyDumpContext(CDumpContext* self, CDumpContext* dcSrc) {
        return self;
    }
    /// <summary>
    /// Moves ownership: the source handle is read, the source is zeroed, then the value is stored
    /// in self, so only one wrapper holds the handle. Self's previous value is overwritten without
    /// being closed.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe ATL.CHandle* MoveHandle(ATL.CHandle* self, ATL.CHandle* h) {
        int handle;

        handle = *(int*)h;
        *(int*)h = 0;
        *(int*)self = handle;
        return self;
    }
    /// <summary>
    /// Overwrites self's handle slot directly. Any handle already held is not closed.
    /// </summary>
    internal static unsafe void AttachHandle(ATL.CHandle* self, void* h) {
        *(int*)self = (int)h;
    }
    /// <summary>
    /// Returns the held handle and zeroes the slot, so the wrapper no longer owns it and the caller
    /// must close it.
    /// </summary>
    internal static unsafe void* DetachHandle(ATL.CHandle* self) {
        void* result;
        result = *(void**)self;
        *(int*)self = 0;
        return result;
    }
    internal static unsafe ATL.CAtlReleaseManagedClassFactories* GetReleaseFactories(ATL.CAtlReleaseManagedClassFactories* self) {
        return self;
    }
    /// <summary>
    /// Queues ReleaseManagedClassFactoriesAtExit to run through _atexit_m.
    /// </summary>
    internal static unsafe void RegisterExitHandler() {
        _atexit_m(&ReleaseManagedClassFactoriesAtExit);
    }
    /// <summary>
    /// The key wrapper is three ints: the key handle, the 32-bit value copied as samWow64, and the
    /// transaction manager pointer. All three are copied into self and zeroed in key, so the source
    /// no longer owns the handle.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe ATL.CRegKey* MoveRegKey(ATL.CRegKey* self, ATL.CRegKey* key) {
        void* hKey;
        ATL.CAtlTransactionManager* transactionManager;
        int samWow64;

        samWow64 = *((int*)key + 1);
        transactionManager = *((ATL.CAtlTransactionManager**)key + 2);
        hKey = *(void**)key;
        *(int*)key = 0;
        *((int*)key + 1) = 0;
        *((int*)key + 2) = 0;
        *(int*)self = (int)hKey;
        *((int*)self + 1) = samWow64;
        *((int*)self + 2) = (int)transactionManager;
        return self;
    }
    /// <summary>
    /// Returns the key handle and zeroes all three fields, so the caller now owns the key.
    /// </summary>
    internal static unsafe HKEY__* DetachRegKey(ATL.CRegKey* self) {
        HKEY__* result;

        result = (HKEY__*)*(int*)self;
        *(int*)self = 0;
        *((int*)self + 1) = 0;
        *((int*)self + 2) = 0;
        return result;
    }
    /// <summary>
    /// Takes hKey and clears the other two fields, so no earlier transaction manager or samWow64
    /// value remains.
    /// </summary>
    internal static unsafe void AttachRegKey(ATL.CRegKey* self, HKEY__* hKey) {
        *(int*)self = (int)hKey;
        *((int*)self + 1) = 0;
        *((int*)self + 2) = 0;
    }
    /// <summary>
    /// Rejects a null pointer and a structure whose first int is not 44, both with the same
    /// negative code. Otherwise it zeroes the eighth int and starts the critical section at byte
    /// offset 4, returning that result.
    /// </summary>
    internal static unsafe int InitWinModule(ATL._ATL_WIN_MODULE70* pWinModule) {
        if ( pWinModule == null )
        {
            return -2147024809;
        }
        if ( *(int*)pWinModule != 44 )
        {
            return -2147024809;
        }
        *((int*)pWinModule + 7) = 0;
        return InitCriticalSectionChecked((ATL.CComCriticalSection*)((byte*)pWinModule + 4));
    }
    internal static unsafe ATL.IAtlStringMgr* GetStringMgrInterface(ATL.CAtlStringMgr* self) {
        return (ATL.IAtlStringMgr*)self;
    }
    /// <summary>
    /// Always returns true. Any exception from InitializeModule passes to the caller.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool EnsureInitialized() {
        InitializeModule();
        return true;
    }
    internal static unsafe void InitializeAndMarkModule() {
        // moduleInitialized is set only after InitializeModule returns, so a throw from InitializeModule leaves it unset.
        InitializeModule();
        moduleInitialized = true;
    }
    /// <summary>
    /// Both exception_ptr helpers call the runtime's destroy or copy routine on the object in
    /// place.
    /// </summary>
    internal static unsafe void DestroyExceptionPtr(std.exception_ptr* self) {
        __ExceptionPtrDestroy(self);
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.exception_ptr* CopyExceptionPtr(std.exception_ptr* self, std.exception_ptr* _Rhs) {
        __ExceptionPtrCopy(self, _Rhs);
        return self;
    }
    /// <summary>
    /// A zero count skips memmove and returns _First1. Otherwise it returns memmove's result. The
    /// ranges may overlap.
    /// </summary>
    internal static unsafe sbyte* MoveMemory(sbyte* _First1, sbyte* _First2, uint _Count) {
        sbyte* result;

        result = _First1;
        if ( _Count != 0 )
        {
            result = (sbyte*)memmove(_First1, _First2, _Count);
        }
        return result;
    }
    internal static unsafe void CopyChar(sbyte* _Left, sbyte* _Right) {
        *_Left = *_Right;
    }
    /// <summary>
    /// A_0 is not read. Self's first int becomes 0 rather than the source's value.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std._Container_base12* ResetContainerBase(std._Container_base12* self, std._Container_base12* A_0) {
        *(int*)self = 0;
        return self;
    }
    /// <summary>
    /// With a non-null parent, the iterator's first int takes the parent's first int. With null,
    /// self is left unchanged.
    /// </summary>
    internal static unsafe void InitIteratorBase(std._Iterator_base12* self, std._Container_base12* _Parent) {
        if ( _Parent != null )
        {
            *(int*)self = *(int*)_Parent;
        }
    }
    /// <summary>
    /// These two assignment helpers copy nothing and return self.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.tf* AssignTf(std.tf* self, std.tf* A_0) {
        return self;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.EmptyTuple* AssignEmptyTuple(std.EmptyTuple* self, std.EmptyTuple* A_0) {
        return self;
    }
    /// <summary>
    /// Each kind getter returns a constant for its item type and never reads self.
    /// </summary>
    internal static unsafe BstPMIItem.CAD3DPMI_KIND GetDisplayPropertyKind(BstPMIItemDisplayProperty* self) {
        return BstPMIItem.CAD3DPMI_KIND.CAD3DPMI_KIND_ITEM_DISPLAY_PROPERTY;
    }
    internal static unsafe BstPMIItem.CAD3DPMI_KIND GetDimensionKind(BstPMIItemDimension* self) {
        return BstPMIItem.CAD3DPMI_KIND.CAD3DPMI_KIND_ITEM_DIMENSION;
    }
    internal static unsafe BstPMIItem.CAD3DPMI_KIND GetFlagNoteKind(BstPMIItemFlagNote* self) {
        return BstPMIItem.CAD3DPMI_KIND.CAD3DPMI_KIND_ITEM_FLAG_NOTE;
    }
    internal static unsafe BstPMIItem.CAD3DPMI_KIND GetGeomToleranceKind(BstPMIItemGeomTolerance* self) {
        return BstPMIItem.CAD3DPMI_KIND.CAD3DPMI_KIND_ITEM_GEOM_TOL;
    }
    internal static unsafe BstPMIItem.CAD3DPMI_KIND GetRoughnessKind(BstPMIItemRoughness* self) {
        return BstPMIItem.CAD3DPMI_KIND.CAD3DPMI_KIND_ITEM_ROUGHNESS;
    }
    internal static unsafe BstPMIItem.CAD3DPMI_KIND GetTextAttributeKind(BstPMIItemTextAttribute* self) {
        return BstPMIItem.CAD3DPMI_KIND.CAD3DPMI_KIND_ITEM_TEXT_ATTRIBUTE;
    }
    /// <summary>
    /// Copies only the first int. Any later bytes of self are left as they were.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe BstTriMeshInfo* CopyTriMeshInfo(BstTriMeshInfo* self, BstTriMeshInfo* mi) {
        *(int*)self = *(int*)mi;
        return self;
    }
    internal static unsafe void ResetReviewSurfaceStyle(SCRMCAD3D_REVIEW_SURFACE_STYLE* self) {
        return;
    }
    /// <summary>
    /// Copies the raw 16-bit pattern with no float conversion.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe D3DXFLOAT16* CopyFloat16(D3DXFLOAT16* self, D3DXFLOAT16* A_0) {
        *(ushort*)self = *(ushort*)A_0;
        return self;
    }
    /// <summary>
    /// The SizeF, Size, PointF and Point copies each move two 4-byte fields at offsets 0 and 4 and
    /// return self.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe Gdiplus.SizeF* CopySizeF(Gdiplus.SizeF* self, Gdiplus.SizeF* size) {
        *(float*)self = *(float*)size;
        *(float*)((byte*)self + 4) = *(float*)((byte*)size + 4);
        return self;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe Gdiplus.Size* CopySize(Gdiplus.Size* self, Gdiplus.Size* size) {
        *(int*)self = *(int*)size;
        *(int*)((byte*)self + 4) = *(int*)((byte*)size + 4);
        return self;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe Gdiplus.PointF* CopyPointF(Gdiplus.PointF* self, Gdiplus.PointF* point) {
        *(float*)self = *(float*)point;
        *(float*)((byte*)self + 4) = *(float*)((byte*)point + 4);
        return self;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe Gdiplus.Point* CopyPoint(Gdiplus.Point* self, Gdiplus.Point* point) {
        *(int*)self = *(int*)point;
        *(int*)((byte*)self + 4) = *(int*)((byte*)point + 4);
        return self;
    }
    /// <summary>
    /// The native pointer slot is zeroed before cloning, so it stays null if GdipCloneStringFormat
    /// fails. The returned status goes in the second int.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe Gdiplus.StringFormat* CloneStringFormat(Gdiplus.StringFormat* self, Gdiplus.StringFormat* source) {
        *(int*)self = 0;
        *((int*)self + 1) = (int)GdipCloneStringFormat(*(int*)source, (Gdiplus.GpStringFormat**)self);
        return self;
    }
    /// <summary>
    /// Overwrites the native path slot. Any path already held there is not released.
    /// </summary>
    internal static unsafe void AttachGraphicsPath(Gdiplus.GraphicsPath* self, Gdiplus.GpPath* nativePathArg) {
        *(int*)self = (int)nativePathArg;
    }
    /// <summary>
    /// Runs fjx, then fjy, and returns true.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool InitGdiPlusAll() {
        fjx();
        fjy();
        return true;
    }
    /// <summary>
    /// Layout: the shutdown token at offset 0, a critical section at byte offset 4, and ints 7 and
    /// 8 zeroed. If the section fails to start, int 8 receives the HRESULT built from GetLastError
    /// with the usual mapping.
    /// </summary>
    internal static unsafe ATL.CImage.CInitGDIPlus* InitGdiPlus(ATL.CImage.CInitGDIPlus* self)
    {
        *(int*)self = 0;
        *((int*)self + 7) = 0;
        *((int*)self + 8) = 0;
        if (InitializeCriticalSectionEx((_RTL_CRITICAL_SECTION*)((byte*)self + 4), 0u, 0u) == 0)
        {
            uint lastError = GetLastError();
            int hr;
            if ((int)lastError <= 0)
                hr = (int)lastError;
            else
                hr = (int)lastError & 65535 | -2147024896;
            *((int*)self + 8) = hr;
        }
        return self;
    }
    /// <summary>
    /// Shutdown has to come first because it enters the critical section. Deleting the section
    /// before that would leave ShutdownGdiPlusLocked entering a deleted section.
    /// </summary>
    internal static unsafe void ShutdownGdiPlus(ATL.CImage.CInitGDIPlus* self) {
        ShutdownGdiPlusLocked(self);
        DeleteCriticalSection((_RTL_CRITICAL_SECTION*)((byte*)self + 4));
    }
    /// <summary>
    /// Under the lock, GdiplusShutdown runs only for a nonzero token, and then the token is zeroed.
    /// A second call therefore does nothing.
    /// </summary>
    internal static unsafe void ShutdownGdiPlusLocked(ATL.CImage.CInitGDIPlus* self) {
        uint token;
        _RTL_CRITICAL_SECTION* lockSection;

        lockSection = (_RTL_CRITICAL_SECTION*)((byte*)self + 4);
        EnterCriticalSection(lockSection);
        token = (uint)*(int*)self;
        if ( token != 0u )
        {
            GdiplusShutdown(token);
        }
        *(int*)self = 0;
        LeaveCriticalSection(lockSection);
    }
    /// <summary>
    /// Zeroes the four device-context slots so that ReleaseDcCache skips them.
    /// </summary>
    internal static unsafe ATL.CImage.CDCCache* InitDcCache(ATL.CImage.CDCCache* self)
    {
        *(int*)self = 0;
        *((int*)self + 1) = 0;
        *((int*)self + 2) = 0;
        *((int*)self + 3) = 0;
        return self;
    }
    /// <summary>
    /// Deletes each of the four slots that holds a nonzero device context and skips the empty ones.
    /// </summary>
    internal static unsafe void ReleaseDcCache(ATL.CImage.CDCCache* self) {
        int index;
        uint dc;

        index = 0;
        do
        {
            dc = (uint)*((int*)self + index);
            if ( dc != 0u )
            {
                DeleteDC(dc);
            }
            ++index;
        }
        while ( index < 4 );
    }
    internal static unsafe void ResetTableColumn(SD2DWND_OBJECTS_TABLE_COLUMN* self) {
        return;
    }
    internal static unsafe void ResetUjState(uj* self) { return; }
    /// <summary>
    /// The element count is the second int of the root.
    /// </summary>
    internal static unsafe uint GetTreeRootSize(std.TreeRoot* self) {
        return (uint)*((int*)self + 1);
    }
    /// <summary>
    /// Copies the root's first int, its head pointer, into the iterator and returns the iterator.
    /// </summary>
    internal static unsafe std.TreeNode2Iterator* CopyTreeRootHeadTo(std.TreeRoot* self, std.TreeNode2Iterator* target) {
        *(int*)target = *(int*)self;
        return target;
    }
    /// <summary>
    /// Each Destroy* helper forwards to the matching Clear* routine.
    /// </summary>
    internal static unsafe void DestroyFlagNoteStorage(std.FlagNoteStorage* self) {
        ClearFlagNoteStorage(self);
    }
    internal static unsafe void DestroyRoughnessStorage(std.RoughnessStorage* self) {
        ClearRoughnessStorage(self);
    }
    internal static unsafe void DestroyGeomToleranceStorage(std.GeomToleranceStorage* self) {
        ClearGeomToleranceStorage(self);
    }
    internal static unsafe void DestroyFlagNoteBuffer(std.FlagNoteBuffer* self) {
        ClearFlagNoteBuffer(self);
    }
    internal static unsafe void DestroyDimensionStorage(std.DimensionStorage* self) {
        ClearDimensionStorage(self);
    }
    internal static unsafe void DestroyDisplayPropertyStorage(std.DisplayPropertyStorage* self) {
        ClearDisplayPropertyStorage(self);
    }
    internal static unsafe void DestroyFreePoints(std.FreePointsVector* self) {
        ClearFreePoints(self);
    }
    internal static unsafe void ResetMatrix4f(Matrix4f* self) {
        return;
    }
    internal static unsafe void ResetVector3d(Vector3d* self) {
        return;
    }
    /// <summary>
    /// Indices from 0 up to, but not including, the count in the second int are accepted, and the
    /// address is the base pointer plus 2 × nIndex. Example: nIndex 3 gives base + 6. Any other
    /// index raises a structured exception, and null is returned only if execution continues after
    /// it.
    /// </summary>
    internal static unsafe ushort* GetShortItemPtr(ATL.CategoryBuffer* self, int nIndex) {
        if (nIndex >= 0 && nIndex < *((int*)self + 1))
        {
            return (ushort*)(nIndex * 2 + *(int*)self);
        }
        RaiseException(0xC000008Cu, 1u, 0u, null);
        return null;
    }
    /// <summary>
    /// Frees and nulls the pointer only when it is non-null. The second and third ints are zeroed
    /// either way.
    /// </summary>
    internal static unsafe void FreeShortBuffer(ATL.CategoryBuffer* self) {
        void* buffer;

        buffer = *(void**)self;
        if ( buffer != null )
        {
            free(buffer);
            *(int*)self = 0;
        }
        *((int*)self + 1) = 0;
        *((int*)self + 2) = 0;
    }
    /// <summary>
    /// The element count is the second int.
    /// </summary>
    internal static unsafe int GetShortBufferLength(ATL.CategoryBuffer* self) {
        return *((int*)self + 1);
    }
    /// <summary>
    /// Zeroes all three fields without freeing, so self no longer references any buffer it pointed
    /// to.
    /// </summary>
    internal static unsafe ATL.CategoryBuffer* ResetShortBuffer(ATL.CategoryBuffer* self) {
        *((int*)self + 0) = 0;
        *((int*)self + 1) = 0;
        *((int*)self + 2) = 0;
        return self;
    }
    internal static unsafe void ClearStringHeader(std.StringHeader* self) {
        return;
    }
    internal static unsafe void ClearZk(std.zk* self) {
        return;
    }
    internal static unsafe void ClearStringBlock(std.StringBlock* self) {
        return;
    }
    /// <summary>
    /// Stores only the node pointer. _Plist is not read.
    /// </summary>
    internal static unsafe std.TreeNode2Iterator* InitNodeIterator(std.TreeNode2Iterator* self, std.TreeNode2* _Pnode, std.TreeListHead* _Plist) {
        *(int*)self = (int)_Pnode;
        return self;
    }
    /// <summary>
    /// Tree head layout: the node pointer at offset 0 and the size at byte offset 4.
    /// </summary>
    internal static unsafe uint* GetSizeField(std.TreeHead* self) {
        return (uint*)((nint)self + 4);
    }
    internal static unsafe std.TreeNode2** GetNodeHead(std.TreeHead* self) {
        return (std.TreeNode2**)self;
    }
    internal static unsafe std.TreeListHead* CastToNodeList(std.TreeHead* self) {
        return (std.TreeListHead*)self;
    }
    /// <summary>
    /// Frees one 64-byte element at the head pointer.
    /// </summary>
    internal static unsafe void FreeNodeStorage(std.TreeHead* self) {
        FreeArray(*(void**)self, 1u, 64u);
    }
    /// <summary>
    /// Returns the node pointer stored in the root's first field.
    /// </summary>
    internal static unsafe std.TreeNode2** GetNodeArray(std.TreeRoot* self) {
        return *(std.TreeNode2***)self;
    }
    /// <summary>
    /// Float storage layout: the first pointer at offset 0 and the last pointer at byte offset 4.
    /// The Alt accessors return the same addresses.
    /// </summary>
    internal static unsafe float** GetFloatArrayLast(std.FloatVectorStorage* self) {
        return (float**)((nint)self + 4);
    }
    internal static unsafe float** GetFloatArrayLastAlt(std.FloatVectorStorage* self) {
        return (float**)((nint)self + 4);
    }
    internal static unsafe float** GetFloatArray(std.FloatVectorStorage* self) {
        return (float**)self;
    }
    internal static unsafe float** GetFloatArrayAlt(std.FloatVectorStorage* self) {
        return (float**)self;
    }
    internal static unsafe void ResetFloatArrayHolder(std.FloatVectorStorage* self) {
        return;
    }
    /// <summary>
    /// The freed count is (capacity end − first) &gt;&gt; 2 elements of 4 bytes. Example: first
    /// 0x1000 and end 0x1010 give 16 bytes, which is 4 elements. The three pointers are zeroed only
    /// when storage existed.
    /// </summary>
    internal static unsafe void FreeVectorStorage(std.VyHandle* self) {
        void* first;
        void* end;

        first = *(void**)self;
        end = *((void**)self + 2);
        if ( first != null )
        {
            FreeArray(first, (uint)(((int)end - (int)first) >> 2), 4u);
            *(int*)self = 0;
            *((int*)self + 1) = 0;
            *((int*)self + 2) = 0;
        }
    }
    internal static unsafe void NoOpFloatRange(std.VyHandle* self, float* _First, float* _Last) {
        return;
    }
    /// <summary>
    /// Frees _Count text attribute elements of 128 bytes each.
    /// </summary>
    internal static unsafe void FreeTextAttributes(std.TextAllocator* self, BstPMIItemTextAttribute* _Ptr, uint _Count) {
        FreeArray(_Ptr, _Count, 128u);
    }
    /// <summary>
    /// Each PMI vector uses three pointers: first at offset 0, last at 4, capacity end at 8. The
    /// Alt accessors and casts return the same addresses.
    /// </summary>
    internal static unsafe BstPMIItemTextAttribute** GetTextAttrEndPtr(std.PointVector* self) {
        return (BstPMIItemTextAttribute**)((byte*)self + 8);
    }
    internal static unsafe BstPMIItemTextAttribute** GetTextAttrLastPtr(std.PointVector* self) {
        return (BstPMIItemTextAttribute**)((byte*)self + 4);
    }
    internal static unsafe BstPMIItemTextAttribute** GetTextAttrLastPtrAlt(std.PointVector* self) {
        return (BstPMIItemTextAttribute**)((byte*)self + 4);
    }
    internal static unsafe BstPMIItemTextAttribute** GetTextAttrFirstPtr(std.PointVector* self) {
        return (BstPMIItemTextAttribute**)self;
    }
    internal static unsafe BstPMIItemTextAttribute** GetTextAttrFirstPtrAlt(std.PointVector* self) {
        return (BstPMIItemTextAttribute**)self;
    }
    internal static unsafe std.TextAllocator* CastToTextAttrList(std.PointVector* self) {
        return (std.TextAllocator*)self;
    }
    internal static unsafe std.TextAllocator* CastToTextAttrListAlt(std.PointVector* self) {
        return (std.TextAllocator*)self;
    }
    internal static unsafe void ResetTextAttrHolder(std.PointVector* self) {
        return;
    }
    /// <summary>
    /// Frees _Count roughness elements of 40 bytes each.
    /// </summary>
    internal static unsafe void FreeRoughnessStorage(std.RoughnessAllocator* self, BstPMIItemRoughness* _Ptr, uint _Count) {
        FreeArray(_Ptr, _Count, 40u);
    }
    internal static unsafe BstPMIItemRoughness** GetRoughnessEndPtr(std.StyleBase* self) {
        return (BstPMIItemRoughness**)((byte*)self + 8);
    }
    internal static unsafe BstPMIItemRoughness** GetRoughnessLastPtr(std.StyleBase* self) {
        return (BstPMIItemRoughness**)((byte*)self + 4);
    }
    internal static unsafe BstPMIItemRoughness** GetRoughnessLastPtrAlt(std.StyleBase* self) {
        return (BstPMIItemRoughness**)((byte*)self + 4);
    }
    internal static unsafe BstPMIItemRoughness** GetRoughnessFirstPtr(std.StyleBase* self) {
        return (BstPMIItemRoughness**)self;
    }
    internal static unsafe BstPMIItemRoughness** GetRoughnessFirstPtrAlt(std.StyleBase* self) {
        return (BstPMIItemRoughness**)self;
    }
    internal static unsafe std.RoughnessAllocator* CastToRoughnessList(std.StyleBase* self) {
        return (std.RoughnessAllocator*)self;
    }
    internal static unsafe std.RoughnessAllocator* CastToRoughnessListAlt(std.StyleBase* self) {
        return (std.RoughnessAllocator*)self;
    }
    internal static unsafe void ResetRoughnessHolder(std.StyleBase* self) {
        return;
    }

    /// <summary>
    /// Frees _Count geometric tolerance elements of 8 bytes each.
    /// </summary>
    internal static unsafe void FreeGeomToleranceStorage(std.GeomToleranceAllocator* self, BstPMIItemGeomTolerance* _Ptr, uint _Count) {
        FreeArray(_Ptr, _Count, 8u);
    }
    internal static unsafe BstPMIItemGeomTolerance** GetGeomToleranceEndPtr(std.NoteVector* self) {
        return (BstPMIItemGeomTolerance**)((byte*)self + 8);
    }
    internal static unsafe BstPMIItemGeomTolerance** GetGeomToleranceLastPtr(std.NoteVector* self) {
        return (BstPMIItemGeomTolerance**)((byte*)self + 4);
    }
    internal static unsafe BstPMIItemGeomTolerance** GetGeomToleranceLastPtrAlt(std.NoteVector* self) {
        return (BstPMIItemGeomTolerance**)((byte*)self + 4);
    }
    internal static unsafe BstPMIItemGeomTolerance** GetGeomToleranceFirstPtr(std.NoteVector* self) {
        return (BstPMIItemGeomTolerance**)self;
    }
    internal static unsafe BstPMIItemGeomTolerance** GetGeomToleranceFirstPtrAlt(std.NoteVector* self) {
        return (BstPMIItemGeomTolerance**)self;
    }
    internal static unsafe std.GeomToleranceAllocator* CastToGeomToleranceList(std.NoteVector* self) {
        return (std.GeomToleranceAllocator*)self;
    }
    internal static unsafe std.GeomToleranceAllocator* CastToGeomToleranceListAlt(std.NoteVector* self) {
        return (std.GeomToleranceAllocator*)self;
    }
    internal static unsafe void ResetGeomToleranceHolder(std.NoteVector* self) {
        return;
    }
    /// <summary>
    /// Frees _Count flag note elements of 128 bytes each.
    /// </summary>
    internal static unsafe void FreeFlagNoteStorage(std.FlagNoteAllocator* self, BstPMIItemFlagNote* _Ptr, uint _Count) {
        FreeArray(_Ptr, _Count, 128u);
    }
    internal static unsafe BstPMIItemFlagNote** GetFlagNoteEndPtr(std.LinkVector* self) {
        return (BstPMIItemFlagNote**)((byte*)self + 8);
    }
    internal static unsafe BstPMIItemFlagNote** GetFlagNoteLastPtr(std.LinkVector* self) {
        return (BstPMIItemFlagNote**)((byte*)self + 4);
    }
    internal static unsafe BstPMIItemFlagNote** GetFlagNoteLastPtrAlt(std.LinkVector* self) {
        return (BstPMIItemFlagNote**)((byte*)self + 4);
    }
    internal static unsafe BstPMIItemFlagNote** GetFlagNoteFirstPtr(std.LinkVector* self) {
        return (BstPMIItemFlagNote**)self;
    }
    internal static unsafe BstPMIItemFlagNote** GetFlagNoteFirstPtrAlt(std.LinkVector* self) {
        return (BstPMIItemFlagNote**)self;
    }
    internal static unsafe std.FlagNoteAllocator* CastToFlagNoteList(std.LinkVector* self)
    {
        return (std.FlagNoteAllocator*)self;
    }
    internal static unsafe std.FlagNoteAllocator* CastToFlagNoteListAlt(std.LinkVector* self)
    {
        return (std.FlagNoteAllocator*)self;
    }
    internal static unsafe void ResetFlagNoteHolder(std.LinkVector* self) {
        return;
    }
    /// <summary>
    /// Frees _Count dimension elements of 252 bytes each.
    /// </summary>
    internal static unsafe void FreeDimensionStorage(std.DimensionAllocator* self, BstPMIItemDimension* _Ptr, uint _Count) {
        FreeArray(_Ptr, _Count, 252u);
    }
    internal static unsafe BstPMIItemDimension** GetDimensionEndPtr(std.TitleVector* self) {
        return (BstPMIItemDimension**)((byte*)self + 8);
    }
    internal static unsafe BstPMIItemDimension** GetDimensionLastPtr(std.TitleVector* self) {
        return (BstPMIItemDimension**)((byte*)self + 4);
    }
    internal static unsafe BstPMIItemDimension** GetDimensionLastPtrAlt(std.TitleVector* self) {
        return (BstPMIItemDimension**)((byte*)self + 4);
    }
    internal static unsafe BstPMIItemDimension** GetDimensionFirstPtr(std.TitleVector* self) {
        return (BstPMIItemDimension**)self;
    }
    internal static unsafe BstPMIItemDimension** GetDimensionFirstPtrAlt(std.TitleVector* self) {
        return (BstPMIItemDimension**)self;
    }
    internal static unsafe std.DimensionAllocator* CastToDimensionList(std.TitleVector* self) {
        return (std.DimensionAllocator*)self;
    }
    internal static unsafe std.DimensionAllocator* CastToDimensionListAlt(std.TitleVector* self) {
        return (std.DimensionAllocator*)self;
    }
    internal static unsafe void ResetDimensionHolder(std.TitleVector* self) {
        return;
    }
    /// <summary>
    /// Frees _Count display property elements of 128 bytes each, and the three-pointer layout below
    /// matches the other PMI vectors.
    /// </summary>
    internal static unsafe void FreeDisplayPropertyStorage(std.DisplayPropertyBuffer* self, BstPMIItemDisplayProperty* _Ptr, uint _Count) {
        FreeArray(_Ptr, _Count, 128u);
    }
    internal static unsafe BstPMIItemDisplayProperty** GetDisplayPropertyEndPtr(std.DisplayPropertyStorageRef* self)
    {
        return (BstPMIItemDisplayProperty**)((byte*)self + 8);
    }
    internal static unsafe BstPMIItemDisplayProperty** GetDisplayPropertyLastPtr(std.DisplayPropertyStorageRef* self)
    {
        return (BstPMIItemDisplayProperty**)((byte*)self + 4);
    }
    internal static unsafe BstPMIItemDisplayProperty** GetDisplayPropertyLastPtrAlt(std.DisplayPropertyStorageRef* self)
    {
        return (BstPMIItemDisplayProperty**)((byte*)self + 4);
    }
    internal static unsafe BstPMIItemDisplayProperty** GetDisplayPropertyFirstPtr(std.DisplayPropertyStorageRef* self)
    {
        return (BstPMIItemDisplayProperty**)self;
    }
}
