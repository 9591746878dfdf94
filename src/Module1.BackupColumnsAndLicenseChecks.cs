/*
 * Manages hand-laid-out native vectors through raw byte offsets, and also holds license checks and
 * a few setters for floats and control fields. Each vector header used here is three 32-bit
 * pointers: the first element at offset 0, one past the last live element at 4, and one past the
 * allocated end at 8. Counts are byte differences divided by the element size, which is 12 for
 * BlockNode entries and 40 for SD2DWND_BACKUP_COLUMN entries. A block list is torn down by calling
 * DestroyBlockNode on each live entry, then returning the whole capacity through FreeArray and
 * zeroing the header. The license checks keep their state in a JalreRexCtrl: the license object
 * pointer at offset 32, the last result at 36, the product code tried at 40 and a byte flag at 44.
 */
using System.Runtime.InteropServices;
using std;

internal partial class Module1
{
	/// <summary>
	/// Destroys every live node of a block list, frees its storage and leaves an empty header. A
	/// list whose first pointer is 0 is left untouched, so calling this twice is harmless.
	/// </summary>
	internal unsafe static void ClearBlocks(BlockList* list)
	{
		uint first = *(uint*)list;
		if (first != 0U)
		{
			// Offset 4 is one past the last live node. Only nodes before it are destroyed, while
			// FreeArray below releases the full capacity up to offset 8.
			BlockNode* last = (BlockNode*)(*(int*)((byte*)list + 4L));
			BlockNode* current = (BlockNode*)first;
			if (current != last)
			{
				do
				{
					Module1.DestroyBlockNode(current);
					current = (BlockNode*)((byte*)current + 12L);
				}
				while (current != last);
			}
			// The capacity is counted from first to the end pointer at offset 8, not to the last
			// live node. For example, first 0x1000 and end 0x1030 give 0x30 / 12 = 4 nodes handed
			// to FreeArray. The header is then zeroed so a later call sees first == 0 and returns
			// at once.
			first = *(uint*)list;
			Module1.FreeArray((void*)first, (uint)((*(int*)((byte*)list + 8L) - (int)first) / 12), 12U);
			*(int*)list = 0;
			*(int*)((byte*)list + 4L) = 0;
			*(int*)((byte*)list + 8L) = 0;
		}
	}

	/// <summary>
	/// Counts the live columns as (last - first) / 40. For example, a 120-byte span gives 3
	/// columns.
	/// </summary>
	internal unsafe static uint BlockColumnCount(BlockNode* node)
	{
		return (uint)((*(int*)((byte*)node + 4L) - *(int*)node) / 40);
	}

	internal unsafe static BeeHeader* ResetBeeHeader(BeeHeader* header)
	{
		*(int*)header = 0;
		*(int*)((byte*)header + 4L) = 0;
		*(int*)((byte*)header + 8L) = 0;
		return header;
	}

	/// <summary>
	/// Frees the 8-byte slots of a pointer vector without destroying what they point to. The count
	/// is (end - first) &gt;&gt; 3, which is the byte span divided by 8, and a vector whose first
	/// pointer is 0 is skipped.
	/// </summary>
	internal unsafe static void ClearPointerVector(PointerVector* vector)
	{
		uint first = *(uint*)vector;
		if (first != 0U)
		{
			Module1.FreeArray((void*)first, (uint)(*(int*)((byte*)vector + 8L) - first) >> 3, 8U);
			*(int*)vector = 0;
			*(int*)((byte*)vector + 4L) = 0;
			*(int*)((byte*)vector + 8L) = 0;
		}
	}

	/// <summary>
	/// Tests the half-open range first &lt;= _Ptr &lt; last with unsigned compares. A pointer in
	/// the spare capacity past offset 4 counts as outside.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsPointerInRange(PointerVector* vector, PointerRange* _Ptr)
	{
		int result;
		if ((uint)_Ptr < *(uint*)((byte*)vector + 4L) && *(uint*)vector <= (uint)_Ptr)
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return result != 0;
	}

	internal unsafe static ColumnAllocator* AsColumnAllocatorFromBase(ColumnAllocatorBase* header)
	{
		return (ColumnAllocator*)header;
	}

	internal unsafe static void DeallocateColumns(ColumnAllocator* allocator, SD2DWND_BACKUP_COLUMN* _Ptr, uint _Count)
	{
		Module1.FreeArray(_Ptr, _Count, 40U);
	}

	internal unsafe static SD2DWND_BACKUP_COLUMN** EndPointer(ColumnVector* vector)
	{
		return (SD2DWND_BACKUP_COLUMN**)((byte*)vector + 8L);
	}

	internal unsafe static SD2DWND_BACKUP_COLUMN** FirstFreePointer(ColumnVector* vector)
	{
		return (SD2DWND_BACKUP_COLUMN**)((byte*)vector + 4L);
	}

	internal unsafe static SD2DWND_BACKUP_COLUMN** FirstPointer(ColumnVector* vector)
	{
		return (SD2DWND_BACKUP_COLUMN**)vector;
	}

	internal unsafe static ColumnVectorProxy* AsColumnVector(ColumnVector* vector)
	{
		return (ColumnVectorProxy*)vector;
	}

	/// <summary>
	/// Does nothing; the vector's storage is released elsewhere, for example by ClearBlocks.
	/// </summary>
	internal unsafe static void ReleaseColumnVector(ColumnVector* vector)
	{
	}

	internal unsafe static NodeAllocator* AsNodeAllocator(NodeVectorProxy* proxy)
	{
		return (NodeAllocator*)proxy;
	}

	internal unsafe static void DeallocateNodes(NodeAllocator* allocator, BlockNode* _Ptr, uint _Count)
	{
		Module1.FreeArray(_Ptr, _Count, 12U);
	}

	internal unsafe static BlockNode* AllocateNodes(NodeAllocator* allocator, uint _Count)
	{
		return (BlockNode*)Module1.AllocateArray(_Count, 12U, true);
	}

