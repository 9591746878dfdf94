/*
 * Binds Win32 GDI entry points as static P/Invoke methods on the shared partial class, so callers
 * can build off-screen bitmaps, select objects into device contexts, draw lines and pixels, clip
 * to paths and free GDI objects. Several functions are declared more than once with only the
 * handle parameter types differing. The compiler picks the overload that matches how the caller's
 * variable is typed, and every overload of a name reaches the same export.
 * SuppressUnmanagedCodeSecurity on each method skips the runtime's security stack walk on every
 * call.
 */
using System.Runtime.InteropServices;
using System.Security;

/// <summary>
/// gdi32 device-context, drawing and GDI object functions (no counterpart for these under Mono on
/// Linux). Handles are passed as the call sites hold them: as pointers or as 32-bit ints.
/// </summary>
internal partial class Module1
{
    /// <summary>
    /// Opens a path bracket. Drawing calls made before EndPath record outlines instead of painting,
    /// and SelectClipPath then turns the closed path into the clip region.
    /// </summary>
    [DllImport("gdi32.dll")]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int BeginPath(HDC__* hdc);

    [DllImport("gdi32.dll")]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int EndPath(HDC__* hdc);

    [DllImport("gdi32.dll")]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int BitBlt(HDC__* hdc, int x, int y, int cx, int cy, HDC__* hdcSrc, int x1, int y1, uint rop);

    /// <summary>
    /// The new bitmap takes the format of hdc. A freshly made memory DC holds a 1x1 monochrome
    /// bitmap, so passing one here yields a monochrome bitmap.
    /// </summary>
    [DllImport("gdi32.dll")]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern HBITMAP__* CreateCompatibleBitmap(HDC__* hdc, int cx, int cy);

    /// <summary>
    /// A memory DC needs a bitmap selected into it before drawing has any effect, and it is
    /// released with DeleteDC.
    /// </summary>
    [DllImport("gdi32.dll")]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern HDC__* CreateCompatibleDC(HDC__* hdc);

    [DllImport("gdi32.dll")]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern HFONT__* CreateFontIndirectW(tagLOGFONTW* lplf);

    [DllImport("gdi32.dll")]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int DeleteDC(HDC__* hdc);

    [DllImport("gdi32.dll")]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int DeleteDC(int hdc);

    [DllImport("gdi32.dll")]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int DeleteDC(uint hdc);

    [DllImport("gdi32.dll")]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int DeleteObject(void* ho);

    [DllImport("gdi32.dll")]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int DeleteObject(int ho);

    [DllImport("gdi32.dll")]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int DeleteObject(uint ho);

    [DllImport("gdi32.dll")]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void* GetCurrentObject(HDC__* hdc, uint type);

    /// <summary>
    /// With pv null, GetObjectW returns the buffer size the object needs; otherwise c is the buffer
    /// size in bytes.
    /// </summary>
    [DllImport("gdi32.dll")]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int GetObjectW(void* h, int c, void* pv);

    [DllImport("gdi32.dll")]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int GetObjectW(int h, int c, void* pv);

    [DllImport("gdi32.dll")]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int LineTo(int hdc, int x, int y);

    /// <summary>
    /// lppt receives the previous current position and may be null.
    /// </summary>
    [DllImport("gdi32.dll")]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int MoveToEx(int hdc, int x, int y, tagPOINT* lppt);

    [DllImport("gdi32.dll")]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int MoveToEx(uint hdc, int x, int y, tagPOINT* lppt);

    /// <summary>
    /// mode says how the path combines with the existing clip region.
    /// </summary>
    [DllImport("gdi32.dll")]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int SelectClipPath(HDC__* hdc, int mode);

    [DllImport("gdi32.dll")]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int SelectClipRgn(HDC__* hdc, HRGN__* hrgn);

    /// <summary>
    /// Returns the object previously selected. Putting it back before deleting the new object keeps
    /// a selected object from being deleted.
    /// </summary>
    [DllImport("gdi32.dll")]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void* SelectObject(HDC__* hdc, void* h);

    [DllImport("gdi32.dll")]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void* SelectObject(int hdc, uint h);

    [DllImport("gdi32.dll")]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void* SelectObject(uint hdc, int h);

    [DllImport("gdi32.dll")]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void* SelectObject(uint hdc, uint h);

    [DllImport("gdi32.dll")]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int SetBitmapBits(int hbm, uint cb, void* pvBits);

    /// <summary>
    /// color is a COLORREF laid out 0x00BBGGRR, so pure red is 0x000000FF. On failure the return is
    /// -1, which reads as 0xFFFFFFFF through this uint.
    /// </summary>
    [DllImport("gdi32.dll")]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern uint SetPixel(HDC__* hdc, int x, int y, uint color);

    [DllImport("gdi32.dll")]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern uint SetPixel(int hdc, int x, int y, uint color);
}
