using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// A 64-byte opaque layout block whose constructor does nothing.
/// </summary>
[NativeCppClass]
[UnsafeValueType]
[StructLayout(LayoutKind.Sequential, Size = 64)]
internal struct PaddingBlock64
{
    [SpecialName]
    public unsafe static void Construct(PaddingBlock64* self)
    {
    }
}
