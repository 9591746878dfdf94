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
        /// Copies source into self; the target must not hold live contents.
        /// </summary>
        [SpecialName]
        public unsafe static void CopyFrom(CopyableValue12* self, CopyableValue12* source)
        {
            Module1.ZeroVectorProxy(self, source);
        }

        [SpecialName]
        public unsafe static void Destroy(CopyableValue12* self)
        {
            Module1.ReleaseVector(self);
        }
    }
}
