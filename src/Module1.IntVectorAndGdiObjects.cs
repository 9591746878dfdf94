/*
 * Low-level helpers that work on raw memory layouts. An int vector is three 32-bit pointer slots
 * at offsets 0, 4 and 8 (first, last used, end of capacity). AllocateArray and FreeArray
 * over-allocate blocks of 4096 bytes or more, align them to 32 bytes and keep the raw pointer just
 * below the aligned address, so both calls must see the same count and element size. Tree-view,
 * window and bitmap wrappers read native handles at fixed offsets. Most GDI drawing routines on
 * CGDI_Objects first check an enabled byte at 0, a device context at 4 and clip extents at
 * 6340/6344. GDI+ wrappers record a failing status in the graphics, pen or brush object.
 */
using std;
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

internal partial class Module1
{
	/// <summary>
	/// Writes *value through _Ptr only when _Ptr is non-null. The allocator argument is never read,
	/// and the sibling StoreIfNotNull variants below behave the same way.
	/// </summary>
	internal unsafe static void StoreIfNotNull(Allocator2* allocator, int* _Ptr, int* value)
	{
		if (_Ptr != null)
		{
			*_Ptr = *value;
		}
	}

	/// <summary>
	/// Copies the ints in [_First, _Last) to _Ptr with memmove, so overlapping ranges are handled.
	/// It returns the address just past the last copied int; the vector argument is not read.
	/// </summary>
	internal unsafe static int* CopyRangeForward(IntVector* vector, int* _First, int* _Last, int* _Ptr)
	{
		// The count is the byte distance between the two addresses. An empty range gives 0, so
		// nothing is copied and _Ptr comes back unchanged.
		uint byteCount = (uint)(int)((nint)_Last - (nint)_First);
		memmove(_Ptr, _First, byteCount);
		// byteCount is added to an address, not to an int pointer, so it advances in bytes. For a
		// 3-int range, 12 bytes are copied and the result is _Ptr plus 12 bytes, which is three
		// ints further.
		return (int*)((int)byteCount + (nint)_Ptr);
	}

