/*
 * Declares seven field-less value types in the cfl namespace, each marked NativeCppClass as an
 * unmanaged C++ class, whose whole layout is the byte count in StructLayout Size, so the runtime
 * can allocate, zero and copy each one without knowing its contents.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace cfl
{
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct pg
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct FloatComparer
    {
    }
    /// <summary>
    /// At 64 bytes this is the largest block in this namespace, and each assignment or by-value
    /// argument copies all 64 bytes.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 64)]
    internal struct Matrix4x4
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct Vector3fList
    {
    }
    /// <summary>
    /// Vector3 takes the same 12 bytes as Vector3fList and Vector4fList, but C# gives no conversion
    /// between distinct structs of equal size.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct Vector3
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct Vector4fList
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct pf
    {
    }
}
