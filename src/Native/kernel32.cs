/*
 * Binds kernel32 for process-heap memory, Win32 error codes, raising structured exceptions,
 * critical sections, conversion between code-page byte strings and UTF-16, and file deletion.
 */
using System.Runtime.InteropServices;
using System.Security;

/// <summary>
/// kernel32 heap, error, critical-section, code-page and file functions.
/// </summary>
internal partial class Module1
{
    /// <summary>
    /// Returns null on failure unless dwFlags asks for exceptions.
    /// </summary>
    [DllImport("kernel32.dll")]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void* HeapAlloc(int hHeap, uint dwFlags, uint dwBytes);

    /// <summary>
    /// SetLastError lets Marshal.GetLastWin32Error read the failure code. Through the GetLastError
    /// import, the runtime can overwrite that value between the two calls.
    /// </summary>
    [DllImport("kernel32.dll", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int HeapFree(int hHeap, uint dwFlags, void* lpMem);

    /// <summary>
    /// Returns the size of an allocated block, or (uint)-1 on failure.
    /// </summary>
    [DllImport("kernel32.dll")]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern uint HeapSize(int hHeap, uint dwFlags, void* lpMem);

    [DllImport("kernel32.dll")]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern uint GetLastError();

    [DllImport("kernel32.dll")]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void RaiseException(uint dwExceptionCode, uint dwExceptionFlags, uint nNumberOfArguments, uint* lpArguments);

    [DllImport("kernel32.dll")]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void DeleteCriticalSection(_RTL_CRITICAL_SECTION* lpCriticalSection);

    /// <summary>
    /// Each Enter must be paired with a Leave on the same thread. The same thread may enter again,
    /// and it then needs one Leave per Enter.
    /// </summary>
    [DllImport("kernel32.dll")]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void EnterCriticalSection(_RTL_CRITICAL_SECTION* lpCriticalSection);

    [DllImport("kernel32.dll")]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern void LeaveCriticalSection(_RTL_CRITICAL_SECTION* lpCriticalSection);

    /// <summary>
    /// cbMultiByte of -1 converts through the null terminator. cchWideChar of 0 returns the
    /// required length without writing.
    /// </summary>
    [DllImport("kernel32.dll")]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int MultiByteToWideChar(uint CodePage, uint dwFlags, sbyte* lpMultiByteStr, int cbMultiByte, char* lpWideCharStr, int cchWideChar);

    [DllImport("kernel32.dll")]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int WideCharToMultiByte(uint CodePage, uint dwFlags, char* lpWideCharStr, int cchWideChar, sbyte* lpMultiByteStr, int cbMultiByte, sbyte* lpDefaultChar, int* lpUsedDefaultChar);

    [DllImport("kernel32.dll", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    internal unsafe static extern int DeleteFileW(char* lpFileName);
}
