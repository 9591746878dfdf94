/*
 * Provides raw-memory helpers for growable arrays whose header is three 4-byte pointers: first
 * element at offset 0, last (one past the final element) at offset 4, and end of capacity at
 * offset 8. Sizes and capacities come from pointer differences divided by the 12-byte element
 * size. Record lists are arrays whose elements are themselves such headers. Appends reserve space
 * first, then copy-construct into the end slot, then advance the last pointer. Teardown walks each
 * element through DestroyRecord before freeing the outer buffer with FreeArray and zeroing the
 * header. The same code also holds three-float vector normalization, epsilon-based float and
 * vector comparison, a fixed-size wide-string copy, and a field-by-field copy of a style
 * structure.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
	/// <summary>
	/// Binds the C runtime's bounded wide-string copy, which takes the destination size in
	/// characters (p1), copies the null-terminated source p2 into p0, and returns zero on success
	/// or a nonzero error code.
	/// </summary>
	[DllImport("msvcrt", EntryPoint = "wcscpy_s", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int wcscpy_s(char* p0, uint p1, char* p2);

	/// <summary>
	/// Normalizes the three floats in place and returns the same pointer. Vectors whose length is
	/// not above the smallest positive normal float are handled separately, because dividing by
	/// such a length would overflow or lose precision.
	/// </summary>
	internal unsafe static cfl.Vector3* NormalizeVector(cfl.Vector3* vector)
	{
		float length = (float)Math.Sqrt(GetVectorLengthSquared(vector));
		// A length at or below the threshold includes an exact zero vector, which reaches this
		// branch instead of a division by zero.
		if (length <= 1.1754944E-38f)
		{
			float* px = (float*)vector;
			float* py = (float*)((nint)vector + 4);
			float* pz = (float*)((nint)vector + 8);
			float x = *px;
			// When exactly one component is nonzero, it becomes 1 or -1 with its sign and the
			// others stay zero. For example, (0, -1e-39, 0) becomes (0, -1, 0). Any tiny vector
			// with two or more nonzero components falls through and is set to (0, 0, 0).
			if (x != 0f)
			{
				if (*py == 0f && *pz == 0f)
				{
					*px = (x < 0f) ? -1f : 1f;
					return vector;
				}
			}
			else
			{
				float y = *py;
				if (y != 0f && *pz == 0f)
				{
					*py = (y < 0f) ? -1f : 1f;
					return vector;
				}
				// Reached with x equal to zero. The z axis is chosen only when y is also zero and
				// z is not.
				if (y == 0f)
				{
					float z = *pz;
					if (z != 0f)
					{
						*pz = (z < 0f) ? -1f : 1f;
						return vector;
					}
				}
			}
			*pz = 0f;
			*py = 0f;
			*px = 0f;
		}
		else
		{
			// For example, if GetVectorLengthSquared yields 25 for (3, 4, 0), the length is 5 and
			// the vector becomes (0.6, 0.8, 0).
			DivideVectorByScalar(vector, length);
		}
		return vector;
	}

	/// <summary>
	/// Ignores _Left and the tag and returns _Right unchanged.
	/// </summary>
	internal unsafe static std.Allocator* SelectSecondAllocator(std.Allocator* _Left, std.Allocator* _Right, std.NilTag _Nil_arg)
	{
		return _Right;
	}

	internal unsafe static void ResetRange(std.RecordVector* _First, PaddingBlock12* _UFirst, PaddingBlock12* _ULast)
	{
	}

	/// <summary>
	/// Tests whether _Ptr lies in the half-open range [first, last) of the vector. A pointer equal
	/// to last, or any pointer into an empty vector, gives false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsPointerInRange(std.RecordVector* _Myvec, PaddingBlock12* _Ptr)
	{
		return (nuint)_Ptr < (uint)(*(int*)((nint)_Myvec + 4)) && (uint)(*(int*)_Myvec) <= (nuint)_Ptr;
	}

	/// <summary>
	/// Writes the vector's last pointer (offset 4) into the iterator's single 4-byte slot, so the
	/// iterator points one past the final element.
	/// </summary>
	internal unsafe static std.RecordIterator* CopyLastPointer(std.RecordVector* _Myvec, std.RecordIterator* _Val)
	{
		*(int*)_Val = *(int*)((nint)_Myvec + 4);
		return _Val;
	}

	/// <summary>
	/// Writes the vector's first pointer (offset 0) into the iterator.
	/// </summary>
	internal unsafe static std.RecordIterator* CopyFirstPointer(std.RecordVector* _Myvec, std.RecordIterator* _Val)
	{
		*(int*)_Val = *(int*)_Myvec;
		return _Val;
	}

	/// <summary>
	/// Divides each of the three floats at offsets 0, 4 and 8 by the scalar, in place, and returns
	/// the same pointer. Float division does not trap, so a zero scalar yields infinity or NaN
	/// rather than an exception.
	/// </summary>
	internal unsafe static cfl.Vector3* DivideVectorByScalar(cfl.Vector3* _Left, float _Scalar)
	{
		*(float*)_Left = (float)((double)*(float*)_Left / (double)_Scalar);
		*(float*)((nint)_Left + 4) = (float)((double)*(float*)((nint)_Left + 4) / (double)_Scalar);
		*(float*)((nint)_Left + 8) = (float)((double)*(float*)((nint)_Left + 8) / (double)_Scalar);
		return _Left;
	}

	/// <summary>
	/// Stores _Parg as the iterator's 32-bit position. _Pvector is not read.
	/// </summary>
	internal unsafe static std.RecordIterator* AssignIteratorPointer(std.RecordIterator* _Temp, PaddingBlock12* _Parg, std._Container_base0* _Pvector)
	{
		*(int*)_Temp = (int)_Parg;
		return _Temp;
	}

	internal unsafe static std.AllocatorRef* AssignAllocatorRef(std.AllocatorRef* _Objshld, std.AllocatorRef* _Al)
	{
		return _Objshld;
	}

	/// <summary>
	/// Computes a new capacity in elements. The current capacity is grown by half, and the result
	/// is never below _Count. For example, a capacity of 10 with _Count 1 gives 10 + 5 = 15, and a
	/// capacity of 0 with _Count 3 gives 3.
	/// </summary>
	internal unsafe static uint CalculateGrowthCapacity(std.RecordVector* _Myvec, uint _Count)
	{
		uint result = (uint)((*(int*)((nint)_Myvec + 8) - *(int*)_Myvec) / 12);
		uint growth = result >> 1;
		uint grown;
		// Written as a subtraction so the test cannot wrap. If adding half would pass the limit
		// that GetMaxElementCount also returns, grown becomes 0 and the caller's _Count is used
		// instead.
		if (357913941 - growth < result)
		{
			grown = 0u;
		}
		else
		{
			checked
			{
				grown = growth + result;
			}
		}
		result = grown;
		checked
		{
			uint capacity;
			// Picks the larger of the grown capacity and the requested count.
			if (result >= _Count)
			{
				capacity = result;
			}
			else
			{
				capacity = _Count;
			}
			result = capacity;
			return result;
		}
	}

	/// <summary>
	/// Counts the free slots between last (offset 4) and end of capacity (offset 8), in 12-byte
	/// elements.
	/// </summary>
	internal unsafe static uint GetRecordVectorUnusedCapacity(std.RecordVector* _Myvec)
	{
		checked
		{
			return (uint)((*(int*)((nint)_Myvec + 8) - *(int*)((nint)_Myvec + 4)) / 12);
		}
	}

	[SpecialName]
	internal unsafe static std.AllocatorRef* AssignAllocator(std.AllocatorRef* _Left, std.AllocatorRef* _Right)
	{
		return _Left;
	}

	/// <summary>
	/// Appends one 4-byte pointer at the end slot (offset 4), growing through ReservePartPointers when the end
	/// reaches the capacity pointer (offset 8). The end advances by 4 even if the slot is null.
	/// </summary>
	internal unsafe static void AppendPartPointer(std.MovableValue12* _This, BstPart** _Ptr)
	{
		// The list is full when last equals end of capacity. In that case ReservePartPointers is
		// asked for room for one more 4-byte pointer.
		if (*(int*)((nint)_This + 4) == *(int*)((nint)_This + 8))
		{
			ReservePartPointers(_This, 1u);
		}
		// The last pointer is read again here instead of reusing the value from the comparison, so
		// any change ReservePartPointers made to it is picked up.
		int* slot = *(int**)((nint)_This + 4);
		if (slot != null)
		{
			*slot = *(int*)_Ptr;
		}
		*(int*)((nint)_This + 4) = *(int*)((nint)_This + 4) + 4;
	}

	internal unsafe static PaddingBlock12* IdentityPointer(PaddingBlock12* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Sets all three pointer words to zero, leaving an empty buffer. The allocator argument is not
	/// read.
	/// </summary>
	internal unsafe static std.PointerBuffer* InitPointerBuffer(std.PointerBuffer* _Left, std.Allocator* _Right)
	{
		*(int*)_Left = 0;
		*(int*)((nint)_Left + 4) = 0;
		*(int*)((nint)_Left + 8) = 0;
		return _Left;
	}

	/// <summary>
	/// Forwards to UninitializedCopyBlockIterators, reinterpreting the destination vector as the
	/// allocator argument.
	/// </summary>
	internal unsafe static PaddingBlock12* UninitializedCopyIterators(std.RecordVector* _Pdest, std.RecordIterator _First, std.RecordIterator _Last, PaddingBlock12* _Ptr)
	{
		return UninitializedCopyBlockIterators(_First, _Last, _Ptr, (std.Allocator*)_Pdest);
	}

	internal unsafe static std.Allocator* CopyAllocatorRef(std.Allocator* _Left, std.AllocatorRef* _Right)
	{
		return _Left;
	}

	/// <summary>
	/// Same as UninitializedCopyIterators but takes raw element pointers and forwards to
	/// UninitializedCopyBlocks.
	/// </summary>
	internal unsafe static PaddingBlock12* UninitializedCopyPointers(std.RecordVector* _First1, PaddingBlock12* _First, PaddingBlock12* _Last, PaddingBlock12* _Ptr)
	{
		return UninitializedCopyBlocks(_First, _Last, _Ptr, (std.Allocator*)_First1);
	}

	/// <summary>
	/// Copies the 4-byte node pointer into *_Ptr. A null _Ptr is skipped.
	/// </summary>
	internal unsafe static void StoreNodePointer(std.Allocator3* _This, BstNode** _Ptr, BstPart** _Pnode)
	{
		if (_Ptr != null)
		{
			*(int*)_Ptr = *(int*)_Pnode;
		}
	}

	internal unsafe static PaddingBlock12* ForwardPointer(PaddingBlock12* _Val)
	{
		return _Val;
	}

	internal unsafe static std.Allocator* ForwardAllocator(std.Allocator* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.PairBase* InitWithOneValue(std.PairBase* _Left, std._One_then_variadic_args_t _One, std.Allocator* _Val1)
	{
		*(int*)_Left = 0;
		*(int*)((nint)_Left + 4) = 0;
		*(int*)((nint)_Left + 8) = 0;
		return _Left;
	}

	internal unsafe static std.AllocatorRef* ForwardAllocatorRef(std.AllocatorRef* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.Allocator* AssignAllocatorValue(std.Allocator* _Left, std.Allocator* _Right)
	{
		return _Left;
	}

	internal unsafe static void StoreNodePointerAlt(std.BlockAllocator* _This, BstNode** _Ptr, BstPart** _Pnode)
	{
		if (_Ptr != null)
		{
			*(int*)_Ptr = *(int*)_Pnode;
		}
	}

	internal unsafe static std.Allocator* ForwardAllocatorValue(std.Allocator* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// An iterator is a single 4-byte slot holding the element address, so dereferencing reads that
	/// slot back as a pointer.
	/// </summary>
	internal unsafe static PaddingBlock12* DereferenceIterator(std.RecordIterator* _This)
	{
		return (PaddingBlock12*)(*(int*)_This);
	}

	internal unsafe static void StoreSecondNodePointer(std.BlockAllocator* _This, BstNode** _Ptr, BstPart** _Pnode)
	{
		if (_Ptr != null)
		{
			*(int*)_Ptr = *(int*)_Pnode;
		}
	}

	internal unsafe static PaddingBlock12* ForwardPointerArg(PaddingBlock12* _Val)
	{
		return _Val;
	}

	internal unsafe static PaddingBlock12* ForwardRawPointer(PaddingBlock12* _Val)
	{
		return _Val;
	}

	internal unsafe static PaddingBlock12* ForwardSourcePointer(PaddingBlock12* _Src)
	{
		return _Src;
	}

	/// <summary>
	/// Stores _Src as a 32-bit value, matching the 4-byte pointer slots used throughout, and
	/// returns the destination slot.
	/// </summary>
	internal unsafe static PaddingBlock12** StorePointerAt(PaddingBlock12** _Dest, PaddingBlock12* _Src)
	{
		*(int*)_Dest = (int)_Src;
		return _Dest;
	}

	/// <summary>
	/// Returns the address of the end-of-capacity slot at offset 8, not its value.
	/// </summary>
	internal unsafe static PaddingBlock12** GetEndPointerSlot(std.PointerBuffer* _This)
	{
		return (PaddingBlock12**)((nint)_This + 8);
	}

	/// <summary>
	/// Capacity in elements is (end - first) / 12. A zeroed header gives 0.
	/// </summary>
	internal unsafe static uint GetRecordVectorCapacity(std.RecordVector* _This)
	{
		checked
		{
			return (uint)((*(int*)((nint)_This + 8) - *(int*)_This) / 12);
		}
	}

	/// <summary>
	/// Returns the smallest positive normal float, the same threshold NormalizeVector compares
	/// against.
	/// </summary>
	internal static float GetFloatMinNormal()
	{
		return 1.1754944E-38f;
	}

	/// <summary>
	/// Returns the address of the last slot at offset 4.
	/// </summary>
	internal unsafe static PaddingBlock12** GetLastPointerSlot(std.PointerBuffer* _This)
	{
		return (PaddingBlock12**)((nint)_This + 4);
	}

	internal unsafe static std.Pair* AsPairPointer(std.PairBase* _This)
	{
		return (std.Pair*)_This;
	}

	internal unsafe static std.Pair* AsPairPointer(std.PointerBuffer* _Left)
	{
		return (std.Pair*)_Left;
	}

	internal unsafe static PaddingBlock12** AsPointerSlot(std.PointerBuffer* _This)
	{
		return (PaddingBlock12**)_This;
	}

	/// <summary>
	/// Size is (last - first) / 12. For example, first 0x1000 and last 0x1024 give 36 / 12 = 3
	/// elements.
	/// </summary>
	internal unsafe static uint GetRecordVectorSize(std.RecordVector* _This)
	{
		checked
		{
			return (uint)((*(int*)((nint)_This + 4) - *(int*)_This) / 12);
		}
	}

	/// <summary>
	/// Returns the fixed element limit. CalculateGrowthCapacity and CalculateRecordGrowth compare
	/// against this same literal.
	/// </summary>
	internal unsafe static uint GetMaxElementCount(std.AllocatorRef* _Right)
	{
		return 357913941u;
	}

	internal unsafe static uint GetMaxAllocatorCount(std.AllocatorRef* _Al)
	{
		return 357913941u;
	}

	internal unsafe static uint GetMaxAllocatorSize(std.Allocator* _Left, std.NilTag _Nil_arg)
	{
		return 357913941u;
	}

	internal unsafe static uint GetMaxBufferCount(std.RecordVector* _This)
	{
		return 357913941u;
	}

	/// <summary>
	/// Asks AllocateArray for _Count elements of 12 bytes each. The allocator argument is not read.
	/// </summary>
	internal unsafe static PaddingBlock12* AllocateRecords(std.AllocatorRef* _Left, uint _Count)
	{
		checked
		{
			return (PaddingBlock12*)AllocateArray(_Count, 12u, true);
		}
	}

	internal unsafe static PaddingBlock12* AllocateRecordsForAllocator(std.Allocator* _Left, uint _Count)
	{
		checked
		{
			return (PaddingBlock12*)AllocateArray(_Count, 12u, true);
		}
	}

	internal unsafe static std.Allocator* AsAllocatorPointer(std.PairBase* _This)
	{
		return (std.Allocator*)_This;
	}

	internal unsafe static std.Allocator* AsAllocatorPointer(std.PointerBuffer* _This)
	{
		return (std.Allocator*)_This;
	}

	internal unsafe static PaddingBlock12* ForwardPointerArgW(PaddingBlock12* _Val)
	{
		return _Val;
	}

	internal unsafe static void ReleasePointerBuffer(std.PointerBuffer* _This)
	{
	}

	/// <summary>
	/// Bit 0 of reserved decides whether the 12-byte block is released with delete. The pointer is
	/// returned whether or not it was freed.
	/// </summary>
	internal unsafe static void* FreeRecords(PaddingBlock12* _This, uint reserved)
	{
		if ((reserved & 1) != 0)
		{
			checked
			{
				delete(_This, 12u);
			}
		}
		return _This;
	}

	internal unsafe static void ReleaseAllocatorPointer(std.AllocatorRef* _Left, PaddingBlock12* _Ptr)
	{
	}

	internal unsafe static void ReleaseAllocatorSlot(std.AllocatorRef* _Al, PaddingBlock12* _Ptr)
	{
	}

	internal unsafe static void ReleaseAllocatorValue(std.Allocator* _Left, PaddingBlock12* _Ptr)
	{
	}

	internal unsafe static PaddingBlock12* ForwardReleasePointer(PaddingBlock12* _Ptr)
	{
		return _Ptr;
	}

	internal unsafe static void DestroyRangeWithAllocator(PaddingBlock12* _First, PaddingBlock12* _Last, std.Allocator* _Al, std.AllocatorTag2 _Default_construction)
	{
	}

	internal unsafe static void DestroyRangeAllocator(PaddingBlock12* _First, PaddingBlock12* _Last, std.Allocator* _Al)
	{
	}

	internal unsafe static void DestroyRecordRange(std.RecordVector* _Al, PaddingBlock12* _First, PaddingBlock12* _Last)
	{
	}

	/// <summary>
	/// Releases an array of _Count 12-byte elements through FreeArray. _Count must match the count
	/// it was allocated with.
	/// </summary>
	internal unsafe static void DeleteRecordArray(std.AllocatorRef* _This, PaddingBlock12* _Ptr, uint _Count)
	{
		checked
		{
			FreeArray(_Ptr, _Count, 12u);
		}
	}

	internal unsafe static void DeleteRecordArray(std.Allocator* _This, PaddingBlock12* _Ptr, uint _Count)
	{
		checked
		{
			FreeArray(_Ptr, _Count, 12u);
		}
	}

	internal unsafe static std.Allocator* AsAllocatorCast(std.PairBase* @this)
	{
		return (std.Allocator*)@this;
	}

	internal unsafe static std.Allocator* AsAllocatorCast(std.PointerBuffer* @this)
	{
		return (std.Allocator*)@this;
	}

	internal unsafe static PaddingBlock12** AsPointerCast(std.PointerBuffer* @this)
	{
		return (PaddingBlock12**)@this;
	}

	internal unsafe static PaddingBlock12** GetLastSlotAlt(std.PointerBuffer* @this)
	{
		return (PaddingBlock12**)((nint)@this + 4);
	}

	internal unsafe static std.Pair* AsPairCast(std.PairBase* @this)
	{
		return (std.Pair*)@this;
	}

	internal unsafe static std.Pair* AsPairCast(std.PointerBuffer* @this)
	{
		return (std.Pair*)@this;
	}

	internal unsafe static PaddingBlock12** GetEndSlot(std.PointerBuffer* @this)
	{
		return (PaddingBlock12**)((nint)@this + 8);
	}

	/// <summary>
	/// Frees the element buffer of one record and resets its header. The element count handed to
	/// FreeArray is the capacity (end - first) / 12, not the size, so the count matches the full
	/// allocation. A record whose first pointer is null is left untouched.
	/// </summary>
	internal unsafe static void DestroyRecord(std.RecordVector* _Ptr)
	{
		std.RecordVector* buffer = *(std.RecordVector**)_Ptr;
		if (buffer != null)
		{
			// For example, first 0x2000 and end 0x2030 give a count of 48 / 12 = 4.
			FreeArray(buffer, (uint)((*(int*)((nint)_Ptr + 8) - (int)buffer) / 12), 12u);
			*(int*)_Ptr = 0;
			*(int*)((nint)_Ptr + 4) = 0;
			*(int*)((nint)_Ptr + 8) = 0;
		}
	}

	/// <summary>
	/// Only delegates to DestroyRecord, so the header is zeroed only if it had a buffer.
	/// </summary>
	internal unsafe static void ClearRecordBuffer(std.RecordVector* _UDest)
	{
		DestroyRecord(_UDest);
	}

	internal unsafe static std.AllocatorRef* GetAllocator(std.AllocatorRef* _Left)
	{
		return _Left;
	}

	internal unsafe static std.Allocator* ReturnAllocator(std.Allocator* _Left)
	{
		return _Left;
	}

	/// <summary>
	/// Zeroes all three words of the pair.
	/// </summary>
	internal unsafe static std.Pair* ZeroPair(std.Pair* _Left)
	{
		*(int*)_Left = 0;
		*(int*)((nint)_Left + 4) = 0;
		*(int*)((nint)_Left + 8) = 0;
		return _Left;
	}

	internal unsafe static std.PairBase* InitZeroed(std.PairBase* _Left, std._Zero_then_variadic_args_t _Zero)
	{
		*(int*)_Left = 0;
		*(int*)((nint)_Left + 4) = 0;
		*(int*)((nint)_Left + 8) = 0;
		return _Left;
	}

	internal unsafe static std.PointerBuffer* ZeroPointerBuffer(std.PointerBuffer* _Left)
	{
		*(int*)_Left = 0;
		*(int*)((nint)_Left + 4) = 0;
		*(int*)((nint)_Left + 8) = 0;
		return _Left;
	}

	internal unsafe static std.RecordVector* ZeroRecord(std.RecordVector* _Left)
	{
		*(int*)_Left = 0;
		*(int*)((nint)_Left + 4) = 0;
		*(int*)((nint)_Left + 8) = 0;
		return _Left;
	}

	/// <summary>
	/// Returns the float machine epsilon, the same tolerance FloatsEqual and VectorsEqual use.
	/// </summary>
	internal static float GetFloatEpsilon()
	{
		return 1.1920929E-07f;
	}

	/// <summary>
	/// Compares with a fixed absolute tolerance, inclusive at both ends. 1.0f and the next float
	/// above it differ by exactly that tolerance, so they count as equal. Near 1000, neighbouring
	/// floats differ by about 6e-5, so only identical values compare equal there.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool FloatsEqual(cfl.FloatComparer* _This, float* _Left, float* _Right)
	{
		// The subtraction is done in double so the difference of two floats is exact before it is
		// compared.
		double difference = (double)(*_Left) - (double)(*_Right);
		return -1.1920928955078125E-07 <= difference && difference <= 1.1920928955078125E-07;
	}

	/// <summary>
	/// Applies the FloatsEqual rule to x, y and z in turn and returns false at the first component
	/// outside the tolerance.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool VectorsEqual(cfl.Vector3* _Left, cfl.Vector3* _Right)
	{
		double dx = (double)(*(float*)_Left) - (double)(*(float*)_Right);
		if (!(-1.1920928955078125E-07 <= dx && dx <= 1.1920928955078125E-07))
		{
			return false;
		}
		double dy = (double)(*(float*)((nint)_Left + 4)) - (double)(*(float*)((nint)_Right + 4));
		if (!(-1.1920928955078125E-07 <= dy && dy <= 1.1920928955078125E-07))
		{
			return false;
		}
		double dz = (double)(*(float*)((nint)_Left + 8)) - (double)(*(float*)((nint)_Right + 8));
		return -1.1920928955078125E-07 <= dz && dz <= 1.1920928955078125E-07;
	}

	/// <summary>
	/// Only forwards to VectorsEqual.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool VectorsAreEqual(cfl.Vector3* _This, cfl.Vector3* _Right)
	{
		return VectorsEqual(_This, _Right);
	}

	/// <summary>
	/// Copies into a destination of 512 wide characters and returns the runtime's error code, zero
	/// on success.
	/// </summary>
	internal unsafe static int CopyWideString(CppImplementationDetails.WideStringBuffer* _Destination, char* _Source)
	{
		return wcscpy_s((char*)_Destination, 512u, _Source);
	}

	/// <summary>
	/// Stores the flag as a single byte, 1 or 0, at a fixed offset inside the object.
	/// </summary>
	internal unsafe static void SetDisabled(CCad3DInterface2* @this, [MarshalAs(UnmanagedType.U1)] bool bDisable)
	{
		*(sbyte*)((nint)@this + 99920088) = (sbyte)(bDisable ? 1 : 0);
	}

	/// <summary>
	/// Copies the structure field by field: a byte at 0, an int at 4, 256 two-byte characters from
	/// offset 8 up to 520, three floats at 520, an int at 532, a float at 536, two four-float
	/// colors at 540 and 556, and a byte at 572.
	/// </summary>
	internal unsafe static SCRMCAD3D_REVIEW_EXT_STYLE_1* CopyReviewStyle(SCRMCAD3D_REVIEW_EXT_STYLE_1* _This, SCRMCAD3D_REVIEW_EXT_STYLE_1* other)
	{
		*(byte*)_This = *(byte*)other;
		*(int*)((nint)_This + 4) = *(int*)((nint)other + 4);
		ushort* ptr = (ushort*)((nint)_This + 8);
		// Keeping the distance between the two structures lets one pointer walk the destination
		// while reading the matching source character at the same relative position.
		nint offset = (nint)other - (nint)_This;
		uint count = 256u;
		do
		{
			*ptr = *(ushort*)((nint)ptr + offset);
			ptr = (ushort*)((nint)ptr + 2);
			count--;
		}
		while (count > 0);
		PaddingBlock12* source = (PaddingBlock12*)((nint)other + 520);
		PaddingBlock12* target = (PaddingBlock12*)((nint)_This + 520);
		// The three-float block and the two color blocks are written only when source and target
		// differ. Copying a structure onto itself leaves them as they are.
		if ((nint)target != (nint)source)
		{
			*(float*)target = *(float*)source;
			*(float*)((nint)target + 4) = *(float*)((nint)source + 4);
			*(float*)((nint)target + 8) = *(float*)((nint)source + 8);
		}
		*(int*)((nint)_This + 532) = *(int*)((nint)other + 532);
		*(float*)((nint)_This + 536) = *(float*)((nint)other + 536);
		Color4f* source2 = (Color4f*)((nint)other + 540);
		Color4f* target2 = (Color4f*)((nint)_This + 540);
		if ((nint)target2 != (nint)source2)
		{
			*(float*)target2 = *(float*)source2;
			*(float*)((nint)target2 + 4) = *(float*)((nint)source2 + 4);
			*(float*)((nint)target2 + 8) = *(float*)((nint)source2 + 8);
			*(float*)((nint)target2 + 12) = *(float*)((nint)source2 + 12);
		}
		Color4f* source3 = (Color4f*)((nint)other + 556);
		Color4f* target3 = (Color4f*)((nint)_This + 556);
		if ((nint)target3 != (nint)source3)
		{
			*(float*)target3 = *(float*)source3;
			*(float*)((nint)target3 + 4) = *(float*)((nint)source3 + 4);
			*(float*)((nint)target3 + 8) = *(float*)((nint)source3 + 8);
			*(float*)((nint)target3 + 12) = *(float*)((nint)source3 + 12);
		}
		*(byte*)((nint)_This + 572) = *(byte*)((nint)other + 572);
		return _This;
	}

	internal unsafe static void ResetReviewStyle(SCRMCAD3D_REVIEW_EXT_STYLE_1* _This)
	{
	}

	internal unsafe static void ResetGlSymbol(SOpenGLReview_Symbol_1* _This)
	{
	}

	/// <summary>
	/// Appends a copy of *_Val at the end of the list, growing the list by one element through
	/// ReserveRecords when it is full.
	/// </summary>
	internal unsafe static void PushBackRecord(std.RecordList* _This, std.RecordVector* _Val)
	{
		std.RecordVector* end = *(std.RecordVector**)((nint)_This + 4);
		// _Val may point into this list's own storage. Growing would move that storage, so the
		// element is remembered by index and re-addressed after ReserveRecords returns.
		if ((nuint)_Val < (nuint)end && (uint)(*(int*)_This) <= (nuint)_Val)
		{
			// For example, first 0x1000 and _Val 0x1018 give index 2, so after growth the source
			// is re-addressed as the new first plus 24.
			nint index = ((nint)_Val - (nint)(*(int*)_This)) / 12;
			if (end == *(std.RecordVector**)((nint)_This + 8))
			{
				ReserveRecords(_This, 1u);
			}
			// Both target and source are read after the possible reserve, so they refer to the
			// current buffer.
			std.RecordVector* target = *(std.RecordVector**)((nint)_This + 4);
			std.RecordVector* source = (std.RecordVector*)(index * 12 + *(int*)_This);
			bool cleanup = false;
			// The end pointer is advanced only after CopyConstructRecord completes. If CopyConstructRecord throws, the list size
			// is unchanged.
			try
			{
				if (target != null)
				{
					CopyConstructRecord(target, source);
				}
				cleanup = true;
			}
			finally
			{
				if (!cleanup)
				{
					delete(target, target);
				}
			}
			*(int*)((nint)_This + 4) = *(int*)((nint)_This + 4) + 12;
			return;
		}
		// _Val lies outside the list, so its address stays valid across growth and can be used
		// directly.
		if (end == *(std.RecordVector**)((nint)_This + 8))
		{
			ReserveRecords(_This, 1u);
		}
		std.RecordVector* slot = *(std.RecordVector**)((nint)_This + 4);
		bool cleanup2 = false;
		try
		{
			if (slot != null)
			{
				CopyConstructRecord(slot, _Val);
			}
			cleanup2 = true;
		}
		finally
		{
			if (!cleanup2)
			{
				delete(slot, slot);
			}
		}
		*(int*)((nint)_This + 4) = *(int*)((nint)_This + 4) + 12;
	}

	/// <summary>
	/// Returns the address of element _Pos with no bounds check. _Pos must stay below
	/// GetRecordCount.
	/// </summary>
	internal unsafe static std.RecordVector* GetRecordAt(std.RecordList* @this, uint _Pos)
	{
		return (std.RecordVector*)((int)(_Pos * 12u) + *(int*)@this);
	}

	internal unsafe static uint GetRecordCount(std.RecordList* @this)
	{
		checked
		{
			return (uint)((*(int*)((nint)@this + 4) - *(int*)@this) / 12);
		}
	}

	internal unsafe static void ReleaseRecordList(std.RecordList* _This)
	{
		DestroyAllRecords(_This);
	}

	internal unsafe static std.RecordList* ZeroRecordList(std.RecordList* _This)
	{
		*(int*)_This = 0;
		*(int*)((nint)_This + 4) = 0;
		*(int*)((nint)_This + 8) = 0;
		return _This;
	}

	/// <summary>
	/// Symbol lists hold 4-byte pointers, so element _Pos sits 4 * _Pos bytes after first.
	/// </summary>
	internal unsafe static CDWGSymbolItem** GetSymbolSlotAt(std.SymbolPointerList* @this, uint _Pos)
	{
		return (CDWGSymbolItem**)((int)(_Pos * 4u) + *(int*)@this);
	}

	/// <summary>
	/// Divides the byte span by 4 with a shift. For example, a span of 12 bytes gives 3 pointers.
	/// </summary>
	internal unsafe static uint GetSymbolCount(std.SymbolPointerList* @this)
	{
		return (uint)(*(int*)((nint)@this + 4) - *(int*)@this >> 2);
	}

	internal unsafe static PaddingBlock12* GetRecordPointerAt(std.RecordVector* _This, uint _Pos)
	{
		return (PaddingBlock12*)((int)(_Pos * 12u) + *(int*)_This);
	}

	internal unsafe static std.RecordVector** GetEndRecordSlot(std.RecordListHeader* _Left)
	{
		return (std.RecordVector**)((nint)_Left + 8);
	}

	internal unsafe static std.RecordVector** GetLastRecordSlot(std.RecordListHeader* _Left)
	{
		return (std.RecordVector**)((nint)_Left + 4);
	}

	internal unsafe static std.RecordVector** AsLastRecordSlot(std.RecordListHeader* @this)
	{
		return (std.RecordVector**)((nint)@this + 4);
	}

	internal unsafe static std.RecordVector** AsRecordSlot(std.RecordListHeader* _Left)
	{
		return (std.RecordVector**)_Left;
	}

	internal unsafe static std.RecordVector** AsRecordSlotAlt(std.RecordListHeader* @this)
	{
		return (std.RecordVector**)@this;
	}

	internal unsafe static std.RecordAllocator* AsRecordAllocCastAlt(std.RecordListHeader* _Left)
	{
		return (std.RecordAllocator*)_Left;
	}

	internal unsafe static std.RecordListHeader* ZeroRecordHeader(std.RecordListHeader* _Left)
	{
		*(int*)_Left = 0;
		*(int*)((nint)_Left + 4) = 0;
		*(int*)((nint)_Left + 8) = 0;
		return _Left;
	}

	internal unsafe static void ReserveRecordRange(std.RecordList* _This, std.RecordVector* _First, std.RecordVector* _Last)
	{
	}

	/// <summary>
	/// Tears down the whole list. Each record's own buffer is freed through DestroyRecord. The
	/// outer array is then released with its full capacity, and the header is zeroed. A list whose
	/// first pointer is null is left unchanged.
	/// </summary>
	internal unsafe static void DestroyAllRecords(std.RecordList* _This)
	{
		std.RecordVector* begin = *(std.RecordVector**)_This;
		if (begin != null)
		{
			std.RecordVector* end = *(std.RecordVector**)((nint)_This + 4);
			for (std.RecordVector* record = begin; record != end; record = (std.RecordVector*)((nint)record + 12))
			{
				DestroyRecord(record);
			}
			std.RecordVector* buffer = (std.RecordVector*)(*(int*)_This);
			// The count passed here is (end - first) / 12, the allocated capacity, not the number
			// of live records.
			FreeArray(buffer, (uint)((*(int*)((nint)_This + 8) - (int)buffer) / 12), 12u);
			*(int*)_This = 0;
			*(int*)((nint)_This + 4) = 0;
			*(int*)((nint)_This + 8) = 0;
		}
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsRecordInRange(std.RecordList* _This, std.RecordVector* _Ptr)
	{
		// Same half-open [first, last) test as IsPointerInRange, applied to a record list.
		return (nuint)_Ptr < (uint)(*(int*)((nint)_This + 4)) && (uint)(*(int*)_This) <= (nuint)_Ptr;
	}

	internal unsafe static CDWGSymbolItem*** GetSymbolItemSlot(std.SymbolListHeader* _This)
	{
		return (CDWGSymbolItem***)((nint)_This + 4);
	}

	internal unsafe static CDWGSymbolItem*** AsSymbolItemSlot(std.SymbolListHeader* _This)
	{
		return (CDWGSymbolItem***)_This;
	}

	internal unsafe static CDWGSymbolItem*** AsSymbolItemSlotAlt(std.SymbolListHeader* @this)
	{
		return (CDWGSymbolItem***)@this;
	}

	internal unsafe static std.RecordAllocator* AsAllocatorBaseCast(std.SymbolAllocatorBase* _This)
	{
		return (std.RecordAllocator*)_This;
	}

	internal unsafe static void DeleteRecordArray(std.RecordAllocator* __formal, std.RecordVector* _Ptr, uint _Count)
	{
		checked
		{
			FreeArray(_Ptr, _Count, 12u);
		}
	}

	internal unsafe static std.RecordAllocatorBase* AsAllocatorCast(std.RecordListHeader* _This)
	{
		return (std.RecordAllocatorBase*)_This;
	}

	internal unsafe static std.RecordAllocatorBase* AsAllocatorCastAlt(std.RecordListHeader* @this)
	{
		return (std.RecordAllocatorBase*)@this;
	}

	internal unsafe static void ReleaseRecordHeader(std.RecordListHeader* _This)
	{
	}

	/// <summary>
	/// Same growth rule as CalculateGrowthCapacity: grow by half, fall back to _Count past the
	/// limit, never below _Count. Here the whole computation is inside a checked block.
	/// </summary>
	internal unsafe static uint CalculateRecordGrowth(std.RecordList* _This, uint _Count)
	{
		checked
		{
			uint result = (uint)((*(int*)((nint)_This + 8) - *(int*)_This) / 12);
			uint growth = result >> 1;
			uint grown;
			if (357913941 - growth < result)
			{
				grown = 0u;
			}
			else
			{
				grown = growth + result;
			}
			result = grown;
			uint capacity;
			if (result >= _Count)
			{
				capacity = result;
			}
			else
			{
				capacity = _Count;
			}
			result = capacity;
			return result;
		}
	}

	/// <summary>
	/// Destroys each record in the half-open range [_First, _Last), stepping 12 bytes at a time.
	/// Equal pointers destroy nothing. The list header itself is not changed.
	/// </summary>
	internal unsafe static void DestroyRecordListRange(std.RecordList* _This, std.RecordVector* _First, std.RecordVector* _Last)
	{
		for (std.RecordVector* ptr = _First; ptr != _Last; ptr = (std.RecordVector*)((nint)ptr + 12))
		{
			DestroyRecord(ptr);
		}
	}

	internal unsafe static uint GetMaxRecordCount(std.RecordList* _This)
	{
		return 357913941u;
	}

	/// <summary>
	/// Free record slots are (end - last) / 12.
	/// </summary>
	internal unsafe static uint GetFreeRecordCount(std.RecordList* _This)
	{
		checked
		{
			return (uint)((*(int*)((nint)_This + 8) - *(int*)((nint)_This + 4)) / 12);
		}
	}

	internal unsafe static std.SymbolListProxy* AsSymbolProxyCast(std.SymbolListHeader* _This)
	{
		return (std.SymbolListProxy*)_This;
	}

	internal unsafe static std.SymbolListProxy* AsSymbolProxyCastAlt(std.SymbolListHeader* @this)
	{
		return (std.SymbolListProxy*)@this;
	}

	internal unsafe static std.RecordAllocatorBase* AsRecordAllocatorBaseCast(std.SymbolAllocatorBase* _This)
	{
		return (std.RecordAllocatorBase*)_This;
	}

	internal unsafe static std.RecordAllocatorBase* AsRecordAllocatorBaseCastAlt(std.SymbolAllocatorBase* @this)
	{
		return (std.RecordAllocatorBase*)@this;
	}

	internal unsafe static uint GetMaxRecordAllocCount(std.RecordAllocator* __formal, std.NilTag _Nil_arg)
	{
		return 357913941u;
	}

	/// <summary>
	/// Asks AllocateArray for _Count records of 12 bytes each. The allocator argument is not read.
	/// </summary>
	internal unsafe static std.RecordVector* AllocateRecordBuffer(std.RecordAllocator* _This, uint _Count)
	{
		checked
		{
			return (std.RecordVector*)AllocateArray(_Count, 12u, true);
		}
	}

	internal unsafe static std.RecordVector** GetRecordEndSlotAlt(std.RecordListHeader* @this)
	{
		return (std.RecordVector**)((nint)@this + 8);
	}

	internal unsafe static std.RecordAllocator* AsRecordAllocCast(std.RecordListHeader* @this)
	{
		return (std.RecordAllocator*)@this;
	}

	internal unsafe static uint GetRecordCapacity(std.RecordList* _Left)
	{
		checked
		{
			return (uint)((*(int*)((nint)_Left + 8) - *(int*)_Left) / 12);
		}
	}

	internal unsafe static void DeleteRecordArrayWithRecordVectorAllocator(std.RecordVectorAllocator* __formal, std.RecordVector* _Ptr, uint _Count)
	{
		checked
		{
			FreeArray(_Ptr, _Count, 12u);
		}
	}

	internal unsafe static std.SymbolListProxy* AsSymbolProxyCast(std.BofAllocator* _This)
	{
		return (std.SymbolListProxy*)_This;
	}

	internal unsafe static std.SymbolListProxy* AsSymbolProxyCastAlt(std.BofAllocator* @this)
	{
		return (std.SymbolListProxy*)@this;
	}

	internal unsafe static std.RecordAllocator* AsAllocatorBaseCastAlt(std.SymbolAllocatorBase* @this)
	{
		return (std.RecordAllocator*)@this;
	}

	internal unsafe static uint GetMaxRecordVectorAllocatorCount(std.RecordVectorAllocator* __formal)
	{
		return 357913941u;
	}

	internal unsafe static std.RecordVector* AllocateRecordsWithRecordVectorAllocator(std.RecordVectorAllocator* _This, uint _Count)
	{
		checked
		{
			return (std.RecordVector*)AllocateArray(_Count, 12u, true);
		}
	}

	internal unsafe static uint GetMaxRecordVectorAllocatorCountAlt(std.RecordVectorAllocator* _This)
	{
		return 357913941u;
	}

	internal unsafe static std.RecordVector* ForwardRecord(std.RecordVector* _Val)
	{
		return _Val;
	}

	internal unsafe static std.RecordVector* ForwardRecordPointer(std.RecordVector* _Ptr)
	{
		return _Ptr;
	}

	/// <summary>
	/// Copy-constructs a record through CopyConstructRecord at _Ptr. A null _Ptr is skipped without error.
	/// </summary>
	internal unsafe static void ConstructRecordAt(std.RecordAllocator* __formal, std.RecordVector* _Ptr, std.RecordVector* cVal)
	{
		std.RecordVector* ptr = _Ptr;
		bool cleanup = false;
		try
		{
			if (_Ptr != null)
			{
				CopyConstructRecord(_Ptr, cVal);
			}
			cleanup = true;
		}
		finally
		{
			if (!cleanup)
			{
				delete(ptr, _Ptr);
			}
		}
	}

	/// <summary>
	/// Same steps as ConstructRecordAt.
	/// </summary>
	internal unsafe static void ConstructRecordAtAlt(std.RecordAllocator* __formal, std.RecordVector* _Ptr, std.RecordVector* cVal)
	{
		std.RecordVector* ptr = _Ptr;
		bool cleanup = false;
		try
		{
			if (_Ptr != null)
			{
				CopyConstructRecord(_Ptr, cVal);
			}
			cleanup = true;
		}
		finally
		{
			if (!cleanup)
			{
				delete(ptr, _Ptr);
			}
		}
	}

	internal unsafe static std.SymbolAllocatorBase* ZeroSymbolAllocatorBase(std.SymbolAllocatorBase* _This, std._Zero_then_variadic_args_t _Zero)
	{
		*(int*)_This = 0;
		*(int*)((nint)_This + 4) = 0;
		*(int*)((nint)_This + 8) = 0;
		return _This;
	}

	/// <summary>
	/// Copies [_Firstarg, _Lastarg) into uninitialized storage at _Where through
	/// UninitializedCopyRecords and returns its result. The list is passed only as the allocator,
	/// so its pointers are not moved here.
	/// </summary>
	internal unsafe static std.RecordVector* InsertRecordRange(std.RecordList* _This, std.RecordVector* _Firstarg, std.RecordVector* _Lastarg, std.RecordVector* _Where)
	{
		return UninitializedCopyRecords(_Firstarg, _Lastarg, _Where, (std.RecordAllocator*)_This);
	}

	/// <summary>
	/// Destroys every record in [_First, _Last). The allocator argument is not read.
	/// </summary>
	internal unsafe static void DestroyRecordsRange(std.RecordVector* _First, std.RecordVector* _Last, std.RecordAllocator* _Al)
	{
		for (std.RecordVector* ptr = _First; ptr != _Last; ptr = (std.RecordVector*)((nint)ptr + 12))
		{
			DestroyRecord(ptr);
		}
	}

	internal unsafe static std.RecordAllocatorBase* ZeroRecordAllocatorBase(std.RecordAllocatorBase* _This)
	{
		*(int*)_This = 0;
		*(int*)((nint)_This + 4) = 0;
		*(int*)((nint)_This + 8) = 0;
		return _This;
	}

	internal unsafe static std.RecordAllocator* ForwardRecordAllocator(std.RecordAllocator* _This)
	{
		return _This;
	}

	internal unsafe static std.RecordVectorAllocator* ForwardRecordVectorAllocator(std.RecordVectorAllocator* _This)
	{
		return _This;
	}

	internal unsafe static std.RecordVector* ForwardRecordArg(std.RecordVector* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Same steps as ConstructRecordAt, with the allocator argument not read.
	/// </summary>
	internal unsafe static void ConstructRecordWithRecordVectorAllocator(std.RecordVectorAllocator* __formal, std.RecordVector* _Ptr, std.RecordVector* cVal)
	{
		std.RecordVector* ptr = _Ptr;
		bool cleanup = false;
		try
		{
			if (_Ptr != null)
			{
				CopyConstructRecord(_Ptr, cVal);
			}
			cleanup = true;
		}
		finally
		{
			if (!cleanup)
			{
				delete(ptr, _Ptr);
			}
		}
	}

	internal unsafe static std.RecordVector* ForwardRecordArgAlt(std.RecordVector* _Val)
	{
		return _Val;
	}

	internal unsafe static void ConstructRecordWithRecordVectorAllocatorAlt(std.RecordVectorAllocator* __formal, std.RecordVector* _Ptr, std.RecordVector* cVal)
	{
		std.RecordVector* ptr = _Ptr;
		bool cleanup = false;
		try
		{
			if (_Ptr != null)
			{
				CopyConstructRecord(_Ptr, cVal);
			}
			cleanup = true;
		}
		finally
		{
			if (!cleanup)
			{
				delete(ptr, _Ptr);
			}
		}
	}

	/// <summary>
	/// Same effect as the three-argument overload, written as a while loop that advances _First
	/// itself.
	/// </summary>
	internal unsafe static void DestroyRecordsRange(std.RecordVector* _First, std.RecordVector* _Last, std.RecordAllocator* _Al, std.AllocatorTag2 _Default_construction)
	{
		while (_First != _Last)
		{
			DestroyRecord(_First);
			_First = (std.RecordVector*)((nint)_First + 12);
		}
	}

	internal unsafe static void ConstructRecordWithRecordVectorAllocatorThird(std.RecordVectorAllocator* __formal, std.RecordVector* _Ptr, std.RecordVector* cVal)
	{
		std.RecordVector* ptr = _Ptr;
		bool cleanup = false;
		try
		{
			if (_Ptr != null)
			{
				CopyConstructRecord(_Ptr, cVal);
			}
			cleanup = true;
		}
		finally
		{
			if (!cleanup)
			{
				delete(ptr, _Ptr);
			}
		}
	}

	internal unsafe static void ConstructRecordWithRecordVectorAllocatorFourth(std.RecordVectorAllocator* __formal, std.RecordVector* _Ptr, std.RecordVector* cVal)
	{
		std.RecordVector* ptr = _Ptr;
		bool cleanup = false;
		try
		{
			if (_Ptr != null)
			{
				CopyConstructRecord(_Ptr, cVal);
			}
			cleanup = true;
		}
		finally
		{
			if (!cleanup)
			{
				delete(ptr, _Ptr);
			}
		}
	}

	internal unsafe static std.RecordVector* ForwardRecordSource(std.RecordVector* _Src)
	{
		return _Src;
	}

	/// <summary>
	/// Stores the record address as a 32-bit value and returns the destination slot.
	/// </summary>
	internal unsafe static std.RecordVector** StoreRecordPointer(std.RecordVector** _Dest, std.RecordVector* _Src)
	{
		*(int*)_Dest = (int)_Src;
		return _Dest;
	}

	/// <summary>
	/// Frees the buffer owned by the record at _Ptr through DestroyRecord. The allocator argument
	/// is not read.
	/// </summary>
	internal unsafe static void DestroyRecordPtr(std.RecordAllocator* __formal, std.RecordVector* _Ptr)
	{
		DestroyRecord(_Ptr);
	}

	internal unsafe static void DestroyRecordPtrWithRecordVectorAllocator(std.RecordVectorAllocator* __formal, std.RecordVector* _Ptr)
	{
		DestroyRecord(_Ptr);
	}

	internal unsafe static std.RecordVector* ForwardRecordArgR(std.RecordVector* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Moves cVal's three pointers into _Ptr through MoveRecord, which leaves cVal empty. A null
	/// _Ptr skips the move, so cVal keeps its buffer.
	/// </summary>
	internal unsafe static void AssignRecordIfNotNull(std.RecordAllocator* __formal, std.RecordVector* _Ptr, std.RecordVector* cVal)
	{
		if (_Ptr != null)
		{
			MoveRecord(_Ptr, cVal);
		}
	}

	internal unsafe static void DestroyRecordPtrWithRecordVectorAllocatorAlt(std.RecordVectorAllocator* __formal, std.RecordVector* _Ptr)
	{
		DestroyRecord(_Ptr);
	}

	/// <summary>
	/// First frees the record's element buffer. Then, only when bit 0 of reserved is set, it
	/// deletes the 12-byte header itself. The pointer is returned in both cases.
	/// </summary>
	internal unsafe static void* ReleaseRecordsAndFree(std.RecordVector* _This, uint reserved)
	{
		DestroyRecord(_This);
		if ((reserved & 1) != 0)
		{
			checked
			{
				delete(_This, 12u);
			}
		}
		return _This;
	}

	internal unsafe static std.RecordVector* ForwardRecordArgV(std.RecordVector* _Val)
	{
		return _Val;
	}

	internal unsafe static void AssignRecordWithRecordVectorAllocatorIfNotNull(std.RecordVectorAllocator* __formal, std.RecordVector* _Ptr, std.RecordVector* cVal)
	{
		if (_Ptr != null)
		{
			MoveRecord(_Ptr, cVal);
		}
	}

	internal unsafe static void AssignRecordWithRecordVectorAllocatorIfNotNullAlt(std.RecordVectorAllocator* __formal, std.RecordVector* _Ptr, std.RecordVector* cVal)
	{
		if (_Ptr != null)
		{
			MoveRecord(_Ptr, cVal);
		}
	}

	/// <summary>
	/// Takes over _Right's buffer by copying its three pointers, then zeroes _Right. A later
	/// DestroyRecord on _Right therefore frees nothing, and the buffer has a single owner.
	/// </summary>
	internal unsafe static std.RecordVector* MoveRecord(std.RecordVector* _This, std.RecordVector* _Right)
	{
		*(int*)_This = *(int*)_Right;
		*(int*)((nint)_This + 4) = *(int*)((nint)_Right + 4);
		*(int*)((nint)_This + 8) = *(int*)((nint)_Right + 8);
		*(int*)_Right = 0;
		*(int*)((nint)_Right + 4) = 0;
		*(int*)((nint)_Right + 8) = 0;
		return _This;
	}

	/// <summary>
	/// Same transfer as MoveRecord, without returning the destination.
	/// </summary>
	internal unsafe static void MoveRecordTagged(std.RecordVector* _This, std.RecordVector* _Right, std.AllocatorTag _Default_construction)
	{
		*(int*)_This = *(int*)_Right;
		*(int*)((nint)_This + 4) = *(int*)((nint)_Right + 4);
		*(int*)((nint)_This + 8) = *(int*)((nint)_Right + 8);
		*(int*)_Right = 0;
		*(int*)((nint)_Right + 4) = 0;
		*(int*)((nint)_Right + 8) = 0;
	}

	internal unsafe static void ResetPointerBuffers(std.PointerBuffer* _This, std.PointerBuffer* _Right)
	{
	}

	internal unsafe static void SwapContainerBases(std._Container_base0* _This, std._Container_base0* _Right)
	{
	}

	/// <summary>
	/// A record is empty when first equals last. A zeroed header counts as empty.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsRecordEmpty(std.RecordVector* __formal)
	{
		return *(int*)__formal == *(int*)((nint)__formal + 4);
	}
}
