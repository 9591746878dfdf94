/*
 * Declares a single opaque 4-byte value type in msclr.interop.details that is marked as an
 * unmanaged C++ class and sized only through StructLayout.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace msclr
{
    namespace interop
    {
        namespace details
        {
            [NativeCppClass]
            [StructLayout(LayoutKind.Sequential, Size = 4)]
            internal struct CharBuffer
            {
            }
        }
    }
}
