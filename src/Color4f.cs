using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// An RGBA colour of four floats (16 bytes) whose constructor does nothing.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct Color4f
{
    [SpecialName]
    public unsafe static void Construct(Color4f* self)
    {
    }
}
