/*
 * A 4-byte native value type with no managed fields; copying and destruction both pass raw
 * pointers straight to Module1's CString helpers, so its lifetime is handled through those native
 * routines.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ATL
{
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct CopyableValue4
    {
        /// <summary>
        /// Copies A_1 into A_0 through CopyConstructCString.
        /// </summary>
        [SpecialName]
        public unsafe static void CopyFrom(CopyableValue4* A_0, CopyableValue4* A_1)
        {
            Module1.CopyConstructCString(A_0, A_1);
        }

        [SpecialName]
        public unsafe static void Destroy(CopyableValue4* A_0)
        {
            Module1.DestroyCString(A_0);
        }
    }
}
