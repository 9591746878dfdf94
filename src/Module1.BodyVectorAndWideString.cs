/*
 * Reads and writes fields of native structures at fixed byte offsets, storing pointers as 32-bit
 * words. Most vector helpers use one layout: first element at offset 0, one past the last used
 * element at 4, end of storage at 8. Size, capacity and free space are therefore word differences
 * shifted right by 2. Copy helpers move raw bytes with memmove and return the address just past
 * the copied block. Wide-string helpers read a size at 16 and a capacity at 20, with short text
 * stored inline. The remaining methods set, clear and query flags and records of CAD, font,
 * avatar, tree-control and picking structures.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal partial class Module1
{
	/// <summary>
	/// Only reinterprets the address; the same memory is then read as a buffer, so both views must
	/// share their leading fields.
	/// </summary>
	internal static unsafe std.UIntBuffer* CastToUIntBuffer(std.UIntVectorCompressedPair* allocator)
	{
		return (std.UIntBuffer*)allocator;
	}
	internal static unsafe std.UIntBuffer* CastHeaderToUIntBuffer(std.BufferHeader* header)
	{
		return (std.UIntBuffer*)header;
	}
	internal static unsafe void ReleaseHeaderBlock(std.BufferHeader* header)
	{
	}
	internal static unsafe void ConstructUIntRange(uint* first, uint* last, std.UIntBuffer* allocator, std.AllocatorTag tag)
	{
	}
	internal static unsafe void DestroyUIntRange(uint* _First, uint* _Last, std.UIntBuffer* _Al)
	{
	}
	internal static unsafe void AssignUIntRange(std.BitWordHolder* holder, uint* _First, uint* _Last)
	{
	}
	/// <summary>
	/// _Count is an element count, and each element is 4 bytes; the proxy argument plays no part in
	/// the release.
	/// </summary>
	internal static unsafe void FreeUIntBufferProxy(std.UIntBufferProxy* proxy, uint* _Ptr, uint _Count)
	{
		FreeArray(_Ptr, _Count, 4u);
	}
	/// <summary>
	/// Same release as FreeUIntBufferProxy. The pointer and count must match the original
	/// allocation, because FreeArray receives them unchanged.
	/// </summary>
	internal static unsafe void FreeUIntBuffer(std.UIntBuffer* buffer, uint* _Ptr, uint _Count)
	{
		FreeArray(_Ptr, _Count, 4u);
	}
	internal static unsafe std.UIntBuffer* CastToUIntAllocator(std.UIntVectorCompressedPair* allocator)
	{
		return (std.UIntBuffer*)allocator;
	}
	internal static unsafe std.UIntBuffer* CastHeaderToUIntAllocator(std.BufferHeader* header)
	{
		return (std.UIntBuffer*)header;
	}
	/// <summary>
	/// In this header the data pointer sits at offset 4 and the end pointer at 8. That is one word
	/// later than the vector layout used elsewhere in this class.
	/// </summary>
	internal static unsafe uint** GetHeaderDataPointer(std.BufferHeader* header)
	{
		return (uint**)((nint)header + 4);
	}
	internal static unsafe uint** GetHeaderEndPointer(std.BufferHeader* header)
	{
		return (uint**)((nint)header + 8);
	}
	/// <summary>
	/// Frees the storage only when the first pointer is non-zero. It then zeroes all three words,
	/// so a second call finds 0 and does nothing.
	/// </summary>
	internal static unsafe void ClearRawVector(std.BitWordHolder* holder)
	{
		uint begin = *(uint*)holder;
		if (begin != 0)
		{
			// The element count is (end − first) >> 2. For example, first 0x1000 and end 0x1020
			// give 32 bytes, which is 8 four-byte elements passed to FreeArray.
			FreeArray((void*)begin, ((uint)((int)*(uint*)((nint)holder + 8) - (int)begin) >> 2), 4u);
			*(int*)holder = 0;
			*(int*)((nint)holder + 4) = 0;
			*(int*)((nint)holder + 8) = 0;
		}
	}
	/// <summary>
	/// Offset 8 holds the end-of-storage slot, offset 4 the last-used slot (GetNodeVectorLast) and
	/// offset 0 the first element (CastToNodePointerArray).
	/// </summary>
	internal unsafe static ShMiscNode*** GetNodeVectorEnd(std.NodeVectorBase2* vector)
	{
		return (ShMiscNode***)((nint)vector + 8);
	}
	/// <summary>
	/// Releases _Count node pointers of 4 bytes each. The nodes they point to are not touched here.
	/// </summary>
	internal unsafe static void FreeNodePointers(std.NodeAllocatorProxy* proxy, ShMiscNode** _Ptr, uint _Count)
	{
		FreeArray(_Ptr, _Count, 4u);
	}
	internal unsafe static void FreeNodeBuffer(std.NodeAllocator2* allocator, ShMiscNode** _Ptr, uint _Count)
	{
		FreeArray(_Ptr, _Count, 4u);
	}
	internal unsafe static void ConstructNodeRange(ShMiscNode** first, ShMiscNode** last, std.NodeAllocator2* allocator, std.AllocatorTag tag)
	{
	}
	internal unsafe static void DestroyNodeRange(ShMiscNode** _First, ShMiscNode** _Last, std.NodeAllocator2* _Al)
	{
	}
	internal unsafe static std.NodeAllocator2* CastToNodeAllocator(std.NodeBuffer* buffer)
	{
		return (std.NodeAllocator2*)buffer;
	}
	internal unsafe static std.NodeAllocator2* CastToNodeAllocatorFromVector(std.NodeVectorBase2* vector)
	{
		return (std.NodeAllocator2*)vector;
	}
	internal unsafe static void AssignNodeRange(std.NodeList* list, ShMiscNode** _First, ShMiscNode** _Last)
	{
	}
	internal unsafe static void ReleaseNodeVector(std.NodeVectorBase2* vector)
	{
	}
	internal unsafe static ShMiscNode*** CastToNodePointerArray(std.NodeVectorBase2* vector)
	{
		return (ShMiscNode***)vector;
	}
	/// <summary>
	/// Tests bit 0 of the flag word at offset 8. IsEntityVisibleFlag tests bit 21 of the same word,
	/// so a word of 0x00200001 sets both.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsEntityFlagSet(BstEntity* entity)
	{
		return (*(uint*)((nint)entity + 8) & 1) != 0;
	}
	/// <summary>
	/// An iterator is a single word holding the element address, so reading it yields the current
	/// slot directly.
	/// </summary>
	internal unsafe static ShMiscNode** GetNodeIteratorTarget(std.NodeListConstIterator* iterator)
	{
		return (ShMiscNode**)*(int*)iterator;
	}
	internal unsafe static ShMiscNode** GetNodeConstIteratorTarget(std.NodeConstIterator* iterator)
	{
		return (ShMiscNode**)*(int*)iterator;
	}
	/// <summary>
	/// Stores only the element address; the container argument is not recorded anywhere.
	/// </summary>
	internal unsafe static std.NodeListConstIterator* SetNodeIteratorTarget(std.NodeListConstIterator* iterator, ShMiscNode** _Parg, std._Container_base0* _Pvector)
	{
		*(int*)iterator = (int)_Parg;
		return iterator;
	}
	internal unsafe static std.NodeConstIterator* SetNodeConstIteratorTarget(std.NodeConstIterator* iterator, ShMiscNode** _Parg, std._Container_base0* _Pvector)
	{
		*(int*)iterator = (int)_Parg;
		return iterator;
	}
	internal unsafe static std.NodeHead* CastToNodeHead(std.NodeBuffer* buffer)
	{
		return (std.NodeHead*)buffer;
	}
	internal unsafe static std.NodeHead* CastNodeVectorToHead(std.NodeVectorBase2* vector)
	{
		return (std.NodeHead*)vector;
	}
	internal unsafe static ShMiscNode*** GetNodeVectorLast(std.NodeVectorBase2* vector)
	{
		return (ShMiscNode***)((nint)vector + 4);
	}
	/// <summary>
	/// Copies the vector's last-used word at offset 4 into the iterator, producing an end iterator
	/// that points one past the final element.
	/// </summary>
	internal unsafe static std.NodeConstIterator* GetNodeListEnd(std.NodeList* list, std.NodeConstIterator* result)
	{
		*(int*)result = *(int*)((nint)list + 4);
		return result;
	}
	/// <summary>
	/// Offset 4 is the last-used slot of the pointer vector, and GetNodePointerVectorFirst returns
	/// offset 0.
	/// </summary>
	internal unsafe static BstNode*** GetNodePointerVectorLast(std.BstNodePointerVectorStorage* holder)
	{
		return (BstNode***)((nint)holder + 4);
	}
	internal unsafe static std.MapStorage* CastToTreeHeadProxy(std.BstNodePointerVectorCompressedPair* holder)
	{
		return (std.MapStorage*)holder;
	}
	internal unsafe static std.MapStorage* CastTreeBaseToHeadProxy(std.BstNodePointerVectorStorage* holder)
	{
		return (std.MapStorage*)holder;
	}
	internal unsafe static BstNode*** GetNodePointerVectorFirst(std.BstNodePointerVectorStorage* holder)
	{
		return (BstNode***)holder;
	}
	/// <summary>
	/// Gives the number of 4-byte items between the words at offsets 0 and 4. For example, 0x2000
	/// and 0x200C give 12 bytes, which is 3 items.
	/// </summary>
	internal unsafe static uint GetIndexRangeCount(std.MovableValue12* range)
	{
		return (uint)((int)*(uint*)((nint)range + 4) - (int)*(uint*)range >> 2);
	}
	/// <summary>
	/// True only for first ≤ _Ptr &lt; last. Unused capacity past last counts as out of range.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsBodyPointerInRange(std.BodyVector* vector, BstBody** _Ptr)
	{
		return !((uint)_Ptr >= *(uint*)((nint)vector + 4)) && (*(uint*)vector <= (uint)_Ptr);
	}
	internal unsafe static BstBody** IdentityBodyPointer(BstBody** _Val)
	{
		return _Val;
	}
	/// <summary>
	/// A null destination is a no-op; otherwise one pointer-sized word is copied from value. The
	/// allocator-flavoured variants below behave the same way.
	/// </summary>
	internal unsafe static void AssignBodyPointer(std.BodyAllocatorProxy* proxy, BstBody** _Ptr, BstBody** value)
	{
		if (_Ptr != null)
		{
			*(int*)_Ptr = *(int*)value;
		}
	}
	internal unsafe static void AssignBodyPointerFromSource(std.BodyAllocatorProxy* _Al, BstBody** _Ptr, BstBody** value)
	{
		if (_Ptr != null)
		{
			*(int*)_Ptr = *(int*)value;
		}
	}
	internal unsafe static BstBody** IdentityBodyPointerArg(BstBody** _Arg)
	{
		return _Arg;
	}
	internal unsafe static void AssignBodyPointerAllocator(std.BodyAllocator* allocator, BstBody** _Ptr, BstBody** value)
	{
		if (_Ptr != null)
		{
			*(int*)_Ptr = *(int*)value;
		}
	}
	/// <summary>
	/// Free slots are (end − last) &gt;&gt; 2. For example, last 0x3010 and end 0x3020 give 4
	/// unused pointer slots.
	/// </summary>
	internal unsafe static uint GetBodyVectorUnusedCapacity(std.BodyVector* vector)
	{
		return (uint)((int)*(uint*)((nint)vector + 8) - (int)*(uint*)((nint)vector + 4) >> 2);
	}
	/// <summary>
	/// Requests _Count elements of 4 bytes each through AllocateArray. Release the block with
	/// FreeBodyPointers or FreeBodyBuffer using the same count.
	/// </summary>
	internal unsafe static BstBody** AllocateBodyItems(std.BodyAllocatorProxy* proxy, uint _Count)
	{
		return (BstBody**)AllocateArray(_Count, 4u, true);
	}
	internal unsafe static BstBody** AllocateBodyItemsByAllocator(std.BodyAllocator* allocator, uint _Count)
	{
		return (BstBody**)AllocateArray(_Count, 4u, true);
	}
	/// <summary>
	/// Writes the source address into the slot and returns the slot, so calls can be chained.
	/// </summary>
	internal unsafe static BstBody*** AssignBodyPointerSlot(BstBody*** _Dest, BstBody** _Src)
	{
		*(int*)_Dest = (int)_Src;
		return _Dest;
	}
	/// <summary>
	/// Uses memmove, so overlapping source and destination ranges are copied correctly. Copying 3
	/// pointers moves 12 bytes and returns _Dest + 12, the next free slot.
	/// </summary>
	internal unsafe static BstBody** CopyBodyRange(BstBody** _First, BstBody** _Last, BstBody** _Dest)
	{
		uint byteCount = (uint)((int)_Last - (int)_First);
		memmove(_Dest, _First, byteCount);
		return (BstBody**)((int)_Dest + (int)byteCount);
	}
	/// <summary>
	/// The allocator and tag arguments do not affect the copy; the result matches CopyBodyRange.
	/// </summary>
	internal unsafe static BstBody** CopyBodyRangeTagged(BstBody** _First, BstBody** _Last, BstBody** _Dest, std.BodyAllocator* allocator, std._Really_trivial_ptr_iterator_tag iteratorTag, std.AllocatorTag tag)
	{
		uint byteCount = (uint)((int)_Last - (int)_First);
		memmove(_Dest, _First, byteCount);
		return (BstBody**)((int)_Dest + (int)byteCount);
	}
	internal unsafe static std._Really_trivial_ptr_iterator_tag* IdentityTrivialPointerTag(std._Really_trivial_ptr_iterator_tag* iteratorTag, BstBody*** first, BstBody*** last)
	{
		return iteratorTag;
	}
	internal unsafe static BstBody** CopyBodyRangeAllocated(BstBody** _First, BstBody** _Last, BstBody** _Dest, std.BodyAllocator* _Al)
	{
		uint byteCount = (uint)((int)_Last - (int)_First);
		memmove(_Dest, _First, byteCount);
		return (BstBody**)((int)_Dest + (int)byteCount);
	}
	internal unsafe static BstBody** IdentityBodySource(BstBody** _Src)
	{
		return _Src;
	}
	internal unsafe static BstBody** CopyBodyRangeWithAllocator(BstBody** _First, BstBody** _Last, BstBody** _Dest, std.BodyAllocator* _Al)
	{
		uint byteCount = (uint)((int)_Last - (int)_First);
		memmove(_Dest, _First, byteCount);
		return (BstBody**)((int)_Dest + (int)byteCount);
	}
	/// <summary>
	/// The vector argument is not consulted. The bytes go to _Ptr, and the caller must make sure
	/// that space is available.
	/// </summary>
	internal unsafe static BstBody** CopyBodyRangeToPointer(std.BodyVector* vector, BstBody** _First, BstBody** _Last, BstBody** _Ptr)
	{
		uint byteCount = (uint)((int)_Last - (int)_First);
		memmove(_Ptr, _First, byteCount);
		return (BstBody**)((int)_Ptr + (int)byteCount);
	}
	internal unsafe static void ConstructBodyRange(BstBody** first, BstBody** last, std.BodyAllocator* allocator, std.AllocatorTag tag)
	{
	}
	internal unsafe static void DestroyBodyRangeAllocated(BstBody** _First, BstBody** _Last, std.BodyAllocator* _Al)
	{
	}
	internal unsafe static void AssignBodyRange(std.BodyVector* vector, BstBody** _First, BstBody** _Last)
	{
	}
	internal unsafe static void FreeBodyPointers(std.BodyAllocatorProxy* proxy, BstBody** _Ptr, uint _Count)
	{
		FreeArray(_Ptr, _Count, 4u);
	}
	internal unsafe static void FreeBodyBuffer(std.BodyAllocator* allocator, BstBody** _Ptr, uint _Count)
	{
		FreeArray(_Ptr, _Count, 4u);
	}
	internal unsafe static void ReleaseBodyVector(std.BodyVectorBase* vector)
	{
	}
	internal unsafe static BstBody*** GetBodyVectorEnd(std.BodyVectorBase* vector)
	{
		return (BstBody***)((nint)vector + 8);
	}
	internal unsafe static BstBody*** CastToBodyPointerArray(std.BodyVectorBase* vector)
	{
		return (BstBody***)vector;
	}
	internal unsafe static BstBody*** GetBodyVectorEndPointer(std.BodyVectorBase* vector)
	{
		return (BstBody***)((nint)vector + 8);
	}
	/// <summary>
	/// Capacity is (end − first) &gt;&gt; 2, counting both used and unused slots. GetBodyVectorSize
	/// uses last instead of end.
	/// </summary>
	internal unsafe static uint GetBodyVectorCapacity(std.BodyVector* vector)
	{
		return (uint)((int)*(uint*)((nint)vector + 8) - (int)*(uint*)vector >> 2);
	}
	/// <summary>
	/// A fixed limit of 1073741823 elements. GrowBodyCapacity uses the same constant when checking
	/// whether growth would overflow.
	/// </summary>
	internal unsafe static uint GetBodyMaxSize(std.BodyAllocatorProxy* proxy)
	{
		return 1073741823u;
	}
	internal unsafe static uint GetBodyMaxSizeFromAllocator(std.BodyAllocatorProxy* _Al)
	{
		return 1073741823u;
	}
	internal unsafe static uint GetBodyMaxSizeNil(std.BodyAllocator* allocator, std.NilTag nil)
	{
		return 1073741823u;
	}
	internal unsafe static std.BodyAllocator* CastToBodyAllocator(std.BodyBufferBase* buffer)
	{
		return (std.BodyAllocator*)buffer;
	}
	internal unsafe static std.BodyAllocator* CastToBodyAllocatorFromVector(std.BodyVectorBase* vector)
	{
		return (std.BodyAllocator*)vector;
	}
	internal unsafe static uint GetBodyVectorMaxSize(std.BodyVector* vector)
	{
		return 1073741823u;
	}
	/// <summary>
	/// Proposes a new capacity of capacity plus half of it, but never less than _Count. For
	/// example, capacity 10 gives 15; a request of 20 returns 20, while a request of 12 returns 15.
	/// </summary>
	internal unsafe static uint GrowBodyCapacity(std.BodyVector* vector, uint _Count)
	{
		uint capacity = (uint)((int)*(uint*)((nint)vector + 8) - (int)*(uint*)vector >> 2);
		uint half = capacity >> 1;
		uint grown;
		// If adding half would pass the limit, grown becomes 0 and the request wins. For example,
		// capacity 800000000 has half 400000000, and 1073741823 − 400000000 is below capacity, so
		// _Count is returned.
		if (1073741823 - half < capacity)
		{
			grown = 0u;
		}
		else
		{
			grown = half + capacity;
		}
		uint chosen;
		if (grown >= _Count)
		{
			chosen = grown;
		}
		else
		{
			chosen = _Count;
		}
		return chosen;
	}
	internal unsafe static BstBody*** GetBodyVectorLast(std.BodyVectorBase* vector)
	{
		return (BstBody***)((nint)vector + 4);
	}
	internal unsafe static std.BodyIteratorProxy* CastToBodyIteratorProxy(std.BodyBufferBase* buffer)
	{
		return (std.BodyIteratorProxy*)buffer;
	}
	internal unsafe static std.BodyIteratorProxy* CastToBodyIteratorProxyFromVector(std.BodyVectorBase* vector)
	{
		return (std.BodyIteratorProxy*)vector;
	}
	internal unsafe static BstBody*** CastToBodyPointerArrayFromVector(std.BodyVectorBase* vector)
	{
		return (BstBody***)vector;
	}
	/// <summary>
	/// Used slots are (last − first) &gt;&gt; 2. For example, first 0x1000 and last 0x1008 give 2
	/// body pointers.
	/// </summary>
	internal unsafe static uint GetBodyVectorSize(std.BodyVector* vector)
	{
		return (uint)((int)*(uint*)((nint)vector + 4) - (int)*(uint*)vector >> 2);
	}
	internal unsafe static void ReleaseBodyRange(std.BodyVector* vector, BstBody** first, BstBody** last)
	{
	}
	internal unsafe static void AssignBodyPointerProxy(std.BodyAllocatorProxy* proxy, BstBody** _Ptr, BstBody** value)
	{
		if (_Ptr != null)
		{
			*(int*)_Ptr = *(int*)value;
		}
	}
	internal unsafe static void AssignBodyPointerProxySource(std.BodyAllocatorProxy* _Al, BstBody** _Ptr, BstBody** value)
	{
		if (_Ptr != null)
		{
			*(int*)_Ptr = *(int*)value;
		}
	}
	internal unsafe static BstBody** IdentityBodyPointerValue(BstBody** _Arg)
	{
		return _Arg;
	}
	internal unsafe static void AssignBodyPointerAllocatorSource(std.BodyAllocator* allocator, BstBody** _Ptr, BstBody** value)
	{
		if (_Ptr != null)
		{
			*(int*)_Ptr = *(int*)value;
		}
	}
	internal unsafe static std.BodyAllocator* CastToBodyAllocatorBase(std.BodyBufferBase* buffer)
	{
		return (std.BodyAllocator*)buffer;
	}
	internal unsafe static std.BodyAllocator* CastToBodyAllocatorFromBase(std.BodyVectorBase* vector)
	{
		return (std.BodyAllocator*)vector;
	}
	internal unsafe static BstBody** IdentityBodyPointerSlot(BstBody** _Ptr)
	{
		return _Ptr;
	}
	internal unsafe static std.BodyIteratorProxy* CastToBodyIteratorBase(std.BodyBufferBase* buffer)
	{
		return (std.BodyIteratorProxy*)buffer;
	}
	internal unsafe static std.BodyIteratorProxy* CastToBodyIteratorFromBase(std.BodyVectorBase* vector)
	{
		return (std.BodyIteratorProxy*)vector;
	}
	internal unsafe static BstBody*** GetBodyVectorLastPointer(std.BodyVectorBase* vector)
	{
		return (BstBody***)((nint)vector + 4);
	}
	/// <summary>
	/// Always releases the vector's contents. When bit 0 of flags is set, it also frees the 12-byte
	/// block itself; in that case the returned address must not be used afterwards.
	/// </summary>
	internal unsafe static void* DeleteReferenceBlock(std.IntVector* block, uint flags)
	{
		ReleaseVector(block);
		if ((flags & 1) != 0)
		{
			@delete(block, 12u);
		}
		return block;
	}
	/// <summary>
	/// Reads a single byte at a large fixed offset into the CAD object. Any non-zero byte reads as
	/// true.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsCadFlagA(CCad3DInterface2* cad)
	{
		return *(sbyte*)((nint)cad + 99786468) != 0;
	}
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsEntityVisibleFlag(BstEntity* entity)
	{
		return (*(uint*)((nint)entity + 8) >> 21 & 1) != 0;
	}
	internal unsafe static void SetCadFlagB(CCad3DInterface2* cad, [MarshalAs(UnmanagedType.U1)] bool bUse)
	{
		*(bool*)((nint)cad + 883500) = bUse;
	}
	/// <summary>
	/// Copies four floats (16 bytes) from source to target. Self-assignment is skipped, and target
	/// is returned for chaining.
	/// </summary>
	internal unsafe static Color4f* CopyVector4f(Color4f* target, Color4f* source)
	{
		if (target != source)
		{
			*(float*)target = *(float*)source;
			*(float*)((nint)target + 4) = *(float*)((nint)source + 4);
			*(float*)((nint)target + 8) = *(float*)((nint)source + 8);
			*(float*)((nint)target + 12) = *(float*)((nint)source + 12);
		}
		return target;
	}
	/// <summary>
	/// Shares its offset with IsOpenGLFontFlagSet, so a value written here is what that getter
	/// later reads back.
	/// </summary>
	internal unsafe static void SetOpenGLFontFlag(COpenGLFont* font, [MarshalAs(UnmanagedType.U1)] bool bUse)
	{
		*(bool*)((nint)font + 836672) = bUse;
	}
	/// <summary>
	/// Paired with IsCadFlagC at the same offset. SetCadShowFlag/IsCadShowFlagSet and
	/// SetCadFlagE/IsCadFlagE form matching pairs in the same way.
	/// </summary>
	internal unsafe static void SetCadFlagC(CCad3DInterface2* cad, [MarshalAs(UnmanagedType.U1)] bool bUse)
	{
		*(bool*)((nint)cad + 847964) = bUse;
	}
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsOpenGLFontFlagSet(COpenGLFont* font)
	{
		return *(sbyte*)((nint)font + 836672) != 0;
	}
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsCadFlagC(CCad3DInterface2* cad)
	{
		return *(sbyte*)((nint)cad + 847964) != 0;
	}
	/// <summary>
	/// Writes the float as given; no range check is applied to the scale.
	/// </summary>
	internal unsafe static void SetAvatarScale(COpenGLAvatar* avatar, float fScale)
	{
		*(float*)((nint)avatar + 2576) = fScale;
	}
	internal unsafe static void SetCadFlagD(CCad3DInterface2* cad, [MarshalAs(UnmanagedType.U1)] bool bUse)
	{
		*(bool*)((nint)cad + 874976) = bUse;
	}
	internal unsafe static void SetCadShowFlag(CCad3DInterface2* cad, [MarshalAs(UnmanagedType.U1)] bool bShow)
	{
		*(bool*)((nint)cad + 856216) = bShow;
	}
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsCadShowFlagSet(CCad3DInterface2* cad)
	{
		return *(sbyte*)((nint)cad + 856216) != 0;
	}
	internal unsafe static void SetCadFlagE(CCad3DInterface2* cad, [MarshalAs(UnmanagedType.U1)] bool bUse)
	{
		*(bool*)((nint)cad + 99960136) = bUse;
	}
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsCadFlagE(CCad3DInterface2* cad)
	{
		return *(sbyte*)((nint)cad + 99960136) != 0;
	}
	/// <summary>
	/// Writes the byte at offset 99960129, which lies just before the byte used by SetCadFlagE and
	/// IsCadFlagE.
	/// </summary>
	internal unsafe static void SetCadAnimationFlag(CCad3DInterface2* cad, [MarshalAs(UnmanagedType.U1)] bool bAni)
	{
		*(bool*)((nint)cad + 99960129) = bAni;
	}
	/// <summary>
	/// Returns the address of a tree control embedded in the window at offset 520. It lives and
	/// dies with the window and is never separately allocated.
	/// </summary>
	internal unsafe static SHTreeControl* GetModelWindowTreeControl(CModelWnd* window)
	{
		return (SHTreeControl*)((nint)window + 520);
	}
	/// <summary>
	/// Paired with IsViewportChanged at offset 52. The setter writes the flag and the getter treats
	/// any non-zero byte as true.
	/// </summary>
	internal unsafe static void SetViewportChanged(JalreRexCtrl* control, [MarshalAs(UnmanagedType.U1)] bool changed)
	{
		*(bool*)((nint)control + 52) = changed;
	}
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsViewportChanged(JalreRexCtrl* control)
	{
		return *(sbyte*)((nint)control + 52) != 0;
	}
	/// <summary>
	/// Forwards to the MFC string manager and returns its pointer unchanged.
	/// </summary>
	internal unsafe static ATL.IAtlStringMgr* GetStringManager()
	{
		return AfxGetStringManager();
	}
	internal unsafe static std.Allocator2* IdentityStringAllocator(std.Allocator2* _Arg)
	{
		return _Arg;
	}
	/// <summary>
	/// Allocator assignment returns the left operand without copying anything, because these
	/// allocators hold no state to copy.
	/// </summary>
	internal unsafe static std.Allocator2* AssignStringAllocator(std.Allocator2* allocator, std.Allocator2* _Right)
	{
		return allocator;
	}
	/// <summary>
	/// Zeroes the three words of first, last and end, giving an empty container. The allocator
	/// argument is ignored.
	/// </summary>
	internal unsafe static std.StorageBase* InitStringBufferBlock(std.StorageBase* storage, std._One_then_variadic_args_t argsTag, std.Allocator2* _Val1)
	{
		*(int*)storage = 0;
		*(int*)((nint)storage + 4) = 0;
		*(int*)((nint)storage + 8) = 0;
		return storage;
	}
	internal unsafe static std.Allocator2* IdentityStringAllocatorArg(std.Allocator2* _Arg)
	{
		return _Arg;
	}
	internal unsafe static std.ContainerBase* InitStringBufferHeader(std.ContainerBase* container, std.Allocator2* _Al)
	{
		*(int*)container = 0;
		*(int*)((nint)container + 4) = 0;
		*(int*)((nint)container + 8) = 0;
		return container;
	}
	internal unsafe static std.AllocatorHolder* IdentityStringRef(std.AllocatorHolder* _Arg)
	{
		return _Arg;
	}
	internal unsafe static std.Allocator2* AssignStringAllocatorFromRef(std.Allocator2* allocator, std.AllocatorHolder* _Right)
	{
		return allocator;
	}
	[SpecialName]
	internal unsafe static std.AllocatorHolder* AssignStringRef(std.AllocatorHolder* holder, std.AllocatorHolder* other)
	{
		return holder;
	}
	internal unsafe static std.AllocatorHolder* ConstructStringRef(std.AllocatorHolder* holder, std.AllocatorHolder* _Al)
	{
		return holder;
	}
	/// <summary>
	/// Always returns the second argument; the first and the tag are not used.
	/// </summary>
	internal unsafe static std.Allocator2* SelectStringAllocator(std.Allocator2* first, std.Allocator2* second, std.NilTag nil)
	{
		return second;
	}
	/// <summary>
	/// Byte-level copy of ints, handled the same way as CopyBodyRange. Five ints move 20 bytes and
	/// return _Dest + 5.
	/// </summary>
	internal unsafe static int* CopyIntRange(int* _First, int* _Last, int* _Dest)
	{
		uint byteCount = (uint)((int)_Last - (int)_First);
		memmove(_Dest, _First, byteCount);
		return (int*)((int)_Dest + (int)byteCount);
	}
	internal unsafe static int* CopyIntRangeTagged(int* _First, int* _Last, int* _Dest, std.Allocator2* allocator, std._Really_trivial_ptr_iterator_tag iteratorTag, std.AllocatorTag tag)
	{
		uint byteCount = (uint)((int)_Last - (int)_First);
		memmove(_Dest, _First, byteCount);
		return (int*)((int)_Dest + (int)byteCount);
	}
	internal unsafe static std._Really_trivial_ptr_iterator_tag* IdentityIntTrivialTag(std._Really_trivial_ptr_iterator_tag* iteratorTag, int** first, int** last)
	{
		return iteratorTag;
	}
	internal unsafe static int* CopyIntRangeAllocated(int* _First, int* _Last, int* _Dest, std.Allocator2* _Al)
	{
		uint byteCount = (uint)((int)_Last - (int)_First);
		memmove(_Dest, _First, byteCount);
		return (int*)((int)_Dest + (int)byteCount);
	}
	internal unsafe static int* GetIntIteratorTarget(std.IntVectorConstIterator* iterator)
	{
		return (int*)*(int*)iterator;
	}
	/// <summary>
	/// Reads the last-used word at offset 4, giving the end iterator. GetReferenceIntIteratorBegin
	/// reads offset 0 to get the begin iterator.
	/// </summary>
	internal unsafe static std.IntVectorConstIterator* GetReferenceIntIterator(std.IntVector* vector, std.IntVectorConstIterator* iterator)
	{
		*(int*)iterator = *(int*)((nint)vector + 4);
		return iterator;
	}
	internal unsafe static std.IntVectorConstIterator* SetIntIteratorTarget(std.IntVectorConstIterator* iterator, int* _Parg, std._Container_base0* _Pvector)
	{
		*(int*)iterator = (int)_Parg;
		return iterator;
	}
	internal unsafe static std.IntVectorConstIterator* GetReferenceIntIteratorBegin(std.IntVector* vector, std.IntVectorConstIterator* iterator)
	{
		*(int*)iterator = *(int*)vector;
		return iterator;
	}
	internal unsafe static std.WideStringBase* IdentityWideStringBase(std.WideStringBase* _Arg)
	{
		return _Arg;
	}
	internal unsafe static std.WideStringBase* AssignWideStringBase(std.WideStringBase* stringBase, std.WideStringBase* _Right)
	{
		return stringBase;
	}
	internal unsafe static std.MapNodeRef.WideStringBuffer* IdentityWideStringBuffer(std.MapNodeRef.WideStringBuffer* buffer)
	{
		return buffer;
	}
	internal unsafe static std.WideStringBase* IdentityWideStringBaseArg(std.WideStringBase* _Arg)
	{
		return _Arg;
	}
	internal unsafe static std.WideStringAllocator* IdentityWideStringAllocator(std.WideStringAllocator* _Arg)
	{
		return _Arg;
	}
	internal unsafe static std.WideStringBase* AssignWideStringBaseFromAllocator(std.WideStringBase* stringBase, std.WideStringAllocator* _Right)
	{
		return stringBase;
	}
	[SpecialName]
	internal unsafe static std.WideStringAllocator* AssignWideStringAllocator(std.WideStringAllocator* allocator, std.WideStringAllocator* other)
	{
		return allocator;
	}
	internal unsafe static std.WideStringAllocator* ConstructWideStringAllocator(std.WideStringAllocator* allocator, std.WideStringAllocator* _Al)
	{
		return allocator;
	}
	internal unsafe static std.WideStringBase* SelectWideStringBase(std.WideStringBase* first, std.WideStringBase* second, std.NilTag nil)
	{
		return second;
	}
	/// <summary>
	/// Returns the smaller of _Size and (size at offset 16 − _Off). For example, size 10, _Off 4
	/// and _Size 20 give 6. _Off must not exceed the size, or the unsigned subtraction wraps.
	/// </summary>
	internal unsafe static uint GetWideStringAvailable(std.WideStringHeader* header, uint _Off, uint _Size)
	{
		uint available = *(uint*)((nint)header + 16) - _Off;
		uint result;
		if (_Size > available)
		{
			result = available;
		}
		else
		{
			result = _Size;
		}
		return result;
	}
	/// <summary>
	/// _N counts wide characters, so the byte count passed to memmove is _N × 2.
	/// </summary>
	internal unsafe static char* wmemmove(char* _S1, char* _S2, uint _N)
	{
		return (char*)memmove(_S1, _S2, _N * 2);
	}
	/// <summary>
	/// A zero count returns the destination without calling memmove; otherwise _Count × 2 bytes are
	/// moved.
	/// </summary>
	internal unsafe static char* CopyWideChars(char* _First1, char* _First2, uint _Count)
	{
		char* result;
		if (_Count == 0)
		{
			result = _First1;
		}
		else
		{
			result = (char*)memmove(_First1, _First2, _Count * 2);
		}
		return result;
	}
	internal unsafe static uint GetWideStringMaxSize(std.WideStringAllocator* allocator)
	{
		return 2147483647u;
	}
	internal unsafe static uint GetWideStringAllocatorMaxSize(std.WideStringAllocator* _Al)
	{
		return 2147483647u;
	}
	internal unsafe static uint GetWideStringBaseMaxSize(std.WideStringBase* stringBase, std.NilTag nil)
	{
		return 2147483647u;
	}
	internal unsafe static std.WideStringBase* CastToWideStringBase(std.WideStringCompressedPair* source)
	{
		return (std.WideStringBase*)source;
	}
	internal unsafe static std.WideStringBase* CastToWideStringBaseFromRep(std.WideStringStorage* source)
	{
		return (std.WideStringBase*)source;
	}
	/// <summary>
	/// This header limit is one less than the value GetWideStringMaxSize returns.
	/// </summary>
	internal unsafe static uint GetWideStringHeaderMaxSize(std.WideStringHeader* header)
	{
		return 2147483646u;
	}
	/// <summary>
	/// Allocates _Count characters of 2 bytes each. Release with FreeWideChars using the same
	/// count.
	/// </summary>
	internal unsafe static char* AllocateWideChars(std.WideStringAllocator* allocator, uint _Count)
	{
		return (char*)AllocateArray(_Count, 2u, true);
	}
	internal unsafe static char* AllocateWideCharsFromBase(std.WideStringBase* stringBase, uint _Count)
	{
		return (char*)AllocateArray(_Count, 2u, true);
	}
	internal unsafe static void AssignWideCharPointer(std.WideStringAllocator* allocator, char** _Ptr, char** value)
	{
		if (_Ptr != null)
		{
			*(int*)_Ptr = *(int*)value;
		}
	}
	internal unsafe static void AssignWideCharPointerSource(std.WideStringAllocator* _Al, char** _Ptr, char** value)
	{
		if (_Ptr != null)
		{
			*(int*)_Ptr = *(int*)value;
		}
	}
	internal unsafe static char** IdentityWideCharPointer(char** _Arg)
	{
		return _Arg;
	}
	internal unsafe static void AssignWideCharPointerBase(std.WideStringBase* stringBase, char** _Ptr, char** value)
	{
		if (_Ptr != null)
		{
			*(int*)_Ptr = *(int*)value;
		}
	}
	/// <summary>
	/// Offset 16 holds the character count and offset 20 (GetWideStringCapacityField) the capacity;
	/// SetWideStringSize relies on both.
	/// </summary>
	internal unsafe static uint* GetWideStringSizeField(std.WideStringStorage* source)
	{
		return (uint*)((nint)source + 16);
	}
	internal unsafe static void ReleaseWideStringBuffer(std.MapNodeRef.WideStringBuffer* buffer)
	{
	}
	internal unsafe static void ReleaseWideStringCore(std.MapNodeRef* core)
	{
	}
	internal unsafe static void ReleaseWideStringBasePtr(std.WideStringCompressedPair* source)
	{
	}
	internal unsafe static void ReleaseWideStringRepresentation(std.WideStringStorage* source)
	{
	}
	internal unsafe static void ReleaseWideCharPointer(std.WideStringAllocator* allocator, char** _Ptr)
	{
	}
	internal unsafe static void ReleaseWideCharPointerAllocator(std.WideStringAllocator* _Al, char** _Ptr)
	{
	}
	internal unsafe static void ReleaseWideCharPointerBase(std.WideStringBase* stringBase, char** _Ptr)
	{
	}
	internal unsafe static char** IdentityWideCharPointerValue(char** _Val)
	{
		return _Val;
	}
	internal unsafe static std.MapNodeRef.WideStringBuffer* CastToWideStringBuffer(std.WideStringStorage* source)
	{
		return (std.MapNodeRef.WideStringBuffer*)source;
	}
	/// <summary>
	/// _Count is in characters of 2 bytes and must match the value used at allocation.
	/// </summary>
	internal unsafe static void FreeWideChars(std.WideStringAllocator* allocator, char* _Ptr, uint _Count)
	{
		FreeArray(_Ptr, _Count, 2u);
	}
	internal unsafe static void FreeWideCharsFromBase(std.WideStringBase* stringBase, char* _Ptr, uint _Count)
	{
		FreeArray(_Ptr, _Count, 2u);
	}
	internal unsafe static std.WideStringBase* CastToWideStringBaseFromPtr(std.WideStringCompressedPair* source)
	{
		return (std.WideStringBase*)source;
	}
	internal unsafe static std.WideStringBase* CastToWideStringBaseFromRepresentation(std.WideStringStorage* source)
	{
		return (std.WideStringBase*)source;
	}
	internal unsafe static uint* GetWideStringCapacityField(std.WideStringStorage* source)
	{
		return (uint*)((nint)source + 20);
	}
	internal unsafe static std.MapNodeRef* CastToWideStringCore(std.WideStringCompressedPair* source)
	{
		return (std.MapNodeRef*)source;
	}
	internal unsafe static std.MapNodeRef* CastToWideStringCoreFromRep(std.WideStringStorage* source)
	{
		return (std.MapNodeRef*)source;
	}
	internal unsafe static void CopyWideChar(char* _Left, char* _Right)
	{
		*(short*)_Left = *(short*)_Right;
	}
	/// <summary>
	/// Records the new size first, then writes a terminating zero character at index _Newsize of
	/// the active buffer.
	/// </summary>
	internal unsafe static void SetWideStringSize(std.WideStringHeader* header, uint _Newsize)
	{
		*(int*)((nint)header + 16) = (int)_Newsize;
		char* buffer;
		// With capacity 8 or more, the text lives in heap storage whose address is at offset 0.
		// Otherwise it is stored inline in the 16 bytes before the size field, which holds up to 7
		// characters plus the terminator.
		if (8u <= *(uint*)((nint)header + 20))
		{
			buffer = (char*)*(int*)header;
		}
		else
		{
			buffer = (char*)header;
		}
		*(short*)((int)buffer + (int)(_Newsize * 2)) = 0;
	}
	/// <summary>
	/// Sets the index fields at 0–12 and 24–28 to −1, meaning "none". The three bytes at 20–22 and
	/// the int at 16 are cleared.
	/// </summary>
	internal unsafe static SHTree_Item* InitTreeItem(SHTree_Item* item)
	{
		*(int*)item = -1;
		*(int*)((nint)item + 4) = -1;
		*(int*)((nint)item + 8) = -1;
		*(int*)((nint)item + 12) = -1;
		*(sbyte*)((nint)item + 20) = 0;
		*(sbyte*)((nint)item + 21) = 0;
		*(sbyte*)((nint)item + 22) = 0;
		*(int*)((nint)item + 16) = 0;
		*(int*)((nint)item + 24) = -1;
		*(int*)((nint)item + 28) = -1;
		return item;
	}
	internal unsafe static void ReleaseTreeItem(SHTree_Item* item)
	{
	}
	internal unsafe static SHTree_ItemViewInfo* IdentityTreeItemViewInfo(SHTree_ItemViewInfo* info)
	{
		return info;
	}
	internal unsafe static void ReleaseTreeItemViewInfo(SHTree_ItemViewInfo* info)
	{
	}
	/// <summary>
	/// Keeps the window handle at offset 0 and the root at offset 4, and zeroes 8, 12 and 28–40.
	/// Offsets 16–27 are left unchanged, including the count at 16 that the index-stepping methods
	/// read.
	/// </summary>
	internal unsafe static void InitTreeItemViewInfo(SHTree_ItemViewInfo* info, HWND__* hWnd, void* pRoot)
	{
		*(int*)info = (int)hWnd;
		*(int*)((nint)info + 4) = (int)pRoot;
		*(int*)((nint)info + 8) = 0;
		*(int*)((nint)info + 12) = 0;
		*(int*)((nint)info + 28) = 0;
		*(int*)((nint)info + 32) = 0;
		*(int*)((nint)info + 36) = 0;
		*(int*)((nint)info + 40) = 0;
	}
	/// <summary>
	/// Any buffer held at offset 8 is released through FreeBuffer before the fields are zeroed. Because
	/// the pointer is cleared afterwards, a repeated reset never releases the same buffer twice.
	/// </summary>
	internal unsafe static void ResetTreeItemViewInfo(SHTree_ItemViewInfo* info)
	{
		// The window handle and root at offsets 0 and 4 are kept; only the fields that
		// InitTreeItemViewInfo zeroes are reset here.
		uint buffer = (uint)(*(int*)((nint)info + 8));
		if (buffer != 0)
		{
			FreeBuffer(buffer);
		}
		*(int*)((nint)info + 8) = 0;
		*(int*)((nint)info + 12) = 0;
		*(int*)((nint)info + 28) = 0;
		*(int*)((nint)info + 32) = 0;
		*(int*)((nint)info + 36) = 0;
		*(int*)((nint)info + 40) = 0;
	}
	/// <summary>
	/// Zeroes the sixteen words from offset 20 through 83 and leaves the first 20 bytes untouched.
	/// 84 is also the record stride used by GetPickedTreeItemData.
	/// </summary>
	internal unsafe static SSHTREE_VIEWDATAINFO* InitTreeItemViewData(SSHTREE_VIEWDATAINFO* data)
	{
		*(int*)((nint)data + 20) = 0;
		*(int*)((nint)data + 20 + 4) = 0;
		*(int*)((nint)data + 20 + 8) = 0;
		*(int*)((nint)data + 20 + 12) = 0;
		*(int*)((nint)data + 20 + 16) = 0;
		*(int*)((nint)data + 20 + 20) = 0;
		*(int*)((nint)data + 20 + 24) = 0;
		*(int*)((nint)data + 20 + 28) = 0;
		*(int*)((nint)data + 20 + 32) = 0;
		*(int*)((nint)data + 20 + 36) = 0;
		*(int*)((nint)data + 20 + 40) = 0;
		*(int*)((nint)data + 20 + 44) = 0;
		*(int*)((nint)data + 20 + 48) = 0;
		*(int*)((nint)data + 20 + 52) = 0;
		*(int*)((nint)data + 20 + 56) = 0;
		*(int*)((nint)data + 20 + 60) = 0;
		return data;
	}
	/// <summary>
	/// Clamps the step to 0 and returns −1 once it reaches the count at offset 16. For example,
	/// with count 5, −1 gives 0 and 4 gives −1.
	/// </summary>
	internal unsafe static int GetNextTreeItemIndex(SHTree_ItemViewInfo* info, int infoIdx)
	{
		int next = infoIdx + 1;
		int index;
		if (next <= 0)
		{
			index = 0;
		}
		else
		{
			index = next;
		}
		int result;
		if (index < *(int*)((nint)info + 16))
		{
			result = index;
		}
		else
		{
			result = -1;
		}
		return result;
	}
	/// <summary>
	/// A result at or below 0 clamps to 0, so both 0 and 1 give 0 when the count is positive. Only
	/// a count of 0 produces −1.
	/// </summary>
	internal unsafe static int GetPreviousTreeItemIndex(SHTree_ItemViewInfo* info, int infoIdx)
	{
		int previous = infoIdx - 1;
		int index;
		if (previous <= 0)
		{
			index = 0;
		}
		else
		{
			index = previous;
		}
		int result;
		if (index >= *(int*)((nint)info + 16))
		{
			result = -1;
		}
		else
		{
			result = index;
		}
		return result;
	}
	/// <summary>
	/// Zeroes offsets 4–20 but not the window at offset 0. Call it before SetTreePickWindow, or the
	/// root stored at offset 4 is cleared again.
	/// </summary>
	internal unsafe static SHTree_PickInfo* InitTreePickInfo(SHTree_PickInfo* pickInfo)
	{
		*(int*)((nint)pickInfo + 4) = 0;
		*(int*)((nint)pickInfo + 8) = 0;
		*(int*)((nint)pickInfo + 16) = 0;
		*(int*)((nint)pickInfo + 12) = 0;
		*(int*)((nint)pickInfo + 20) = 0;
		return pickInfo;
	}
	internal unsafe static void ReleaseTreePickInfo(SHTree_PickInfo* pickInfo)
	{
	}
	internal unsafe static void SetTreePickWindow(SHTree_PickInfo* pickInfo, HWND__* hWnd, void* pRoot)
	{
		*(int*)pickInfo = (int)hWnd;
		*(int*)((nint)pickInfo + 4) = (int)pRoot;
	}
	/// <summary>
	/// Returns null when there is no root, when the root's word at offset 8 is zero, or when the
	/// index at offset 8 is outside 0 to count−1 (count read at root + 6632).
	/// </summary>
	internal unsafe static SSHTREE_VIEWDATAINFO* GetPickedTreeItemData(SHTree_PickInfo* pickInfo)
	{
		int tree = *(int*)((nint)pickInfo + 4);
		if (tree == 0)
		{
			return null;
		}
		if (*(int*)((nint)tree + 8) == 0)
		{
			return null;
		}
		int index = *(int*)((nint)pickInfo + 8);
		if (index < 0)
		{
			return null;
		}
		if (index >= *(int*)((nint)tree + 6632))
		{
			return null;
		}
		// Records are 84 bytes wide, starting at the array address held at root + 6628. For
		// example, index 2 with base 0x5000 gives 0x50A8.
		return (SSHTREE_VIEWDATAINFO*)(index * 84 + *(int*)((nint)tree + 6628));
	}
	/// <summary>
	/// Stores the window handle at offsets 0 and 32 and the root at 4. It sets the four ints at
	/// 6404–6416 to −1 and the byte at 8 to 1.
	/// </summary>
	internal unsafe static void InitTreeRenderState(SHTree_Render* render, HWND__* hWnd, void* pRoot)
	{
		*(int*)render = (int)hWnd;
		*(int*)((nint)render + 4) = (int)pRoot;
		*(int*)((nint)render + 32) = (int)hWnd;
		*(int*)((nint)render + 6404) = -1;
		*(int*)((nint)render + 6408) = -1;
		*(int*)((nint)render + 6412) = -1;
		*(int*)((nint)render + 6416) = -1;
		*(sbyte*)((nint)render + 8) = 1;
	}
	/// <summary>
	/// Hands the GDI object cache embedded at offset 56 to DeleteCachedObjects; the render
	/// structure itself is not freed.
	/// </summary>
	internal unsafe static void ReleaseTreeRenderGdi(SHTree_Render* render)
	{
		DeleteCachedObjects((CGDI_Objects*)((nint)render + 56));
	}
	/// <summary>
	/// Computes base + _Pos × 4 from the pointer at offset 0. _Pos is not checked, so the caller
	/// must keep it in range.
	/// </summary>
	internal unsafe static ATL.CopyableValue4* GetIndexedBlockItem(std.IndexedBlock* block, uint _Pos)
	{
		return (ATL.CopyableValue4*)((int)_Pos * 4 + *(int*)block);
	}
	internal static void ReleaseAllocatorTag(std.AllocatorTag tag)
	{
	}
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsWideStringEqual(std.WideStringHeader* _Left, char* _Right)
	{
		// The strings are considered equal only when CompareWideString returns 0.
		return CompareWideString(_Left, _Right) == 0;
	}
	/// <summary>
	/// Stores the character pointer itself without copying the text, so the characters must stay
	/// valid while the reference is used.
	/// </summary>
	internal unsafe static std.CStringRef* AssignCStringRef(std.CStringRef* reference, char* _Right)
	{
		*(int*)reference = (int)_Right;
		return reference;
	}
	internal unsafe static char* IdentityCharPointer(char* _Ptr)
	{
		return _Ptr;
	}
	/// <summary>
	/// Returns the stored pointer unchanged; it is the same address given to AssignCStringRef.
	/// </summary>
	internal unsafe static char* GetCStringRefValue(std.CStringRef* reference)
	{
		return (char*)*(int*)reference;
	}
}