	internal unsafe static BlockNode** EndNodePointer(NodeVectorBase* vector)
	{
		return (BlockNode**)((byte*)vector + 8L);
	}

	internal unsafe static NodeVectorHeader* AsNodeVector(NodeVectorBase* vector)
	{
		return (NodeVectorHeader*)vector;
	}

	internal unsafe static void ReleaseNodeVector(NodeVectorBase* vector)
	{
	}

	/// <summary>
	/// Destroys the nodes in [_First, _Last) in 12-byte steps but frees no memory. The list
	/// argument is not used.
	/// </summary>
	internal unsafe static void DestroyNodeRange(BlockList* list, BlockNode* _First, BlockNode* _Last)
	{
		BlockNode* current = _First;
		if (_First != _Last)
		{
			do
			{
				Module1.DestroyBlockNode(current);
				current = (BlockNode*)((byte*)current + 12L);
			}
			while (current != _Last);
		}
	}

	/// <summary>
	/// 357913941 is 4294967295 / 12 rounded down, so a count this size times 12 bytes still fits in
	/// 32 bits.
	/// </summary>
	internal unsafe static uint MaxBlockCount(BlockList* list)
	{
		return 357913941U;
	}

	/// <summary>
	/// Picks a new capacity for a node's column array. It grows the current capacity ((end - first)
	/// / 40) by half, but never returns less than _Count. For example, a capacity of 10 with _Count
	/// 12 gives 10 + 5 = 15.
	/// </summary>
	internal unsafe static uint GrowBlockCapacity(BlockNode* node, uint _Count)
	{
		uint grown;
		uint oldCapacity = (uint)((*(int*)((byte*)node + 8L) - *(int*)node) / 40);
		uint half = oldCapacity >> 1;
		// This guards against passing the column limit of 107374182. For example, a capacity of
		// 100000000 has a half of 50000000, and 107374182 - 50000000 = 57374182 is below the
		// capacity, so grown becomes 0 and the request below decides.
		if (107374182U - half >= oldCapacity)
		{
			grown = half + oldCapacity;
		}
		else
		{
			grown = 0U;
		}
		uint result = grown;
		// If the grown value falls short, or the guard zeroed it, the exact requested count is
		// used instead.
		if (grown < _Count)
		{
			result = _Count;
		}
		return result;
	}

	/// <summary>
	/// 107374182 is 4294967295 / 40 rounded down, the most 40-byte columns whose byte size fits in
	/// 32 bits.
	/// </summary>
	internal unsafe static uint MaxBlockColumnCount(BlockNode* node)
	{
		return 107374182U;
	}

	/// <summary>
	/// Counts the spare column slots between the last live column (offset 4) and the allocated end
	/// (offset 8).
	/// </summary>
	internal unsafe static uint BlockUnusedColumnCount(BlockNode* node)
	{
		return (uint)((*(int*)((byte*)node + 8L) - *(int*)((byte*)node + 4L)) / 40);
	}

	internal unsafe static ColumnVectorProxy* AsColumnVectorProxyFromBase(ColumnAllocatorBase* header)
	{
		return (ColumnVectorProxy*)header;
	}

	internal unsafe static uint MaxColumnCount(ColumnAllocator* allocator, NilTag tag)
	{
		return 107374182U;
	}

	internal unsafe static SD2DWND_BACKUP_COLUMN* AllocateColumns(ColumnAllocator* allocator, uint _Count)
	{
		return (SD2DWND_BACKUP_COLUMN*)Module1.AllocateArray(_Count, 40U, true);
	}

	internal unsafe static SD2DWND_BACKUP_COLUMN** EndColumnPointer(ColumnVector* vector)
	{
		return (SD2DWND_BACKUP_COLUMN**)((byte*)vector + 8L);
	}

	internal unsafe static ColumnVectorProxy* AsColumnVectorView(ColumnVector* vector)
	{
		return (ColumnVectorProxy*)vector;
	}

	internal unsafe static ColumnAllocator* AsColumnAllocatorView(ColumnVector* vector)
	{
		return (ColumnAllocator*)vector;
	}

	internal unsafe static NodeVectorHeader* AsNodeVectorView(NodeVectorProxy* proxy)
	{
		return (NodeVectorHeader*)proxy;
	}

	internal unsafe static uint MaxNodeAllocCount(NodeAllocator* allocator, NilTag tag)
	{
		return 357913941U;
	}

	internal unsafe static NodeAllocator* AsNodeAllocatorView(NodeVectorBase* vector)
	{
		return (NodeAllocator*)vector;
	}

	internal unsafe static BlockNode* AllocateNodesFromAlloc(NodeAllocatorAlloc* allocator, uint _Count)
	{
		return (BlockNode*)Module1.AllocateArray(_Count, 12U, true);
	}

	internal unsafe static void DeallocateNodesFromAlloc(NodeAllocatorAlloc* allocator, BlockNode* _Ptr, uint _Count)
	{
		Module1.FreeArray(_Ptr, _Count, 12U);
	}

	internal unsafe static uint BlockColumnCapacity(BlockNode* node)
	{
		return (uint)((*(int*)((byte*)node + 8L) - *(int*)node) / 40);
	}

	internal unsafe static void DeallocateColumnsFromAlloc(ColumnAllocatorAlloc* allocator, SD2DWND_BACKUP_COLUMN* _Ptr, uint _Count)
	{
		Module1.FreeArray(_Ptr, _Count, 40U);
	}

	internal unsafe static ColumnVectorProxy* AsColumnVectorProxyFromBaseAlt(ColumnAllocatorBase* header)
	{
		return (ColumnVectorProxy*)header;
	}

	internal unsafe static ColumnAllocator* AsColumnAllocatorFromBaseAlt(ColumnAllocatorBase* header)
	{
		return (ColumnAllocator*)header;
	}

	internal unsafe static uint MaxColumnAllocCount(ColumnAllocatorAlloc* _Al)
	{
		return 107374182U;
	}

