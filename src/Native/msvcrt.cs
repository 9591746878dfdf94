/*
 * Binds C runtime memory, string and wide-character stream functions with the cdecl convention,
 * which these exports use instead of the DllImport default.
 */
using System.Runtime.InteropServices;
using System.Security;

/// <summary>
/// C runtime functions (msvcrt; Mono maps it to libc). size_t parameters are nuint so that they
/// keep their width on a 64-bit process; the call sites pass uint.
/// </summary>
internal partial class Module1
{
    [DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl, EntryPoint = "malloc")]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void* @new(nuint size);

    [DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void* malloc(nuint size);

    [DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void free(void* memblock);

    /// <summary>
    /// Unlike memcpy, memmove copies correctly when the source and destination overlap.
    /// </summary>
    [DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void* memmove(void* dest, void* src, nuint count);

    /// <summary>
    /// numberOfElements is the destination's total capacity in characters, including the
    /// terminator. Zero means success; anything else is an error code.
    /// </summary>
    [DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int wcscat_s(char* strDestination, uint numberOfElements, char* strSource);

    /// <summary>
    /// Has to run before any other operation on the stream. mode selects full, line or no
    /// buffering.
    /// </summary>
    [DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int setvbuf(_iobuf* stream, sbyte* buffer, int mode, nuint size);

    /// <summary>
    /// Returns WEOF, 0xFFFF, at end of file or on error.
    /// </summary>
    [DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern ushort fgetwc(_iobuf* stream);

    [DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern ushort fputwc([MarshalAs(UnmanagedType.U2)] char c, _iobuf* stream);

    /// <summary>
    /// Pushes one character back so the next fgetwc returns it.
    /// </summary>
    [DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern ushort ungetwc(ushort c, _iobuf* stream);
}
