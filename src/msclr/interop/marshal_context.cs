/*
 * Collects objects in a clean-up list and, on Dispose, disposes every entry that implements
 * IDisposable.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace msclr.interop
{
    internal class marshal_context : IDisposable
    {
        /// <summary>
        /// readonly fixes which list is used, but entries can still be added to it.
        /// </summary>
        internal readonly LinkedList<object> _clean_up_list = new LinkedList<object>();

        private void DisposeItems()
        {
            LinkedList<object>.Enumerator enumerator = _clean_up_list.GetEnumerator();
            if (enumerator.MoveNext())
            {
                // Entries are handled in list order; those that are not IDisposable are skipped,
                // and an empty list does nothing.
                do
                {
                    if (enumerator.Current is IDisposable disposable)
                    {
                        disposable.Dispose();
                    }
                }
                while (enumerator.MoveNext());
            }
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // With disposing false, nothing is released.
            if (disposing)
            {
                DisposeItems();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
