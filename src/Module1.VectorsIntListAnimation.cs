/*
 * Low-level helpers that work on raw memory through fixed byte offsets. Most of them fall into
 * four groups. The first covers vectors laid out as three 4-byte words, with the begin pointer at
 * offset 0 and the end pointer at offset 4. The second is a linked list of ints whose 12-byte
 * nodes hold next, prev and value. The third is tree iterators that find their value 16 bytes into
 * the node. The fourth is thin wrappers that read an animation handle from offset 16 of a
 * JalreRexCtrl and pass it to the matching Animation_ function. No state is kept here: every
 * method reads or writes only the memory the caller hands it, so blocks must be initialized
 * (usually zeroed) before begin/end or slot readers are used, and freed with the same element size
 * they were allocated with.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using std;

internal partial class Module1 {
	/// <summary>
	/// 1073741823 elements of the 4-byte size that AllocateFloats requests come to 4294967292
	/// bytes, which still fits in a uint; one more element would pass 4294967295. GetMaxAllocCount
	/// and GetMaxElementCount return the same ceiling.
	/// </summary>
	internal static unsafe uint GetMaxSize(FloatAllocator* a, NilTag tag) {
		return 1073741823u;
	}

	/// <summary>
	/// The byte size AllocateArray works with is _Count times 4, so 10 floats ask for 40 bytes.
	/// </summary>
	internal static unsafe float* AllocateFloats(FloatAllocatorBase* a, uint _Count) {
		return (float*)AllocateArray(_Count, 4u, true);
	}

	internal static unsafe uint GetMaxAllocCount(FloatAllocatorBase* _Al) {
		return 1073741823u;
	}

	internal static unsafe uint GetMaxElementCount(FloatAllocatorBase* a) {
		return 1073741823u;
	}

	internal static unsafe _One_then_variadic_args_t* PassThroughVariadicTag(_One_then_variadic_args_t* _Arg) {
		return _Arg;
	}

	/// <summary>
	/// Zeroes both 4-byte words and returns the same pointer; _Val1 is never read, so the result
	/// does not depend on it.
	/// </summary>
	internal static unsafe aez* InitPairToZero(aez* a, _One_then_variadic_args_t __unnamed000, ail* _Val1) {
		*(int*)a = 0;
		*(int*)((byte*)a + 4) = 0;
		return a;
	}

	internal static unsafe _Trivially_copyable_ptr_iterator_tag* ConstructIteratorTag(_Trivially_copyable_ptr_iterator_tag* a, cfl.Vector3** A_0, cfl.Vector3** A_1) {
		return a;
	}

	internal static unsafe double* ForwardDoublePointer(double* _Src) {
		return _Src;
	}

	/// <summary>
	/// Stores _Src through _Dest and returns _Dest rather than the stored value, so the caller gets
	/// back the slot it wrote.
	/// </summary>
	internal static unsafe double** AssignDoublePointer(double** _Dest, double* _Src) {
		*_Dest = _Src;
		return _Dest;
	}

	internal static unsafe NarrowStdString* ForwardNarrowStdStringPointer(NarrowStdString* _Src) {
		return _Src;
	}

	internal static unsafe NarrowStdString** AssignNarrowStdStringPointer(NarrowStdString** _Dest, NarrowStdString* _Src) {
		*_Dest = _Src;
		return _Dest;
	}

	internal static unsafe NarrowStdString* ForwardNarrowStdStringPtr(NarrowStdString* _Ptr) {
		return _Ptr;
	}

	internal static unsafe NarrowStdStringAllocator* ForwardNarrowStdStringAllocatorPointer(NarrowStdStringAllocator* _Arg) {
		return _Arg;
	}

	/// <summary>
	/// Clears all three words of the pair in place; the allocator argument is not read, so the
	/// result is always an all-zero block.
	/// </summary>
	internal static unsafe NarrowStdStringVectorCompressedPair* InitTripleToZero(NarrowStdStringVectorCompressedPair* a, _One_then_variadic_args_t __unnamed000, NarrowStdStringAllocator* _Val1) {
		*(int*)a = 0;
		*(int*)((byte*)a + 4) = 0;
		*(int*)((byte*)a + 8) = 0;
		return a;
	}

	internal static unsafe NarrowStdStringAllocatorBase* ForwardNarrowStdStringAllocatorBasePointer(NarrowStdStringAllocatorBase* _Arg) {
		return _Arg;
	}

	/// <summary>
	/// Returns the left pointer without reading _Right, so nothing is copied.
	/// </summary>
	internal static unsafe ail* CopyAilPointer(ail* a, ail* _Right) {
		return a;
	}

	/// <summary>
	/// Releases exactly one 64-byte element through FreeArray; the 1 and 64 must match what the
	/// node was allocated with.
	/// </summary>
	internal static unsafe void DeallocateNode(abd* a, abb* _Pnode) {
		FreeArray(_Pnode, 1u, 64u);
	}

	/// <summary>
	/// Same three-word zeroing as InitTripleToZero, without the extra tag and allocator arguments.
	/// </summary>
	internal static unsafe apt* InitZeroedTriple(apt* a) {
		*(int*)a = 0;
		*(int*)((byte*)a + 4) = 0;
		*(int*)((byte*)a + 8) = 0;
		return a;
	}

	internal static unsafe NarrowStdStringAllocator* ForwardNarrowStdStringAllocatorRef(NarrowStdStringAllocator* a, NarrowStdStringAllocator* _Right) {
		return a;
	}

	internal static unsafe ajg* ForwardAjgPointer(ajg* _Arg) {
		return _Arg;
	}

	/// <summary>
	/// If _Ptr is null, nothing is built and nothing is freed. If CopyConstructAjg throws, the flag stays false
	/// and the finally block releases the block at _Ptr, so a failed construction does not leak it.
	/// </summary>
	internal static unsafe void ConstructNodeChecked(ail* a, ajg* _Ptr, ajg* b) {
		// The original address is kept apart from _Ptr so the finally block frees exactly the
		// block that was passed in.
		ajg* ptr = _Ptr;
		bool constructed = false;
		try {
			if (_Ptr == null) {
				constructed = true;
				return;
			}
			CopyConstructAjg(_Ptr, b);
			constructed = true;
		} finally {
			// Reached with the flag still false only when CopyConstructAjg threw; the normal path and the null
			// path both set it first.
			if (!constructed) {
				delete((void*)ptr, (void*)_Ptr);
			}
		}
	}

	internal static unsafe ail* ForwardAilArg(ail* _Arg) {
		return _Arg;
	}

	internal static unsafe NarrowStdStringAllocator* ForwardNarrowStdStringAllocatorArg(NarrowStdStringAllocator* _Arg) {
		return _Arg;
	}

	internal static unsafe NarrowStdString* ReadNarrowStdStringPointer(NarrowStdStringVectorIterator* a) {
		return *(NarrowStdString**)a;
	}

	/// <summary>
	/// Same construct-or-free pattern as ConstructNodeChecked: a null _Ptr is a no-op, and a throw
	/// from CopyConstructAjg frees the block before the exception leaves. _Al is not read.
	/// </summary>
	internal static unsafe void ConstructNodeWithAlloc(ajf* _Al, ajg* _Ptr, ajg* a) {
		ajg* ptr = _Ptr;
		bool constructed = false;
		try {
			if (_Ptr == null) {
				constructed = true;
				return;
			}
			CopyConstructAjg(_Ptr, a);
			constructed = true;
		} finally {
			if (!constructed) {
				delete((void*)ptr, (void*)_Ptr);
			}
		}
	}

	internal static unsafe float* ForwardFloatPointer(float* _Src) {
		return _Src;
	}

	internal static unsafe float** AssignFloatPointer(float** _Dest, float* _Src) {
		*_Dest = _Src;
		return _Dest;
	}

	/// <summary>
	/// Third copy of the ConstructNodeChecked pattern; the allocator argument a is not read.
	/// </summary>
	internal static unsafe void ConstructNodeWithAllocAlt(ajf* a, ajg* _Ptr, ajg* b) {
		ajg* ptr = _Ptr;
		bool constructed = false;
		try {
			if (_Ptr == null) {
				constructed = true;
				return;
			}
			CopyConstructAjg(_Ptr, b);
			constructed = true;
		} finally {
			if (!constructed) {
				delete((void*)ptr, (void*)_Ptr);
			}
		}
	}

	/// <summary>
	/// Reinterprets the allocator as its base type and passes both string pointers unchanged to
	/// CopyConstructNarrowString, the same call CopyNarrowStdStringRangeWithAlloc makes with a base
	/// allocator directly.
	/// </summary>
	internal static unsafe void CopyNarrowStdStringRange(NarrowStdStringAllocator* a, NarrowStdString* _Ptr, NarrowStdString* b) {
		CopyConstructNarrowString((NarrowStdStringAllocatorBase*)a, _Ptr, b);
	}

	internal static unsafe NarrowStdString* ForwardNarrowStdStringArg(NarrowStdString* _Arg) {
		return _Arg;
	}

	internal static unsafe void CopyNarrowStdStringRangeWithAlloc(NarrowStdStringAllocatorBase* _Al, NarrowStdString* _Ptr, NarrowStdString* a) {
		CopyConstructNarrowString(_Al, _Ptr, a);
	}

	/// <summary>
	/// Always returns b; a and the tag are ignored.
	/// </summary>
	internal static unsafe DoubleAllocator* ReturnSecondDoubleAllocator(DoubleAllocator* a, DoubleAllocator* b, NilTag tag) {
		return b;
	}

	/// <summary>
	/// Copies the second word of the source, while GetDoubleVectorBegin copies the first.
	/// </summary>
	internal static unsafe DoubleVectorIterator* GetDoubleVectorEnd(DoubleVector* a, DoubleVectorIterator* b) {
		*(int*)b = *(int*)((byte*)a + 4);
		return b;
	}

	/// <summary>
	/// Copies the first word, the vector's begin pointer, into the iterator; paired with
	/// GetDoubleVectorEnd it gives the live range.
	/// </summary>
	internal static unsafe DoubleVectorIterator* GetDoubleVectorBegin(DoubleVector* a, DoubleVectorIterator* b) {
		*(int*)b = *(int*)a;
		return b;
	}

	internal static unsafe FloatAllocator* ReturnSecondFloatAllocator(FloatAllocator* a, FloatAllocator* b, NilTag tag) {
		return b;
	}

	/// <summary>
	/// A VyHandle is read with the same layout as the double vector: the end pointer is the second
	/// word, the begin pointer the first.
	/// </summary>
	internal static unsafe FloatVectorIterator* GetFloatVectorEnd(VyHandle* a, FloatVectorIterator* b) {
		*(int*)b = *(int*)((byte*)a + 4);
		return b;
	}

	internal static unsafe FloatVectorIterator* GetFloatVectorBegin(VyHandle* a, FloatVectorIterator* b) {
		*(int*)b = *(int*)a;
		return b;
	}

	/// <summary>
	/// Only _Parg is stored. _Pvector is not recorded, so the iterator is a bare pointer, and
	/// ReadDoubleVectorIteratorPointer gives the same address back.
	/// </summary>
	internal static unsafe DoubleVectorIterator* InitDoubleVectorIteratorFromPointer(DoubleVectorIterator* a, double* _Parg, _Container_base0* _Pvector) {
		*(double**)a = _Parg;
		return a;
	}

	internal static unsafe DoubleAllocatorBase* ForwardDoubleAllocatorBase(DoubleAllocatorBase* a, DoubleAllocatorBase* _Al) {
		return a;
	}

	/// <summary>
	/// Float counterpart of InitDoubleVectorIteratorFromPointer; the container pointer is likewise
	/// not stored.
	/// </summary>
	internal static unsafe FloatVectorIterator* InitFloatVectorIteratorFromPointer(FloatVectorIterator* a, float* _Parg, _Container_base0* _Pvector) {
		*(float**)a = _Parg;
		return a;
	}

	internal static unsafe FloatAllocatorBase* ForwardFloatAllocatorBase(FloatAllocatorBase* a, FloatAllocatorBase* _Al) {
		return a;
	}

	[SpecialName]
	internal static unsafe DoubleAllocatorBase* AssignDoubleAllocatorBase(DoubleAllocatorBase* a, DoubleAllocatorBase* A_0) {
		return a;
	}

	[SpecialName]
	internal static unsafe FloatAllocatorBase* AssignFloatAllocatorBase(FloatAllocatorBase* a, FloatAllocatorBase* A_0) {
		return a;
	}

	/// <summary>
	/// Zeroes the three words in place; the allocator argument is not read.
	/// </summary>
	internal static unsafe DoubleVectorStorage* InitDoubleVectorStorageEmpty(DoubleVectorStorage* a, DoubleAllocator* _Al) {
		*(int*)a = 0;
		*(int*)((byte*)a + 4) = 0;
		*(int*)((byte*)a + 8) = 0;
		return a;
	}

	internal static unsafe FloatVectorStorage* InitFloatVectorStorageEmpty(FloatVectorStorage* a, FloatAllocator* _Al) {
		*(int*)a = 0;
		*(int*)((byte*)a + 4) = 0;
		*(int*)((byte*)a + 8) = 0;
		return a;
	}

	internal static unsafe DoubleAllocator* AssignDoubleAllocatorFromBase(DoubleAllocator* a, DoubleAllocatorBase* _Right) {
		return a;
	}

	internal static unsafe FloatAllocator* AssignFloatAllocatorFromBase(FloatAllocator* a, FloatAllocatorBase* _Right) {
		return a;
	}

	internal static unsafe DoubleAllocator* ForwardDoubleAllocatorArg(DoubleAllocator* _Arg) {
		return _Arg;
	}

	/// <summary>
	/// Same three-word zeroing as InitDoubleVectorStorageEmpty; neither the tag nor _Val1 affects
	/// the result.
	/// </summary>
	internal static unsafe DoubleVectorCompressedPair* InitDoubleVectorCompressedPairEmpty(DoubleVectorCompressedPair* a, _One_then_variadic_args_t __unnamed000, DoubleAllocator* _Val1) {
		*(int*)a = 0;
		*(int*)((byte*)a + 4) = 0;
		*(int*)((byte*)a + 8) = 0;
		return a;
	}

	internal static unsafe FloatAllocator* ForwardFloatAllocatorArg(FloatAllocator* _Arg) {
		return _Arg;
	}

	internal static unsafe FloatVectorCompressedPair* InitFloatVectorCompressedPairEmpty(FloatVectorCompressedPair* a, _One_then_variadic_args_t __unnamed000, FloatAllocator* _Val1) {
		*(int*)a = 0;
		*(int*)((byte*)a + 4) = 0;
		*(int*)((byte*)a + 8) = 0;
		return a;
	}

	internal static unsafe DoubleAllocatorBase* ForwardDoubleAllocatorBaseArg(DoubleAllocatorBase* _Arg) {
		return _Arg;
	}

	internal static unsafe FloatAllocatorBase* ForwardFloatAllocatorBaseArg(FloatAllocatorBase* _Arg) {
		return _Arg;
	}

	internal static unsafe apj* InitApjEmpty(apj* a) {
		*(int*)a = 0;
		*(int*)((byte*)a + 4) = 0;
		*(int*)((byte*)a + 8) = 0;
		return a;
	}

	internal static unsafe DoubleAllocator* AssignDoubleAllocatorRef(DoubleAllocator* a, DoubleAllocator* _Right) {
		return a;
	}

	internal static unsafe FloatAllocator* AssignFloatAllocatorRef(FloatAllocator* a, FloatAllocator* _Right) {
		return a;
	}

	/// <summary>
	/// The byte count is _Last minus _First, and memmove copies that many bytes, so overlapping
	/// source and destination ranges are allowed. The return value is _Dest advanced by the same
	/// byte count, one past the last element written: copying 3 doubles (24 bytes) to address 2000
	/// returns 2024. When _First equals _Last, nothing is copied and _Dest comes back unchanged.
	/// </summary>
	internal static unsafe double* CopyDoubleRange(double* _First, double* _Last, double* _Dest, DoubleAllocator* _Al) {
		uint byteCount = (uint)((int)_Last - (int)_First);
		memmove((void*)_Dest, (void*)_First, byteCount);
		return unchecked((double*)((int)byteCount + (int)_Dest));
	}

	/// <summary>
	/// Float version of CopyDoubleRange: copying 4 floats (16 bytes) to address 2000 returns 2016.
	/// </summary>
	internal static unsafe float* CopyFloatRange(float* _First, float* _Last, float* _Dest, FloatAllocator* _Al) {
		uint byteCount = (uint)((int)_Last - (int)_First);
		memmove((void*)_Dest, (void*)_First, byteCount);
		return unchecked((float*)((int)byteCount + (int)_Dest));
	}

	internal static unsafe DoubleAllocator* ForwardDoubleAllocatorPointer(DoubleAllocator* _Arg) {
		return _Arg;
	}

	internal static unsafe FloatAllocator* ForwardFloatAllocatorPointer(FloatAllocator* _Arg) {
		return _Arg;
	}

	internal static unsafe double* ReadDoubleVectorIteratorPointer(DoubleVectorIterator* a) {
		return *(double**)a;
	}

	internal static unsafe float* ReadFloatVectorIteratorPointer(FloatVectorIterator* a) {
		return *(float**)a;
	}

	/// <summary>
	/// Returns the tag pointer itself; the two pointer arguments are not read.
	/// </summary>
	internal static unsafe _Really_trivial_ptr_iterator_tag* ReturnSelfDoubleTag(_Really_trivial_ptr_iterator_tag* a, double** A_0, double** A_1) {
		return a;
	}

	/// <summary>
	/// Same byte arithmetic and return value as CopyDoubleRange; the allocator and both tag
	/// arguments are not read.
	/// </summary>
	internal static unsafe double* CopyDoubleRangeTagged(double* _First, double* _Last, double* _Dest, DoubleAllocator* __unnamed003, _Really_trivial_ptr_iterator_tag __unnamed004, AllocatorTag __unnamed005) {
		uint byteCount = (uint)((int)_Last - (int)_First);
		memmove((void*)_Dest, (void*)_First, byteCount);
		return unchecked((double*)((int)byteCount + (int)_Dest));
	}

	internal static unsafe _Really_trivial_ptr_iterator_tag* ReturnSelfFloatTag(_Really_trivial_ptr_iterator_tag* a, float** A_0, float** A_1) {
		return a;
	}

	/// <summary>
	/// Same as CopyFloatRange; the extra allocator and tag arguments do not change the copy.
	/// </summary>
	internal static unsafe float* CopyFloatRangeTagged(float* _First, float* _Last, float* _Dest, FloatAllocator* __unnamed003, _Really_trivial_ptr_iterator_tag __unnamed004, AllocatorTag __unnamed005) {
		uint byteCount = (uint)((int)_Last - (int)_First);
		memmove((void*)_Dest, (void*)_First, byteCount);
		return unchecked((float*)((int)byteCount + (int)_Dest));
	}

	/// <summary>
	/// Same memmove copy as CopyDoubleRange, without an allocator argument.
	/// </summary>
	internal static unsafe double* CopyDoubleRangeSimple(double* _First, double* _Last, double* _Dest) {
		uint byteCount = (uint)((int)_Last - (int)_First);
		memmove((void*)_Dest, (void*)_First, byteCount);
		return unchecked((double*)((int)byteCount + (int)_Dest));
	}

	/// <summary>
	/// Same memmove copy as CopyFloatRange, without an allocator argument.
	/// </summary>
	internal static unsafe float* CopyFloatRangeSimple(float* _First, float* _Last, float* _Dest) {
		uint byteCount = (uint)((int)_Last - (int)_First);
		memmove((void*)_Dest, (void*)_First, byteCount);
		return unchecked((float*)((int)byteCount + (int)_Dest));
	}

	/// <summary>
	/// Runs CCad3DInterface2_Destruct on the object first, then frees its memory only when bit 0 of flags is set. With any
	/// even flag the object is torn down but its storage stays with the caller, and the same
	/// pointer is returned either way.
	/// </summary>
	internal static unsafe void* DestroyCadInterface(CCad3DInterface2* a, uint flags) {
		CCad3DInterface2_Destruct(a);
		if ((flags & 1u) != 0u) {
			delete((void*)a, 100167112u);
		}
		return (void*)a;
	}

	/// <summary>
	/// Does nothing with the view-mode record.
	/// </summary>
	internal static unsafe void NoOpViewMode(SOGLRENDER_RESULT_VIEW_MODE* a) {
	}

	internal static unsafe void NoOpAzb(azb* a) {
	}

	/// <summary>
	/// Treats the first word as a node pointer and returns the address 8 bytes into that node, the
	/// same value slot GetIntListNodeValueSlot uses.
	/// </summary>
	internal static unsafe int* GetAzcValueSlot(azc* a) {
		return (int*)(*(byte**)a + 8);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsAyyNotEqual(ayy* a, ayy* _Right) {
		return *(int*)a != *(int*)_Right;
	}

	/// <summary>
	/// The list storage keeps the head node pointer at offset 0 and the element count in the next
	/// 4-byte word.
	/// </summary>
	internal static unsafe uint* GetIntListStorageSizeSlot(IntListStorage* a) {
		return (uint*) ((byte*)a + 4);
	}

	/// <summary>
	/// The head node pointer sits at offset 0, so the storage address itself serves as the slot.
	/// </summary>
	internal static unsafe IntListNode** CastIntListStorageToNode(IntListStorage* a) {
		return (IntListNode**)a;
	}

	/// <summary>
	/// Each 12-byte node keeps next at offset 0, prev at offset 4 and the int value at offset 8; a
	/// node at 5000 has prev at 5004.
	/// </summary>
	internal static unsafe IntListNode** GetIntListNodePrevSlot(IntListNode* _Pnode) {
		return (IntListNode**)((byte*)_Pnode + 4);
	}

	/// <summary>
	/// The next pointer is the node's first word, so the node address is its own next slot.
	/// </summary>
	internal static unsafe IntListNode** GetIntListNodeNextSlot(IntListNode* _Pnode) {
		return (IntListNode**)_Pnode;
	}

	/// <summary>
	/// Frees one 12-byte node, the same size that AllocateNodesIntListAllocator and AllocateNodesIntListAllocatorBase hand out.
	/// </summary>
	internal static unsafe void DeallocateAzfNode(azf* a, IntListNode* _Pnode) {
		// Single-node counterpart of DeallocateIntListAllocatorNodes.
		FreeArray(_Pnode, 1u, 12u);
	}

	/// <summary>
	/// Copies the list's first word, the head node pointer, so the resulting iterator points at the
	/// head node.
	/// </summary>
	internal static unsafe azg* CopyIntListToAzg(IntList* a, azg* b) {
		*(int*)b = *(int*)a;
		return b;
	}

	internal static unsafe azc* CopyIntListToAzc(IntList* a, azc* b) {
		*(int*)b = *(int*)a;
		return b;
	}

	/// <summary>
	/// Stores only the node pointer; _Plist is not kept.
	/// </summary>
	internal static unsafe azg* InitAzgFromNode(azg* a, IntListNode* _Pnode, IntListView* _Plist) {
		*(IntListNode**)a = _Pnode;
		return a;
	}

	internal static unsafe azc* InitAzcFromNode(azc* a, IntListNode* _Pnode, IntListView* _Plist) {
		*(IntListNode**)a = _Pnode;
		return a;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsAyyEqual(ayy* a, ayy* _Right) {
		return *(int*)a == *(int*)_Right;
	}

	internal static unsafe int* GetAyyValueSlot(ayy* a) {
		return (int*)(*(byte**)a + 8);
	}

	internal static unsafe IntListNode** GetIntListNodePrevSlotAlt(IntListNode* _Pnode) {
		return (IntListNode**)((byte*)_Pnode + 4);
	}

	internal static unsafe IntListNode** GetIntListNodeNextSlotAlt(IntListNode* _Pnode) {
		return (IntListNode**)_Pnode;
	}

	/// <summary>
	/// Frees _Count nodes of 12 bytes each; _Count must match the count given to
	/// AllocateNodesIntListAllocator for the same block.
	/// </summary>
	internal static unsafe void DeallocateIntListAllocatorNodes(IntListAllocator* a, IntListNode* _Ptr, uint _Count) {
		FreeArray(_Ptr, _Count, 12u);
	}

	/// <summary>
	/// A plain reinterpretation of the same address; no data moves.
	/// </summary>
	internal static unsafe IntListView* CastIntListStorageToIntListView(IntListStorage* a) {
		return (IntListView*)a;
	}

	internal static unsafe IntListAllocator* CastIntListStorageToIntListAllocator(IntListStorage* a) {
		return (IntListAllocator*)a;
	}

	/// <summary>
	/// The value follows the two link words, so a node at 5000 stores its int at 5008.
	/// </summary>
	internal static unsafe int* GetIntListNodeValueSlot(IntListNode* _Pnode) {
		return (int*) ((byte*)_Pnode + 8);
	}

	internal static unsafe IntListView* CastIntListCompressedPairToIntListView(IntListCompressedPair* a) {
		return (IntListView*)a;
	}

	internal static unsafe IntListAllocator* CastIntListCompressedPairToIntListAllocator(IntListCompressedPair* a) {
		return (IntListAllocator*)a;
	}

	/// <summary>
	/// Reads the node pointer that InitAyzFromNode stored.
	/// </summary>
	internal static unsafe IntListNode* GetAyzNode(ayz* a) {
		return *(IntListNode**)a;
	}

	internal static unsafe ayz* InitAyzFromNode(ayz* a, IntListNode* _Pnode, IntListView* _Plist) {
		*(IntListNode**)a = _Pnode;
		return a;
	}

	internal static unsafe ayy* InitAyyFromNode(ayy* a, IntListNode* _Pnode, IntListView* _Plist) {
		*(IntListNode**)a = _Pnode;
		return a;
	}

	internal static unsafe int* GetIntListNodeValueSlotAlt(IntListNode* _Pnode) {
		return (int*) ((byte*)_Pnode + 8);
	}

	/// <summary>
	/// Same 12-byte stride as DeallocateIntListAllocatorNodes.
	/// </summary>
	internal static unsafe void DeallocateIntListAllocatorBaseNodes(IntListAllocatorBase* a, IntListNode* _Ptr, uint _Count) {
		FreeArray(_Ptr, _Count, 12u);
	}

	internal static unsafe IntListView* CastIntListStorageToIntListViewAlt(IntListStorage* a) {
		return (IntListView*)a;
	}

	internal static unsafe IntListView* CastIntListCompressedPairToIntListViewAlt(IntListCompressedPair* a) {
		return (IntListView*)a;
	}

	internal static unsafe IntListNode** ReturnSelfNodePtr(IntListNode** _Val) {
		return _Val;
	}

	/// <summary>
	/// Does nothing with the node slot.
	/// </summary>
	internal static unsafe void NoOpIntListAllocatorNodePtr(IntListAllocator* a, IntListNode** _Ptr) {
	}

	internal static unsafe void NoOpIntListAllocatorInt(IntListAllocator* a, int* _Ptr) {
	}

	/// <summary>
	/// 357913941 is 0xFFFFFFFF / 12, the largest count of 12-byte nodes whose byte size fits in a
	/// uint. It matches the 12-byte nodes used by AllocateNodesIntListAllocator and DeallocateIntListAllocatorNodes.
	/// </summary>
	internal static unsafe uint GetMaxNodeCountIntList(IntList* a) {
		return 357913941u;
	}

	/// <summary>
	/// Same ceiling as GetMaxNodeCountIntList; the tag is ignored.
	/// </summary>
	internal static unsafe uint GetMaxNodeCountIntListAllocator(IntListAllocator* a, NilTag tag) {
		return 357913941u;
	}

	internal static unsafe IntListAllocator* CastIntListStorageToIntListAllocator2(IntListStorage* a) {
		return (IntListAllocator*)a;
	}

	internal static unsafe IntListAllocator* CastIntListCompressedPairToIntListAllocator2(IntListCompressedPair* a) {
		return (IntListAllocator*)a;
	}

	internal static unsafe uint GetMaxNodeCountIntListAllocatorBase(IntListAllocatorBase* _Al) {
		return 357913941u;
	}

	internal static unsafe uint GetMaxNodeCountIntListAllocatorBase2(IntListAllocatorBase* a) {
		return 357913941u;
	}

	internal static unsafe void NoOpIntListAllocatorBaseNodePtr(IntListAllocatorBase* _Al, IntListNode** _Ptr) {
	}

	internal static unsafe void NoOpIntListAllocatorBaseInt(IntListAllocatorBase* _Al, int* _Ptr) {
	}

	/// <summary>
	/// Each node is 12 bytes, so 3 nodes ask AllocateArray for 36 bytes. The stride matches the one
	/// FreeArray receives in DeallocateIntListAllocatorNodes.
	/// </summary>
	internal static unsafe IntListNode* AllocateNodesIntListAllocator(IntListAllocator* a, uint _Count) {
		return (IntListNode*)AllocateArray(_Count, 12u, true);
	}

	internal static unsafe IntListNode* AllocateNodesIntListAllocatorBase(IntListAllocatorBase* a, uint _Count) {
		return (IntListNode*)AllocateArray(_Count, 12u, true);
	}

	/// <summary>
	/// A null _Ptr makes this a no-op, and b is then never read; otherwise one int is copied from
	/// b.
	/// </summary>
	internal static unsafe void AssignIntIfNotNull(IntListAllocator* a, int* _Ptr, int* b) {
		if (_Ptr != null) {
			*_Ptr = *b;
		}
	}

	internal static unsafe void NoOpIntListAllocatorBaseNodePtr2(IntListAllocatorBase* a, IntListNode** _Ptr) {
	}

	internal static unsafe void NoOpIntListAllocatorBaseInt2(IntListAllocatorBase* a, int* _Ptr) {
	}

	/// <summary>
	/// Copies one 4-byte word, the width this layout uses for node pointers, and skips both read
	/// and write when _Ptr is null.
	/// </summary>
	internal static unsafe void AssignNodeIfNotNull(IntListAllocator* a, IntListNode** _Ptr, IntListNode** b) {
		if (_Ptr != null) {
			*(int*)_Ptr = *(int*)b;
		}
	}

	/// <summary>
	/// Same null-guarded int copy as AssignIntIfNotNull, taking a base allocator.
	/// </summary>
	internal static unsafe void AssignIntIntListAllocatorBase(IntListAllocatorBase* _Al, int* _Ptr, int* a) {
		if (_Ptr != null) {
			*_Ptr = *a;
		}
	}

	internal static unsafe IntListNode** ReturnSelfNodeArg(IntListNode** _Arg) {
		return _Arg;
	}

	/// <summary>
	/// Same null-guarded word copy as AssignNodeIfNotNull.
	/// </summary>
	internal static unsafe void AssignNodeIntListAllocatorBase(IntListAllocatorBase* _Al, IntListNode** _Ptr, IntListNode** a) {
		if (_Ptr != null) {
			*(int*)_Ptr = *(int*)a;
		}
	}

	/// <summary>
	/// Duplicate of AssignIntIntListAllocatorBase with the allocator in the first position.
	/// </summary>
	internal static unsafe void AssignIntIntListAllocatorBase2(IntListAllocatorBase* a, int* _Ptr, int* b) {
		if (_Ptr != null) {
			*_Ptr = *b;
		}
	}

	/// <summary>
	/// Duplicate of AssignNodeIntListAllocatorBase.
	/// </summary>
	internal static unsafe void AssignNodeIntListAllocatorBase2(IntListAllocatorBase* a, IntListNode** _Ptr, IntListNode** b) {
		if (_Ptr != null) {
			*(int*)_Ptr = *(int*)b;
		}
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsUiFieldNonNegative660(CUI_Base* a) {
		return *(int*)((byte*)a + 660) >= 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsUiFieldNonNegative624(CUI_Base* a) {
		return *(int*)((byte*)a + 624) >= 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsUiFieldNonNegative612(CUI_Base* a) {
		return *(int*)((byte*)a + 612) >= 0;
	}

	/// <summary>
	/// The raw int at offset 12 is cast without a range check, so a value outside the enum's named
	/// members is returned as-is.
	/// </summary>
	internal static unsafe UiManager.UIMODE GetUiMode(UiManager* a) {
		return (UiManager.UIMODE)(*(int*)((byte*)a + 12));
	}

	/// <summary>
	/// X goes in the first word and Y in the second.
	/// </summary>
	internal static unsafe void SetPointXY(CPoint* a, int X, int Y) {
		*(int*)a = X;
		*(int*)((byte*)a + 4) = Y;
	}

	/// <summary>
	/// Writes a single byte flag at a fixed offset inside the interface object and touches nothing
	/// else.
	/// </summary>
	internal static unsafe void SetKeyInputEnabled(CCad3DInterface2* a, [MarshalAs(UnmanagedType.U1)] bool bEnableKeyInput) {
		*(bool*) ((byte*)a + 99786757) = bEnableKeyInput;
	}

	/// <summary>
	/// The enum is stored as a 4-byte int at its fixed offset.
	/// </summary>
	internal static unsafe void SetNoDataBgType(CCad3DInterface2* a, CCad3DInterface2.NODATA_BG_TYPE type) {
		*(int*) ((byte*)a + 99960236) = (int)type;
	}

	/// <summary>
	/// The message table is embedded at a fixed offset inside the interface object; CCad3DMessageString_SetString receives
	/// its address, not a copy.
	/// </summary>
	internal static unsafe void SetMessageString(CCad3DInterface2* a, int ID, char* szString) {
		CCad3DMessageString_SetString((CCad3DMessageString*)((byte*)a + 99786864), ID, szString);
	}

	/// <summary>
	/// One-byte flag write, the same pattern as SetKeyInputEnabled.
	/// </summary>
	internal static unsafe void SetObtuseOnly(CCad3DInterface2* a, [MarshalAs(UnmanagedType.U1)] bool bObtuseOnly) {
		*(bool*) ((byte*)a + 99786860) = bObtuseOnly;
	}

	/// <summary>
	/// One-byte flag write at its own fixed offset.
	/// </summary>
	internal static unsafe void SetSelectBody(CCad3DInterface2* a, [MarshalAs(UnmanagedType.U1)] bool bSelectBody) {
		*(bool*) ((byte*)a + 99960261) = bSelectBody;
	}

	/// <summary>
	/// Each animation wrapper below reads the same int handle from offset 16 of the control and
	/// passes it first, so that word must hold a valid handle before any of them is called.
	/// </summary>
	internal static unsafe void DeleteAnimation(JalreRexCtrl* a, int id) {
		Animation_Delete(*(int*)((byte*)a + 16), id);
	}

	internal static unsafe void ClearAnimations(JalreRexCtrl* a) {
		Animation_Clear(*(int*)((byte*)a + 16));
	}

	/// <summary>
	/// The id is passed through unchecked.
	/// </summary>
	internal static unsafe void SelectAnimation(JalreRexCtrl* a, int id) {
		Animation_Select(*(int*)((byte*)a + 16), id);
	}

	/// <summary>
	/// Both arguments reach Animation_Start unchanged.
	/// </summary>
	internal static unsafe void StartAnimation(JalreRexCtrl* a, [MarshalAs(UnmanagedType.U1)] bool bCurrentPosition, float fTime) {
		Animation_Start(*(int*)((byte*)a + 16), bCurrentPosition, fTime);
	}

	/// <summary>
	/// Returns whatever float Animation_Pause yields, without any conversion.
	/// </summary>
	internal static unsafe float PauseAnimation(JalreRexCtrl* a) {
		return Animation_Pause(*(int*)((byte*)a + 16));
	}

	/// <summary>
	/// Returns the int result of Animation_AddKey unchanged.
	/// </summary>
	internal static unsafe int AddAnimationKey(JalreRexCtrl* a, float fTime, [MarshalAs(UnmanagedType.U1)] bool bUseCamera, [MarshalAs(UnmanagedType.U1)] bool bUseModel) {
		return Animation_AddKey(*(int*)((byte*)a + 16), fTime, bUseCamera, bUseModel);
	}

	/// <summary>
	/// pChangedNodeIdx and changedCount are passed through as given; nothing here checks that the
	/// pointer holds changedCount entries.
	/// </summary>
	internal static unsafe int AddAnimationKeyChanged(JalreRexCtrl* a, float fTime, [MarshalAs(UnmanagedType.U1)] bool bUseCamera, [MarshalAs(UnmanagedType.U1)] bool bUseModel, int baselineKeyID, int* pChangedNodeIdx, int changedCount) {
		return Animation_AddKeyWithChangedNodes(*(int*)((byte*)a + 16), fTime, bUseCamera, bUseModel, baselineKeyID, pChangedNodeIdx, changedCount);
	}

	/// <summary>
	/// The new key's time and the source key id go through unchanged.
	/// </summary>
	internal static unsafe int CopyAnimationKey(JalreRexCtrl* a, float fTime, int keyid) {
		return Animation_CopyKey(*(int*)((byte*)a + 16), fTime, keyid);
	}

	internal static unsafe void MoveAnimationKey(JalreRexCtrl* a, int keyid, float fTime) {
		Animation_MoveKey(*(int*)((byte*)a + 16), keyid, fTime);
	}

	internal static unsafe void DeleteAnimationKey(JalreRexCtrl* a, int id) {
		Animation_DeleteKey(*(int*)((byte*)a + 16), id);
	}

	internal static unsafe void NoOpGroupKey(SOPENGLANIMATION_GROUPANIMATION_KEY* a) {
	}

	internal static unsafe void NoOpGroup2Key(SOPENGLANIMATION_GROUPANIMATION2_KEY* a) {
	}

	internal static unsafe float GetCurrentPlayingTime(JalreRexCtrl* a) {
		return Animation_GetCurrentPlayingTime(*(int*)((byte*)a + 16));
	}

	internal static unsafe float GetAnimationTimeLength(JalreRexCtrl* a) {
		return Animation_GetAnimationTimeLength(*(int*)((byte*)a + 16));
	}

	/// <summary>
	/// Only exactly 1 turns the mode on; 0, 2 or -1 all become false.
	/// </summary>
	internal static unsafe void SetUseCameraKey(JalreRexCtrl* a, int nUseCameraKey) {
		bool bCameraTargetAnimation = (nUseCameraKey == 1) ? true : false;
		Animation_SetAniKeyAnimationUseCameraKeyMode(*(int*)((byte*)a + 16), bCameraTargetAnimation);
	}

	/// <summary>
	/// Same exact-1 test as SetUseCameraKey: any other value, including 2, turns repeat off.
	/// </summary>
	internal static unsafe void SetAnimationRepeatMode(JalreRexCtrl* a, int nRepeat) {
		bool bRepeat = (nRepeat == 1) ? true : false;
		Animation_SetAniKeyAnimationRepeatMode(*(int*)((byte*)a + 16), bRepeat);
	}

	/// <summary>
	/// Despite its name, bShow is an int, and only the value 1 shows the line.
	/// </summary>
	internal static unsafe void SetShowAnimationMoveLine(JalreRexCtrl* a, int bShow) {
		bool bAnimationMarker_Show = (bShow == 1) ? true : false;
		Animation_SetShowAnimationMoveLine(*(int*)((byte*)a + 16), bAnimationMarker_Show);
	}

	/// <summary>
	/// Unlike the int-to-bool setters above, the axis number is passed on as-is, with no mapping.
	/// </summary>
	internal static unsafe void SetShowEffectMoveAxis(JalreRexCtrl* a, int nAxis) {
		Animation_SetAniKeyAnimationShowEffectMoveAxis(*(int*)((byte*)a + 16), nAxis);
	}

	internal static unsafe int GetShowEffectMoveAxis(JalreRexCtrl* a) {
		return Animation_GetAniKeyAnimationShowEffectMoveAxis(*(int*)((byte*)a + 16));
	}

	internal static unsafe void SetShowEffectTimeLength(JalreRexCtrl* a, float fSecondLength) {
		Animation_SetAniKeyAnimationShowEffectTimeLength(*(int*)((byte*)a + 16), fSecondLength);
	}

	/// <summary>
	/// Getter matching SetShowEffectTimeLength on the same handle.
	/// </summary>
	internal static unsafe float GetShowEffectTimeLength(JalreRexCtrl* a) {
		return Animation_GetAniKeyAnimationShowEffectTimeLength(*(int*)((byte*)a + 16));
	}

	internal static unsafe void SetMoveLength(JalreRexCtrl* a, float fMoveLength) {
		Animation_SetAniKeyAnimationShowEffectMoveLength(*(int*)((byte*)a + 16), fMoveLength);
	}

	internal static unsafe float GetMoveLength(JalreRexCtrl* a) {
		return Animation_GetAniKeyAnimationShowEffectMoveLength(*(int*)((byte*)a + 16));
	}

	/// <summary>
	/// Returns the library's key count directly.
	/// </summary>
	internal static unsafe int GetAnimationKeyCount(JalreRexCtrl* a) {
		return Animation_GetAniKeyAnimationNumber(*(int*)((byte*)a + 16));
	}

	/// <summary>
	/// The index is forwarded without a bounds check against GetAnimationKeyCount.
	/// </summary>
	internal static unsafe int GetAnimationKeyId(JalreRexCtrl* a, int index) {
		return Animation_GetAniKeyAnimationID(*(int*)((byte*)a + 16), index);
	}

	/// <summary>
	/// Same pattern as DestroyCadInterface: CollisionCheck_Destruct always runs, and the 8-byte block is freed only
	/// when bit 0 of flags is set.
	/// </summary>
	internal static unsafe void* DestroyCollisionCheck(CollisionCheck* a, uint flags) {
		CollisionCheck_Destruct(a);
		if ((flags & 1u) != 0u) {
			delete((void*)a, 8u);
		}
		return (void*)a;
	}

	/// <summary>
	/// Stores the control pointer as the lambda's first word, its only captured value here.
	/// </summary>
	internal static unsafe f.__l2.ControlCaptureLambda* InitControlCaptureLambdaFromControl(f.__l2.ControlCaptureLambda* a, JalreRexCtrl* _This) {
		*(JalreRexCtrl**)a = _This;
		return a;
	}

	/// <summary>
	/// Elements are 24 bytes apart from the base pointer in the first word, so _Pos 2 yields
	/// base+48. _Pos is not checked against the element count.
	/// </summary>
	internal static unsafe Vector3d* GetBahItemAt(bah* a, uint _Pos) {
		return (Vector3d*)(*(byte**)a + _Pos * 24u);
	}

	/// <summary>
	/// Delegates all cleanup to ReleaseBlock.
	/// </summary>
	internal static unsafe void ClearBah(bah* a) {
		ReleaseBlock(a);
	}

	/// <summary>
	/// Same indexing with a 12-byte stride: _Pos 2 yields base+24.
	/// </summary>
	internal static unsafe bai* GetBagItemAt(bag* a, uint _Pos) {
		return (bai*)(*(byte**)a + _Pos * 12u);
	}

	/// <summary>
	/// Delegates all cleanup to DestroyAndFreeBag.
	/// </summary>
	internal static unsafe void ClearBag(bag* a) {
		DestroyAndFreeBag(a);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsIntTreeIteratorNotEqual(IntTreeIterator* a, IntTreeIterator* _Right) {
		return *(int*)a != *(int*)_Right;
	}

	/// <summary>
	/// Hands the iterator to gvu and returns the same pointer, so the call can be chained.
	/// </summary>
	internal static unsafe IntTreeIterator* ClearIntTreeIterator(IntTreeIterator* a) {
		gvu((bbj*)a);
		return a;
	}

	/// <summary>
	/// Tree node values sit 16 bytes into the node, behind the words that come before them.
	/// </summary>
	internal static unsafe int* GetIntTreeIteratorValueSlot(IntTreeIterator* a) {
		return (int*)(*(byte**)a + 16);
	}

	/// <summary>
	/// Copies one word, the node pointer, from the source into the iterator.
	/// </summary>
	internal static unsafe IntTreeIterator* CopyBajToIntTreeIterator(baj* a, IntTreeIterator* b) {
		*(int*)b = *(int*)a;
		return b;
	}

	/// <summary>
	/// Returns the triangle array's base pointer from the first word.
	/// </summary>
	internal static unsafe SCAD3D_TRIANGLE_3* GetTriangleBase(TriangleVector* a) {
		return *(SCAD3D_TRIANGLE_3**)a;
	}

	/// <summary>
	/// Triangles are 296 bytes apart, so _Pos 3 yields base+888. No range check is made.
	/// </summary>
	internal static unsafe SCAD3D_TRIANGLE_3* GetTriangleAt(TriangleVector* a, uint _Pos) {
		return (SCAD3D_TRIANGLE_3*)(*(byte**)a + _Pos * 296u);
	}

	/// <summary>
	/// Delegates all cleanup to TidyTriangleVector.
	/// </summary>
	internal static unsafe void ClearTriangleVector(TriangleVector* a) {
		TidyTriangleVector(a);
	}

	/// <summary>
	/// Same 16-byte value offset as GetIntTreeIteratorValueSlot.
	/// </summary>
	internal static unsafe bam* GetBalValueSlot(bal* a) {
		return (bam*)(*(byte**)a + 16);
	}

	/// <summary>
	/// Both words are zeroed before AllocateBadHead runs, so AllocateBadHead sees an empty record. Its result then replaces
	/// the first word, while the second word stays 0.
	/// </summary>
	internal static unsafe bad* InitBadWithHead(bad* a) {
		*(int*)a = 0;
		*(int*)((byte*)a + 4) = 0;
		*(int*)a = (int)AllocateBadHead((IntToVector3dMapStorage*)a);
		return a;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsPointerRangeTreeIteratorNotEqual(PointerRangeTreeIterator* a, PointerRangeTreeIterator* _Right) {
		return *(int*)a != *(int*)_Right;
	}

	internal static unsafe PointerRangeTreeIterator* ClearPointerRangeTreeIterator(PointerRangeTreeIterator* a) {
		gvv((bbk*)a);
		return a;
	}

	/// <summary>
	/// Same 16-byte value offset as the int tree iterator.
	/// </summary>
	internal static unsafe PointerRange* GetPointerRangeTreeIteratorValueSlot(PointerRangeTreeIterator* a) {
		return (PointerRange*)(*(byte**)a + 16);
	}

	internal static unsafe PointerRangeTreeIterator* CopyBaoToPointerRangeTreeIterator(bao* a, PointerRangeTreeIterator* b) {
		*(int*)b = *(int*)a;
		return b;
	}

	/// <summary>
	/// Same zero-then-fill order as InitBadWithHead, using AllocateBabHead.
	/// </summary>
	internal static unsafe bab* InitBabWithHead(bab* a) {
		*(int*)a = 0;
		*(int*)((byte*)a + 4) = 0;
		*(int*)a = (int)AllocateBabHead((bbw*)a);
		return a;
	}

	/// <summary>
	/// Same 16-byte value offset used by the other tree slot getters.
	/// </summary>
	internal static unsafe baq* GetBapValueSlot(bap* a) {
		return (baq*)(*(byte**)a + 16);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsAzuEqual(azu* a, azu* _Right) {
		return *(int*)a == *(int*)_Right;
	}

	internal static unsafe bap* CopyBarToBap(bar* a, bap* b) {
		*(int*)b = *(int*)a;
		return b;
	}

	/// <summary>
	/// Same zero-then-fill order as InitBadWithHead, using AllocateBaaHead.
	/// </summary>
	internal static unsafe baa* InitBaaWithHead(baa* a) {
		*(int*)a = 0;
		*(int*)((byte*)a + 4) = 0;
		*(int*)a = (int)AllocateBaaHead((IntToVectorMapStorage*)a);
		return a;
	}

	/// <summary>
	/// Delegates all cleanup to DestroyAndFreeBai.
	/// </summary>
	internal static unsafe void ClearBai(bai* a) {
		DestroyAndFreeBai(a);
	}

	/// <summary>
	/// Zeroes three words in place and returns the same pointer.
	/// </summary>
	internal static unsafe bai* InitBaiEmpty(bai* a) {
		*(int*)a = 0;
		*(int*)((byte*)a + 4) = 0;
		*(int*)((byte*)a + 8) = 0;
		return a;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsVector3PairVectorEmpty(Vector3PairVector* a) {
		return *(int*)a == *(int*)((byte*)a + 4);
	}

	/// <summary>
	/// Elements are 24 bytes, so the count is the byte span divided by 24: begin 1000 and end 1072
	/// give 72 / 24 = 3. A zeroed vector gives 0.
	/// </summary>
	internal static unsafe uint GetVector3PairVectorCount(Vector3PairVector* a) {
		return (uint) ((*(int*)((byte*)a + 4) - *(int*)a) / 24);
	}

	/// <summary>
	/// The end pointer is the second word, the same layout as the other vectors here.
	/// </summary>
	internal static unsafe Vector3PairVectorIterator* GetVector3PairVectorEnd(Vector3PairVector* a, Vector3PairVectorIterator* b) {
		*(int*)b = *(int*)((byte*)a + 4);
		return b;
	}

	internal static unsafe Vector3PairVectorIterator* GetVector3PairVectorBegin(Vector3PairVector* a, Vector3PairVectorIterator* b) {
		*(int*)b = *(int*)a;
		return b;
	}

	/// <summary>
	/// Delegates all cleanup to DestroyAndFreeAzy.
	/// </summary>
	internal static unsafe void ClearVector3PairVector(Vector3PairVector* a) {
		DestroyAndFreeAzy(a);
	}

	/// <summary>
	/// After this, IsVector3PairVectorEmpty is true and GetVector3PairVectorCount returns 0.
	/// </summary>
	internal static unsafe Vector3PairVector* InitVector3PairVectorEmpty(Vector3PairVector* a) {
		*(int*)a = 0;
		*(int*)((byte*)a + 4) = 0;
		*(int*)((byte*)a + 8) = 0;
		return a;
	}

	/// <summary>
	/// Same zero-then-fill order as InitBadWithHead, using AllocateBacHead.
	/// </summary>
	internal static unsafe bac* InitBacWithHead(bac* a) {
		*(int*)a = 0;
		*(int*)((byte*)a + 4) = 0;
		*(int*)a = (int)AllocateBacHead((bcd*)a);
		return a;
	}

	/// <summary>
	/// Same zero-then-fill order as InitBadWithHead, using AllocateBaeHead.
	/// </summary>
	internal static unsafe bae* InitBaeWithHead(bae* a) {
		*(int*)a = 0;
		*(int*)((byte*)a + 4) = 0;
		*(int*)a = (int)AllocateBaeHead((bbn*)a);
		return a;
	}

	/// <summary>
	/// Does nothing with the record.
	/// </summary>
	internal static unsafe void NoOpBas(bas* a) {
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsBauNotEqual(bau* a, bau* _Right) {
		return *(int*)a != *(int*)_Right;
	}

	/// <summary>
	/// Moves the iterator one 4-byte pointer slot forward, so one at 3000 moves to 3004. There is
	/// no check against the end iterator.
	/// </summary>
	internal static unsafe EntityPointerVectorIterator* AdvanceEntityPointerVectorIterator(EntityPointerVectorIterator* a) {
		*(int*)a = *(int*)a + 4;
		return a;
	}

	/// <summary>
	/// Returns the stored address as a pointer to the current entity pointer slot.
	/// </summary>
	internal static unsafe BstEntity** ReadEntityPointerVectorIteratorPointer(EntityPointerVectorIterator* a) {
		return *(BstEntity***)a;
	}

	/// <summary>
	/// Copies the vector's second word, its end pointer, into the iterator.
	/// </summary>
	internal static unsafe EntityPointerVectorIterator* CopyEntityPointerVectorToIteratorEnd(EntityPointerVector* a, EntityPointerVectorIterator* b) {
		*(int*)b = *(int*)((byte*)a + 4);
		return b;
	}

	/// <summary>
	/// Copies the vector's first word, its begin pointer, into the iterator.
	/// </summary>
	internal static unsafe EntityPointerVectorIterator* CopyEntityPointerVectorToIteratorBegin(EntityPointerVector* a, EntityPointerVectorIterator* b) {
		*(int*)b = *(int*)a;
		return b;
	}

	internal static unsafe baq* ReturnSelfBaq(baq* _Val) {
		return _Val;
	}

	internal static unsafe bam* ReturnSelfBam(bam* _Val) {
		return _Val;
	}

	/// <summary>
	/// The second word holds the last pointer, after the first pointer at offset 0.
	/// </summary>
	internal static unsafe Vector3d** GetBayLastSlot(bay* a) {
		return (Vector3d**) ((byte*)a + 4);
	}

	/// <summary>
	/// The first pointer is at offset 0, so the record's own address is its slot.
	/// </summary>
	internal static unsafe Vector3d** GetBayFirstSlot(bay* a) {
		return (Vector3d**)a;
	}

	/// <summary>
	/// A reinterpretation of the same address; nothing is copied.
	/// </summary>
	internal static unsafe baz* CastBayToBaz(bay* a) {
		return (baz*)a;
	}

	/// <summary>
	/// Zeroes the first, last and third words, so GetBayFirstSlot and GetBayLastSlot then both read
	/// null.
	/// </summary>
	internal static unsafe bay* InitBayEmpty(bay* a) {
		*(int*)a = 0;
		*(int*)((byte*)a + 4) = 0;
		*(int*)((byte*)a + 8) = 0;
		return a;
	}
}
