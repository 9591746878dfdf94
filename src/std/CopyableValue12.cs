using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace std
{
    /// <summary>
    /// A 12-byte native value whose copy and destroy are done by the Module1 helpers below.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct CopyableValue12
    {
        /// <summary>
        /// Copies A_1 into A_0; the target must not hold live contents.
        /// </summary>
        [SpecialName]
        public unsafe static void CopyFrom(CopyableValue12* A_0, CopyableValue12* A_1)
        {
            Module1.ZeroVectorProxy(A_0, A_1);
        }

        [SpecialName]
        public unsafe static void Destroy(CopyableValue12* A_0)
        {
            Module1.ReleaseVector(A_0);
        }
    }
}
