using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// A 24-byte opaque layout block whose constructor does nothing.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct PaddingBlock24
{
    [SpecialName]
    public unsafe static void Construct(PaddingBlock24* self)
    {
    }
}
