/*
 * A 12-byte native block with no fields and a constructor that does nothing.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct PaddingBlock12
{
    [SpecialName]
    public unsafe static void Construct(PaddingBlock12* self)
    {
    }
}