	internal unsafe static int* ReturnPointer(int* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void StoreIfNotNullFirst(AllocatorHolder* _Al, int* _Ptr, int* value)
	{
		if (_Ptr != null)
		{
			*_Ptr = *value;
		}
	}

	internal unsafe static int* ReturnPointerCopy(int* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void StoreIfNotNullAlt(AllocatorHolder* _Al, int* _Ptr, int* value)
	{
		if (_Ptr != null)
		{
			*_Ptr = *value;
		}
	}

	/// <summary>
	/// Same byte-wise memmove copy as CopyRangeForward; the allocator argument is ignored.
	/// </summary>
	internal unsafe static int* CopyRangeToDest(int* _First, int* _Last, int* _Dest, Allocator2* _Al)
	{
		uint byteCount = (uint)(int)((nint)_Last - (nint)_First);
		memmove(_Dest, _First, byteCount);
		return (int*)((int)byteCount + (nint)_Dest);
	}

	internal unsafe static void StoreIfNotNullSecond(AllocatorHolder* allocator, int* _Ptr, int* value)
	{
		if (_Ptr != null)
		{
			*_Ptr = *value;
		}
	}

	internal unsafe static void StoreIfNotNullThird(AllocatorHolder* allocator, int* _Ptr, int* value)
	{
		if (_Ptr != null)
		{
			*_Ptr = *value;
		}
	}

	internal unsafe static int* CopyRangeToDestAlt(int* _First, int* _Last, int* _Dest, Allocator2* _Al)
	{
		uint byteCount = (uint)(int)((nint)_Last - (nint)_First);
		memmove(_Dest, _First, byteCount);
		return (int*)((int)byteCount + (nint)_Dest);
	}

	/// <summary>
	/// Returns the tag unchanged; first and last are not read.
	/// </summary>
	internal unsafe static std._Really_trivial_ptr_iterator_tag* ReturnIteratorTag(std._Really_trivial_ptr_iterator_tag* tag, int** first, int** last)
	{
		return tag;
	}

	/// <summary>
	/// Same copy as CopyRangeOnly; both tag arguments are only used to select this overload.
	/// </summary>
	internal unsafe static int* CopyRangeTagged(int* _First, int* _Last, int* _Dest, Allocator2* allocator, std._Really_trivial_ptr_iterator_tag iteratorTag, AllocatorTag allocatorTag)
	{
		uint byteCount = (uint)(int)((nint)_Last - (nint)_First);
		memmove(_Dest, _First, byteCount);
		return (int*)((int)byteCount + (nint)_Dest);
	}

	internal unsafe static int* CopyRangeOnly(int* _First, int* _Last, int* _Dest)
	{
		uint byteCount = (uint)(int)((nint)_Last - (nint)_First);
		memmove(_Dest, _First, byteCount);
		return (int*)((int)byteCount + (nint)_Dest);
	}

	/// <summary>
	/// Performs no allocation: the storage at _Where is returned as is, and _Size is ignored.
	/// </summary>
	internal unsafe static void* PlacementAllocate(uint _Size, void* _Where)
	{
		return _Where;
	}

	internal unsafe static int* ReturnSource(int* _Src)
	{
		return _Src;
	}

	/// <summary>
	/// Stores _Src into the slot and returns the slot, so calls can be chained.
	/// </summary>
	internal unsafe static int** AssignPointer(int** _Dest, int* _Src)
	{
		*_Dest = _Src;
		return _Dest;
	}

	/// <summary>
	/// Offset 8 is the third 32-bit slot, the end of capacity, which CountAllocatedElements and
	/// ReleaseVector read.
	/// </summary>
	internal unsafe static int** GetEndPointerSlot(ContainerBase* container)
	{
		return (int**)((nint)container + 8);
	}

	internal unsafe static uint CountAllocatedElements(IntVector* vector)
	{
		// The byte distance from first to end of capacity is shifted right by 2 to count 4-byte
		// ints. For example, first 0x1000 and end 0x1010 give 16 bytes, which is 4 elements.
		return (uint)(*(int*)((nint)vector + 8) - *(int*)vector >> 2);
	}

	/// <summary>
	/// Allocates _Count elements of _Sz bytes. A zero count returns null and allocates nothing; a
	/// count whose product with _Sz would pass uint.MaxValue goes to _Xbad_alloc before any allocation.
	/// </summary>
	internal unsafe static void* AllocateArray(uint _Count, uint _Sz, [MarshalAs(UnmanagedType.U1)] bool _Try_aligned_allocation)
	{
		if (_Count == 0)
		{
			return null;
		}
		if (uint.MaxValue / _Sz < _Count)
		{
			_Xbad_alloc();
		}
		uint byteCount = _Count * _Sz;
		void* result;
		// Only requests of at least 4096 bytes with aligned allocation requested take the padded
		// path. FreeArray uses the same 4096-byte threshold to decide whether to read the stored
		// raw pointer.
		if (_Try_aligned_allocation && byteCount >= 4096)
		{
			// 35 extra bytes leave room for up to 31 bytes of alignment slack plus the 4-byte slot
			// that holds the raw pointer.
			uint paddedCount = byteCount + 35;
			// If adding 35 wrapped past uint.MaxValue, the sum is no larger than byteCount, so the
			// request is rejected instead of under-allocating.
			if (paddedCount <= byteCount)
			{
				_Xbad_alloc();
			}
			uint rawBlock = (uint)@new(paddedCount);
			if (rawBlock == 0)
			{
				_invalid_parameter_noinfo_noreturn();
			}
			// Adds 35 and clears the low five bits to reach a 32-byte boundary that is at least 4
			// bytes into the block. For example, raw 0x1004 plus 35 is 0x1027, which masks down to
			// 0x1020, a gap of 28 bytes.
			uint alignedBlock = rawBlock + 35 & 4294967264u;
			*(int*)(alignedBlock - 4) = (int)rawBlock;
			result = (void*)alignedBlock;
		}
		else
		{
			result = @new(byteCount);
			if (result == null)
			{
				_invalid_parameter_noinfo_noreturn();
			}
		}
		return result;
	}

	/// <summary>
	/// Allocates _Count ints (4 bytes each) with the aligned path allowed, so large arrays come
	/// back 32-byte aligned and must be freed through FreeArray with the same count.
	/// </summary>
	internal unsafe static int* AllocateForElementAllocator(AllocatorHolder* allocator, uint _Count)
	{
		return (int*)AllocateArray(_Count, 4u, true);
	}

	internal unsafe static int* AllocateForAllocator(Allocator2* allocator, uint _Count)
	{
		return (int*)AllocateArray(_Count, 4u, true);
	}

	/// <summary>
	/// 1073741823 equals uint.MaxValue / 4, the largest number of 4-byte elements whose byte size
	/// still fits in a uint.
	/// </summary>
	internal unsafe static uint MaxSize(AllocatorHolder* allocator)
	{
		return 1073741823u;
	}

	internal unsafe static uint MaxSizeAlt(AllocatorHolder* _Al)
	{
		return 1073741823u;
	}

	internal unsafe static uint MaxSizeNil(Allocator2* allocator, NilTag nil)
	{
		return 1073741823u;
	}

	internal unsafe static Allocator2* CastToAllocator(StorageBase* storage)
	{
		return (Allocator2*)storage;
	}

	internal unsafe static Allocator2* CastContainerToAllocator(ContainerBase* container)
	{
		return (Allocator2*)container;
	}

	internal unsafe static uint MaxSizeFromProxy(IntVector* vector)
	{
		return 1073741823u;
	}

	/// <summary>
	/// Sends message 4415 with pItem as the lParam to the control handle stored at offset 32 of the
	/// tree object; the tree wrappers below read the handle from the same offset.
	/// </summary>
	internal unsafe static int SetItem(CTreeCtrl* tree, tagTVITEMW* pItem)
	{
		return SendMessageW(*(int*)((nint)tree + 32), 4415u, 0u, pItem);
	}

	internal unsafe static int DeleteTreeItem(CTreeCtrl* tree, _TREEITEM* hItem)
	{
		return SendMessageW(*(int*)((nint)tree + 32), TVM_DELETEITEM, 0u, hItem);
	}

	internal unsafe static uint GetNodeCount(CTreeCtrl* tree)
	{
		return (uint)SendMessageW(*(int*)((nint)tree + 32), TVM_GETCOUNT, 0u, 0);
	}

	internal unsafe static int SetItemText(CTreeCtrl* tree, _TREEITEM* hItem, char* lpszItem)
	{
		// Delegates to SetTreeItemWithText, passing only the item, the flag value 1 and the text
		// pointer; every other item field is passed as zero.
		return SetTreeItemWithText(tree, hItem, 1u, lpszItem, 0, 0, 0u, 0u, 0);
	}

	internal unsafe static _TREEITEM* GetNextSibling(CTreeCtrl* tree, _TREEITEM* hItem)
	{
		// With TVGN_NEXT the control returns the next sibling of hItem, or null when hItem is the
		// last child.
		return (_TREEITEM*)SendMessageW(*(int*)((nint)tree + 32), TVM_GETNEXTITEM, TVGN_NEXT, hItem);
	}

	/// <summary>
	/// Ignores the flags and the point and lets the default window procedure handle the current
	/// message.
	/// </summary>
	internal unsafe static void ForwardMouseEvent(CWnd* window, uint nFlags, CPoint point)
	{
		CallDefaultWindowProc(window);
	}

	internal unsafe static void ForwardToBaseHandler(CWnd* window)
	{
		CallDefaultWindowProc(window);
	}

	/// <summary>
	/// Copies three floats at offsets 0, 4 and 8. Self-assignment returns early without writing.
	/// </summary>
	internal unsafe static PaddingBlock12* CopyVector3(PaddingBlock12* target, PaddingBlock12* source)
	{
		if (target == source)
		{
			return target;
		}
		*(float*)target = *(float*)source;
		*(float*)((nint)target + 4) = *(float*)((nint)source + 4);
		*(float*)((nint)target + 8) = *(float*)((nint)source + 8);
		return target;
	}

	internal unsafe static PaddingBlock12* ZeroVector3(PaddingBlock12* vector)
	{
		*(float*)((nint)vector + 8) = 0f;
		*(float*)((nint)vector + 4) = 0f;
		*(float*)vector = 0f;
		return vector;
	}

	/// <summary>
	/// Offset 4 is the slot just past the last used element; CountElementsFromProxy and
	/// ResetEndToStart read and write it.
	/// </summary>
	internal unsafe static int** GetLastPointerSlot(ContainerBase* container)
	{
		return (int**)((nint)container + 4);
	}

	internal unsafe static IteratorBase* CastToIteratorBase(StorageBase* storage)
	{
		return (IteratorBase*)storage;
	}

	internal unsafe static IteratorBase* CastContainerToIteratorBase(ContainerBase* container)
	{
		return (IteratorBase*)container;
	}

	internal unsafe static int** CastToPointerSlot(ContainerBase* container)
	{
		return (int**)container;
	}

	internal unsafe static uint CountElementsFromProxy(IntVector* vector)
	{
		// Counts used elements as (last − first) / 4, whereas CountAllocatedElements measures
		// capacity up to the slot at offset 8.
		return (uint)(*(int*)((nint)vector + 4) - *(int*)vector >> 2);
	}

	/// <summary>
	/// Empties the vector by moving last back to first. Memory is not freed, so capacity and the
	/// end slot stay as they were.
	/// </summary>
	internal unsafe static void ResetEndToStart(IntVector* vector)
	{
		*(int*)((nint)vector + 4) = *(int*)vector;
	}

	internal unsafe static void ConvertScreenToClient(CWnd* window, tagPOINT* lpPoint)
	{
		// Converts the point in place from screen coordinates to the client coordinates of the
		// window handle at offset 32.
		ScreenToClient(*(int*)((nint)window + 32), lpPoint);
	}

	internal unsafe static CPoint* ZeroPoint(CPoint* point)
	{
		*(int*)point = 0;
		*(int*)((nint)point + 4) = 0;
		return point;
	}

	internal unsafe static void NoOpInit(Color4f* block)
	{
	}

	internal unsafe static PaddingBlock12* SetVector3(PaddingBlock12* vector, float dx, float dy, float dz)
	{
		*(float*)vector = dx;
		*(float*)((nint)vector + 4) = dy;
		*(float*)((nint)vector + 8) = dz;
		return vector;
	}

	internal unsafe static void NoOpVector3(PaddingBlock12* vector)
	{
	}

	/// <summary>
	/// A null rectangle marks the whole client area for repaint; bErase chooses whether the
	/// background is erased.
	/// </summary>
	internal unsafe static void InvalidateWindow(CWnd* window, int bErase)
	{
		InvalidateRect(*(int*)((nint)window + 32), null, bErase);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsCadAnimationFlagSet(CCad3DInterface2* cadInterface)
	{
		// Returns true when the byte at this fixed offset inside the interface object is nonzero.
		return *(byte*)((nint)cadInterface + 99960129) != 0;
	}

	internal unsafe static _TREEITEM* InsertTreeItem(CTreeCtrl* tree, tagTVINSERTSTRUCTW* lpInsertStruct)
	{
		// Returns the handle of the newly inserted item produced by message 4402.
		return (_TREEITEM*)SendMessageW(*(int*)((nint)tree + 32), 4402u, 0u, lpInsertStruct);
	}

	/// <summary>
	/// A null wrapper maps to a null handle; otherwise the native image-list handle stored at
	/// offset 4 is returned.
	/// </summary>
	internal unsafe static _IMAGELIST* GetImageListHandle(CImageList* imageList)
	{
		int handle;
		if (imageList == null)
		{
			handle = 0;
		}
		else
		{
			handle = *(int*)((nint)imageList + 4);
		}
		return (_IMAGELIST*)handle;
	}

	internal unsafe static CImageList* SetImageList(CTreeCtrl* tree, CImageList* pImageList, int nImageList)
	{
		_IMAGELIST* imageListHandle;
		if (pImageList == null)
		{
			imageListHandle = null;
		}
		else
		{
			imageListHandle = (_IMAGELIST*)(*(int*)((nint)pImageList + 4));
		}
		// The handle the control returns for this message is wrapped again through
		// ImageListFromHandle, so the caller gets a wrapper object instead of a raw handle.
		return ImageListFromHandle((void*)SendMessageW(*(int*)((nint)tree + 32), 4361u, (uint)nImageList, imageListHandle));
	}

	internal unsafe static int AddMaskedBitmap(CImageList* imageList, CBitmap* pbmImage, uint crMask)
	{
		void* bitmapHandle;
		if (pbmImage == null)
		{
			bitmapHandle = null;
		}
		else
		{
			bitmapHandle = (void*)(*(int*)((nint)pbmImage + 4));
		}
		// ImageList_AddMasked returns the index of the first added image, or -1 on failure. A null
		// bitmap wrapper passes a null bitmap handle.
		return ImageList_AddMasked(*(int*)((nint)imageList + 4), (HBITMAP__*)bitmapHandle, crMask);
	}

	internal unsafe static int GetBitmapInfo(CBitmap* bitmap, tagBITMAP* pBitMap)
	{
		// Requests 24 bytes of object information for the bitmap handle at offset 4, written into
		// pBitMap; the return value is the number of bytes stored.
		return GetObjectW(*(int*)((nint)bitmap + 4), 24, pBitMap);
	}

	internal unsafe static int LoadBitmapResource(CBitmap* bitmap, uint nIDResource)
	{
		// The resource id is truncated to 16 bits, and that value is used both to locate the
		// resource module and to load the bitmap.
		ushort resourceId = (ushort)nIDResource;
		return AttachGdiObject((CGdiObject*)bitmap, (void*)LoadBitmapW(AfxFindResourceHandle(resourceId, 2), resourceId));
	}

	internal unsafe static CToolTipCtrl* GetToolTipControl(CTreeCtrl* tree)
	{
		// The tooltip handle returned by the control is wrapped through WindowFromHandle and cast
		// to the tooltip type.
		return (CToolTipCtrl*)WindowFromHandle(SendMessageW(*(int*)((nint)tree + 32), 4377u, 0u, 0));
	}

	internal unsafe static int DeleteAllTreeItems(CTreeCtrl* tree)
	{
		// Passing TVI_ROOT asks the control to delete every item.
		return SendMessageW(*(int*)((nint)tree + 32), TVM_DELETEITEM, 0u, TVI_ROOT);
	}

	internal unsafe static void NoOpContainerBase(std._Container_base0* container)
	{
	}

	internal unsafe static void NoOpContainer(ContainerBase* container)
	{
	}

	internal unsafe static void NoOpRangeTagged(int* first, int* last, Allocator2* allocator, AllocatorTag allocatorTag)
	{
	}

	internal unsafe static void NoOpRange(int* _First, int* _Last, Allocator2* _Al)
	{
	}

	internal unsafe static void NoOpVectorRange(IntVector* vector, int* _First, int* _Last)
	{
	}

	/// <summary>
	/// Reverses AllocateArray. For blocks of at least 4096 bytes, the aligned pointer is turned
	/// back into the raw block address before deletion.
	/// </summary>
	internal unsafe static void FreeArray(void* _Ptr, uint _Count, uint _Sz)
	{
		// A count whose byte size would overflow uint cannot have come from AllocateArray, so it
		// stops in the parameter handler.
		if (_Count > uint.MaxValue / _Sz)
		{
			_invalid_parameter_noinfo_noreturn();
		}
		// The byte size must match the one used to allocate. Otherwise a large aligned block would
		// be freed at the wrong address, or a small one would have a header read that it does not
		// have.
		if (_Count * _Sz >= 4096)
		{
			// Aligned blocks always sit on 32-byte boundaries, so any low bit set means the
			// pointer did not come from the aligned path.
			if (((nint)_Ptr & 31) != 0)
			{
				_invalid_parameter_noinfo_noreturn();
			}
			uint rawBlock = (uint)(*(int*)((nint)_Ptr - 4));
			// The raw address stored below the pointer must lie below it, because the aligned
			// pointer is always inside the raw block.
			if (rawBlock >= (nuint)(nint)_Ptr)
			{
				_invalid_parameter_noinfo_noreturn();
			}
			// The gap must be 4 to 35 bytes, the range AllocateArray can produce. For raw 0x1004
			// and aligned 0x1020, the gap is 28, which passes.
			uint offset = (uint)(int)((nint)_Ptr - (int)rawBlock);
			if (offset < 4u)
			{
				_invalid_parameter_noinfo_noreturn();
			}
			if (offset > 35u)
			{
				_invalid_parameter_noinfo_noreturn();
			}
			_Ptr = (void*)rawBlock;
		}
		delete(_Ptr);
	}

	internal unsafe static void DeallocateElements(AllocatorHolder* allocator, int* _Ptr, uint _Count)
	{
		// _Count must be the capacity originally allocated, not the number of used elements,
		// because it decides the aligned-path check in FreeArray.
		FreeArray(_Ptr, _Count, 4u);
	}

	internal unsafe static void DeallocateAllocator(Allocator2* allocator, int* _Ptr, uint _Count)
	{
		FreeArray(_Ptr, _Count, 4u);
	}

	internal unsafe static Allocator2* CastToAllocatorAlt(StorageBase* storage)
	{
		return (Allocator2*)storage;
	}

	internal unsafe static Allocator2* CastContainerToAllocatorAlt(ContainerBase* container)
	{
		return (Allocator2*)container;
	}

	internal unsafe static int** GetBeginSlot(ContainerBase* container)
	{
		return (int**)container;
	}

	internal unsafe static int** GetLastSlot(ContainerBase* container)
	{
		return (int**)((nint)container + 4);
	}

	internal unsafe static IteratorBase* CastToIteratorBaseAlt(StorageBase* storage)
	{
		return (IteratorBase*)storage;
	}

	internal unsafe static IteratorBase* CastContainerToIteratorAlt(ContainerBase* container)
	{
		return (IteratorBase*)container;
	}

	internal unsafe static int** GetEndSlot(ContainerBase* container)
	{
		return (int**)((nint)container + 8);
	}

	/// <summary>
	/// Frees the buffer using its capacity, (end − first) / 4 ints, then zeroes all three slots. A
	/// second call therefore finds first null and does nothing.
	/// </summary>
	internal unsafe static void ReleaseVector(IntVector* vector)
	{
		uint first = (uint)(*(int*)vector);
		// A vector that never allocated has a null first slot, so there is nothing to free.
		if (first != 0)
		{
			FreeArray((void*)first, (uint)((int)((uint)(*(int*)((nint)vector + 8)) - first) >> 2), 4u);
			*(int*)vector = 0;
			*(int*)((nint)vector + 4) = 0;
			*(int*)((nint)vector + 8) = 0;
		}
	}

	internal unsafe static void ClearVector(IntVector* vector)
	{
		ReleaseVector(vector);
	}

	internal unsafe static AllocatorHolder* ReturnElementAllocator(AllocatorHolder* allocator)
	{
		return allocator;
	}

	internal unsafe static Allocator2* ReturnAllocator(Allocator2* allocator)
	{
		return allocator;
	}

	/// <summary>
	/// Zeroes the three 32-bit slots, the empty state ReleaseVector tests for.
	/// </summary>
	internal unsafe static IteratorBase* ZeroIterator(IteratorBase* iterator)
	{
		*(int*)iterator = 0;
		*(int*)((nint)iterator + 4) = 0;
		*(int*)((nint)iterator + 8) = 0;
		return iterator;
	}

	internal unsafe static StorageBase* ZeroStorage(StorageBase* storage, std._Zero_then_variadic_args_t tag)
	{
		*(int*)storage = 0;
		*(int*)((nint)storage + 4) = 0;
		*(int*)((nint)storage + 8) = 0;
		return storage;
	}

	internal unsafe static ContainerBase* ZeroContainer(ContainerBase* container)
	{
		*(int*)container = 0;
		*(int*)((nint)container + 4) = 0;
		*(int*)((nint)container + 8) = 0;
		return container;
	}

	internal unsafe static IntVector* ZeroVectorProxy(IntVector* vector)
	{
		*(int*)vector = 0;
		*(int*)((nint)vector + 4) = 0;
		*(int*)((nint)vector + 8) = 0;
		return vector;
	}

	/// <summary>
	/// Zeroes six 32-bit fields. ReleaseMemDC later treats a zero DC at offset 4 as having nothing
	/// to release.
	/// </summary>
	internal unsafe static CGDI_MemDC* ResetMemDC(CGDI_MemDC* memDC)
	{
		*(int*)memDC = 0;
		*(int*)((nint)memDC + 4) = 0;
		*(int*)((nint)memDC + 8) = 0;
		*(int*)((nint)memDC + 12) = 0;
		*(int*)((nint)memDC + 20) = 0;
		*(int*)((nint)memDC + 16) = 0;
		return memDC;
	}

	/// <summary>
	/// Selects the saved object at offset 12 back into the DC before deleting the object at offset
	/// 8, so the object is no longer selected when it is destroyed. The DC at offset 4 is deleted
	/// last. Zeroing the three slots afterwards makes a repeated call a no-op.
	/// </summary>
	internal unsafe static void ReleaseMemDC(CGDI_MemDC* memDC)
	{
		uint hdc = (uint)(*(int*)((nint)memDC + 4));
		if (hdc != 0)
		{
			SelectObject(hdc, *(int*)((nint)memDC + 12));
			DeleteObject(*(int*)((nint)memDC + 8));
			DeleteDC(*(int*)((nint)memDC + 4));
			*(int*)((nint)memDC + 4) = 0;
			*(int*)((nint)memDC + 8) = 0;
			*(int*)((nint)memDC + 12) = 0;
		}
	}

	/// <summary>
	/// Clears the enabled byte, the DC, the cache count at 6176 and the clip extents at 6340/6344.
	/// With these cleared, the drawing routines below skip all output until they are set again.
	/// </summary>
	internal unsafe static CGDI_Objects* ResetObjects(CGDI_Objects* gdi)
	{
		*(sbyte*)gdi = 0;
		*(int*)((nint)gdi + 4) = 0;
		*(int*)((nint)gdi + 6176) = 0;
		*(int*)((nint)gdi + 6340) = 0;
		*(int*)((nint)gdi + 6344) = 0;
		return gdi;
	}

	internal unsafe static void ReleaseObjects(CGDI_Objects* gdi)
	{
		DeleteCachedObjects(gdi);
	}

	/// <summary>
	/// Restores the saved objects at offsets 12, 20 and 28 into the DC and deletes the created
	/// objects at offsets 16 and 24. Each created object is deleted only after the saved object at
	/// the preceding offset has been selected back. The field at 6180 is then set to -1. Nothing
	/// happens when the object is disabled or has no DC.
	/// </summary>
	internal unsafe static void DeleteObjectResources(CGDI_Objects* gdi)
	{
		if (*(sbyte*)gdi == 0)
		{
			return;
		}
		uint hdc = (uint)(*(int*)((nint)gdi + 4));
		if (hdc == 0)
		{
			return;
		}
		uint savedFirst = (uint)(*(int*)((nint)gdi + 12));
		if (savedFirst != 0)
		{
			SelectObject(hdc, savedFirst);
		}
		uint savedSecond = (uint)(*(int*)((nint)gdi + 20));
		if (savedSecond != 0)
		{
			SelectObject(*(int*)((nint)gdi + 4), savedSecond);
		}
		uint createdFirst = (uint)(*(int*)((nint)gdi + 16));
		if (createdFirst != 0)
		{
			DeleteObject(createdFirst);
		}
		uint savedThird = (uint)(*(int*)((nint)gdi + 28));
		if (savedThird != 0)
		{
			SelectObject(*(int*)((nint)gdi + 4), savedThird);
		}
		uint createdSecond = (uint)(*(int*)((nint)gdi + 24));
		if (createdSecond != 0)
		{
			DeleteObject(createdSecond);
		}
		*(int*)((nint)gdi + 6180) = -1;
	}

	/// <summary>
	/// Deletes each cached GDI handle, then resets the count at 6176 to zero. Entries start at
	/// offset 124 and are 96 bytes apart, with the handle in each entry's first 4 bytes. A count of
	/// 2 deletes the handles at offsets 124 and 220; a count of zero or less deletes nothing.
	/// </summary>
	internal unsafe static void DeleteCachedObjects(CGDI_Objects* gdi)
	{
		int index = 0;
		if (*(int*)((nint)gdi + 6176) > 0)
		{
			CGDI_Objects* entry = (CGDI_Objects*)((nint)gdi + 124);
			do
			{
				DeleteObject(*(int*)entry);
				index++;
				entry = (CGDI_Objects*)((nint)entry + 96);
			}
			while (index < *(int*)((nint)gdi + 6176));
		}
		*(int*)((nint)gdi + 6176) = 0;
	}

	internal unsafe static void DrawGradientRectWithOutline(CGDI_Objects* gdi, int x1, int y1, int width, int height, float fRange1, float fRange2, float fRange3, float fRange4, uint col1, uint col2, uint col3, uint col4, uint col5, [MarshalAs(UnmanagedType.U1)] bool bVertical, uint colOutline, int colOutLineWidth)
	{
		// Culls rectangles that lie entirely outside the area from 0 to the extents at 6340/6344.
		// For example, x1 = -50 with width 30 ends at -20 and is skipped, while a partly visible
		// rectangle is drawn whole.
		if (*(sbyte*)gdi == 0 || *(int*)((nint)gdi + 4) == 0 || x1 > *(int*)((nint)gdi + 6340) || x1 + width < 0 || y1 > *(int*)((nint)gdi + 6344) || y1 + height < 0)
		{
			return;
		}
		DrawGradientRect(gdi, x1, y1, width, height, fRange1, fRange2, fRange3, fRange4, col1, col2, col3, col4, col5, bVertical);
		DrawOutlineRect(gdi, x1, y1, width, height, colOutline, colOutLineWidth);
	}

	internal unsafe static void FillRectWithOutline(CGDI_Objects* gdi, int x1, int y1, int width, int height, uint col, uint colOutline, int pwidth)
	{
		if (*(sbyte*)gdi == 0 || *(int*)((nint)gdi + 4) == 0 || x1 > *(int*)((nint)gdi + 6340) || x1 + width < 0 || y1 > *(int*)((nint)gdi + 6344) || y1 + height < 0)
		{
			return;
		}
		// The fill comes first so that the outline is drawn on top of it.
		FillSolidRect(gdi, x1, y1, width, height, col);
		DrawOutlineRect(gdi, x1, y1, width, height, colOutline, pwidth);
	}

	internal unsafe static void DrawOutlineRect(CGDI_Objects* gdi, int x1, int y1, int width, int height, uint colOutline, int pwidth)
	{
		if (*(sbyte*)gdi != 0 && *(int*)((nint)gdi + 4) != 0 && x1 <= *(int*)((nint)gdi + 6340) && width + x1 >= 0 && y1 <= *(int*)((nint)gdi + 6344) && height + y1 >= 0)
		{
			// Selects a pen built from the given width and color before drawing. The four LineTo
			// calls return to the start point, which closes the outline.
			SelectPen(gdi, 0, pwidth, colOutline);
			MoveToEx(*(int*)((nint)gdi + 4), x1, y1, null);
			LineTo(*(int*)((nint)gdi + 4), width + x1, y1);
			LineTo(*(int*)((nint)gdi + 4), width + x1, height + y1);
			LineTo(*(int*)((nint)gdi + 4), x1, height + y1);
			LineTo(*(int*)((nint)gdi + 4), x1, y1);
		}
	}

	/// <summary>
	/// Uses whatever pen is already selected into the DC, so the caller must choose the pen
	/// beforehand.
	/// </summary>
	internal unsafe static void DrawOutlineRectSimple(CGDI_Objects* gdi, int x1, int y1, int width, int height)
	{
		if (*(sbyte*)gdi == 0)
		{
			return;
		}
		uint hdc = (uint)(*(int*)((nint)gdi + 4));
		if (hdc != 0 && x1 <= *(int*)((nint)gdi + 6340) && width + x1 >= 0 && y1 <= *(int*)((nint)gdi + 6344) && height + y1 >= 0)
		{
			MoveToEx(hdc, x1, y1, null);
			LineTo(*(int*)((nint)gdi + 4), width + x1, y1);
			LineTo(*(int*)((nint)gdi + 4), width + x1, height + y1);
			LineTo(*(int*)((nint)gdi + 4), x1, height + y1);
			LineTo(*(int*)((nint)gdi + 4), x1, y1);
		}
	}

	internal unsafe static void DrawClippedLine(CGDI_Objects* gdi, int x1, int y1, int x2, int y2)
	{
		if (*(sbyte*)gdi == 0)
		{
			return;
		}
		uint hdc = (uint)(*(int*)((nint)gdi + 4));
		if (hdc != 0)
		{
			int left;
			if (x1 >= x2)
			{
				left = x2;
			}
			else
			{
				left = x1;
			}
			int top;
			if (y1 >= y2)
			{
				top = y2;
			}
			else
			{
				top = y1;
			}
			int right;
			if (x1 <= x2)
			{
				right = x2;
			}
			else
			{
				right = x1;
			}
			int bottom;
			if (y1 <= y2)
			{
				bottom = y2;
			}
			else
			{
				bottom = y1;
			}
			// The line is drawn only if its bounding box touches the visible area.
			if (right >= 0)
			{
				int clipWidth = *(int*)((nint)gdi + 6340);
				if (left <= clipWidth && bottom >= 0)
				{
					int clipHeight = *(int*)((nint)gdi + 6344);
					if (top <= clipHeight)
					{
						// Only horizontal and vertical lines are clamped, and only x1 or y1 from
						// below and x2 or y2 from above. For example, a horizontal line from -10
						// to 900 with clip width 800 is drawn from 0 to 800. Diagonal lines pass
						// through unclamped.
						if (y1 == y2)
						{
							int clampedX1;
							if (x1 >= 0)
							{
								clampedX1 = x1;
							}
							else
							{
								clampedX1 = 0;
							}
							x1 = clampedX1;
							int clampedX2;
							if (x2 <= clipWidth)
							{
								clampedX2 = x2;
							}
							else
							{
								clampedX2 = clipWidth;
							}
							x2 = clampedX2;
						}
						// A single point (x1 == x2 and y1 == y2) goes through both clamps.
						if (x1 == x2)
						{
							int clampedY1;
							if (y1 >= 0)
							{
								clampedY1 = y1;
							}
							else
							{
								clampedY1 = 0;
							}
							y1 = clampedY1;
							int clampedY2;
							if (y2 <= clipHeight)
							{
								clampedY2 = y2;
							}
							else
							{
								clampedY2 = clipHeight;
							}
							y2 = clampedY2;
						}
						MoveToEx(hdc, x1, y1, null);
						LineTo(*(int*)((nint)gdi + 4), x2, y2);
					}
				}
			}
		}
	}

	internal unsafe static void DrawRoundedRect(CGDI_Objects* gdi, int x1, int y1, int x2, int y2, int radius, uint colFill, uint col, int width)
	{
		int left;
		if (x1 >= x2)
		{
			left = x2;
		}
		else
		{
			left = x1;
		}
		int top;
		if (y1 >= y2)
		{
			top = y2;
		}
		else
		{
			top = y1;
		}
		int right;
		if (x1 <= x2)
		{
			right = x2;
		}
		else
		{
			right = x1;
		}
		int bottom;
		if (y1 <= y2)
		{
			bottom = y2;
		}
		else
		{
			bottom = y1;
		}
		// Visibility is tested on the sorted corners, but the fills below use x1, y1, x2 and y2 as
		// given.
		if (right >= 0 && left <= *(int*)((nint)gdi + 6340) && bottom >= 0 && top <= *(int*)((nint)gdi + 6344) && *(sbyte*)gdi != 0 && *(int*)((nint)gdi + 4) != 0)
		{
			// The radius argument is halved before use. With radius 20 on (0,0)–(100,50), r = 10.
			// The two fills are (0,10,100,30) and (10,0,80,50), forming a cross, and circles
			// centered at (10,10), (90,10), (10,40) and (90,40) round the corners before the
			// outline is drawn.
			radius = radius / 2;
			FillSolidRect(gdi, x1, radius + y1, x2 - x1, y2 - radius * 2 - y1, colFill);
			FillSolidRect(gdi, radius + x1, y1, x2 - radius * 2 - x1, y2 - y1, colFill);
			DrawCircle(gdi, radius + x1, radius + y1, radius, colFill, colFill, false, 1);
			int cornerX = x2 - radius;
			DrawCircle(gdi, cornerX, radius + y1, radius, colFill, colFill, false, 1);
			int cornerY = y2 - radius;
			DrawCircle(gdi, radius + x1, cornerY, radius, colFill, colFill, false, 1);
			DrawCircle(gdi, cornerX, cornerY, radius, colFill, colFill, false, 1);
			DrawRoundedRectOutline(gdi, x1, y1, x2, y2, radius, col, width);
		}
	}

	internal unsafe static void FillGradientCircle(CGDI_Objects* gdi, int x1, int y1, int x2, int y2, uint col1, uint col2)
	{
		int left;
		if (x1 >= x2)
		{
			left = x2;
		}
		else
		{
			left = x1;
		}
		int top;
		if (y1 >= y2)
		{
			top = y2;
		}
		else
		{
			top = y1;
		}
		int right;
		if (x1 <= x2)
		{
			right = x2;
		}
		else
		{
			right = x1;
		}
		int bottom;
		if (y1 <= y2)
		{
			bottom = y2;
		}
		else
		{
			bottom = y1;
		}
		if (right < 0 || left > *(int*)((nint)gdi + 6340) || bottom < 0 || top > *(int*)((nint)gdi + 6344) || *(sbyte*)gdi == 0 || *(int*)((nint)gdi + 4) == 0)
		{
			return;
		}
		// The radius comes from the width alone. A non-square box still gives a circle, centered
		// in the box.
		int radius = (x2 - x1) / 2;
		int red1 = (byte)col1;
		int green1 = (byte)((ushort)col1 >> 8);
		int blue1 = (byte)(col1 >> 16);
		int red2 = (byte)col2;
		int green2 = (byte)((ushort)col2 >> 8);
		int blue2 = (byte)(col2 >> 16);
		int row = y1;
		// An empty or inverted vertical range draws nothing.
		if (y1 >= y2)
		{
			return;
		}
		double centerY = (double)(y1 + y2) * 0.5;
		float radiusSquared = radius * radius;
		float spanY = y2 - y1;
		float startRed = red1;
		float endRed = red2;
		float startGreen = green1;
		float endGreen = green2;
		float startBlue = blue1;
		float endBlue = blue2;
		float centerX = (x1 + x2) / 2;
		int step = 0;
		// Each row's span is taken from the circle equation, half-width = √(r² − dy²). The color
		// blends from col1 at y1 toward col2 by step / spanY. For a box from (0,0) to (20,20), row
		// 0 has dy = 10, so x runs from 11 to 10 and nothing is drawn; row 10 fills x = 1 to 20 at
		// the halfway color.
		do
		{
			float distance = (float)System.Math.Abs((double)(float)(row - centerY));
			double distanceValue = distance;
			float halfWidth = (float)System.Math.Sqrt((double)(float)(radiusSquared - distanceValue * distanceValue));
			int lastX = (int)((double)centerX + (double)halfWidth);
			float ratio = (float)((double)(float)step / (double)spanY);
			double inverse = 1.0 - ratio;
			int red = (int)((double)endRed * (double)ratio + startRed * inverse);
			int green = (int)((double)endGreen * (double)ratio + startGreen * inverse);
			int blue = (int)((double)endBlue * (double)ratio + startBlue * inverse);
			int x = (int)((double)centerX - (double)halfWidth) + 1;
			if (x <= lastX)
			{
				// Repacks the channels with red in the low byte, green next and blue above, the
				// same layout the channels were unpacked from.
				uint color = ((uint)(byte)blue << 8 | (byte)green) << 8 | (byte)red;
				do
				{
					SetPixel(*(int*)((nint)gdi + 4), x, row, color);
					x++;
				}
				while (x <= lastX);
			}
			row++;
			step++;
		}
		while (row < y2);
	}

	internal unsafe static void DrawRoundedGradient(CGDI_Objects* gdi, int x1, int y1, int x2, int y2, int radius, uint col, uint colG1, uint colG2, int width)
	{
	}

	/// <summary>
	/// fRatio is the weight of color1: 1 returns color1 and 0 returns color2. At 0.5, red values
	/// 200 and 100 blend to 150. Each channel is truncated to a byte.
	/// </summary>
	internal unsafe static uint BlendColors(CGDI_Objects* gdi, uint color1, uint color2, float fRatio)
	{
		double inverse = 1.0 - fRatio;
		uint green = (byte)(int)(float)((byte)((ushort)color1 >> 8) * (double)fRatio + (byte)((ushort)color2 >> 8) * inverse);
		uint blue = (byte)(int)(float)((byte)(color1 >> 16) * (double)fRatio + (byte)(color2 >> 16) * inverse);
		uint red = (byte)(int)(float)((byte)color1 * (double)fRatio + (byte)color2 * inverse);
		// Places blue in bits 16–23, green in bits 8–15 and red in the low byte.
		return (green | blue << 8) << 8 | red;
	}

	/// <summary>
	/// The native graphics handle is read from offset 0 and the native brush from offset 4 of the
	/// brush. A failing status is also stored at offset 4 of the graphics object so it can be
	/// queried later.
	/// </summary>
	internal unsafe static Gdiplus.Status FillEllipseChecked(Gdiplus.Graphics* graphics, Gdiplus.Brush* brush, int x, int y, int width, int height)
	{
		Gdiplus.Status result = GdipFillEllipseI(*(int*)graphics, *(int*)((nint)brush + 4), x, y, width, height);
		if (result != Gdiplus.Status.Ok)
		{
			*(int*)((nint)graphics + 4) = (int)result;
		}
		else
		{
			result = Gdiplus.Status.Ok;
		}
		return result;
	}

	internal unsafe static Gdiplus.Status DrawEllipseChecked(Gdiplus.Graphics* graphics, Gdiplus.Pen* pen, int x, int y, int width, int height)
	{
		Gdiplus.Status result = GdipDrawEllipseI(*(int*)graphics, *(int*)pen, x, y, width, height);
		if (result != Gdiplus.Status.Ok)
		{
			*(int*)((nint)graphics + 4) = (int)result;
		}
		else
		{
			result = Gdiplus.Status.Ok;
		}
		return result;
	}

	/// <summary>
	/// These float helpers compute in double and narrow the result back to float.
	/// </summary>
	internal static float sqrtf(float _X)
	{
		return (float)System.Math.Sqrt(_X);
	}

	internal static float sqrt(float _Xx)
	{
		return (float)System.Math.Sqrt(_Xx);
	}

	internal static float fabsf(float _X)
	{
		return (float)System.Math.Abs(_X);
	}

	internal static float fabs(float _Xx)
	{
		return (float)System.Math.Abs(_Xx);
	}

	internal unsafe static Gdiplus.Status DrawArcChecked(Gdiplus.Graphics* graphics, Gdiplus.Pen* pen, int x, int y, int width, int height, float startAngle, float sweepAngle)
	{
		Gdiplus.Status result = GdipDrawArcI(*(int*)graphics, *(int*)pen, x, y, width, height, startAngle, sweepAngle);
		if (result != Gdiplus.Status.Ok)
		{
			*(int*)((nint)graphics + 4) = (int)result;
		}
		else
		{
			result = Gdiplus.Status.Ok;
		}
		return result;
	}

	internal unsafe static Gdiplus.Status DrawPolygonChecked(Gdiplus.Graphics* graphics, Gdiplus.Pen* pen, Gdiplus.Point* points, int count)
	{
		Gdiplus.Status result = GdipDrawPolygonI(*(int*)graphics, *(int*)pen, points, count);
		if (result != Gdiplus.Status.Ok)
		{
			*(int*)((nint)graphics + 4) = (int)result;
		}
		else
		{
			result = Gdiplus.Status.Ok;
		}
		return result;
	}

	internal unsafe static Gdiplus.Status FillPolygonChecked(Gdiplus.Graphics* graphics, Gdiplus.Brush* brush, Gdiplus.Point* points, int count, Gdiplus.FillMode fillMode)
	{
		Gdiplus.Status result = GdipFillPolygonI(*(int*)graphics, *(int*)((nint)brush + 4), points, count, fillMode);
		if (result != Gdiplus.Status.Ok)
		{
			*(int*)((nint)graphics + 4) = (int)result;
		}
		else
		{
			result = Gdiplus.Status.Ok;
		}
		return result;
	}

	internal unsafe static Gdiplus.Status FillPolygonDefault(Gdiplus.Graphics* graphics, Gdiplus.Brush* brush, Gdiplus.Point* points, int count)
	{
		Gdiplus.Status result = GdipFillPolygonI(*(int*)graphics, *(int*)((nint)brush + 4), points, count, Gdiplus.FillMode.FillModeAlternate);
		if (result != Gdiplus.Status.Ok)
		{
			*(int*)((nint)graphics + 4) = (int)result;
		}
		else
		{
			result = Gdiplus.Status.Ok;
		}
		return result;
	}

	/// <summary>
	/// Builds an ARGB value with alpha 255: OR with -256 sets the bits that end up as the alpha
	/// byte after two shifts. r = 1, g = 2, b = 3 gives 0xFF010203.
	/// </summary>
	internal unsafe static Gdiplus.Color* SetColorRgb(Gdiplus.Color* color, byte r, byte g, byte b)
	{
		*(int*)color = (((int)r | -256) << 8 | (int)g) << 8 | (int)b;
		return color;
	}

	/// <summary>
	/// Records a failing status at offset 8 of the brush and returns it; Ok is returned without
	/// touching the brush.
	/// </summary>
	internal unsafe static Gdiplus.Status CheckBrushStatus(Gdiplus.Brush* brush, Gdiplus.Status status)
	{
		if (status != Gdiplus.Status.Ok)
		{
			*(int*)((nint)brush + 8) = (int)status;
			return status;
		}
		return Gdiplus.Status.Ok;
	}

	internal unsafe static void* AllocateGdiplus(uint in_size)
	{
		return (void*)GdipAlloc(in_size);
	}

	internal unsafe static void FreeGdiplus(void* in_pVoid)
	{
		GdipFree(in_pVoid);
	}

	internal unsafe static void FreeGdiplusAlt(void* in_pVoid)
	{
		GdipFree(in_pVoid);
	}

	/// <summary>
	/// Stores the native brush at offset 4, the slot the fill wrappers above read.
	/// </summary>
	internal unsafe static void SetNativeBrush(Gdiplus.Brush* brush, Gdiplus.GpBrush* nativeBrushArg)
	{
		*(int*)((nint)brush + 4) = (int)nativeBrushArg;
	}

	internal unsafe static Gdiplus.Point* ResetGdiPoint(Gdiplus.Point* point)
	{
		*(int*)((nint)point + 4) = 0;
		*(int*)point = 0;
		return point;
	}

	/// <summary>
	/// A null pen or path wrapper is passed as a null native handle, and GdipDrawPath reports the
	/// resulting status, which is recorded like the other failures.
	/// </summary>
	internal unsafe static Gdiplus.Status DrawPathChecked(Gdiplus.Graphics* graphics, Gdiplus.Pen* pen, Gdiplus.GraphicsPath* path)
	{
		Gdiplus.GpPath* nativePath;
		if (path == null)
		{
			nativePath = null;
		}
		else
		{
			nativePath = (Gdiplus.GpPath*)(*(int*)path);
		}
		Gdiplus.GpPen* nativePen;
		if (pen == null)
		{
			nativePen = null;
		}
		else
		{
			nativePen = (Gdiplus.GpPen*)(*(int*)pen);
		}
		Gdiplus.Status result = GdipDrawPath(*(int*)graphics, nativePen, nativePath);
		if (result != Gdiplus.Status.Ok)
		{
			*(int*)((nint)graphics + 4) = (int)result;
		}
		else
		{
			result = Gdiplus.Status.Ok;
		}
		return result;
	}

	/// <summary>
	/// Records a failing status at offset 4 of the pen; the native pen handle itself sits at offset
	/// 0.
	/// </summary>
	internal unsafe static Gdiplus.Status CheckPenStatus(Gdiplus.Pen* pen, Gdiplus.Status status)
	{
		if (status != Gdiplus.Status.Ok)
		{
			*(int*)((nint)pen + 4) = (int)status;
			return status;
		}
		return Gdiplus.Status.Ok;
	}

	internal unsafe static Gdiplus.Status SetPenLineJoinChecked(Gdiplus.Pen* pen, Gdiplus.LineJoin lineJoin)
	{
		Gdiplus.Status result = GdipSetPenLineJoin(*(int*)pen, lineJoin);
		if (result != Gdiplus.Status.Ok)
		{
			*(int*)((nint)pen + 4) = (int)result;
		}
		else
		{
			result = Gdiplus.Status.Ok;
		}
		return result;
	}
}
