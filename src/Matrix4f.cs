using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// A 4x4 float matrix (64 bytes) whose constructor does nothing.
/// </summary>
[NativeCppClass]
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 64)]
internal struct Matrix4f
{
    [SpecialName]
    public unsafe static void Construct(Matrix4f* self)
    {
    }
}