	internal unsafe static NodeAllocator* AsNodeAllocatorBase(NodeVectorProxy* proxy)
	{
		return (NodeAllocator*)proxy;
	}

	internal unsafe static uint MaxNodeAllocLimit(NodeAllocatorAlloc* _Al)
	{
		return 357913941U;
	}

	internal unsafe static SD2DWND_BACKUP_COLUMN* AllocateColumnsFromAlloc(ColumnAllocatorAlloc* allocator, uint _Count)
	{
		return (SD2DWND_BACKUP_COLUMN*)Module1.AllocateArray(_Count, 40U, true);
	}

	internal unsafe static uint MaxNodeAllocBound(NodeAllocatorAlloc* allocator)
	{
		return 357913941U;
	}

	internal unsafe static uint MaxColumnAllocBound(ColumnAllocatorAlloc* allocator)
	{
		return 107374182U;
	}

	/// <summary>
	/// Adds a into b component by component for three floats. Each sum is done in double and
	/// rounded back to float, and b is returned.
	/// </summary>
	internal unsafe static PaddingBlock12* AddVector3(PaddingBlock12* b, PaddingBlock12* a)
	{
		*(float*)b = (float)((double)(*(float*)a) + (double)(*(float*)b));
		*(float*)((byte*)b + 4L) = (float)((double)(*(float*)((byte*)a + 4L)) + (double)(*(float*)((byte*)b + 4L)));
		*(float*)((byte*)b + 8L) = (float)((double)(*(float*)((byte*)a + 8L)) + (double)(*(float*)((byte*)b + 8L)));
		return b;
	}

	/// <summary>
	/// Unpacks a 32-bit packed color into four floats in the range 0..1. The lowest byte goes to
	/// the first float, then the next two bytes, with the top byte as alpha. For example,
	/// 0x80FF0000 gives 0, 0, 1 and about 0.502.
	/// </summary>
	internal unsafe static Color4f* ColorFromArgb(Color4f* color, uint* c)
	{
		*(float*)color = (float)((double)((byte)(*c)) / 255.0);
		*(float*)((byte*)color + 4L) = (float)((double)((byte)((ushort)(*c) >> 8)) / 255.0);
		*(float*)((byte*)color + 8L) = (float)((double)(*((byte*)c + 2)) / 255.0);
		uint value = *c;
		// Any value up to 0x00FFFFFF, meaning its top byte is 0, is treated as fully opaque with
		// alpha 1. An alpha of 0 can therefore never come out of this conversion.
		if (value <= 16777215U)
		{
			*(float*)((byte*)color + 12L) = 1f;
		}
		else
		{
			*(float*)((byte*)color + 12L) = (float)((double)(*((byte*)c + 3)) / 255.0);
		}
		return color;
	}

	/// <summary>
	/// Appends _Source to a 260-wide-character buffer using wcscat_s, which returns 0 on success
	/// and an error code when the result would not fit.
	/// </summary>
	internal unsafe static int AppendPath(CppImplementationDetails.WidePathBuffer* _Destination, char* _Source)
	{
		return Module1.wcscat_s((char*)_Destination, 260U, _Source);
	}

	/// <summary>
	/// Forwards to ijv together with a default-constructed tag.
	/// </summary>
	internal unsafe static void DeallocateBlocksWithTag(BlockNode* _First, uint _Count, NodeAllocator* _Al)
	{
		AllocatorTag2 tag = default(AllocatorTag2);
		Module1.ijv(_First, _Count, _Al, tag);
	}

	internal unsafe static void DeallocateColumnsWithTag(SD2DWND_BACKUP_COLUMN* _First, uint _Count, ColumnAllocator* _Al)
	{
		AllocatorTag2 tag = default(AllocatorTag2);
		Module1.ijw(_First, _Count, _Al, tag);
	}

	/// <summary>
	/// Empties a three-pointer header by writing 0 to first, last and end. The tag argument only
	/// selects this overload.
	/// </summary>
	internal unsafe static NodeVectorProxy* ZeroInitNodeVector(NodeVectorProxy* proxy, _Zero_then_variadic_args_t tag)
	{
		*(int*)proxy = 0;
		*(int*)((byte*)proxy + 4L) = 0;
		*(int*)((byte*)proxy + 8L) = 0;
		return proxy;
	}

	internal unsafe static bei* ZeroInitBei(bei* header, _Zero_then_variadic_args_t tag)
	{
		*(int*)header = 0;
		*(int*)((byte*)header + 4L) = 0;
		*(int*)((byte*)header + 8L) = 0;
		return header;
	}

	internal unsafe static void DestroyRangeAlloc(BlockNode* _First, BlockNode* _Last, NodeAllocator* _Al)
	{
		BlockNode* current = _First;
		if (_First != _Last)
		{
			do
			{
				Module1.DestroyBlockNode(current);
				current = (BlockNode*)((byte*)current + 12L);
			}
			while (current != _Last);
		}
	}

	/// <summary>
	/// Copies the columns in [_First, _Last) into uninitialized storage at _Ptr, using the node
	/// reinterpreted as the allocator. It returns the result of UninitializedCopyColumns.
	/// </summary>
	internal unsafe static SD2DWND_BACKUP_COLUMN* UninitCopyColumnRange(BlockNode* node, SD2DWND_BACKUP_COLUMN* _First, SD2DWND_BACKUP_COLUMN* _Last, SD2DWND_BACKUP_COLUMN* _Ptr)
	{
		return Module1.UninitializedCopyColumns(_First, _Last, _Ptr, (ColumnAllocator*)node);
	}

	internal unsafe static NodeVectorHeader* ZeroInitNodeHeader(NodeVectorHeader* header)
	{
		*(int*)header = 0;
		*(int*)((byte*)header + 4L) = 0;
		*(int*)((byte*)header + 8L) = 0;
		return header;
	}

	internal unsafe static NodeAllocator* AsNodeAllocatorIdentity(NodeAllocator* allocator)
	{
		return allocator;
	}

