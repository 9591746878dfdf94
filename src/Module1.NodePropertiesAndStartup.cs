/*
 * Reads and writes fields of native structures at fixed byte offsets, and also drives the managed
 * side of module load and unload. ApplyNodeProperties finds a CAD node through
 * JalreRexCtrl_GetNodeByIndex, converts each dictionary pair into two caller-supplied narrow
 * strings, and passes their character pointers to BstNode_SetProperty. The vector helpers treat
 * each storage as three 4-byte slots (first, last, end), zero them, or free the buffer through
 * FreeArray using element sizes 4 or 16. LoadModuleOrThrow records a load-error message in a GC
 * handle, increments AllDomains_Count and initializes. OnProcessUnload and HandleUnloadFailure
 * decrement that count and call DefaultDomain_Uninitialize only when it reaches zero.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;
using CrtImplementationDetails;
using std;

internal partial class Module1
{
	/// <summary>
	/// Reads the 64-bit value at offset 8 and adds one. ResetToEmpty stores -1 there, so a freshly
	/// reset header gives 0.
	/// </summary>
	internal static unsafe long GetCountPlusOne(ByteStorage* a)
	{
		return *(long*)((nint)a + 8) + 1L;
	}

	/// <summary>
	/// The slot at offset 16 is freed only when nonzero, but it is zeroed in every case, so a
	/// second call finds 0 and frees nothing.
	/// </summary>
	internal static unsafe void ReleaseBuffer(ByteStorage* a)
	{
		uint buffer = (uint)(*(int*)((nint)a + 16));
		if (buffer != 0)
		{
			FreeBuffer(buffer);
		}
		*(int*)((nint)a + 16) = 0;
	}

	/// <summary>
	/// Overwrites the buffer slot at offset 16 without freeing it, so any buffer it still holds
	/// must go through ReleaseBuffer first. It returns the same pointer so calls can be chained.
	/// </summary>
	internal static unsafe ByteStorage* ResetToEmpty(ByteStorage* a)
	{
		*(long*)a = 0L;
		*(int*)((nint)a + 16) = 0;
		*(long*)((nint)a + 8) = -1L;
		return a;
	}

	/// <summary>
	/// Same layout and arithmetic as the ByteStorage overload: the count is at offset 8 and -1 maps
	/// to 0.
	/// </summary>
	internal static unsafe long GetCountPlusOne(RefCountHeader* a)
	{
		return *(long*)((nint)a + 8) + 1L;
	}

	/// <summary>
	/// Same release rule as the ByteStorage overload: free only a nonzero slot, then always clear
	/// it.
	/// </summary>
	internal static unsafe void ReleaseBuffer(RefCountHeader* a)
	{
		uint buffer = (uint)(*(int*)((nint)a + 16));
		if (buffer != 0)
		{
			FreeBuffer(buffer);
		}
		*(int*)((nint)a + 16) = 0;
	}

	/// <summary>
	/// Same reset as the ByteStorage overload: the first field becomes 0, the buffer slot 0 and the
	/// count -1.
	/// </summary>
	internal static unsafe RefCountHeader* ResetToEmpty(RefCountHeader* a)
	{
		*(long*)a = 0L;
		*(int*)((nint)a + 16) = 0;
		*(long*)((nint)a + 8) = -1L;
		return a;
	}

	internal static unsafe void DisposePipe(SOPENGL_PIPE* a)
	{
	}

	/// <summary>
	/// Writes 1 into the three bytes at offsets 0, 1 and 2, then returns the same pointer.
	/// </summary>
	internal static unsafe FlagSet* SetAllFlagsTrue(FlagSet* a)
	{
		*(sbyte*)((nint)a + 2) = 1;
		*(sbyte*)((nint)a + 1) = 1;
		*(sbyte*)a = 1;
		return a;
	}

	internal static unsafe void ResetFlags(FlagSet* a)
	{
	}

	/// <summary>
	/// Returns null when the control has no node at the index or when the node's handle at offset
	/// 16 is zero. Otherwise it returns that handle reinterpreted as a BstNode pointer, and the
	/// switch on the int at offset 20 gives the same cast for every value.
	/// </summary>
	internal static unsafe BstNode* GetNodeHandle(JalreRexCtrl* pCtrl, int index)
	{
		CRMCad3DNode* cadNode = JalreRexCtrl_GetNodeByIndex(pCtrl, index);
		if (cadNode == null)
		{
			return null;
		}
		uint node = (uint)(*(int*)((nint)cadNode + 16));
		if (node == 0)
		{
			return null;
		}
		switch (*(int*)((nint)cadNode + 20))
		{
		default:
			return (BstNode*)node;
		case 2:
		case 3:
			return (BstNode*)node;
		}
	}

	/// <summary>
	/// strKey and strVal are scratch strings owned by the caller and reused for each pair, so on
	/// return they hold the last pair that was converted. Nothing is applied for a negative index,
	/// a null or empty dictionary, a missing node, or a zero node handle.
	/// </summary>
	internal static unsafe void ApplyNodeProperties(JalreRexCtrl* pCtrl, int index, Dictionary<string, string> property, [MarshalAs(UnmanagedType.U1)] bool recursive, NarrowStdString* strKey, NarrowStdString* strVal)
	{
		if (index < 0 || property == null || property.Count == 0)
		{
			return;
		}
		CRMCad3DNode* cadNode = JalreRexCtrl_GetNodeByIndex(pCtrl, index);
		if (cadNode == null)
		{
			return;
		}
		uint nodeAddress = (uint)(*(int*)((nint)cadNode + 16));
		if (nodeAddress == 0)
		{
			return;
		}
		BstNode* node;
		switch (*(int*)((nint)cadNode + 20))
		{
		default:
			node = (BstNode*)nodeAddress;
			break;
		case 2:
		case 3:
			node = (BstNode*)nodeAddress;
			break;
		}
		// Despite its pointer type, this only addresses the length field at offset 16 of strKey,
		// which the loop reads as an int after each key conversion.
		NarrowStdString* keyLength = (NarrowStdString*)((nint)strKey + 16);
		foreach (KeyValuePair<string, string> item in property)
		{
			MarshalToNarrowString(item.Key, strKey);
			// A key that converts to zero characters is skipped before its value is converted, so
			// an empty key never reaches BstNode_SetProperty.
			if (*(int*)keyLength == 0)
			{
				continue;
			}
			MarshalToNarrowString(item.Value, strVal);
			sbyte* pszVal;
			// A capacity of 16 or more at offset 20 means the characters live in a heap buffer
			// whose address is stored at offset 0. Below that they sit inline in the string
			// object, so a 10-character value with capacity 15 uses the string's own bytes.
			if (*(uint*)((nint)strVal + 20) >= 16u)
			{
				pszVal = (sbyte*)(*(int*)strVal);
			}
			else
			{
				pszVal = (sbyte*)strVal;
			}
			sbyte* pszKey;
			// The same inline-or-heap rule is applied to the key. Both pointers are taken only
			// after both conversions are done, so neither conversion can move the other's
			// characters.
			if (*(uint*)((nint)strKey + 20) >= 16u)
			{
				pszKey = (sbyte*)(*(int*)strKey);
			}
			else
			{
				pszKey = (sbyte*)strKey;
			}
			// Both pointers refer to storage inside strKey and strVal, so they are valid only
			// until the next iteration converts new text into those strings.
			BstNode_SetProperty(node, pszKey, pszVal, recursive, false, 65535);
		}
	}

	internal static unsafe void DestroyVector(EntityPointerVector* a)
	{
		FreeVectorStorage(a);
	}

	/// <summary>
	/// Zeroes the first, last and end slots, giving an empty vector with no buffer;
	/// FreeVectorStorage then sees a null first slot and frees nothing.
	/// </summary>
	internal static unsafe EntityPointerVector* InitVector(EntityPointerVector* a)
	{
		*(int*)a = 0;
		*(int*)((nint)a + 4) = 0;
		*(int*)((nint)a + 8) = 0;
		return a;
	}

	/// <summary>
	/// Copies the first pointer into the last slot, which empties the range while keeping the
	/// allocation and its end slot.
	/// </summary>
	internal static unsafe void ResetIteratorEnd(MovableValue12* a)
	{
		*(int*)((nint)a + 4) = *(int*)a;
	}

	internal static unsafe void ResetIteratorEnd(PropKeyValueVector* a)
	{
		*(int*)((nint)a + 4) = *(int*)a;
	}

	/// <summary>
	/// The element address is first + _Pos * 16, so position 3 is 48 bytes past the first slot's
	/// address. _Pos must be below the element count.
	/// </summary>
	internal static unsafe BstProperty.PropKeyValue* GetElementAt(PropKeyValueVector* a, uint _Pos)
	{
		return (BstProperty.PropKeyValue*)((int)(_Pos * 16u) + *(int*)a);
	}

	internal static unsafe void FreePropertyBuffer(PropKeyValueVector* a)
	{
		FreePropertyStorage(a);
	}

	internal static unsafe PropKeyValueVector* InitPropertyVector(PropKeyValueVector* a)
	{
		*(int*)a = 0;
		*(int*)((nint)a + 4) = 0;
		*(int*)((nint)a + 8) = 0;
		return a;
	}

	/// <summary>
	/// The storage keeps first at offset 0, last at 4 and end at 8. This helper and the two that
	/// follow return the address of one slot so callers can write it.
	/// </summary>
	internal static unsafe BstProperty.PropKeyValue** GetLastPointerRef(PropKeyValueVectorStorage* a)
	{
		return (BstProperty.PropKeyValue**)((nint)a + 4);
	}

	internal static unsafe BstProperty.PropKeyValue** GetFirstPointerRef(PropKeyValueVectorStorage* a)
	{
		return (BstProperty.PropKeyValue**)a;
	}

	internal static unsafe void ClearPointerVector(PropKeyValueVectorStorage* a)
	{
	}

	internal static unsafe PropKeyValueVectorStorage* InitPointerVector(PropKeyValueVectorStorage* a)
	{
		*(int*)a = 0;
		*(int*)((nint)a + 4) = 0;
		*(int*)((nint)a + 8) = 0;
		return a;
	}

	internal static unsafe EntityPointerVectorStorage* InitEntityVector(EntityPointerVectorStorage* a)
	{
		*(int*)a = 0;
		*(int*)((nint)a + 4) = 0;
		*(int*)((nint)a + 8) = 0;
		return a;
	}

	/// <summary>
	/// The capacity in elements is (end - first) &gt;&gt; 2, because each element is a 4-byte
	/// pointer: first 0x1000 and end 0x1020 span 32 bytes, so 8 elements are passed to FreeArray.
	/// All three slots are then cleared, so a repeated call sees a null buffer.
	/// </summary>
	internal static unsafe void FreeVectorStorage(EntityPointerVector* a)
	{
		void* buffer = (void*)(*(int*)a);
		if (buffer != null)
		{
			FreeArray(buffer, (uint)((int)(*(uint*)((nint)a + 8) - (uint)buffer) >> 2), 4u);
			*(int*)a = 0;
			*(int*)((nint)a + 4) = 0;
			*(int*)((nint)a + 8) = 0;
		}
	}

	/// <summary>
	/// Same as FreeVectorStorage with 16-byte elements: a 48-byte span between first and end gives
	/// (48 &gt;&gt; 4) = 3 elements passed to FreeArray.
	/// </summary>
	internal static unsafe void FreePropertyStorage(PropKeyValueVector* a)
	{
		void* buffer = (void*)(*(int*)a);
		if (buffer != null)
		{
			FreeArray(buffer, (uint)((int)(*(uint*)((nint)a + 8) - (uint)buffer) >> 4), 16u);
			*(int*)a = 0;
			*(int*)((nint)a + 4) = 0;
			*(int*)((nint)a + 8) = 0;
		}
	}

	internal static unsafe void DestroyPropertyRange(PropKeyValueVector* a, BstProperty.PropKeyValue* _First, BstProperty.PropKeyValue* _Last)
	{
	}

	/// <summary>
	/// _Count is in elements; FreeArray receives 16 as the element size, matching the stride
	/// GetElementAt uses.
	/// </summary>
	internal static unsafe void DeallocatePropertyBlock(PropKeyValueAllocator* a, BstProperty.PropKeyValue* _Ptr, uint _Count)
	{
		FreeArray(_Ptr, _Count, 16u);
	}

	internal static unsafe BstProperty.PropKeyValue** GetEndPointerRef(PropKeyValueVectorStorage* a)
	{
		return (BstProperty.PropKeyValue**)((nint)a + 8);
	}

	/// <summary>
	/// Views and allocators share the address of the storage because the storage begins with the
	/// three pointer slots; only the pointer type changes.
	/// </summary>
	internal static unsafe PropKeyValueVectorView* CastToBase(PropKeyValueVectorStorage* a)
	{
		return (PropKeyValueVectorView*)a;
	}

	internal static unsafe PropKeyValueAllocator* CastToAllocator(PropKeyValueVectorStorage* a)
	{
		return (PropKeyValueAllocator*)a;
	}

	/// <summary>
	/// _Count is in elements, and each element is a 4-byte entity pointer.
	/// </summary>
	internal static unsafe void DeallocateEntityBlock(EntityPointerAllocator* a, BstEntity** _Ptr, uint _Count)
	{
		FreeArray(_Ptr, _Count, 4u);
	}

	internal static unsafe BstEntity*** GetEntityEndRef(EntityPointerVectorStorage* a)
	{
		return (BstEntity***)((nint)a + 8);
	}

	internal static unsafe EntityPointerAllocator* CastToEntityAllocator(EntityPointerVectorStorage* a)
	{
		return (EntityPointerAllocator*)a;
	}

	internal static unsafe void ResetEntityVector(EntityPointerVectorStorage* a)
	{
	}

	internal static unsafe void DestroyEntityRange(EntityPointerVector* a, BstEntity** _First, BstEntity** _Last)
	{
	}

	internal static unsafe PropKeyValueVectorView* CastToBase(PropKeyValueVectorCompressedPair* a)
	{
		return (PropKeyValueVectorView*)a;
	}

	internal static unsafe PropKeyValueAllocator* CastToAllocator(PropKeyValueVectorCompressedPair* a)
	{
		return (PropKeyValueAllocator*)a;
	}

	internal static unsafe EntityPointerAllocator* CastToEntityAllocator(EntityPointerVectorCompressedPair* a)
	{
		return (EntityPointerAllocator*)a;
	}

	internal static unsafe void DeallocateEntityBlock(EntityPointerAllocatorBase* a, BstEntity** _Ptr, uint _Count)
	{
		FreeArray(_Ptr, _Count, 4u);
	}

	internal static unsafe void DeallocatePropertyBlock(PropKeyValueAllocatorBase* a, BstProperty.PropKeyValue* _Ptr, uint _Count)
	{
		FreeArray(_Ptr, _Count, 16u);
	}

	/// <summary>
	/// The tag argument only selects this overload; the three slots are zeroed just as in
	/// InitPointerVector.
	/// </summary>
	internal static unsafe PropKeyValueVectorCompressedPair* InitZeroVector(PropKeyValueVectorCompressedPair* a, _Zero_then_variadic_args_t tag)
	{
		*(int*)a = 0;
		*(int*)((nint)a + 4) = 0;
		*(int*)((nint)a + 8) = 0;
		return a;
	}

	internal static unsafe EntityPointerVectorCompressedPair* InitZeroEntityVector(EntityPointerVectorCompressedPair* a, _Zero_then_variadic_args_t tag)
	{
		*(int*)a = 0;
		*(int*)((nint)a + 4) = 0;
		*(int*)((nint)a + 8) = 0;
		return a;
	}

	internal static unsafe void DestroyPropertyRange(BstProperty.PropKeyValue* _First, BstProperty.PropKeyValue* _Last, PropKeyValueAllocator* _Al)
	{
	}

	internal static unsafe void DestroyEntityRange(BstEntity** _First, BstEntity** _Last, EntityPointerAllocator* _Al)
	{
	}

	internal static unsafe PropKeyValueVectorView* InitPropertyBase(PropKeyValueVectorView* a)
	{
		*(int*)a = 0;
		*(int*)((nint)a + 4) = 0;
		*(int*)((nint)a + 8) = 0;
		return a;
	}

	internal static unsafe PropKeyValueAllocator* CastAllocator(PropKeyValueAllocator* a)
	{
		return a;
	}

	internal static unsafe EntityPointerVectorView* InitVectorBase(EntityPointerVectorView* a)
	{
		*(int*)a = 0;
		*(int*)((nint)a + 4) = 0;
		*(int*)((nint)a + 8) = 0;
		return a;
	}

	internal static unsafe EntityPointerAllocator* PassThroughAllocator(EntityPointerAllocator* a)
	{
		return a;
	}

	internal static unsafe EntityPointerAllocatorBase* PassThroughAllocator(EntityPointerAllocatorBase* a)
	{
		return a;
	}

	internal static unsafe PropKeyValueAllocatorBase* PassThroughAllocator(PropKeyValueAllocatorBase* a)
	{
		return a;
	}

	internal static unsafe void MoveConstructPropertyRange(BstProperty.PropKeyValue* first, BstProperty.PropKeyValue* last, PropKeyValueAllocator* allocator, AllocatorTag tag)
	{
	}

	internal static unsafe void MoveConstructEntityRange(BstEntity** first, BstEntity** last, EntityPointerAllocator* allocator, AllocatorTag tag)
	{
	}

	/// <summary>
	/// Reads the size field at offset 16, the same field ApplyNodeProperties checks to skip empty
	/// keys.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsEmptyString(NarrowStdString* a)
	{
		return *(int*)((nint)a + 16) == 0;
	}

	internal static unsafe void ResizeString(NarrowStdString* a, uint _Newsize)
	{
		ResizeNarrowString(a, _Newsize, 0);
	}

	internal static unsafe acv* CopyAssign(acv* a, acv* _Right)
	{
		return a;
	}

	internal static unsafe void SwapStrings(acv* _Left, acv* _Right, AllocatorTag tag)
	{
	}

	internal static unsafe void SwapStrings(acv* _Left, acv* _Right)
	{
	}

	internal static unsafe void ConstructStringFrom(zh* a, acv* _Al)
	{
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsSameIterator(ahc* left, ahc* right)
	{
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsStringEqual(acv* _Left, acv* _Right)
	{
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsStringNotEqual(acv* _Left, acv* _Right)
	{
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsSameIndex(NarrowStdStringConstIterator* a, NarrowStdStringConstIterator* _Right)
	{
		// Two iterators are equal when their stored ints, the character positions they point at,
		// match.
		return *(int*)a == *(int*)_Right;
	}

	/// <summary>
	/// The sign of the difference gives the order: positions 0x1010 and 0x1000 give 16, so the left
	/// iterator is further along.
	/// </summary>
	internal static unsafe int CompareIndex(NarrowStdStringIterator* a, NarrowStdStringConstIterator* _Right)
	{
		return *(int*)a - *(int*)_Right;
	}

	internal static unsafe void AssignIndex(NarrowStdStringConstIterator* a, NarrowStdStringConstIterator* other)
	{
	}

	internal static unsafe int CompareIndexValues(NarrowStdStringConstIterator* a, NarrowStdStringConstIterator* _Right)
	{
		return *(int*)a - *(int*)_Right;
	}

	/// <summary>
	/// Writes into b the address one past the last character: the start (heap or inline, by the
	/// capacity at offset 20) plus the size at offset 16. For an inline string of size 5 at address
	/// A, b holds A + 5.
	/// </summary>
	internal static unsafe NarrowStdStringIterator* GetStringData(NarrowStdString* a, NarrowStdStringIterator* b)
	{
		sbyte* data;
		if (*(uint*)((nint)a + 20) >= 16u)
		{
			data = (sbyte*)(*(int*)a);
		}
		else
		{
			data = (sbyte*)a;
		}
		*(int*)b = (int)(*(int*)((nint)a + 16) + (nint)data);
		return b;
	}

	/// <summary>
	/// Self-assignment is detected by comparing the two addresses, not the contents.
	/// </summary>
	internal static unsafe NarrowStdString* AssignString(NarrowStdString* a, NarrowStdString* _Right)
	{
		// A self-assignment check, because TidyNarrowString clears the target before CopyNarrowString copies from the
		// right-hand side.
		if (a != _Right)
		{
			TidyNarrowString(a, true, 0u);
			CopyNarrowString(a, _Right);
		}
		return a;
	}

	/// <summary>
	/// Copies one byte at offset 0, two 3-float groups at offsets 4 and 16, three 4-float colors at
	/// offsets 28, 44 and 60, and two floats at 76 and 80. Each group is skipped when target and
	/// source share an address, so copying an object onto itself leaves it as it was.
	/// </summary>
	internal static unsafe SHADERLIGHTOPTION* CopyShaderLightOption(SHADERLIGHTOPTION* a, SHADERLIGHTOPTION* other)
	{
		*(byte*)a = *(byte*)other;
		float* source = (float*)((nint)other + 4);
		float* target = (float*)((nint)a + 4);
		if (target != source)
		{
			*target = *source;
			*(float*)((nint)target + 4) = *(float*)((nint)source + 4);
			*(float*)((nint)target + 8) = *(float*)((nint)source + 8);
		}
		float* source2 = (float*)((nint)other + 16);
		float* target2 = (float*)((nint)a + 16);
		if (target2 != source2)
		{
			*target2 = *source2;
			*(float*)((nint)target2 + 4) = *(float*)((nint)source2 + 4);
			*(float*)((nint)target2 + 8) = *(float*)((nint)source2 + 8);
		}
		Color4f* source3 = (Color4f*)((nint)other + 28);
		Color4f* target3 = (Color4f*)((nint)a + 28);
		if (target3 != source3)
		{
			*(float*)target3 = *(float*)source3;
			*(float*)((nint)target3 + 4) = *(float*)((nint)source3 + 4);
			*(float*)((nint)target3 + 8) = *(float*)((nint)source3 + 8);
			*(float*)((nint)target3 + 12) = *(float*)((nint)source3 + 12);
		}
		Color4f* source4 = (Color4f*)((nint)other + 44);
		Color4f* target4 = (Color4f*)((nint)a + 44);
		if (target4 != source4)
		{
			*(float*)target4 = *(float*)source4;
			*(float*)((nint)target4 + 4) = *(float*)((nint)source4 + 4);
			*(float*)((nint)target4 + 8) = *(float*)((nint)source4 + 8);
			*(float*)((nint)target4 + 12) = *(float*)((nint)source4 + 12);
		}
		Color4f* source5 = (Color4f*)((nint)other + 60);
		Color4f* target5 = (Color4f*)((nint)a + 60);
		if (target5 != source5)
		{
			*(float*)target5 = *(float*)source5;
			*(float*)((nint)target5 + 4) = *(float*)((nint)source5 + 4);
			*(float*)((nint)target5 + 8) = *(float*)((nint)source5 + 8);
			*(float*)((nint)target5 + 12) = *(float*)((nint)source5 + 12);
		}
		*(float*)((nint)a + 76) = *(float*)((nint)other + 76);
		*(float*)((nint)a + 80) = *(float*)((nint)other + 80);
		return a;
	}

	internal static unsafe void ResetCameraInfo(SCAD3DINTERFACE2_CAMERA_INFO* a)
	{
	}

	internal static unsafe void ResetCameraBackup(SOPENGLCAMERA_BACKKUP* a)
	{
	}

	/// <summary>
	/// Starts from identity, then sets floats 0 and 5 to cos(angle), float 1 to -sin(angle) and
	/// float 4 to sin(angle); the angle is in radians. For angle π/2, floats 0 and 5 become about
	/// 0, float 1 becomes -1 and float 4 becomes 1.
	/// </summary>
	internal static unsafe void SetRotationMatrix(Matrix4f* a, float angle)
	{
		SetIdentityMatrix(a);
		*(float*)a = (float)Math.Cos(angle);
		float sine = (float)Math.Sin(angle);
		*(float*)((nint)a + 16) = sine;
		*(float*)((nint)a + 4) = 0f - sine;
		*(float*)((nint)a + 20) = (float)Math.Cos(angle);
	}

	/// <summary>
	/// Writes floats 12, 13 and 14 and leaves the other thirteen as they were, so it can follow
	/// SetRotationMatrix without undoing the rotation.
	/// </summary>
	internal static unsafe void SetTranslation(Matrix4f* a, float x, float y, float z)
	{
		*(float*)((nint)a + 48) = x;
		*(float*)((nint)a + 52) = y;
		*(float*)((nint)a + 56) = z;
	}

	/// <summary>
	/// A zero divisor leaves the vector unchanged instead of filling it with infinities or NaN. For
	/// example, (2, 4, 6) divided by 2 becomes (1, 2, 3).
	/// </summary>
	internal static unsafe PaddingBlock12* DivideVector(PaddingBlock12* vector, float divisor)
	{
		if (divisor != 0f)
		{
			*(float*)vector = *(float*)vector / divisor;
			*(float*)((nint)vector + 4) = *(float*)((nint)vector + 4) / divisor;
			*(float*)((nint)vector + 8) = *(float*)((nint)vector + 8) / divisor;
		}
		return vector;
	}

	/// <summary>
	/// Expands by cofactors along floats 0, 4, 8 and 12, reusing six 2x2 minors of the last two
	/// columns of elements. The minors are computed in double and only the final sum is rounded to
	/// float. For the identity matrix, minorA is 1 and the other minors are 0, so the result is 1.
	/// </summary>
	internal static unsafe float ComputeDeterminant(Matrix4f* a, float* pMat)
	{
		double minorA = (double)pMat[10] * pMat[15] - (double)pMat[11] * pMat[14];
		double minorB = (double)pMat[6] * pMat[15] - (double)pMat[7] * pMat[14];
		double minorC = (double)pMat[6] * pMat[11] - (double)pMat[7] * pMat[10];
		double minorD = (double)pMat[2] * pMat[15] - (double)pMat[3] * pMat[14];
		double minorE = (double)pMat[2] * pMat[11] - (double)pMat[3] * pMat[10];
		double minorF = (double)pMat[2] * pMat[7] - (double)pMat[3] * pMat[6];
		return (float)((pMat[5] * minorA - pMat[9] * minorB + pMat[13] * minorC) * pMat[0]
			- (pMat[1] * minorA - pMat[9] * minorD + pMat[13] * minorE) * pMat[4]
			+ (pMat[1] * minorB - pMat[5] * minorD + pMat[13] * minorF) * pMat[8]
			- (pMat[1] * minorC - pMat[5] * minorE + pMat[9] * minorF) * pMat[12]);
	}

	/// <summary>
	/// Produces the adjugate, the transposed cofactor matrix, in three groups of six shared 2x2
	/// minors. Dividing each output by ComputeDeterminant of the same input gives the inverse. All
	/// sixteen inputs are copied into locals before any write, so pMatOut may be the same array as
	/// pMatIn. The identity matrix maps to itself.
	/// </summary>
	internal static unsafe void ComputeAdjugateMatrix(Matrix4f* a, float* pMatOut, float* pMatIn)
	{
		float m0 = pMatIn[0];
		float m1 = pMatIn[1];
		float m2 = pMatIn[2];
		float m3 = pMatIn[3];
		float m4 = pMatIn[4];
		float m5 = pMatIn[5];
		float m6 = pMatIn[6];
		float m7 = pMatIn[7];
		float m8 = pMatIn[8];
		float m9 = pMatIn[9];
		float m10 = pMatIn[10];
		float m11 = pMatIn[11];
		float m12 = pMatIn[12];
		float m13 = pMatIn[13];
		float m14 = pMatIn[14];
		float m15 = pMatIn[15];

		// The products are taken in double, and each output element is rounded to float only once.
		double t0 = (double)m15 * m10 - (double)m14 * m11;
		double t1 = (double)m15 * m6 - (double)m14 * m7;
		double t2 = (double)m11 * m6 - (double)m10 * m7;
		double t3 = (double)m15 * m2 - (double)m14 * m3;
		double t4 = (double)m11 * m2 - (double)m10 * m3;
		double t5 = (double)m7 * m2 - (double)m6 * m3;
		pMatOut[0] = (float)(m5 * t0 - m9 * t1 + m13 * t2);
		pMatOut[1] = (float)(-(m1 * t0 - m9 * t3 + m13 * t4));
		pMatOut[2] = (float)(m1 * t1 - m5 * t3 + m13 * t5);
		pMatOut[3] = (float)(-(m1 * t2 - m5 * t4 + m9 * t5));
		pMatOut[4] = (float)(-(m4 * t0 - m8 * t1 + m12 * t2));
		pMatOut[5] = (float)(m0 * t0 - m8 * t3 + m12 * t4);
		pMatOut[6] = (float)(-(m0 * t1 - m4 * t3 + m12 * t5));
		pMatOut[7] = (float)(m0 * t2 - m4 * t4 + m8 * t5);

		double t6 = (double)m15 * m9 - (double)m13 * m11;
		double t7 = (double)m15 * m5 - (double)m13 * m7;
		double t8 = (double)m11 * m5 - (double)m9 * m7;
		double t9 = (double)m15 * m1 - (double)m13 * m3;
		double t10 = (double)m11 * m1 - (double)m9 * m3;
		double t11 = (double)m7 * m1 - (double)m5 * m3;
		pMatOut[8] = (float)(m4 * t6 - m8 * t7 + m12 * t8);
		pMatOut[9] = (float)(-(m0 * t6 - m8 * t9 + m12 * t10));
		pMatOut[10] = (float)(m0 * t7 - m4 * t9 + m12 * t11);
		pMatOut[11] = (float)(-(m0 * t8 - m4 * t10 + m8 * t11));

		double t12 = (double)m14 * m9 - (double)m13 * m10;
		double t13 = (double)m14 * m5 - (double)m13 * m6;
		double t14 = (double)m10 * m5 - (double)m9 * m6;
		double t15 = (double)m14 * m1 - (double)m13 * m2;
		double t16 = (double)m10 * m1 - (double)m9 * m2;
		double t17 = (double)m6 * m1 - (double)m5 * m2;
		pMatOut[12] = (float)(-(m4 * t12 - m8 * t13 + m12 * t14));
		pMatOut[13] = (float)(m0 * t12 - m8 * t15 + m12 * t16);
		pMatOut[14] = (float)(-(m0 * t13 - m4 * t15 + m12 * t17));
		pMatOut[15] = (float)(m0 * t14 - m4 * t16 + m8 * t17);
	}

	internal static unsafe void ResetAojState(AojState* a)
	{
	}

	internal static unsafe void ResetShaderLightOption(SHADERLIGHTOPTION* a)
	{
	}

	/// <summary>
	/// Forwards both angles to CCad3DInterface2_Rotate and passes 0 for the third one.
	/// </summary>
	internal static unsafe void RotateView(CCad3DInterface2* a, float rotateX, float rotateY)
	{
		CCad3DInterface2_Rotate(a, rotateX, rotateY, 0f);
	}

	internal static unsafe void SetIsoViewDirection(CCad3DInterface2* a, CCad3DInterface2.ISO_VIEW_DIRECTION_STYLE style)
	{
		*(int*)((nint)a + 99920092) = (int)style;
	}

	/// <summary>
	/// Reads the same offset that SetInputPresetType writes, so a value set there is the value
	/// returned here.
	/// </summary>
	internal static unsafe UiManager.INPUT_PRESET_TYPE GetInputPresetType(CCad3DInterface2* a)
	{
		return (UiManager.INPUT_PRESET_TYPE)(*(int*)((nint)a + 99786780));
	}

	internal static unsafe void SetInputPresetType(CCad3DInterface2* a, UiManager.INPUT_PRESET_TYPE type)
	{
		*(int*)((nint)a + 99786780) = (int)type;
	}

	internal static unsafe void ResetCollisionResult(SAVATAR_COL_RESULT* a)
	{
	}

	internal static unsafe int* GetDataPointer(RefCountHeader* a)
	{
		return (int*)(*(int*)((nint)a + 16));
	}

	internal static unsafe long GetCountPlusOne(ItemHeader* a)
	{
		return *(long*)((nint)a + 8) + 1L;
	}

	/// <summary>
	/// Zeroes only the three floats of the 12-byte block at offset 8 and leaves the other fields
	/// untouched. It returns the same pointer.
	/// </summary>
	internal static unsafe SAVATAR_COL_RESULT* ZeroCollisionPosition(SAVATAR_COL_RESULT* a)
	{
		PaddingBlock12* position = (PaddingBlock12*)((nint)a + 8);
		*(float*)((nint)position + 8) = 0f;
		*(float*)((nint)position + 4) = 0f;
		*(float*)position = 0f;
		return a;
	}

	/// <summary>
	/// The lock flag is stored as a byte, 0 or 1. The animation index is stored whether or not
	/// bLock is set.
	/// </summary>
	internal static unsafe void SetAnimationLock(COpenGLAvatar* a, [MarshalAs(UnmanagedType.U1)] bool bLock, int aniIdx)
	{
		*(byte*)((nint)a + 2580) = (bLock ? ((byte)1) : ((byte)0));
		*(int*)((nint)a + 2584) = aniIdx;
	}

	/// <summary>
	/// Elements are 24 bytes apart, so position 2 is at the first slot's address plus 48. _Pos must
	/// stay below the element count.
	/// </summary>
	internal static unsafe Vector3Pair* GetElementAt(Vector3PairVector* a, uint _Pos)
	{
		return (Vector3Pair*)((int)(_Pos * 24u) + *(int*)a);
	}

	internal static unsafe long GetCountPlusOne(bph* a)
	{
		return *(long*)((nint)a + 8) + 1L;
	}

	internal static unsafe void ReleaseBuffer(bph* a)
	{
		uint buffer = (uint)(*(int*)((nint)a + 16));
		if (buffer != 0)
		{
			// This buffer type is released with DeleteBphBuffer and the extra argument 3, unlike the FreeBuffer path
			// used for the other headers.
			DeleteBphBuffer(buffer, 3u);
		}
		*(int*)((nint)a + 16) = 0;
	}

	internal static unsafe bph* ResetToEmpty(bph* a)
	{
		*(long*)a = 0L;
		*(int*)((nint)a + 16) = 0;
		*(long*)((nint)a + 8) = -1L;
		return a;
	}

	internal static unsafe long GetSize(RangeInfo* a)
	{
		return *(long*)((nint)a + 8);
	}

	internal static unsafe long GetFirstValue(RangeInfo* a)
	{
		return *(long*)a;
	}

	internal static unsafe void SetUseFlag2(CCad3DInterface2* a, [MarshalAs(UnmanagedType.U1)] bool bUse)
	{
		*(byte*)((nint)a + 9209) = (bUse ? ((byte)1) : ((byte)0));
	}

	/// <summary>
	/// Always throws, wrapping both the original and the nested exception so neither is lost.
	/// </summary>
	internal static void ThrowNestedException(Exception innerException, Exception nestedException)
	{
		throw new ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
	}

	internal static void ThrowModuleLoadError(string errorMessage)
	{
		throw new ModuleLoadException(errorMessage);
	}

	internal static void ThrowModuleLoadError(string errorMessage, Exception innerException)
	{
		throw new ModuleLoadException(errorMessage, innerException);
	}

	internal static void RegisterUnloadHandler(EventHandler handler)
	{
		ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
	}

	[SecuritySafeCritical]
	internal static unsafe Guid ReadGuid(_GUID* guid)
	{
		return new Guid((uint)(*(int*)guid), *(ushort*)((nint)guid + 4), *(ushort*)((nint)guid + 6), *(byte*)((nint)guid + 8), *(byte*)((nint)guid + 9), *(byte*)((nint)guid + 10), *(byte*)((nint)guid + 11), *(byte*)((nint)guid + 12), *(byte*)((nint)guid + 13), *(byte*)((nint)guid + 14), *(byte*)((nint)guid + 15));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool __scrt_is_safe_for_managed_code()
	{
		return __scrt_native_dllmain_reason > 1u;
	}

	[SecuritySafeCritical]
	internal static unsafe int HandleProcessExit(void* cookie)
	{
		GC.KeepAlive(int.MaxValue);
		return 0;
	}

	[SecuritySafeCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool ShouldRunShutdown()
	{
		// Shutdown is needed if the first check passes and DefaultDomain_InitializedPerProcess is still unset. It is also needed
		// if the second check passes, DefaultDomain_InitializedNativeFromCCTOR is unset, and native startup never left the
		// uninitialized state.
		return (DefaultDomain_HasPerProcess() && !DefaultDomain_InitializedPerProcess) || (DefaultDomain_HasNative() && !DefaultDomain_InitializedNativeFromCCTOR && __scrt_current_native_startup_state == __scrt_native_startup_state.uninitialized);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsDefaultDomainEntered()
	{
		return DefaultDomain_Entered;
	}

	/// <summary>
	/// OnProcessUnload does nothing while CurrentDomain_Initialized is 0, so after this reset an
	/// unload event runs no exit callback.
	/// </summary>
	internal static void ResetHandlerCount()
	{
		CurrentDomain_Initialized = 0;
	}

	/// <summary>
	/// CurrentDomain_Uninitialized is the once-only latch in OnProcessUnload; clearing it lets a
	/// later unload event run its body again.
	/// </summary>
	internal static void ResetUnloadFlag()
	{
		CurrentDomain_Uninitialized = 0;
	}

	internal static void ClearIsDefaultDomain()
	{
		CurrentDomain_IsDefaultDomain = false;
	}

	internal static void ResetVtablesProgress()
	{
		CurrentDomain_InitializedVtables = Progress.NotStarted;
	}

	internal static void ResetNativeProgress()
	{
		CurrentDomain_InitializedNative = Progress.NotStarted;
	}

	internal static void ResetPerProcessProgress()
	{
		CurrentDomain_InitializedPerProcess = Progress.NotStarted;
	}

	internal static void ResetPerAppDomainProgress()
	{
		CurrentDomain_InitializedPerAppDomain = Progress.NotStarted;
	}

	/// <summary>
	/// The message is set before DefaultDomain_Initialize runs. If that call throws and the
	/// exception reaches LoadModuleOrThrow, the catch there reports this most recent message.
	/// </summary>
	[SecuritySafeCritical]
	internal static unsafe void OnDefaultDomainInitFailed(LanguageSupport* a)
	{
		SetLoadErrorMessage((ModuleHandle2*)a, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		DefaultDomain_Initialize();
	}

	/// <summary>
	/// The message is set before the handler is added, so a failure during registration is reported
	/// with it. The handler is OnProcessUnload.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void RegisterUnloadEvents(LanguageSupport* a)
	{
		SetLoadErrorMessage((ModuleHandle2*)a, "The C++ module failed to load during registration for the unload events.\n");
		RegisterUnloadHandler(new EventHandler(OnProcessUnload));
	}

	[SecurityCritical]
	internal static void RunAppExitCallback()
	{
		_app_exit_callback();
	}

	[SecurityCritical]
	internal static unsafe int RunExitCallbacks(void* cookie)
	{
		// DefaultDomain_InitializedPerProcess is cleared only after the exit callback returns. Native CRT teardown through _cexit
		// happens only while DefaultDomain_InitializedNative is set, and DefaultDomain_InitializedNative is cleared afterward, so teardown runs at most
		// once per set.
		_exit_callback();
		DefaultDomain_InitializedPerProcess = false;
		if (DefaultDomain_InitializedNative)
		{
			_cexit();
			__scrt_current_native_startup_state = __scrt_native_startup_state.uninitialized;
			DefaultDomain_InitializedNative = false;
		}
		// This flag is cleared whether or not native teardown ran, so it never stays set after the
		// exit callbacks have run.
		DefaultDomain_InitializedNativeFromCCTOR = false;
		return 0;
	}

	/// <summary>
	/// The body runs only for an initialized domain. Interlocked.Exchange lets just the first
	/// caller through, so repeated or concurrent unload events run the app-exit callback and the
	/// decrement only once.
	/// </summary>
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	[PrePrepareMethod]
	internal static void OnProcessUnload(object sender, EventArgs e)
	{
		if (CurrentDomain_Initialized != 0 && Interlocked.Exchange(ref CurrentDomain_Uninitialized, 1) == 0)
		{
			// The load count is decremented once per unload. DefaultDomain_Uninitialize is called only by the caller that
			// brings the count to zero, after the app-exit callback has run.
			bool lastReference = Interlocked.Decrement(ref AllDomains_Count) == 0;
			RunAppExitCallback();
			if (lastReference)
			{
				DefaultDomain_Uninitialize();
			}
		}
	}

	/// <summary>
	/// Undoes the AllDomains_Count increment after a failed load, with the same last-reference rule
	/// as OnProcessUnload but without its once-only latch. If this cleanup throws, the original and
	/// the cleanup exception are wrapped together by ThrowNestedException.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal static unsafe void HandleUnloadFailure(LanguageSupport* a, Exception innerException)
	{
		try
		{
			bool lastReference = Interlocked.Decrement(ref AllDomains_Count) == 0;
			RunAppExitCallback();
			if (lastReference)
			{
				DefaultDomain_Uninitialize();
			}
		}
		catch (Exception nestedException)
		{
			ThrowNestedException(innerException, nestedException);
		}
	}

	/// <summary>
	/// Fills the first slot of the structure with a handle; SetLoadErrorMessage,
	/// GetLoadErrorMessage and FreeGcHandle all read their GC handle from that slot.
	/// </summary>
	[SecurityCritical]
	internal static unsafe LanguageSupport* AcquireModuleHandle(LanguageSupport* a)
	{
		AllocateHandleSlot((ModuleHandle2*)a);
		return a;
	}

	[SecurityCritical]
	internal static unsafe void FreeModuleHandle(LanguageSupport* a)
	{
		FreeGcHandle((ModuleHandle2*)a);
	}

	/// <summary>
	/// The increment runs in the finally of an empty try inside a constrained region, so
	/// incrementing AllDomains_Count and setting counted cannot be split by a thread abort. counted
	/// then tells the catch whether the count must be decremented. Any failure is rethrown as
	/// ModuleLoadException carrying the last message set through SetLoadErrorMessage. For example,
	/// if LanguageSupport_Initialize throws, counted is already true and HandleUnloadFailure
	/// restores the count.
	/// </summary>
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void LoadModuleOrThrow(LanguageSupport* a)
	{
		bool counted = false;
		RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			SetLoadErrorMessage((ModuleHandle2*)a, "The C++ module failed to load.\n");
			RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
			}
			finally
			{
				Interlocked.Increment(ref AllDomains_Count);
				counted = true;
			}
			LanguageSupport_Initialize(a);
		}
		catch (Exception innerException)
		{
			if (counted)
			{
				HandleUnloadFailure(a, innerException);
			}
			ThrowModuleLoadError(GetLoadErrorMessage((ModuleHandle2*)a), innerException);
		}
	}

	[SecuritySafeCritical]
	internal static unsafe string GetLoadErrorMessage(ModuleHandle2* a)
	{
		// The GC handle is stored as a 32-bit int in the first slot, and its target is the string
		// last stored by SetLoadErrorMessage.
		GCHandle handle = (GCHandle)(IntPtr)(*(int*)a);
		return (string)handle.Target;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static unsafe ModuleHandle2* SetLoadErrorMessage(ModuleHandle2* a, string message)
	{
		// The handle itself is not replaced; only its target changes, so GetLoadErrorMessage sees
		// the new text at once.
		GCHandle handle = (GCHandle)(IntPtr)(*(int*)a);
		handle.Target = message;
		return a;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static unsafe void FreeGcHandle(ModuleHandle2* a)
	{
		// After the handle is freed the slot is set to 0, so it no longer holds the value of the
		// freed handle.
		GCHandle handle = (GCHandle)(IntPtr)(*(int*)a);
		handle.Free();
		*(int*)a = 0;
	}
}
