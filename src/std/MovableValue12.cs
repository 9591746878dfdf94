using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace std
{
    /// <summary>
    /// A 12-byte native value; copying goes through InitContainerProxy and destruction through
    /// FreeStorage.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct MovableValue12
    {
        /// <summary>
        /// Fills A_0 from A_1; A_0 must not hold live storage.
        /// </summary>
        [SpecialName]
        public unsafe static void CopyFrom(MovableValue12* A_0, MovableValue12* A_1)
        {
            Module1.InitContainerProxy(A_0, A_1);
        }

        [SpecialName]
        public unsafe static void Destroy(MovableValue12* A_0)
        {
            Module1.FreeStorage(A_0);
        }
    }
}
