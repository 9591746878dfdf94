using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// A vector of three doubles (24 bytes) whose constructor does nothing.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct Vector3d
{
    [SpecialName]
    public unsafe static void Construct(Vector3d* self)
    {
    }
}
