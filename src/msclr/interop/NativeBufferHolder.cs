using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace msclr.interop
{
    /// <summary>
    /// Holds a native byte buffer, which is released through FreeBuffer on both the dispose path and the
    /// finalize path.
    /// </summary>
    internal class NativeBufferHolder : context_node_base, IDisposable
    {
        private unsafe sbyte* _ptr;

        private unsafe void DestroyBuffer()
        {
            Module1.FreeBuffer(_ptr);
        }

        private unsafe void FinalizeBuffer()
        {
            Module1.FreeBuffer(_ptr);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                Module1.FreeBuffer(_ptr);
            }
            else
            {
                FinalizeBuffer();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
