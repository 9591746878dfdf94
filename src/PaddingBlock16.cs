using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// A 16-byte opaque layout block whose constructor does nothing.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct PaddingBlock16
{
    [SpecialName]
    public unsafe static void Construct(PaddingBlock16* self)
    {
    }
}
