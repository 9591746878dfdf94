/*
 * Declares ATL helper types as structs with no fields, only a fixed byte size, so managed code can
 * embed, copy or point at them as opaque blocks of exactly that size. None exposes a member, so
 * their contents are reached only through native calls or pointers.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ATL
{
    /// <summary>
    /// With no fields, Size alone sets the layout. A field of this type reserves 8 bytes, and an
    /// array of them steps 8 bytes per element.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct CAtlBaseModule
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct CAtlReleaseManagedClassFactories
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 28)]
    internal struct CAtlStringMgr
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct CAtlTransactionManager
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct CComBSTR
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct CComCriticalSection
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct CComVariant
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct CFileTimeSpan
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct CHandle
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct CImage
    {
        /// <summary>
        /// Nesting only scopes the name. CInitGDIPlus and CDCCache add nothing to CImage, which
        /// stays 4 bytes while they are 36 and 16.
        /// </summary>
        [NativeCppClass]
        [StructLayout(LayoutKind.Sequential, Size = 36)]
        internal struct CInitGDIPlus
        {
        }
        [NativeCppClass]
        [StructLayout(LayoutKind.Sequential, Size = 16)]
        internal struct CDCCache
        {
        }
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 20)]
    internal struct CNilStringData
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct COleDateTime
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct CRegKey
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct CWin32Heap
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct CategoryBuffer
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct IAtlStringMgr
    {
    }
    /// <summary>
    /// Any struct that embeds this reserves 44 bytes for it, so fields laid out after it depend on
    /// that size being exact.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 44)]
    internal struct _ATL_WIN_MODULE70
    {
    }
}
