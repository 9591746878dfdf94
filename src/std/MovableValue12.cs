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
        /// Fills self from source; self must not hold live storage.
        /// </summary>
        [SpecialName]
        public unsafe static void CopyFrom(MovableValue12* self, MovableValue12* source)
        {
            Module1.InitContainerProxy(self, source);
        }

        [SpecialName]
        public unsafe static void Destroy(MovableValue12* self)
        {
            Module1.FreeStorage(self);
        }
    }
}