	internal unsafe static bej* ZeroInitBej(bej* header)
	{
		*(int*)header = 0;
		*(int*)((byte*)header + 4L) = 0;
		*(int*)((byte*)header + 8L) = 0;
		return header;
	}

	internal unsafe static bef* IdentityBef(bef* value)
	{
		return value;
	}

	internal unsafe static NodeAllocatorAlloc* IdentityNodeAllocatorAlloc(NodeAllocatorAlloc* allocator)
	{
		return allocator;
	}

	internal unsafe static bel* IdentityBel(bel* value)
	{
		return value;
	}

	/// <summary>
	/// Walks _First forward in 12-byte steps, destroying each node until it reaches _Last. The
	/// allocator and tag are not used.
	/// </summary>
	internal unsafe static void DestroyRangeWithAlloc(BlockNode* _First, BlockNode* _Last, NodeAllocator* _Al, AllocatorTag2 tag)
	{
		if (_First != _Last)
		{
			do
			{
				Module1.DestroyBlockNode(_First);
				_First = (BlockNode*)((byte*)_First + 12L);
			}
			while (_First != _Last);
		}
	}

	internal unsafe static BlockNode* IdentityNodePointer(BlockNode* _Ptr)
	{
		return _Ptr;
	}

	internal unsafe static SD2DWND_BACKUP_COLUMN* IdentityColumnPointer(SD2DWND_BACKUP_COLUMN* _Ptr)
	{
		return _Ptr;
	}

	/// <summary>
	/// Builds an empty node header in place by zeroing its three pointers. A null target is
	/// skipped.
	/// </summary>
	internal unsafe static void ZeroNodeIfNotNull(NodeAllocator* allocator, BlockNode* _Ptr)
	{
		if (_Ptr != null)
		{
			*(int*)_Ptr = 0;
			*(int*)((byte*)_Ptr + 4L) = 0;
			*(int*)((byte*)_Ptr + 8L) = 0;
		}
	}

	internal unsafe static void DestroyColumn(ColumnAllocator* allocator, SD2DWND_BACKUP_COLUMN* _Ptr)
	{
		Module1.DestroyBackupColumn((ColumnAllocatorAlloc*)allocator, _Ptr);
	}

	internal unsafe static void DestroyNode(NodeAllocator* allocator, BlockNode* _Ptr)
	{
		Module1.DestroyBlockNode(_Ptr);
	}

	internal unsafe static SD2DWND_BACKUP_COLUMN* IdentityColumn(SD2DWND_BACKUP_COLUMN* _Src)
	{
		return _Src;
	}

	internal unsafe static SD2DWND_BACKUP_COLUMN** AssignColumnPointer(SD2DWND_BACKUP_COLUMN** _Dest, SD2DWND_BACKUP_COLUMN* _Src)
	{
		*_Dest = _Src;
		return _Dest;
	}

	internal unsafe static void ZeroNodeIfNotNullAlloc(NodeAllocatorAlloc* _Al, BlockNode* _Ptr)
	{
		if (_Ptr != null)
		{
			*(int*)_Ptr = 0;
			*(int*)((byte*)_Ptr + 4L) = 0;
			*(int*)((byte*)_Ptr + 8L) = 0;
		}
	}

	internal unsafe static void DestroyColumnAlloc(ColumnAllocatorAlloc* _Al, SD2DWND_BACKUP_COLUMN* _Ptr)
	{
		Module1.DestroyBackupColumn(_Al, _Ptr);
	}

	internal unsafe static void DestroyNodeAlloc(NodeAllocatorAlloc* _Al, BlockNode* _Ptr)
	{
		Module1.DestroyBlockNode(_Ptr);
	}

