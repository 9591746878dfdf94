/*
 * A 1120-byte native value type kept as raw bytes; its constructor leaves the memory untouched.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[UnsafeValueType]
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 1120)]
internal struct SOPENGL_SELECTIONBOX
{
    [SpecialName]
    public unsafe static void Construct(SOPENGL_SELECTIONBOX* self)
    {
    }
}
