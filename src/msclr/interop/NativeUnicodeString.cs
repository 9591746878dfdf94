/*
 * Copies a managed string into unmanaged UTF-16 memory, hands that pointer to the caller, and
 * frees the memory on dispose.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace msclr.interop
{
    internal class NativeUnicodeString : context_node_base, IDisposable
    {
        private IntPtr _ip;

        public unsafe NativeUnicodeString(char** _to_object, string _from_object)
        {
            // A null string gives IntPtr.Zero, which is then written out as a null pointer.
            _ip = Marshal.StringToHGlobalUni(_from_object);
            *_to_object = (char*)_ip.ToPointer();
        }

        private void DestroyString()
        {
            FreeString();
        }

        private void FreeString()
        {
            // Zeroing _ip after the free makes any later call do nothing, so Dispose can run more
            // than once.
            if (_ip != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(_ip);
                _ip = IntPtr.Zero;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                FreeString();
            }
            else
            {
                FreeString();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
