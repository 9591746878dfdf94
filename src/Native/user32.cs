/*
 * Binds user32 for window messaging, repaint control, per-window data, key state, bitmap resources
 * and rectangle arithmetic. SendMessageW, InvalidateRect and the window-long getters have several
 * overloads, so a caller can pass a handle or pointer argument as a typed pointer or as an int.
 * Every overload of a name reaches the same export. SendMessageW does not return until the target
 * window's procedure has handled the message.
 */
using System.Runtime.InteropServices;
using System.Security;

/// <summary>
/// user32 window, message and rectangle functions (no counterpart under Mono on Linux). Handles are
/// passed as the call sites hold them: as pointers or as 32-bit ints.
/// </summary>
internal partial class Module1
{
    [DllImport("user32.dll")]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int CopyRect(tagRECT* lprcDst, tagRECT* lprcSrc);

    /// <summary>
    /// Gives default handling to messages the program's own window procedure does not process.
    /// </summary>
    [DllImport("user32.dll")]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int DefWindowProcW(HWND__* hWnd, uint Msg, uint wParam, int lParam);

    [DllImport("user32.dll")]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int DestroyWindow(uint hWnd);

    [DllImport("user32.dll")]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int EnableWindow(HWND__* hWnd, int bEnable);

    [DllImport("user32.dll")]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int GetClientRect(HWND__* hWnd, tagRECT* lpRect);

    /// <summary>
    /// A negative result, high bit set, means the key is down; the low bit is the toggle state, so
    /// Caps Lock on sets bit 0.
    /// </summary>
    [DllImport("user32.dll")]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern short GetKeyState(int nVirtKey);

    /// <summary>
    /// Returns nonzero when the update region is not empty. It is only meaningful before painting
    /// validates the window.
    /// </summary>
    [DllImport("user32.dll")]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int GetUpdateRect(HWND__* hWnd, tagRECT* lpRect, int bErase);

    [DllImport("user32.dll")]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int GetWindowLongW(HWND__* hWnd, int nIndex);

    [DllImport("user32.dll")]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int GetWindowLongW(int hWnd, int nIndex);

    /// <summary>
    /// Returns the previous value, so a zero return cannot by itself tell success from failure.
    /// </summary>
    [DllImport("user32.dll")]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int SetWindowLongW(HWND__* hWnd, int nIndex, int dwNewLong);

    /// <summary>
    /// dx and dy apply to both sides, so inflating {0,0,10,10} by 2 gives {-2,-2,12,12}.
    /// </summary>
    [DllImport("user32.dll")]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int InflateRect(tagRECT* lprc, int dx, int dy);

    /// <summary>
    /// When the rectangles do not overlap, lprcDst is set empty and the return is zero.
    /// </summary>
    [DllImport("user32.dll")]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int IntersectRect(tagRECT* lprcDst, tagRECT* lprcSrc1, tagRECT* lprcSrc2);

    /// <summary>
    /// A null lpRect invalidates the whole client area, and a nonzero bErase also erases the
    /// background.
    /// </summary>
    [DllImport("user32.dll")]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int InvalidateRect(HWND__* hWnd, tagRECT* lpRect, int bErase);

    [DllImport("user32.dll")]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int InvalidateRect(int hWnd, tagRECT* lpRect, int bErase);

    /// <summary>
    /// An int lpRect lets a caller pass 0 for a null rectangle.
    /// </summary>
    [DllImport("user32.dll")]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int InvalidateRect(int hWnd, int lpRect, int bErase);

    /// <summary>
    /// A rectangle is empty when right &lt;= left or bottom &lt;= top.
    /// </summary>
    [DllImport("user32.dll")]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int IsRectEmpty(tagRECT* lprc);

    /// <summary>
    /// lpBitmapName is an nint so that either a string pointer or an integer resource ID can be
    /// passed.
    /// </summary>
    [DllImport("user32.dll")]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern HBITMAP__* LoadBitmapW(HINSTANCE__* hInstance, nint lpBitmapName);

    /// <summary>
    /// Left and top edges are inside, right and bottom are outside: for {0,0,10,10}, (10,5) is not
    /// in the rectangle.
    /// </summary>
    [DllImport("user32.dll")]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int PtInRect(tagRECT* lprc, tagPOINT pt);

    [DllImport("user32.dll")]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int RedrawWindow(HWND__* hWnd, tagRECT* lprcUpdate, HRGN__* hrgnUpdate, uint flags);

    /// <summary>
    /// Releases DCs obtained from GetDC or GetWindowDC, not memory DCs, which go to DeleteDC.
    /// </summary>
    [DllImport("user32.dll")]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int ReleaseDC(HWND__* hWnd, HDC__* hDC);

    /// <summary>
    /// Converts the point in place from screen to client coordinates.
    /// </summary>
    [DllImport("user32.dll")]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int ScreenToClient(int hWnd, tagPOINT* lpPoint);

    [DllImport("user32.dll")]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int SendMessageW(HWND__* hWnd, uint Msg, uint wParam, int lParam);

    [DllImport("user32.dll")]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int SendMessageW(HWND__* hWnd, uint Msg, uint wParam, void* lParam);

    [DllImport("user32.dll")]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int SendMessageW(int hWnd, uint Msg, uint wParam, int lParam);

    [DllImport("user32.dll")]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int SendMessageW(int hWnd, uint Msg, uint wParam, void* lParam);

    /// <summary>
    /// If the update region is not empty, UpdateWindow sends WM_PAINT straight to the window
    /// procedure without going through the message queue.
    /// </summary>
    [DllImport("user32.dll")]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int UpdateWindow(HWND__* hWnd);
}
