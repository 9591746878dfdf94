using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace std
{
    /// <summary>
    /// A 12-byte vector of int whose copy and destroy are done by the Module1 helpers below.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct IntVector
    {
        /// <summary>
        /// Copies source into self; the target must not hold live contents.
        /// </summary>
        [SpecialName]
        public unsafe static void CopyFrom(IntVector* self, IntVector* source)
        {
            Module1.ZeroVectorProxy(self, source);
        }

        [SpecialName]
        public unsafe static void Destroy(IntVector* self)
        {
            Module1.ReleaseVector(self);
        }
    }
}
