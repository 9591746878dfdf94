/*
 * Declares managed value types that let managed code name native C++, MFC and Win32 types and know
 * only how many bytes each occupies, along with two exception classes and a few enums. Every
 * struct here carries NativeCppClass, which marks it as an unmanaged type, and a sequential
 * StructLayout whose Size alone sets its byte count, since none of the structs declares a field.
 * Managed code can therefore move, embed or size these values, but it cannot reach any member
 * inside them. The two exception classes form a small hierarchy in which the derived class carries
 * one extra exception. The enums give names to zero values or declare no names at all.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// AFX_MSGMAP takes 8 bytes. With no fields declared, the Size in StructLayout is the only thing
/// that fixes how much space the runtime sets aside for it, and the same holds for every empty
/// struct below.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct AFX_MSGMAP
{
}
/// <summary>
/// FloatVectorStorage, FloatVectorCompressedPair and FloatVectorView are 12 bytes each, while
/// FloatAllocator and FloatAllocatorBase are 4. Nothing here ties these sizes together, so when one
/// is changed to fit the native side, the related declarations have to be checked by hand.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct FloatVectorStorage
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct FloatAllocator
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct FloatVectorCompressedPair
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct FloatAllocatorBase
{
}
/// <summary>
/// Size 1 is the least a C++ object can occupy, because C++ gives even a class with no data members
/// one byte. The size-1 structs in this file are declared at that minimum.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct Allocator2
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct AllocatorHolder
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct AllocatorTag
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct AllocatorTag2
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct AojState
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct AxesAllocator
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct AxesAllocatorBase
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct AxesVector
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct AxesView
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct BeeHeader
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct BlockList
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct BlockNode
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct BodyVector
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct BstAssembly
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct BstBody
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct BstEntity
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct BstFreePoints
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct BstGridLine
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct BstMeshBlock
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct BstModel
{
}
/// <summary>
/// BstPMIItem stays at 4 bytes even though it contains the CAD3DPMI_KIND enum, because a nested
/// type declaration adds no field. Code outside the struct refers to the enum as
/// BstPMIItem.CAD3DPMI_KIND.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct BstPMIItem
{
    /// <summary>
    /// CAD3DPMI_KIND gives no explicit values, so its members are numbered from 0 in declaration
    /// order, from ITEM_DIMENSION at 0 to ITEM_TEXT_ATTRIBUTE at 5. Inserting or reordering a
    /// member shifts every number after it, which matters wherever these values are compared with
    /// numbers stored elsewhere.
    /// </summary>
    internal enum CAD3DPMI_KIND
    {
        /// <summary>
        /// CAD3DPMI_KIND_ITEM_DIMENSION is 0, which is also the value of default(CAD3DPMI_KIND), so
        /// an enum field of this type that is never assigned compares equal to it.
        /// </summary>
        CAD3DPMI_KIND_ITEM_DIMENSION,
        CAD3DPMI_KIND_ITEM_DISPLAY_PROPERTY,
        CAD3DPMI_KIND_ITEM_FLAG_NOTE,
        CAD3DPMI_KIND_ITEM_GEOM_TOL,
        CAD3DPMI_KIND_ITEM_ROUGHNESS,
        /// <summary>
        /// CAD3DPMI_KIND_ITEM_TEXT_ATTRIBUTE is the last member, at 5. C# still allows casting a
        /// larger number such as 6 to this enum, and the result matches none of the names.
        /// </summary>
        CAD3DPMI_KIND_ITEM_TEXT_ATTRIBUTE,
    }
}
/// <summary>
/// Each of the six item kinds has a struct of matching name with its own size: dimension at 252
/// bytes, display property, flag note and text attribute at 128 each, geometric tolerance at 8 and
/// roughness at 40. The sizes are declared independently, so changing one kind's Size leaves the
/// others untouched.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 252)]
internal struct BstPMIItemDimension
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 128)]
internal struct BstPMIItemDisplayProperty
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 128)]
internal struct BstPMIItemFlagNote
{
}
/// <summary>
/// BstPMIItemGeomTolerance is only 8 bytes, against 128 or more for most other item kinds. Its Size
/// has to be read on its own rather than inferred from its neighbours.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct BstPMIItemGeomTolerance
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 40)]
internal struct BstPMIItemRoughness
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 128)]
internal struct BstPMIItemTextAttribute
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct BstPart
{
}
/// <summary>
/// BstProperty is 4 bytes while its nested PropKeyValue is 16. The nested struct is a separate type
/// and takes no room inside BstProperty.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct BstProperty
{
    /// <summary>
    /// PropKeyValue is reached as BstProperty.PropKeyValue. The top-level PropKeyValueVector,
    /// PropKeyValueVectorStorage, PropKeyValueVectorView and PropKeyValueVectorCompressedPair are
    /// 12 bytes each, and PropKeyValueAllocator and PropKeyValueAllocatorBase are 4.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct PropKeyValue
    {
    }
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct BstShapeEntity
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct BstTriMeshInfo
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 20)]
internal struct ByteStorage
{
}
/// <summary>
/// CArchive is 24 bytes. MFC class names such as this one, CDC, CWnd and CRuntimeClass get only a
/// byte count here and declare no methods, so none of their behaviour can be called through these
/// declarations.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct CArchive
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct CBitmap
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct CCad3DMessageString
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct CCustomDrawHelper
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct CDC
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct CDWGSymbolItem
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct CDataExchange
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct CDumpContext
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct CFont
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct CGDI_MemDC
{
}
/// <summary>
/// CGDI_Objects, at 6348 bytes, is among the largest sizes in the file, next to SHTree at 6744 and
/// SHTreeControl at 6760. Like any C# struct held in a managed local or field, a value of it copies
/// all of those bytes on each assignment or by-value pass.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 6348)]
internal struct CGDI_Objects
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct CGdiObject
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct CImageList
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 48)]
internal struct CMemBitmap
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct CModelWnd
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 168)]
internal struct CMultiSelectTreeCtrl
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct CObject
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct CPMIEntityITG
{
}
/// <summary>
/// CPoint at 8 bytes and CRect at 16 have the same sizes as tagPOINT and tagRECT declared further
/// down, the Win32 POINT of two 32-bit coordinates and RECT of four.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct CPoint
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 36)]
internal struct CPropertyTree
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct CRMColor
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct CRMColorb
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct CRect
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct CRgn
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 28)]
internal struct CRuntimeClass
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 60)]
internal struct CSimpleMemDC
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct CSize
{
}
/// <summary>
/// CStringList is 28 bytes and CNode is 12. CNode is nested as CStringList.CNode and takes no room
/// inside CStringList.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 28)]
internal struct CStringList
{
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct CNode
    {
    }
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct CToolTipCtrl
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 36)]
internal struct CTreeCtrl
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 156)]
internal struct CTreeCtrlBase
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 664)]
internal struct CUI_Base
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 36)]
internal struct CWnd
{
}
/// <summary>
/// Category01 through Category23 are twenty-three 4-byte structs that differ only in name. Each is
/// a distinct type, so a value of one cannot be assigned to another even though their sizes match.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct Category01
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct Category02
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct Category03
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct Category04
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct Category05
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct Category06
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct Category07
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct Category08
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct Category09
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct Category10
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct Category11
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct Category12
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct Category13
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct Category14
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct Category15
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct Category16
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct Category17
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct Category18
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct Category19
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct Category20
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct Category21
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct Category22
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct Category23
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct CellVector
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct CharAllocator
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct CharAllocatorBase
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct CollisionCheck
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct ColumnAllocator
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct ColumnAllocatorAlloc
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct ColumnAllocatorBase
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct ColumnVector
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct ColumnVectorProxy
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 176)]
internal struct CompartmentTree
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct ContainerBase
{
}
/// <summary>
/// D3DXFLOAT16 is 2 bytes, the width of the 16-bit half-precision float that the D3DX library
/// declares under this name.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 2)]
internal struct D3DXFLOAT16
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct DimensionAllocator
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct DimensionBufferAllocator
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct DimensionStorage
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct DimensionVector
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct DisplayPropertyBuffer
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct DisplayPropertyBufferAllocator
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct DisplayPropertyStorage
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct DisplayPropertyStorageRef
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct DisplayVector
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct FlagNoteAllocator
{
}
/// <summary>
/// FlagNoteBuffer and FlagNoteStorage are 8 bytes, FlagNoteVector is 4, and the two flag note
/// allocators sit at the one-byte minimum.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct FlagNoteBuffer
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct FlagNoteBufferAllocator
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct FlagNoteStorage
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct FlagNoteVector
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct FlagSet
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 20)]
internal struct FloatBuffer
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct FloatVectorView
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct GeomToleranceAllocator
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct GeomToleranceBufferAllocator
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct GeomToleranceStorage
{
}
/// <summary>
/// HBITMAP__, HDC__, HFONT__, HGLRC__, HINSTANCE__, HKEY__, HRGN__ and HWND__ follow the Windows
/// headers' pattern of declaring each handle kind as its own struct holding one int, which gives 4
/// bytes. Keeping them as separate types stops one handle kind from being passed where another is
/// expected.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct HBITMAP__
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct HDC__
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct HFONT__
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct HGLRC__
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct HINSTANCE__
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct HKEY__
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct HRGN__
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct HWND__
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct IStream
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct ItemHeader
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct IteratorBase
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct LanguageSupport
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct LinkVector
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct MapHead
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct ModuleHandle2
{
}
/// <summary>
/// ModuleLoadException adds no state. It passes its message, plus an inner exception in the second
/// constructor, straight to System.Exception. Its constructors are internal, so only code in the
/// same assembly can create one, although any caller can catch it as System.Exception.
/// </summary>
internal class ModuleLoadException : System.Exception
{
    /// <summary>
    /// With this constructor InnerException stays null, since System.Exception(string) sets only
    /// the message.
    /// </summary>
    internal ModuleLoadException(string message) : base(message) { }
    internal ModuleLoadException(string message, System.Exception innerException) : base(message, innerException) { }
}
/// <summary>
/// ModuleLoadExceptionHandlerException derives from ModuleLoadException, so a catch clause for
/// ModuleLoadException also catches it. To handle it separately, its catch clause must come before
/// the base clause, because C# rejects a derived catch clause placed after one for its base.
/// </summary>
internal class ModuleLoadExceptionHandlerException : ModuleLoadException
{
    /// <summary>
    /// NestedException holds a second exception alongside the InnerException inherited from the
    /// base. It is readonly, so it is set once in the constructor and cannot be replaced, and the
    /// constructor stores whatever it is given, null included.
    /// </summary>
    internal readonly System.Exception NestedException;
    /// <summary>
    /// Arguments come in the order message, innerException, nestedException. The first two reach
    /// System.Exception through ModuleLoadException(string, Exception), and only the third is
    /// stored here, so swapping the two exception arguments would silently swap which one appears
    /// as InnerException.
    /// </summary>
    internal ModuleLoadExceptionHandlerException(string message, System.Exception innerException, System.Exception nestedException) : base(message, innerException)
    {
        NestedException = nestedException;
    }
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct NarrowString
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct NilTag
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct NodeAllocator
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct NodeAllocatorAlloc
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct NodeIterator
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct NodeValue
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct NodeVectorBase
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct NodeVectorHeader
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct NodeVectorProxy
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct NoteStorage
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct NoteVector
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct PointStorage
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct PointVector
{
}
/// <summary>
/// PointerRange is 8 bytes, PointerVector is 12 and PointerRangeTreeIterator is 4.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct PointerRange
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct PointerVector
{
}
/// <summary>
/// Progress has one member, NotStarted, which takes the value 0 because none is given. 0 is also
/// the default for any enum field or array element, so a Progress that was never assigned equals
/// NotStarted.
/// </summary>
internal enum Progress
{
    NotStarted,
}
/// <summary>
/// RangeInfo, RefCountHeader and ResourceBuffer are 20 bytes each, the same count as ByteStorage
/// and FloatBuffer.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 20)]
internal struct RangeInfo
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 20)]
internal struct RefCountHeader
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 20)]
internal struct ResourceBuffer
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct RoughnessAllocator
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct RoughnessBufferAllocator
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct RoughnessStorage
{
}
/// <summary>
/// SHTree at 6744 bytes and SHTreeControl at 6760 differ by 16 bytes. The SHTree_-prefixed structs
/// below range from 4 bytes (ItemViewInfo, PickInfo, Render, Setup) to 36 (Data).
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 6744)]
internal struct SHTree
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 6760)]
internal struct SHTreeControl
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 32)]
internal struct SHTree_Camera
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 20)]
internal struct SHTree_Column
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 36)]
internal struct SHTree_Data
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct SHTree_Events
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 32)]
internal struct SHTree_Item
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct SHTree_ItemViewInfo
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct SHTree_PickInfo
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct SHTree_Render
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct SHTree_Scrollbar
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct SHTree_Setup
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct SOpenGLReview_Symbol_1
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct SSHTREE_VIEWDATAINFO
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct ShMiscNode
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct ShSTLWriter
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct ShString
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct ShU3DWriter
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct ShWfObjWriter
{
}
/// <summary>
/// ShxImageRenderer is 60 bytes, while ShSTLWriter, ShU3DWriter and ShWfObjWriter are 4 bytes each.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 60)]
internal struct ShxImageRenderer
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct StorageBase
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct StringAllocHolder
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct StringBlock
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct StringBlockHeader
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct StringHeader
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct StyleBase
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct StyleStorage
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct StyleVector
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct SymbolStorage
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct TextAllocator
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct TextAttributeAllocator
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct TextVector
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct TitleStorage
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct TitleVector
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct ToleranceStorage
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct ToleranceVector
{
}
/// <summary>
/// TreeHead and TreeRoot are 8 bytes, TreeNode2 is 64, and TreeNodeBase, TreeNodeList, TreeListHead
/// and TreeIterator are 4.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct TreeHead
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct TreeIterator
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct TreeListHead
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 64)]
internal struct TreeNode2
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct TreeNodeAllocator
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct TreeNodeBase
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct TreeNodeBufferAllocator
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct TreeNodeList
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct TreeRoot
{
}
/// <summary>
/// UiManager is 16 bytes and declares two nested enums, UIMODE and INPUT_PRESET_TYPE, neither of
/// which adds to that size.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct UiManager
{
    /// <summary>
    /// UIMODE declares no members. Its underlying type is int, default(UIMODE) is 0, and any int
    /// converts to it by cast, so no value is checked against a list of names.
    /// </summary>
    internal enum UIMODE
    {
    }
    /// <summary>
    /// INPUT_PRESET_TYPE is empty in the same way, so calling ToString on one of its values prints
    /// the bare number rather than a name.
    /// </summary>
    internal enum INPUT_PRESET_TYPE
    {
    }
}
/// <summary>
/// Vector3 is 12 bytes and Vector3Pair is 24, exactly twice that, while Vector4f is 16.
/// Vector3PairVector is 12 bytes and its iterator is 4.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct Vector3
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct VyHandle
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct WideStringHeader
{
}
/// <summary>
/// _Container_base0, _One_then_variadic_args_t, _Zero_then_variadic_args_t,
/// _Really_trivial_ptr_iterator_tag and _Trivially_copyable_ptr_iterator_tag use the leading
/// underscore and capital that C++ reserves for the implementation. Each sits at the one-byte
/// minimum.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct _Container_base0
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct _IMAGELIST
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct _One_then_variadic_args_t
{
}
/// <summary>
/// _RTL_CRITICAL_SECTION, at 24 bytes, matches the Windows CRITICAL_SECTION in a 32-bit process: a
/// debug pointer, two 32-bit counts, two handles and a pointer-sized spin count.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct _RTL_CRITICAL_SECTION
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct _Really_trivial_ptr_iterator_tag
{
}
/// <summary>
/// _SYSTEMTIME is 16 bytes, the eight 16-bit WORD fields of the Win32 SYSTEMTIME.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct _SYSTEMTIME
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct _TREEITEM
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct _Trivially_copyable_ptr_iterator_tag
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct _Zero_then_variadic_args_t
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct __POSITION
{
}
/// <summary>
/// __scrt_native_startup_state likewise declares only uninitialized, at value 0, which is what a
/// field of this type holds before anything assigns it.
/// </summary>
internal enum __scrt_native_startup_state
{
    uninitialized,
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct _iobuf
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct EntityPointerVectorStorage
{
}
/// <summary>
/// abb is 64 bytes, the same as TreeNode2 and the largest of the three-letter structs here. The
/// next largest of those is bam at 32.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 64)]
internal struct abb
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct abd
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct acv
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct EntityPointerVectorView
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct aez
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct ahc
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct EntityPointerVectorCompressedPair
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct ail
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct ajf
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct ajg
{
}
/// <summary>
/// DoubleVector is 8 bytes while DoubleVectorStorage and DoubleVectorCompressedPair are 12, so
/// sizes do not follow from the names and each Size has to be read on its own.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct DoubleVector
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct DoubleAllocator
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct DoubleVectorStorage
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct NarrowStdStringAllocator
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct DoubleVectorCompressedPair
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct apj
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct DoubleAllocatorBase
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct NarrowStdStringVectorCompressedPair
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct apt
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct NarrowStdStringAllocatorBase
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct ayy
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct ayz
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct azb
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct azc
{
}
/// <summary>
/// IntListStorage is 8 bytes and IntListNode is 12. IntList, IntListView, IntListAllocator,
/// IntListCompressedPair and IntListAllocatorBase are 4 each.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IntListStorage
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct IntListNode
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct azf
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct azg
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct IntListView
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct IntListAllocator
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct IntListCompressedPair
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct IntListAllocatorBase
{
}
/// <summary>
/// Vector3PairVectorIterator, IntTreeIterator, PointerRangeTreeIterator and the other structs
/// ending in Iterator are 4 bytes each, except IteratorBase, which is 12.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct Vector3PairVectorIterator
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct IntTreeIterator
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct PointerRangeTreeIterator
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct azu
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct Vector3PairVector
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct baa
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct bab
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct bac
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct bad
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct bae
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct bag
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct bah
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct bai
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct baj
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct TriangleVector
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct bal
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 32)]
internal struct bam
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct bao
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct bap
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct baq
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct bar
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct bas
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct bau
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct EntityPointerVectorIterator
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct bay
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct baz
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct Vector3Pair
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct bbj
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct bbk
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct bcd
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct bef
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct bei
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct bej
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct bel
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 20)]
internal struct bft
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct Vector4f
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct PropKeyValueVector
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct PropKeyValueVectorStorage
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct PropKeyValueAllocator
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct PropKeyValueVectorView
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct EntityPointerAllocator
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct PropKeyValueVectorCompressedPair
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct EntityPointerAllocatorBase
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct PropKeyValueAllocatorBase
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 20)]
internal struct bph
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct NarrowStdStringVectorIterator
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct NarrowStdStringIterator
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct NarrowStdStringConstIterator
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct DoubleVectorIterator
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct FloatVectorIterator
{
}
namespace CppImplementationDetails
{
    /// <summary>
    /// WidePathBuffer, WideNameBuffer and WideStringBuffer sit in the CppImplementationDetails
    /// namespace, so code outside it must qualify or import that namespace to name them. Each is 4
    /// bytes.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct WidePathBuffer
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct WideNameBuffer
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct WideStringBuffer
    {
    }
}
namespace CrtImplementationDetails
{
    /// <summary>
    /// ThisModule lives in CrtImplementationDetails and is 4 bytes. Its namespace keeps it apart
    /// from any top-level type of the same name.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct ThisModule
    {
    }
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct IntList
{
}
/// <summary>
/// tagBITMAP, at 24 bytes, agrees with the Win32 BITMAP in a 32-bit process: four LONGs (16), two
/// WORDs (4) and a bits pointer (4).
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct tagBITMAP
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct tagCOLORS4
{
}
/// <summary>
/// tagCREATESTRUCTW, at 48 bytes, agrees with the 32-bit CREATESTRUCTW: four pointer-sized values,
/// four int coordinates, the style, two string pointers and the extended style, twelve 4-byte slots
/// in all.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 48)]
internal struct tagCREATESTRUCTW
{
}
/// <summary>
/// tagLOGFONTW is 92 bytes: five LONGs (20), eight BYTEs (8) and a 32-character UTF-16 face name
/// (64), which sum to 92.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 92)]
internal struct tagLOGFONTW
{
}
/// <summary>
/// tagMSG is 28 bytes: window handle, message, wParam, lParam and time at 4 bytes each in a 32-bit
/// process, plus an 8-byte POINT, so 20 + 8 = 28.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 28)]
internal struct tagMSG
{
}
/// <summary>
/// tagNMHDR is 12 bytes: sender window, sender id and notification code, at 4 bytes each in a
/// 32-bit process.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct tagNMHDR
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct tagPOINT
{
}
/// <summary>
/// tagRECT is 16 bytes, left, top, right and bottom as 32-bit LONGs, just as tagPOINT above is 8
/// bytes for x and y.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct tagRECT
{
}
/// <summary>
/// tagSTYLESTRUCT is 8 bytes, the old and new style as two 32-bit DWORDs.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct tagSTYLESTRUCT
{
}
/// <summary>
/// tagTVINSERTSTRUCTW is 68 bytes: parent and insert-after handles (8) plus a union holding a
/// 60-byte TVITEMEXW in a 32-bit process, so 8 + 60 = 68. The extended item is 20 bytes larger than
/// tagTVITEMW below because it adds five 4-byte fields.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 68)]
internal struct tagTVINSERTSTRUCTW
{
}
/// <summary>
/// tagTVITEMW is ten 4-byte fields in a 32-bit process, mask through lParam, for 40 bytes.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 40)]
internal struct tagTVITEMW
{
}
/// <summary>
/// tagVARIANT is 16 bytes: a 2-byte type tag, three 2-byte reserved words and an 8-byte value
/// union.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct tagVARIANT
{
}
/// <summary>
/// NarrowStdString is 24 bytes, like NarrowString, ShString, StringHeader and WideStringHeader.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct NarrowStdString
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct uj
{
}
/// <summary>
/// EntityPointerVector is 12 bytes, as are its Storage, View and CompressedPair structs, while its
/// Allocator, AllocatorBase and Iterator structs are 4.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct EntityPointerVector
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct wn
{
}
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct zh
{
}
namespace f
{
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct __l2
    {
        /// <summary>
        /// ControlCaptureLambda is nested two levels deep, inside __l2 in namespace f, so its full
        /// name is f.__l2.ControlCaptureLambda. It and __l2 are 4 bytes each, and the nesting adds
        /// nothing to __l2's size.
        /// </summary>
        [NativeCppClass]
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        internal struct ControlCaptureLambda
        {
        }
    }
}
/// <summary>
/// _GUID is 16 bytes: a 32-bit field, two 16-bit fields and eight 8-bit fields, so 4 + 2 + 2 + 8 =
/// 16.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct _GUID
{
}
