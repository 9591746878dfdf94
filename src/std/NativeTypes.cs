/*
 * Declares the std namespace's opaque value types. Each is marked NativeCppClass and has no
 * managed fields, so its whole layout is the byte count in its StructLayout Size attribute. The
 * runtime treats each as a raw block: a default value is that many zero bytes, assignment and
 * by-value passing copy every byte, and an array of one type packs elements at a stride equal to
 * that size. Sizes run from 1 byte up to 80, and each must keep matching the unmanaged C++ class
 * the type stands for, since nothing here checks it. Only two types have nested members: a nested
 * struct and a one-value enum.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace std
{
    /// <summary>
    /// With no fields, the layout is exactly the 12 bytes set by Size, so sizeof and Marshal.SizeOf
    /// both give 12, and new FloatVectorStorage() is twelve zero bytes.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct FloatVectorStorage
    {
    }
    /// <summary>
    /// Because it has no reference fields, it meets the C# unmanaged constraint and can be held
    /// through a pointer, a stackalloc buffer or a span of bytes.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct UIntVectorCompressedPair
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct IntPointerVectorView
    {
    }
    /// <summary>
    /// This type has the same 12 bytes as the vector types around it, but the runtime does not
    /// relate them. A value of one can't be assigned to another without an explicit
    /// reinterpretation such as a pointer cast.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct ShStringVectorCompressedPair
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct DoublePointerVectorCompressedPair
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct DoublePointerPointerVectorCompressedPair
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct IntPointerVectorCompressedPair
    {
    }
    /// <summary>
    /// Changing this Size moves the offset of every field placed after an AllocMz in any sequential
    /// struct that embeds one, and breaks its match with the native class it stands for.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct AllocMz
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct AllocNa
    {
    }
    /// <summary>
    /// Size 1 is the smallest size a value type can take, so this block is a single byte that
    /// starts as zero and that nothing in this file reads.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct Allocator
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct Allocator2
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct Allocator3
    {
    }
    /// <summary>
    /// AllocatorHolder takes four bytes where Allocator above takes one, so swapping one for the
    /// other inside an enclosing struct can change that struct's size.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct AllocatorHolder
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct AllocatorRef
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
    /// <summary>
    /// An array of BaseIterator values packs elements at a 4-byte stride, so element 5 begins at
    /// byte 20.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct BaseIterator
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct BigContainer
    {
    }
    /// <summary>
    /// BigList is eight bytes, like BigContainer, BigMap and BigPair near it; equal sizes are the
    /// only thing these declarations share.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct BigList
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct BigMap
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct BigMapValue
    {
    }
    /// <summary>
    /// At 24 bytes, each assignment or by-value argument copies the whole block, while passing it
    /// by ref or in avoids that copy.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct BigNode
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct BigPair
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct BigRef
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct BigSelf
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct BigTree
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct BitConstIterator
    {
    }
    /// <summary>
    /// BitContainer is sixteen bytes, twice the size of BitIterator and BitReference below, so
    /// three BitContainer values in an array span 3 × 16 = 48 bytes.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct BitContainer
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct BitIterator
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct BitReference
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct BitSource
    {
    }
    /// <summary>
    /// A new BitVectorBase holds only zero bytes, like every type here, because there is no
    /// constructor or initializer to set anything else.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct BitVectorBase
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct BitVectorHolder
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct BitWordHolder
    {
    }
    /// <summary>
    /// This starts a run of one-byte blocks. Each still costs a full byte when embedded, and more
    /// if the enclosing struct pads after it.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct BlockAllocator
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct BodyAllocator
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct BodyAllocatorProxy
    {
    }
    /// <summary>
    /// stackalloc BodyBufferBase[4] reserves 4 × 12 = 48 bytes on the stack.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct BodyBufferBase
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct BodyIterator
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct BodyIteratorProxy
    {
    }
    /// <summary>
    /// BodyVector and BodyVectorBase are both 12 bytes, but C# offers no conversion between them,
    /// so moving one into the other needs memory reinterpretation.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct BodyVector
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct BodyVectorBase
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct BofAllocator
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct RecordVectorAllocator
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct BstNodePointerVectorStorage
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct BstNodePointerVectorCompressedPair
    {
    }
    /// <summary>
    /// BucketMap takes 8 bytes and BucketNode below takes 12, so an array of two of each totals 2 ×
    /// 8 + 2 × 12 = 40 bytes.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct BucketMap
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct BucketNode
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct BufferHeader
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct CStringRef
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct ContainerBase
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct ContainerHeader
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct IntVectorConstIterator
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct NodeListConstIterator
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct DimensionAllocator
    {
    }
    /// <summary>
    /// In a sequential struct this 8-byte block sits where it is declared, so reordering members
    /// around it changes every later offset.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct DimensionStorage
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct DisplayPropertyBuffer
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
    internal struct DoublePointerAllocator
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct DoublePointerAllocatorBase
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct DoublePointerPointerAllocatorBase
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct DoublePointerVectorIterator
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct DoublePointerPointerVectorIterator
    {
    }
    /// <summary>
    /// This has the same 12-byte size as DoublePtrVector below; with no fields, nothing in either
    /// layout tells them apart.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct DoublePtrPtrVector
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct DoublePtrVector
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct EntityIterator
    {
    }
    /// <summary>
    /// EntityVector and EntityVectorData are 8 bytes, not the 12 of most vector-named blocks here,
    /// so a name gives no size guarantee and only the Size value does.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct EntityVector
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct EntityVectorData
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct FlagNoteAllocator
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct FlagNoteBuffer
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct FlagNoteStorage
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct FloatContainer
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct FloatTree
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct FreePointsVector
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct GeomToleranceAllocator
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct GeomToleranceStorage
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct HeaderCopy
    {
    }
    /// <summary>
    /// Size sets a minimum, and with no fields to demand more, the minimum of 8 is also the actual
    /// size.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct IndexedBlock
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct InsertResult
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct IntPointerAllocator
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct IntPointerAllocatorBase
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct IntVectorIterator
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct IntPointerVectorIterator
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct IntPtrVector
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct IteratorProxy
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct LinkVector
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct DoublePointerVectorView
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct DoublePointerPointerVectorView
    {
    }
    /// <summary>
    /// ListHead, ListHolder, ListNodeLink, ListValue and ListWrapper are all 8 bytes, while
    /// ListNode below is 24.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ListHead
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ListHolder
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct ListIterator
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct ListIteratorBase
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct ShStringVectorView
    {
    }
    /// <summary>
    /// ListNode is 24 bytes, three times ListNodeLink's 8, so ten ListNode values in an array fill
    /// 240 bytes.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct ListNode
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ListNodeLink
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ListValue
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ListWrapper
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct MapBase
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct MapHead
    {
    }
    /// <summary>
    /// MapNodeRef stays at four bytes, because the struct nested inside it is a type and not a
    /// field, so it adds nothing to the size.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct MapNodeRef
    {
        /// <summary>
        /// Its full name is MapNodeRef.WideStringBuffer, which keeps it apart from any top-level
        /// std type, and it is itself an opaque 4-byte block.
        /// </summary>
        [NativeCppClass]
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        internal struct WideStringBuffer
        {
        }
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct WideStringCompressedPair
    {
    }
    /// <summary>
    /// At 20 bytes, not a multiple of 8, an array steps 20 bytes per element, so element 3 starts
    /// at byte 60.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 20)]
    internal struct WideStringStorage
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct MapStorage
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct MapWrapper
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct MatrixConstIterator
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct MatrixIteratorBase
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct MatrixNode
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct MatrixNodePtr
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct MeshPointerVector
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
    internal struct NodeAllocator2
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct NodeAllocatorProxy
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct NodeBuffer
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct NodeConstIterator
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct NodeContainer
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct NodeHandle
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct NodeHead
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct NodeHolder
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct NodeIterator
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct NodeIteratorSource
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct NodeList
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct NodeList2
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct NodeListHolder
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct NodeMap
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct NodeValueRef
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct NodeVectorBase2
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct NoteVector
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct Pair
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct PairBase
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct PointVector
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct PointerBuffer
    {
    }
    /// <summary>
    /// PointerRange is 8 bytes and PointerBuffer just above is 12, so a struct that swaps one for
    /// the other can change in size.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct PointerRange
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct RecordAllocator
    {
    }
    /// <summary>
    /// RecordAllocatorBase is 12 bytes while RecordAllocator above is 1, so a Base suffix says
    /// nothing about size here.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct RecordAllocatorBase
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct RecordIterator
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct RecordList
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct RecordListHeader
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct RecordVector
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct RoughnessAllocator
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct RoughnessStorage
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct StorageBase
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct ShStringAllocator
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct ShStringAllocatorBase
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct StringBlock
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct DoublePointerPointerAllocator
    {
    }
    /// <summary>
    /// StringHeader is 24 bytes, the same as WideStringHeader and NarrowStdString further on.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct StringHeader
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct ShStringVectorIterator
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct StringVectorBase
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct StyleBase
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct SymbolAllocatorBase
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct SymbolListHeader
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct SymbolListProxy
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct SymbolPointerList
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct TextAllocator
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct TitleVector
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct TreeHead
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct TreeListHead
    {
    }
    /// <summary>
    /// TreeNode is 20 bytes and TreeNode2 below is 64, while the iterator and value types named
    /// after TreeNode2 are each only 4.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 20)]
    internal struct TreeNode
    {
    }
    /// <summary>
    /// At 64 bytes, a by-value copy of TreeNode2 moves all 64 bytes, and passing it by reference
    /// avoids that cost.
    /// </summary>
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
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct TreeRoot
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct UIntBuffer
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct UIntBufferProxy
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct UIntVectorIterator
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ValuePair
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct UIntVectorView
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct VectorIterator
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct VyHandle
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct WideStringAllocator
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct WideStringBase
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct WideStringHeader
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ZeroPair
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct ShStringVectorStorage
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct DoublePointerVectorStorage
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct DoublePointerPointerVectorStorage
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct IntPointerVectorStorage
    {
    }
    /// <summary>
    /// From here through _Zero_then_variadic_args_t, every type is 1, 4 or 8 bytes.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct _Any_tag
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct _Container_base0
    {
    }
    /// <summary>
    /// _Container_base12 takes 4 bytes where _Container_base0 takes 1, so choosing one over the
    /// other inside an enclosing struct can change that struct's size and later offsets.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct _Container_base12
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct _Exact_args_t
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct _Fac_node
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct _Fac_tidy_reg_t
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct _Facet_base
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct _General_ptr_iterator_tag
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct _Iterator_base0
    {
    }
    /// <summary>
    /// _Iterator_base12 is 8 bytes, against 1 for _Iterator_base0 above.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct _Iterator_base12
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct _One_then_variadic_args_t
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct _Really_trivial_ptr_iterator_tag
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
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct WideStringVectorStorage
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct EntityPointerVectorStorage
    {
    }
    /// <summary>
    /// GridLineVectorStorage is only 4 bytes, unlike the 12-byte storage types around it, and
    /// GridLineVector further on matches it at 4.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct GridLineVectorStorage
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct aaj
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct BodyVectorIterator
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct ShortVectorStorage
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct abq
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct acv
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct WideStringVectorView
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct EntityPointerVectorView
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct aeg
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct BodyVectorConstIterator
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct ShortAllocator
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct ShortVectorView
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct afx
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct ahc
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct WideStringVectorCompressedPair
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct EntityPointerVectorCompressedPair
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct TreeNode2IteratorBase
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct ShortVectorCompressedPair
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct ShortAllocatorBase
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct TreeNode2Value
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct NarrowStdStringVector
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct IntListAllocatorBase
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct Vector3PairVectorIterator
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct EmptyIndexSequence
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct IndexSequenceOfZero
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct bai
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct IntToVector3dMapIterator
    {
    }
    /// <summary>
    /// IntToVector3dMapValue is 32 bytes, twice the 16 of IntToVectorMapValue, and a by-value copy
    /// of either moves that many bytes.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 32)]
    internal struct IntToVector3dMapValue
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct IntToVector3dMapTree
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct IntToVectorMapIterator
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct IntToVectorMapValue
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct IntToVectorMapTree
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct IntToVector3dMapIteratorBase
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct IntToVector3dMapNode
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 20)]
    internal struct bbl
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct bbn
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct IntToVectorMapIteratorBase
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct IntToVectorMapNode
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct IntToVector3dMapStorage
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct bbu
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct bbw
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct IntToVectorMapStorage
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct IntToVectorMapCompressedPair
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct bcx
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct bdb
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct bdc
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct bdd
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct IntToVector3dMapCompressedPair
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct IntToVector3dMapAllocator
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct IntToVectorMapAllocator
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct Vector3PairAllocator
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct bdp
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct IntToVector3dMapAllocatorBase
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct IntToVectorMapAllocatorBase
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct IntRefTuple
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct IntRefTupleValue
    {
    }
    /// <summary>
    /// WideCharPointerVector, its storage, compressed pair and view are each 12 bytes, while its
    /// allocator types are 4.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct WideCharPointerVector
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct WideCharPointerVectorStorage
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct WideCharPointerAllocator
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct TreeNode2ConstIterator
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct WideStringVectorIterator
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct WideStringElementAllocator
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct WideCharPointerVectorCompressedPair
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct WideCharPointerVectorView
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct WideStringVectorConstIterator
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct WideCharPointerAllocatorBase
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct WideStringElementAllocatorBase
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct bjp
    {
    }
    /// <summary>
    /// IntPair is 8 bytes, while IntPairTree and IntPairTreeNode below are 4 each.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct IntPair
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct IntPairTree
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct IntPairTreeNode
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct bjy
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct bkb
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct bkg
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct IntPairTreeAllocatorBase
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct bkk
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct bkm
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct bkn
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct bkw
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct bkx
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct bkz
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct blb
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct bld
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct blf
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct blg
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct blm
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct bln
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct blo
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct blp
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct blq
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct blr
    {
    }
    /// <summary>
    /// At 80 bytes this is the largest block in this file. The nested enum is a type, not a field,
    /// so it adds nothing to the 80.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 80)]
    internal struct WideFileBuffer
    {
        /// <summary>
        /// With no explicit base type, this enum is backed by int.
        /// </summary>
        internal enum _Initfl
        {
            /// <summary>
            /// As the first member with no initializer, it takes the value 0, so default(_Initfl)
            /// equals _Openfl.
            /// </summary>
            _Openfl,
        }
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct blx
    {
    }
    /// <summary>
    /// codecvt_base and exception_ptr are 8 bytes and locale is 4, and the Size values are all that
    /// is declared for them.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct codecvt_base
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct exception_ptr
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct locale
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct oi
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct oj
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ok
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct WideStringConstIterator
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct ShStringMapConstIterator
    {
    }
    /// <summary>
    /// ShStringMap and ShStringMapTree are 8 bytes, while the iterator, value and emplace types
    /// around them are 4.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ShStringMap
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct ShStringMapEmplacePair
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct ShStringMapIterator
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct ShStringMapValue
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ShStringMapTree
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct oz
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct pa
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct pb
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct pc
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct MeshBlockPointerVectorConstIterator
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct MeshBlockPointerVectorIterator
    {
    }
    /// <summary>
    /// piecewise_construct_t is a one-byte block, and its Size equals the size C# already gives an
    /// empty struct.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct piecewise_construct_t
    {
    }
    /// <summary>
    /// At 44 bytes, not a multiple of 8, an array of these steps 44 bytes per element, so element 2
    /// starts at byte 88.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 44)]
    internal struct ShStringMapNode
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ShStringMapView
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ShStringMapStorage
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct ShStringLess
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 20)]
    internal struct pn
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct po
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct pp
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct ShStringMapIteratorBase
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct pr
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ShStringMapOuterCompressedPair
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct ShStringMapCompressedPair
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct pw
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct pz
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct ShStringMapAllocator
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct ShStringMapAllocatorBase
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct ShStringMapInsertResult
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    internal struct random_access_iterator_tag
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct tf
    {
    }
    /// <summary>
    /// NarrowStdString is 24 bytes. In this file only TreeNode2, ShStringMapNode and WideFileBuffer
    /// are larger than 32.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct NarrowStdString
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct WideCodecvt
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct EmptyTuple
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct uz
    {
    }
    /// <summary>
    /// WideStringVector is 12 bytes, like WideStringVectorStorage, WideStringVectorView and
    /// WideStringVectorCompressedPair.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct WideStringVector
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct GridLineVector
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct TreeNode2Iterator
    {
    }
    /// <summary>
    /// ShortVector is 12 bytes like ShortVectorStorage and ShortVectorView, while ShortAllocator
    /// and ShortAllocatorBase are 4.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct ShortVector
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct we
    {
    }
    /// <summary>
    /// WideStreamBuffer has four bytes, the size most common in this file. With no fields, any
    /// change to its layout has to go through the Size value alone.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct WideStreamBuffer
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct xe
    {
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct zk
    {
    }
}
