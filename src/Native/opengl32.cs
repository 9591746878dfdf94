using System.Runtime.InteropServices;
using System.Security;

/// <summary>
/// opengl32 WGL context functions (no counterpart under Mono on Linux).
/// </summary>
internal partial class Module1
{
    [DllImport("opengl32.dll")]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int wglDeleteContext(HGLRC__* hglrc);

    [DllImport("opengl32.dll")]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int wglMakeCurrent(HDC__* hdc, HGLRC__* hglrc);
}