	internal unsafe static SD2DWND_BACKUP_COLUMN* IdentityColumnArg(SD2DWND_BACKUP_COLUMN* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void ZeroNodeIfNotNullView(NodeAllocatorAlloc* allocator, BlockNode* _Ptr)
	{
		if (_Ptr != null)
		{
			*(int*)_Ptr = 0;
			*(int*)((byte*)_Ptr + 4L) = 0;
			*(int*)((byte*)_Ptr + 8L) = 0;
		}
	}

	internal unsafe static void DestroyNodeView(NodeAllocatorAlloc* allocator, BlockNode* _Ptr)
	{
		Module1.DestroyBlockNode(_Ptr);
	}

	/// <summary>
	/// Copy-constructs a column from source into _Ptr, but only when _Ptr is non-null.
	/// </summary>
	internal unsafe static void ConstructColumnIfNotNull(ColumnAllocator* allocator, SD2DWND_BACKUP_COLUMN* _Ptr, SD2DWND_BACKUP_COLUMN* source)
	{
		if (_Ptr != null)
		{
			Module1.CopyConstructBackupColumn(_Ptr, source);
		}
	}

	/// <summary>
	/// Always destroys the node's contents. Only when bit 0 of flags is set is its 12-byte storage
	/// also freed, and the same address is returned either way.
	/// </summary>
	internal unsafe static void* DeleteNode(BlockNode* node, uint flags)
	{
		Module1.DestroyBlockNode(node);
		if ((flags & 1U) != 0U)
		{
			delete(node, 12U);
		}
		return node;
	}

	internal unsafe static void DestroyNodeOnly(BlockNode* node)
	{
		Module1.DestroyBlockNode(node);
	}

	internal unsafe static BlockNode* ZeroNodeHeader(BlockNode* node)
	{
		*(int*)node = 0;
		*(int*)((byte*)node + 4L) = 0;
		*(int*)((byte*)node + 8L) = 0;
		return node;
	}

	internal unsafe static ColumnVector* ZeroColumnVector(ColumnVector* vector)
	{
		*(int*)vector = 0;
		*(int*)((byte*)vector + 4L) = 0;
		*(int*)((byte*)vector + 8L) = 0;
		return vector;
	}

	internal unsafe static SD2DWND_BACKUP_COLUMN* IdentityColumnValue(SD2DWND_BACKUP_COLUMN* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void ConstructColumnAlloc(ColumnAllocatorAlloc* _Al, SD2DWND_BACKUP_COLUMN* _Ptr, SD2DWND_BACKUP_COLUMN* source)
	{
		if (_Ptr != null)
		{
			Module1.CopyConstructBackupColumn(_Ptr, source);
		}
	}

	internal unsafe static ColumnAllocatorBase* ZeroColumnHeader(ColumnAllocatorBase* header, _Zero_then_variadic_args_t tag)
	{
		*(int*)header = 0;
		*(int*)((byte*)header + 4L) = 0;
		*(int*)((byte*)header + 8L) = 0;
		return header;
	}

	internal unsafe static ColumnVectorProxy* ZeroColumnProxy(ColumnVectorProxy* proxy)
	{
		*(int*)proxy = 0;
		*(int*)((byte*)proxy + 4L) = 0;
		*(int*)((byte*)proxy + 8L) = 0;
		return proxy;
	}

	internal unsafe static ColumnAllocator* IdentityColumnAllocator(ColumnAllocator* allocator)
	{
		return allocator;
	}

	internal unsafe static ColumnAllocatorAlloc* IdentityColumnAllocBase(ColumnAllocatorAlloc* allocator)
	{
		return allocator;
	}

	internal unsafe static void ConstructColumnAllocIfNotNull(ColumnAllocatorAlloc* allocator, SD2DWND_BACKUP_COLUMN* _Ptr, SD2DWND_BACKUP_COLUMN* source)
	{
		if (_Ptr != null)
		{
			Module1.CopyConstructBackupColumn(_Ptr, source);
		}
	}

	internal unsafe static FloatAllocatorBase* IdentityFloatAllocatorBase(FloatAllocatorBase* value)
	{
		return value;
	}

	internal unsafe static FloatAllocator* IdentityFloatAllocator(FloatAllocator* value)
	{
		return value;
	}

	internal unsafe static FloatVectorCompressedPair* ZeroFloatVectorCompressedPair(FloatVectorCompressedPair* header, _Zero_then_variadic_args_t tag)
	{
		*(int*)header = 0;
		*(int*)((byte*)header + 4L) = 0;
		*(int*)((byte*)header + 8L) = 0;
		return header;
	}

	internal unsafe static FloatVectorStorage* ZeroFloatVectorStorage(FloatVectorStorage* header)
	{
		*(int*)header = 0;
		*(int*)((byte*)header + 4L) = 0;
		*(int*)((byte*)header + 8L) = 0;
		return header;
	}

	/// <summary>
	/// Stores the flag as a single byte (1 or 0) at a fixed offset inside the control. The setters
	/// below do the same at offsets 24773, 24774, 24775 and 25291.
	/// </summary>
	internal unsafe static void SetUseFlagA(CD2DWnd_Control* control, [MarshalAs(UnmanagedType.U1)] bool bUse)
	{
		*(byte*)((byte*)control + 25293L) = (byte)(bUse ? 1 : 0);
	}

	internal unsafe static void SetUseFlagB(CD2DWnd_Control* control, [MarshalAs(UnmanagedType.U1)] bool bUse)
	{
		*(byte*)((byte*)control + 24773L) = (byte)(bUse ? 1 : 0);
	}

	/// <summary>
	/// Copies the wide string character by character into the control at byte offset 24776,
	/// terminator included. There is no count, so only the null in szTitle ends the copy.
	/// </summary>
	internal unsafe static void CopyTitle(CD2DWnd_Control* control, char* szTitle)
	{
		char* destination = (char*)((byte*)control + 24776);
		char c;
		do
		{
			c = *szTitle;
			*destination = c;
			destination++;
			szTitle++;
		}
		while (c != '\0');
	}

	internal unsafe static void SetUsePanel100MMDistMode(CD2DWnd_Control* control, [MarshalAs(UnmanagedType.U1)] bool bUsePanel100MMDistMode)
	{
		*(byte*)((byte*)control + 24775L) = (byte)(bUsePanel100MMDistMode ? 1 : 0);
	}

	internal unsafe static void SetUseSim100MMDistMode(CD2DWnd_Control* control, [MarshalAs(UnmanagedType.U1)] bool bUseSim100MMDistMode)
	{
		*(byte*)((byte*)control + 24774L) = (byte)(bUseSim100MMDistMode ? 1 : 0);
	}

	internal unsafe static void SetUseFlagC(CD2DWnd_Control* control, [MarshalAs(UnmanagedType.U1)] bool bUse)
	{
		*(byte*)((byte*)control + 25291L) = (byte)(bUse ? 1 : 0);
	}

	internal unsafe static int DeleteFile(char* lpFileName)
	{
		return Module1.DeleteFileW(lpFileName);
	}

	/// <summary>
	/// Clears the fields at offsets 4 and 8 and leaves the first four bytes as they were.
	/// </summary>
	internal unsafe static SD2DWND_OBJECTS_TABLE_ROW* ZeroObjectsTableRow(SD2DWND_OBJECTS_TABLE_ROW* row)
	{
		*(int*)((byte*)row + 4L) = 0;
		*(int*)((byte*)row + 8L) = 0;
		return row;
	}

	/// <summary>
	/// Zeroes offset 4, then releases the item block at offset 8 through DeleteTableRowItems with
	/// the argument 3 when one is present.
	/// </summary>
	internal unsafe static void ReleaseObjectsTableRow(SD2DWND_OBJECTS_TABLE_ROW* row)
	{
		*(int*)((byte*)row + 4L) = 0;
		uint items = *(uint*)((byte*)row + 8L);
		// A zero pointer means there is nothing to free. Clearing the field after the delete means
		// a second call does nothing.
		if (items != 0U)
		{
			Module1.DeleteTableRowItems(items, 3U);
			*(int*)((byte*)row + 8L) = 0;
		}
	}

	internal unsafe static void ReleaseVy(VyHandle* handle)
	{
		Module1.TidyFloatVector(handle);
	}

	internal unsafe static Color4f* SetColorRgba(Color4f* color, float dr, float dg, float db, float da)
	{
		*(float*)color = dr;
		*(float*)((byte*)color + 4L) = dg;
		*(float*)((byte*)color + 8L) = db;
		*(float*)((byte*)color + 12L) = da;
		return color;
	}

	internal unsafe static void SetIdentityMatrix(Matrix4f* matrix)
	{
		// Each pass i writes the i-th float of all four 16-byte rows, putting 1 only where the row
		// number equals i. For example, i = 2 writes 0, 0, 1, 0 down the third column, so after
		// four passes the matrix is the identity.
		int i = 0;
		do
		{
			*(float*)(i * 4 + (byte*)matrix) = ((i == 0) ? 1 : 0);
			*(float*)(i * 4 + (byte*)matrix + 16L) = ((i == 1) ? 1 : 0);
			*(float*)(i * 4 + (byte*)matrix + 32L) = ((i == 2) ? 1 : 0);
			*(float*)(i * 4 + (byte*)matrix + 48L) = ((i == 3) ? 1 : 0);
			i++;
		}
		while (i < 4);
	}

	internal unsafe static Matrix4f* IdentityMatrix(Matrix4f* matrix)
	{
		Module1.SetIdentityMatrix(matrix);
		return matrix;
	}

	internal unsafe static int GetCanvasCount(CD2DWnd_Canvas* canvas)
	{
		return canvas->m_nCanvasNum;
	}

	/// <summary>
	/// Passes whatever index the ID lookup returns straight to GetObjectAt, with no check here for
	/// a not-found value.
	/// </summary>
	internal unsafe static CD2DWnd_Objects* FindObjectById(CD2DWnd_Canvas* canvas, int ID)
	{
		return Module1.CD2DWnd_Canvas_GetObjectAt(canvas, Module1.CD2DWnd_Canvas_FindObjectIndexByID(canvas, ID));
	}

	/// <summary>
	/// Checks product 67 against file through lxs and records the code and result in ctrl. It
	/// returns 1 on success, the lxs result on failure, and 0 when no license object is attached.
	/// </summary>
	internal unsafe static int CheckLicenseProduct67(JalreRexCtrl* ctrl, char* file, int product)
	{
		// Offset 32 holds the license object pointer. Without one, nothing is checked and nothing
		// in ctrl changes.
		if (*(int*)((byte*)ctrl + 32L) == 0)
		{
			return 0;
		}
		*(byte*)((byte*)ctrl + 44L) = 0;
		// Both 0 (meaning any product) and 67 lead to the same single check against code 67.
		if (product == 0)
		{
			*(int*)((byte*)ctrl + 40L) = 67;
			*(int*)((byte*)ctrl + 36L) = Module1.lxs(*(ShLicense**)((byte*)ctrl + 32L), file, 67);
			if (*(int*)((byte*)ctrl + 36L) == 1)
			{
				return 1;
			}
		}
		else if (product == 67)
		{
			*(int*)((byte*)ctrl + 40L) = 67;
			*(int*)((byte*)ctrl + 36L) = Module1.lxs(*(ShLicense**)((byte*)ctrl + 32L), file, 67);
		}
		// For any product other than 0 or 67, offset 36 is not written, so the result left by the
		// previous check is returned.
		return *(int*)((byte*)ctrl + 36L);
	}

	/// <summary>
	/// Checks exactly the given product code. The byte flag at 44 is cleared first and set to 1
	/// only when lxs returns 1, so it marks whether this most recent check passed.
	/// </summary>
	internal unsafe static int CheckLicenseProductExact(JalreRexCtrl* ctrl, char* file, int product)
	{
		if (*(int*)((byte*)ctrl + 32L) == 0)
		{
			return 0;
		}
		*(byte*)((byte*)ctrl + 44L) = 0;
		*(int*)((byte*)ctrl + 40L) = product;
		int num = Module1.lxs(*(ShLicense**)((byte*)ctrl + 32L), file, product);
		*(int*)((byte*)ctrl + 36L) = num;
		if (num == 1)
		{
			*(byte*)((byte*)ctrl + 44L) = 1;
		}
		return num;
	}

	/// <summary>
	/// For product 0 this tries code 73 first and then 72. For 72 or 73 it checks that code alone.
	/// Unlike the other file checks, it never touches the flag at 44.
	/// </summary>
	internal unsafe static int CheckLicenseProductMulti(JalreRexCtrl* ctrl, char* file, int product)
	{
		ShLicense* num = *(ShLicense**)((byte*)ctrl + 32L);
		if (num == null)
		{
			return 0;
		}
		if (product == 0)
		{
			*(int*)((byte*)ctrl + 40L) = 73;
			*(int*)((byte*)ctrl + 36L) = Module1.lxs(num, file, 73);
			// On a failed 73 check the code falls through to try 72. If both fail, the stored and
			// returned value is the result from 72.
			if (*(int*)((byte*)ctrl + 36L) == 1)
			{
				return 1;
			}
			*(int*)((byte*)ctrl + 40L) = 72;
			*(int*)((byte*)ctrl + 36L) = Module1.lxs(*(ShLicense**)((byte*)ctrl + 32L), file, 72);
			if (*(int*)((byte*)ctrl + 36L) == 1)
			{
				return 1;
			}
		}
		else if (product == 72)
		{
			*(int*)((byte*)ctrl + 40L) = 72;
			*(int*)((byte*)ctrl + 36L) = Module1.lxs(num, file, 72);
		}
		else if (product == 73)
		{
			*(int*)((byte*)ctrl + 40L) = 73;
			*(int*)((byte*)ctrl + 36L) = Module1.lxs(num, file, 73);
		}
		// For product codes other than 0, 72 or 73, the result stored by the previous check is
		// returned unchanged.
		return *(int*)((byte*)ctrl + 36L);
	}

	/// <summary>
	/// Works like CheckLicenseProduct67 but with code 75. For other product values it returns the
	/// stored result from earlier.
	/// </summary>
	internal unsafe static int CheckLicenseProduct75(JalreRexCtrl* ctrl, char* file, int product)
	{
		ShLicense* num = *(ShLicense**)((byte*)ctrl + 32L);
		if (num == null)
		{
			return 0;
		}
		*(byte*)((byte*)ctrl + 44L) = 0;
		if (product == 0)
		{
			*(int*)((byte*)ctrl + 40L) = 75;
			*(int*)((byte*)ctrl + 36L) = Module1.lxs(num, file, 75);
			if (*(int*)((byte*)ctrl + 36L) == 1)
			{
				return 1;
			}
		}
		else if (product == 75)
		{
			*(int*)((byte*)ctrl + 40L) = 75;
			*(int*)((byte*)ctrl + 36L) = Module1.lxs(num, file, 75);
		}
		return *(int*)((byte*)ctrl + 36L);
	}

	/// <summary>
	/// Checks code 67 through lxq against ip and port, passing the platform chosen by x86 along
	/// with version and process. It returns 1 on success and the lxq result otherwise. For products
	/// other than 0 and 67, the stored result is set to 0 and 0 is returned.
	/// </summary>
	internal unsafe static int CheckLicenseAll67(JalreRexCtrl* ctrl, char* ip, int port, char* version, [MarshalAs(UnmanagedType.U1)] bool x86, int product, char* process)
	{
		*(byte*)((byte*)ctrl + 44L) = 0;
		if (product == 0)
		{
			*(int*)((byte*)ctrl + 40L) = 67;
			ShLicense.PRODUCT_PLATFORM pp;
			if (x86 == true)
			{
				pp = ShLicense.PRODUCT_PLATFORM.PP_X86;
			}
			else
			{
				pp = ShLicense.PRODUCT_PLATFORM.PP_X64;
			}
			*(int*)((byte*)ctrl + 36L) = Module1.lxq(*(ShLicense**)((byte*)ctrl + 32L), ip, port, 67, pp, version, process);
			if (*(int*)((byte*)ctrl + 36L) == 1)
			{
				return 1;
			}
			// Whether or not the result is 8, the stored value keeps the same result, so the lxq
			// code is what gets returned.
			int num = *(int*)((byte*)ctrl + 36L);
			int num2;
			if (num == 8)
			{
				num2 = 8;
			}
			else
			{
				num2 = *(int*)((byte*)ctrl + 36L);
			}
			*(int*)((byte*)ctrl + 36L) = num2;
			return *(int*)((byte*)ctrl + 36L);
		}
		if (product == 67)
		{
			*(int*)((byte*)ctrl + 40L) = 67;
			ShLicense.PRODUCT_PLATFORM pp2;
			if (x86 == true)
			{
				pp2 = ShLicense.PRODUCT_PLATFORM.PP_X86;
			}
			else
			{
				pp2 = ShLicense.PRODUCT_PLATFORM.PP_X64;
			}
			int num3 = Module1.lxq(*(ShLicense**)((byte*)ctrl + 32L), ip, port, 67, pp2, version, process);
			*(int*)((byte*)ctrl + 36L) = num3;
			return num3;
		}
		*(int*)((byte*)ctrl + 36L) = 0;
		return 0;
	}

	/// <summary>
	/// With product 0 this tries code 73 and then 72 through lxq, returning 1 as soon as either
	/// succeeds. Products 72 and 73 each get a single check. Any other product stores and returns
	/// 0.
	/// </summary>
	internal unsafe static int CheckLicenseAll72And73(JalreRexCtrl* ctrl, char* ip, int port, char* version, [MarshalAs(UnmanagedType.U1)] bool x86, int product, char* process)
	{
		if (product == 0)
		{
			int num = 0;
			*(int*)((byte*)ctrl + 40L) = 73;
			ShLicense.PRODUCT_PLATFORM pp;
			if (x86 == true)
			{
				pp = ShLicense.PRODUCT_PLATFORM.PP_X86;
			}
			else
			{
				pp = ShLicense.PRODUCT_PLATFORM.PP_X64;
			}
			int num2 = Module1.lxq(*(ShLicense**)((byte*)ctrl + 32L), ip, port, 73, pp, version, process);
			*(int*)((byte*)ctrl + 36L) = num2;
			if (num2 == 1)
			{
				return 1;
			}
			// num counts how many of the two attempts returned 8. The 73 attempt can add at most 1
			// here, and the 72 attempt adds another below.
			int num3;
			if (num2 == 8)
			{
				num3 = 1;
			}
			else
			{
				num3 = num;
			}
			num = num3;
			*(int*)((byte*)ctrl + 40L) = 72;
			ShLicense.PRODUCT_PLATFORM pp2;
			if (x86 == true)
			{
				pp2 = ShLicense.PRODUCT_PLATFORM.PP_X86;
			}
			else
			{
				pp2 = ShLicense.PRODUCT_PLATFORM.PP_X64;
			}
			int num4 = Module1.lxq(*(ShLicense**)((byte*)ctrl + 32L), ip, port, 72, pp2, version, process);
			*(int*)((byte*)ctrl + 36L) = num4;
			if (num4 == 1)
			{
				return 1;
			}
			if (num4 == 8)
			{
				num = num + 1;
			}
			int num5 = *(int*)((byte*)ctrl + 36L);
			int num6;
			// If either attempt returned 8, the result is 8. Otherwise it is the result of the 72
			// attempt. For example, 73 → 8 and 72 → 3 give 8, while 73 → 2 and 72 → 3 give 3.
			if (num > 0)
			{
				num6 = 8;
			}
			else
			{
				num6 = num5;
			}
			*(int*)((byte*)ctrl + 36L) = num6;
			return *(int*)((byte*)ctrl + 36L);
		}
		else
		{
			if (product == 72)
			{
				*(int*)((byte*)ctrl + 40L) = 72;
				ShLicense.PRODUCT_PLATFORM pp3;
				if (x86 == true)
				{
					pp3 = ShLicense.PRODUCT_PLATFORM.PP_X86;
				}
				else
				{
					pp3 = ShLicense.PRODUCT_PLATFORM.PP_X64;
				}
				int num7 = Module1.lxq(*(ShLicense**)((byte*)ctrl + 32L), ip, port, 72, pp3, version, process);
				*(int*)((byte*)ctrl + 36L) = num7;
				return num7;
			}
			if (product != 73)
			{
				*(int*)((byte*)ctrl + 36L) = 0;
				return 0;
			}
			*(int*)((byte*)ctrl + 40L) = 73;
			ShLicense.PRODUCT_PLATFORM pp4;
			if (x86 == true)
			{
				pp4 = ShLicense.PRODUCT_PLATFORM.PP_X86;
			}
			else
			{
				pp4 = ShLicense.PRODUCT_PLATFORM.PP_X64;
			}
			int num8 = Module1.lxq(*(ShLicense**)((byte*)ctrl + 32L), ip, port, 73, pp4, version, process);
			*(int*)((byte*)ctrl + 36L) = num8;
			return num8;
		}
	}

	/// <summary>
	/// Network check for code 75 only, shaped like CheckLicenseAll67. Product 0 and 75 both run one
	/// lxq call, and any other product stores and returns 0.
	/// </summary>
	internal unsafe static int CheckLicenseAll75(JalreRexCtrl* ctrl, char* ip, int port, char* version, [MarshalAs(UnmanagedType.U1)] bool x86, int product, char* process)
	{
		if (product == 0)
		{
			*(int*)((byte*)ctrl + 40L) = 75;
			ShLicense.PRODUCT_PLATFORM pp;
			if (x86 == true)
			{
				pp = ShLicense.PRODUCT_PLATFORM.PP_X86;
			}
			else
			{
				pp = ShLicense.PRODUCT_PLATFORM.PP_X64;
			}
			int num = Module1.lxq(*(ShLicense**)((byte*)ctrl + 32L), ip, port, 75, pp, version, process);
			*(int*)((byte*)ctrl + 36L) = num;
			if (num == 1)
			{
				return 1;
			}
			int num2 = *(int*)((byte*)ctrl + 36L);
			int num3;
			if (num2 == 8)
			{
				num3 = 8;
			}
			else
			{
				num3 = *(int*)((byte*)ctrl + 36L);
			}
			*(int*)((byte*)ctrl + 36L) = num3;
			return *(int*)((byte*)ctrl + 36L);
		}
		else
		{
			if (product == 75)
			{
				*(int*)((byte*)ctrl + 40L) = 75;
				ShLicense.PRODUCT_PLATFORM pp2;
				if (x86 == true)
				{
					pp2 = ShLicense.PRODUCT_PLATFORM.PP_X86;
				}
				else
				{
					pp2 = ShLicense.PRODUCT_PLATFORM.PP_X64;
				}
				int num4 = Module1.lxq(*(ShLicense**)((byte*)ctrl + 32L), ip, port, 75, pp2, version, process);
				*(int*)((byte*)ctrl + 36L) = num4;
				return num4;
			}
			*(int*)((byte*)ctrl + 36L) = 0;
			return 0;
		}
	}

	/// <summary>
	/// Runs a network license check with its own temporary 268-byte ShLicense instead of one held
	/// by a control. It records the code being checked in the static cmk.
	/// </summary>
	internal unsafe static int CheckLicenseStandalone(char* ip, int port, char* version, [MarshalAs(UnmanagedType.U1)] bool x86, int product, char* process)
	{
		ShLicense.AuthenticatedResults authenticatedResults;
		// The raw memory is allocated first and then built by lxr. The finally block frees it only
		// if lxr throws before constructed is set.
		ShLicense* allocated = (ShLicense*)@new(268U);
		ShLicense* ptr;
		bool constructed = false;
		try
		{
			if (allocated != null)
			{
				ptr = Module1.lxr(allocated);
			}
			else
			{
				ptr = null;
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete((void*)allocated, 268U);
			}
		}
		// Product 0 checks code 67. On success it calls lxp on the license object and returns 1.
		// On failure it returns the lxq result code and leaves cmk at -1.
		if (product == 0)
		{
			Module1.cmk = 67;
			ShLicense.PRODUCT_PLATFORM pp;
			if (x86 == true)
			{
				pp = ShLicense.PRODUCT_PLATFORM.PP_X86;
			}
			else
			{
				pp = ShLicense.PRODUCT_PLATFORM.PP_X64;
			}
			authenticatedResults = (ShLicense.AuthenticatedResults)Module1.lxq(ptr, ip, port, 67, pp, version, process);
			if (authenticatedResults == ShLicense.AuthenticatedResults.ANS_SUCCESS)
			{
				Module1.lxp(ptr);
				return 1;
			}
			if (authenticatedResults == ShLicense.AuthenticatedResults.ANS_ERROR_HOST_UNREACHABLE)
			{
				authenticatedResults = ShLicense.AuthenticatedResults.ANS_ERROR_HOST_UNREACHABLE;
			}
			// cmk is 67 only while the product-0 check runs and after it succeeds, so -1 here
			// marks the failed check.
			Module1.cmk = -1;
			return (int)authenticatedResults;
		}
		// A direct request for 67 always calls lxp after lxq and returns the raw lxq result, and
		// cmk stays 67 whatever that result is.
		if (product == 67)
		{
			Module1.cmk = 67;
			ShLicense.PRODUCT_PLATFORM pp2;
			if (x86 == true)
			{
				pp2 = ShLicense.PRODUCT_PLATFORM.PP_X86;
			}
			else
			{
				pp2 = ShLicense.PRODUCT_PLATFORM.PP_X64;
			}
			int num = Module1.lxq(ptr, ip, port, 67, pp2, version, process);
			Module1.lxp(ptr);
			return num;
		}
		// Any other product code checks nothing, sets cmk to -1 and returns 0.
		Module1.cmk = -1;
		return 0;
	}
}
