/*
 * Helpers that treat native vectors as three raw pointer slots and read or write those slots
 * directly: slot 0 is the first element, slot 1 is one past the last live element, and slot 2 is
 * one past the end of storage. They also cover the bit-packed three-int Command record and the
 * fixed-offset CommandTemplate table built on it. Iterators are bare pointers, so setting,
 * advancing, comparing and measuring them is plain pointer arithmetic. Appending a Command calls
 * ReserveCommands only when slot 1 has reached slot 2, then copies the value in with CopyCommand
 * and bumps slot 1. Every capacity-growth helper uses the same rule: grow by half, fall back to
 * the request near the cap.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal partial class Module1
{
	/// <summary>
	/// Appends *_Val after the last live element, despite the name, and advances slot 1 by one.
	/// Storage is reserved only when the vector is full (last == end). If _Val points into this
	/// vector's own live range, ReserveCommands may move the storage and leave _Val dangling. So
	/// its index is taken first and the source is re-derived from the new slot 0. For example, _Val
	/// at first+2 becomes newFirst+2.
	/// </summary>
	internal static unsafe void InsertAt(NativeStd.CommandVector* i, GT.TraceAnalysis.Trace.Command* _Val)
	{
		GT.TraceAnalysis.Trace.Command** fields = (GT.TraceAnalysis.Trace.Command**)i;
		GT.TraceAnalysis.Trace.Command* num = fields[1];
		int num2;
		// Same half-open [first, last) test as IsPointerInRange.
		if (_Val < num && fields[0] <= _Val)
		{
			num2 = 1;
		}
		else
		{
			num2 = 0;
		}
		if ((byte)num2 != 0)
		{
			int num3 = (int)(_Val - fields[0]);
			if (num == fields[2])
			{
				ReserveCommands(i, 1u);
			}
			// Rebuilt from the possibly reallocated slot 0 using the saved index. Slot 1 is also
			// reread only after the reserve.
			GT.TraceAnalysis.Trace.Command* ptr = fields[0] + num3;
			GT.TraceAnalysis.Trace.Command* ptr2 = fields[1];
			GT.TraceAnalysis.Trace.Command* ptr3 = ptr2;
			try
			{
				if (ptr2 != null)
				{
					CopyCommand(ptr2, ptr);
				}
			}
			catch
			{
				delete(ptr3, ptr2);
				throw;
			}
			fields[1] = fields[1] + 1;
		}
		else
		{
			// _Val lies outside this vector, so reallocation cannot invalidate it and it is copied
			// as given.
			if (num == fields[2])
			{
				ReserveCommands(i, 1u);
			}
			void* ptr4 = fields[1];
			GT.TraceAnalysis.Trace.Command* obj = (GT.TraceAnalysis.Trace.Command*)ptr4;
			try
			{
				if (ptr4 != null)
				{
					CopyCommand((GT.TraceAnalysis.Trace.Command*)ptr4, _Val);
				}
			}
			catch
			{
				delete(obj, ptr4);
				throw;
			}
			// The count grows only after the copy; a throw from the copy leaves the size
			// unchanged.
			fields[1] = fields[1] + 1;
		}
	}

	/// <summary>
	/// Writes the buffer's slot 0 (first byte) into the iterator *s and returns s so the caller can
	/// use it in place.
	/// </summary>
	internal static unsafe NativeStd.ByteIterator* ReadBeginPointer(NativeStd.RawBuffer* i, NativeStd.ByteIterator* s)
	{
		*(byte**)s = ((byte**)i)[0];
		return s;
	}

	/// <summary>
	/// Writes slot 1 (one past the last used byte) into *s.
	/// </summary>
	internal static unsafe NativeStd.ByteIterator* ReadEndPointer(NativeStd.RawBuffer* i, NativeStd.ByteIterator* s)
	{
		*(byte**)s = ((byte**)i)[1];
		return s;
	}

	/// <summary>
	/// Empties all three slots without freeing anything; the allocator argument is not used.
	/// </summary>
	internal static unsafe NativeStd.BufferTag* ResetVectorState(NativeStd.BufferTag* i, NativeStd.NativeAssignable1* _Al)
	{
		((void**)i)[0] = null;
		((void**)i)[1] = null;
		((void**)i)[2] = null;
		return i;
	}

	internal static unsafe NativeStd.NativeAssignable1* PassAllocator(NativeStd.NativeAssignable1* i)
	{
		return i;
	}

	/// <summary>
	/// Fixed element cap for Command vectors. It is the same limit GrowCommandCapacity checks
	/// against and that GetMaxCommandAllocation reports. The vector argument is ignored.
	/// </summary>
	internal static unsafe uint GetMaxCommandCount(NativeStd.CommandVector* i)
	{
		return 357913941u;
	}

	internal static unsafe void ValidateCommandRange(NativeStd.CommandVector* i, GT.TraceAnalysis.Trace.Command* _First, GT.TraceAnalysis.Trace.Command* _Last)
	{
	}

	/// <summary>
	/// True when _Ptr lies in the half-open live range [first, last). A pointer equal to slot 1
	/// (one past the last) counts as outside.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsPointerInRange(NativeStd.CommandVector* i, GT.TraceAnalysis.Trace.Command* _Ptr)
	{
		GT.TraceAnalysis.Trace.Command** fields = (GT.TraceAnalysis.Trace.Command**)i;
		int num2;
		if (_Ptr < fields[1] && fields[0] <= _Ptr)
		{
			num2 = 1;
		}
		else
		{
			num2 = 0;
		}
		return (byte)num2 != 0;
	}

	/// <summary>
	/// Frees the element block only when slot 0 is set, after OrphanAll runs on the container. All
	/// three slots are then nulled either way. A second call therefore finds slot 0 null and only
	/// rewrites nulls.
	/// </summary>
	internal static unsafe void FreeCommandStorage(NativeStd.CommandVector* i)
	{
		GT.TraceAnalysis.Trace.Command** fields = (GT.TraceAnalysis.Trace.Command**)i;
		if (fields[0] != null)
		{
			OrphanAll((NativeStd._Container_base0*)i);
			delete(fields[0]);
		}
		fields[0] = null;
		fields[1] = null;
		fields[2] = null;
	}

	internal static unsafe void AssignCommandRange(NativeStd.CommandVector* i, GT.TraceAnalysis.Trace.Command* s, GT.TraceAnalysis.Trace.Command* t)
	{
	}

	/// <summary>
	/// Puts a Command vector into the empty state (all slots null) before any storage is allocated.
	/// </summary>
	internal static unsafe NativeStd.CommandVectorBase* InitCommandVector(NativeStd.CommandVectorBase* i, NativeStd.NativeAssignable9* _Al)
	{
		((void**)i)[0] = null;
		((void**)i)[1] = null;
		((void**)i)[2] = null;
		return i;
	}

	internal static unsafe void DestroyCommandVector(NativeStd.CommandVectorBase* i)
	{
	}

	internal static unsafe NativeStd.NativeAssignable9* GetAllocator(NativeStd.NativeAssignable9* i)
	{
		return i;
	}

	[SpecialName]
	internal static unsafe NativeStd.NativeAssignable9* CopyAllocator(NativeStd.NativeAssignable9* i, NativeStd.NativeAssignable9* s)
	{
		return i;
	}

	/// <summary>
	/// The count is not used; the whole block is released through delete on its start pointer.
	/// </summary>
	internal static unsafe void DeallocateCommandBlock(NativeStd.NativeAssignable9* i, GT.TraceAnalysis.Trace.Command* _Ptr, uint count)
	{
		delete(_Ptr);
	}

	/// <summary>
	/// Forwards to AllocateCommands with a null hint, so the placement of earlier blocks plays no
	/// part.
	/// </summary>
	internal static unsafe GT.TraceAnalysis.Trace.Command* AllocateCommandBlock(NativeStd.NativeAssignable9* i, uint _Count)
	{
		return AllocateCommands(_Count, null);
	}

	internal static unsafe NativeStd.CommandIterator* SetCommandIteratorPointer(NativeStd.CommandIterator* i, GT.TraceAnalysis.Trace.Command* _Parg, NativeStd._Container_base0* _Pvector)
	{
		*(GT.TraceAnalysis.Trace.Command**)i = _Parg;
		return i;
	}

	internal static unsafe GT.TraceAnalysis.Trace.Command* GetCommandIteratorPointer(NativeStd.CommandIterator* i)
	{
		return *(GT.TraceAnalysis.Trace.Command**)i;
	}

	/// <summary>
	/// Returns end minus first in bytes, which is the capacity, not the used size. Slot 1 is never
	/// read.
	/// </summary>
	internal static unsafe uint CountPointerElements(NativeStd.RawBuffer* i)
	{
		return (uint)(((byte**)i)[2] - ((byte**)i)[0]);
	}

	internal static unsafe uint GetMaxPointerCount(NativeStd.RawBuffer* i)
	{
		return uint.MaxValue;
	}

	/// <summary>
	/// New byte capacity is the current capacity plus half of it, but never less than _Count. If
	/// adding the half would pass uint.MaxValue, the growth term becomes 0 and _Count alone is
	/// used. For example, capacity 10 and request 11 gives 10 + 5 = 15. Capacity 0 and request 1
	/// gives 0, so 1 is returned.
	/// </summary>
	internal static unsafe uint GrowPointerCapacity(NativeStd.RawBuffer* i, uint _Count)
	{
		uint num = (uint)(((byte**)i)[2] - ((byte**)i)[0]);
		uint num2 = num >> 1;
		uint num3;
		if (uint.MaxValue - num2 < num)
		{
			num3 = 0u;
		}
		else
		{
			num3 = num2 + num;
		}
		uint num4 = num3;
		if (num3 < _Count)
		{
			num4 = _Count;
		}
		return num4;
	}

	internal static unsafe uint GrowCommandCapacity(NativeStd.CommandVector* i, uint _Count)
	{
		// The pointer difference is taken as Command*, so num is a capacity in elements rather
		// than bytes.
		uint num = (uint)(((GT.TraceAnalysis.Trace.Command**)i)[2] - ((GT.TraceAnalysis.Trace.Command**)i)[0]);
		uint num2 = num >> 1;
		uint num3;
		// Written as max - half < current so the overflow test itself cannot overflow.
		if (357913941 - num2 < num)
		{
			num3 = 0u;
		}
		else
		{
			num3 = num2 + num;
		}
		uint num4 = num3;
		if (num3 < _Count)
		{
			num4 = _Count;
		}
		return num4;
	}

	internal static unsafe uint GetMaxCommandAllocation(NativeStd.NativeAssignable9* i)
	{
		return 357913941u;
	}

	/// <summary>
	/// Moves the iterator by _Off whole Command records; a negative offset moves it backward.
	/// </summary>
	internal static unsafe NativeStd.CommandIterator* AdvanceCommandIterator(NativeStd.CommandIterator* i, int _Off)
	{
		*(GT.TraceAnalysis.Trace.Command**)i += _Off;
		return i;
	}

	internal static unsafe NativeStd.CommandIterator* RetreatCommandIterator(NativeStd.CommandIterator* i, int _Off)
	{
		*(GT.TraceAnalysis.Trace.Command**)i -= _Off;
		return i;
	}

	internal static unsafe NativeStd.CommandConstIterator* SetConstCommandIterator(NativeStd.CommandConstIterator* i, GT.TraceAnalysis.Trace.Command* _Parg, NativeStd._Container_base0* _Pvector)
	{
		*(GT.TraceAnalysis.Trace.Command**)i = _Parg;
		return i;
	}

	internal static unsafe GT.TraceAnalysis.Trace.Command* GetConstCommandIterator(NativeStd.CommandConstIterator* i)
	{
		return *(GT.TraceAnalysis.Trace.Command**)i;
	}

	/// <summary>
	/// Despite the name, returns true when the two positions differ and false when they match.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AreConstIteratorsEqual(NativeStd.CommandConstIterator* i, NativeStd.CommandConstIterator* _Right)
	{
		return (byte)((*(GT.TraceAnalysis.Trace.Command**)i != *(GT.TraceAnalysis.Trace.Command**)_Right) ? 1 : 0) != 0;
	}

	internal static unsafe NativeStd.ByteIterator* SetByteIterator(NativeStd.ByteIterator* i, byte* _Parg, NativeStd._Container_base0* _Pvector)
	{
		*(byte**)i = _Parg;
		return i;
	}

	internal static unsafe NativeStd.ByteIterator* AdvanceByteIterator(NativeStd.ByteIterator* i, int _Off)
	{
		*(byte**)i += _Off;
		return i;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AreSpanIteratorsEqual(NativeStd.ByteConstIterator* i, NativeStd.ByteConstIterator* _Right)
	{
		return (byte)((*(byte**)i != *(byte**)_Right) ? 1 : 0) != 0;
	}

	internal static unsafe uint GetMaxAllocation(NativeStd.NativeAssignable1* i)
	{
		return uint.MaxValue;
	}

	internal static unsafe NativeStd.CommandConstIterator* AdvanceConstIterator(NativeStd.CommandConstIterator* i, int _Off)
	{
		*(GT.TraceAnalysis.Trace.Command**)i += _Off;
		return i;
	}

	/// <summary>
	/// Returns true when both iterators hold the same Command pointer.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsSameConstIterator(NativeStd.CommandConstIterator* i, NativeStd.CommandConstIterator* _Right)
	{
		return (byte)((*(GT.TraceAnalysis.Trace.Command**)i == *(GT.TraceAnalysis.Trace.Command**)_Right) ? 1 : 0) != 0;
	}

	internal static unsafe NativeStd.ByteConstIterator* SetSpanIterator(NativeStd.ByteConstIterator* i, byte* _Parg, NativeStd._Container_base0* _Pvector)
	{
		*(byte**)i = _Parg;
		return i;
	}

	internal static unsafe NativeStd.ByteConstIterator* AdvanceSpanIterator(NativeStd.ByteConstIterator* i, int _Off)
	{
		*(byte**)i += _Off;
		return i;
	}

	/// <summary>
	/// Returns true when both byte positions are the same.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsSameSpanIterator(NativeStd.ByteConstIterator* i, NativeStd.ByteConstIterator* _Right)
	{
		return (byte)((*(byte**)i == *(byte**)_Right) ? 1 : 0) != 0;
	}

	internal static unsafe void AssignConstIterator(NativeStd.CommandConstIterator* i, NativeStd.CommandConstIterator* s)
	{
	}

	internal static unsafe void AssignSpanIterator(NativeStd.ByteConstIterator* i, NativeStd.ByteConstIterator* s)
	{
	}

	/// <summary>
	/// Delegates to ConstructCommands, passing an input_iterator_tag to pick its overload.
	/// </summary>
	internal static unsafe void AppendCommandRange(NativeStd.CommandVector* i, NativeStd.CommandIterator _First, NativeStd.CommandIterator _Last)
	{
		NativeStd.input_iterator_tag tag = default(NativeStd.input_iterator_tag);
		ConstructCommands(i, _First, _Last, tag);
	}

	internal static unsafe GT.TraceAnalysis.Trace.Command* IdentityCommandPointer(GT.TraceAnalysis.Trace.Command* _Val)
	{
		return _Val;
	}

	internal static unsafe GT.TraceAnalysis.Trace.Command* ForwardCommandPointer(GT.TraceAnalysis.Trace.Command* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Copy-constructs *_Src into the slot at _Pdest, skipping the copy when _Pdest is null. The
	/// catch passes the slot to delete and rethrows, so a failed copy still propagates to the
	/// caller. The same pattern repeats in the other Construct*, PlaceCommand and InsertAt helpers.
	/// </summary>
	internal static unsafe void ConstructCommandAt(NativeStd.NativeAssignable9* _Alval, GT.TraceAnalysis.Trace.Command* _Pdest, GT.TraceAnalysis.Trace.Command* _Src)
	{
		GT.TraceAnalysis.Trace.Command* ptr = _Pdest;
		try
		{
			if (_Pdest != null)
			{
				CopyCommand(_Pdest, _Src);
			}
		}
		catch
		{
			delete(ptr, _Pdest);
			throw;
		}
	}

	/// <summary>
	/// The allocator passed on is the one stored at byte offset 12 of the vector, directly after
	/// its three pointer slots.
	/// </summary>
	internal static unsafe GT.TraceAnalysis.Trace.Command* CopyCommandsTo(NativeStd.CommandVector* i, GT.TraceAnalysis.Trace.Command* _First, GT.TraceAnalysis.Trace.Command* _Last, GT.TraceAnalysis.Trace.Command* _Ptr)
	{
		NativeStd._Nonscalar_ptr_iterator_tag tag = default(NativeStd._Nonscalar_ptr_iterator_tag);
		return UninitMoveCommands(_First, _Last, _Ptr, (NativeStd.NativeAssignable9*)((byte*)i + 12), null, tag);
	}

	internal static unsafe void FillCommands(GT.TraceAnalysis.Trace.Command* _First, uint _Count, GT.TraceAnalysis.Trace.Command* _Pval, NativeStd.NativeAssignable9* _Al)
	{
		NativeStd._Nonscalar_ptr_iterator_tag tag = default(NativeStd._Nonscalar_ptr_iterator_tag);
		UninitFillCommands(_First, _Count, _Pval, _Al, null, tag);
	}

	internal static unsafe GT.TraceAnalysis.Trace.Command* ValueOfCommandPointer(GT.TraceAnalysis.Trace.Command* _Val)
	{
		return _Val;
	}

	internal static unsafe void ConstructCommandSlot(NativeStd.NativeAssignable9* _Alval, GT.TraceAnalysis.Trace.Command* _Pdest, GT.TraceAnalysis.Trace.Command* _Src)
	{
		GT.TraceAnalysis.Trace.Command* ptr = _Pdest;
		try
		{
			if (_Pdest != null)
			{
				CopyCommand(_Pdest, _Src);
			}
		}
		catch
		{
			delete(ptr, _Pdest);
			throw;
		}
	}

	internal static unsafe void PlaceCommand(NativeStd.NativeAssignable9* _Alval, GT.TraceAnalysis.Trace.Command* _Pdest, GT.TraceAnalysis.Trace.Command* _Src)
	{
		void* ptr = _Pdest;
		GT.TraceAnalysis.Trace.Command* ptr2 = _Pdest;
		try
		{
			if (_Pdest != null)
			{
				CopyCommand(_Pdest, _Src);
			}
		}
		catch
		{
			delete(ptr2, ptr);
			throw;
		}
	}

	/// <summary>
	/// Copies _Last - _First bytes with memmove, which permits overlapping source and destination.
	/// Returns the position just past the last byte written. For example, 5 bytes to _Dest gives
	/// _Dest + 5. An empty range copies nothing and returns _Dest.
	/// </summary>
	internal static unsafe byte* CopyBytes(byte* _First, byte* _Last, byte* _Dest)
	{
		int num = (int)((long)_Last - (long)_First);
		memmove(_Dest, _First, (uint)num);
		return (byte*)((ulong)((long)num + (long)_Dest));
	}

	internal static unsafe void DestroyCommandRange(GT.TraceAnalysis.Trace.Command* _First, GT.TraceAnalysis.Trace.Command* _Last, NativeStd.NativeAssignable9* _Al)
	{
	}

	internal static unsafe byte* CopyBytesTo(NativeStd.RawBuffer* i, byte* _First, byte* _Last, byte* _Ptr)
	{
		// Same result as CopyBytes, built from memmove's return value, which is the destination
		// pointer, plus the length.
		uint num = (uint)(int)((long)_Last - (long)_First);
		void* result = memmove(_Ptr, _First, num);
		return (byte*)((ulong)((long)result + (int)num));
	}

	internal static unsafe void ConstructCommandInPlace(NativeStd.NativeAssignable9* i, GT.TraceAnalysis.Trace.Command* _Ptr, GT.TraceAnalysis.Trace.Command* _Val)
	{
		void* ptr = _Ptr;
		GT.TraceAnalysis.Trace.Command* ptr2 = _Ptr;
		try
		{
			if (_Ptr != null)
			{
				CopyCommand(_Ptr, _Val);
			}
		}
		catch
		{
			delete(ptr2, ptr);
			throw;
		}
	}

	internal static unsafe void ConstructCommandAtPointer(NativeStd.NativeAssignable9* i, GT.TraceAnalysis.Trace.Command* _Ptr, GT.TraceAnalysis.Trace.Command* _Val)
	{
		GT.TraceAnalysis.Trace.Command* ptr = _Ptr;
		try
		{
			if (_Ptr != null)
			{
				CopyCommand(_Ptr, _Val);
			}
		}
		catch
		{
			delete(ptr, _Ptr);
			throw;
		}
	}

	internal static unsafe NativeStd.random_access_iterator_tag* ToRandomAccessTag(NativeStd.random_access_iterator_tag* i, NativeStd.CommandIterator* s)
	{
		return i;
	}

	internal static unsafe byte* NullBytePointer(byte* i)
	{
		return null;
	}

	/// <summary>
	/// Hands the range to UninitMoveCommands with the caller's allocator, in place of the one read
	/// from a vector as in CopyCommandsTo.
	/// </summary>
	internal static unsafe GT.TraceAnalysis.Trace.Command* MoveCommandsTo(GT.TraceAnalysis.Trace.Command* _First, GT.TraceAnalysis.Trace.Command* _Last, GT.TraceAnalysis.Trace.Command* _Dest, NativeStd.NativeAssignable9* _Al)
	{
		NativeStd._Nonscalar_ptr_iterator_tag tag = default(NativeStd._Nonscalar_ptr_iterator_tag);
		return UninitMoveCommands(_First, _Last, _Dest, _Al, null, tag);
	}

	internal static unsafe GT.TraceAnalysis.Trace.Command* NullCommandPointer(GT.TraceAnalysis.Trace.Command* i)
	{
		return null;
	}

	internal static unsafe NativeStd._Nonscalar_ptr_iterator_tag DefaultNonscalarTag(GT.TraceAnalysis.Trace.Command* i, GT.TraceAnalysis.Trace.Command* s)
	{
		NativeStd._Nonscalar_ptr_iterator_tag result = default(NativeStd._Nonscalar_ptr_iterator_tag);
		return result;
	}

	internal static unsafe GT.TraceAnalysis.Trace.Command* PassCommand(GT.TraceAnalysis.Trace.Command* _Arg)
	{
		return _Arg;
	}

	internal static unsafe void ConstructCommandSlotAt(NativeStd.NativeAssignable9* i, GT.TraceAnalysis.Trace.Command* _Ptr, GT.TraceAnalysis.Trace.Command* _Val)
	{
		GT.TraceAnalysis.Trace.Command* ptr = _Ptr;
		try
		{
			if (_Ptr != null)
			{
				CopyCommand(_Ptr, _Val);
			}
		}
		catch
		{
			delete(ptr, _Ptr);
			throw;
		}
	}

	internal static unsafe GT.TraceAnalysis.Trace.Command* PassCommandArg(GT.TraceAnalysis.Trace.Command* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// The scalar tag only picks this overload; the byte copy and end-pointer result match
	/// CopyBytes.
	/// </summary>
	internal static unsafe byte* CopyBytesScalar(byte* _First, byte* _Last, byte* _Dest, NativeStd._Scalar_ptr_iterator_tag tag)
	{
		int num = (int)((long)_Last - (long)_First);
		memmove(_Dest, _First, (uint)num);
		return (byte*)((ulong)((long)num + (long)_Dest));
	}

	internal static unsafe void DestroyCommandRangeNonscalar(GT.TraceAnalysis.Trace.Command* _First, GT.TraceAnalysis.Trace.Command* _Last, NativeStd.NativeAssignable9* _Al, NativeStd._Nonscalar_ptr_iterator_tag tag)
	{
	}

	internal static unsafe byte* CopyBytesWithAllocator(byte* _First, byte* _Last, byte* _Dest, NativeStd.NativeAssignable1* _Al)
	{
		uint num = (uint)(int)((long)_Last - (long)_First);
		void* result = memmove(_Dest, _First, num);
		return (byte*)((ulong)((long)result + (int)num));
	}

	internal static unsafe void ConstructCommandAtLocation(GT.TraceAnalysis.Trace.Command* _Ptr, GT.TraceAnalysis.Trace.Command* _Val)
	{
		void* ptr = _Ptr;
		GT.TraceAnalysis.Trace.Command* ptr2 = _Ptr;
		try
		{
			if (_Ptr != null)
			{
				CopyCommand(_Ptr, _Val);
			}
		}
		catch
		{
			delete(ptr2, ptr);
			throw;
		}
	}

	/// <summary>
	/// Forwards to InsertCommands with a forward_iterator_tag, which selects the overload taking a
	/// counted, re-readable range.
	/// </summary>
	internal static unsafe void InsertCommandRange(NativeStd.CommandVector* i, NativeStd.CommandConstIterator _Where, NativeStd.CommandIterator _First, NativeStd.CommandIterator _Last)
	{
		NativeStd.forward_iterator_tag tag = default(NativeStd.forward_iterator_tag);
		InsertCommands(i, _Where, _First, _Last, tag);
	}

	/// <summary>
	/// Writes the byte *_Val into _Count consecutive positions starting at _Dest. A count of 0
	/// writes nothing. The value is reread on each step.
	/// </summary>
	internal static unsafe void FillBytes(byte* _Dest, uint _Count, byte* _Val)
	{
		while (0u < _Count)
		{
			*_Dest = *_Val;
			_Count--;
			_Dest++;
		}
	}

	internal static unsafe void DestroyCommandAt(NativeStd.NativeAssignable9* _Alval, GT.TraceAnalysis.Trace.Command* _Pdest)
	{
	}

	internal static unsafe GT.TraceAnalysis.Trace.Command* ForwardCommandRef(GT.TraceAnalysis.Trace.Command* _Arg)
	{
		return _Arg;
	}

	internal static unsafe byte* CopyBytesToDestination(byte* _First, byte* _Last, byte* _Dest, NativeStd.NativeAssignable1* allocator, byte* valueType, NativeStd._Scalar_ptr_iterator_tag tag)
	{
		uint num = (uint)(int)((long)_Last - (long)_First);
		void* result = memmove(_Dest, _First, num);
		return (byte*)((ulong)((long)result + (int)num));
	}

	internal static unsafe void DeallocateCommandSlot(NativeStd.NativeAssignable9* i, GT.TraceAnalysis.Trace.Command* _Ptr)
	{
	}

	internal static unsafe void DestroyCommandPointer(GT.TraceAnalysis.Trace.Command* _Ptr)
	{
	}

	/// <summary>
	/// The allocator is again taken from byte offset 12 of the vector, as in CopyCommandsTo.
	/// </summary>
	internal static unsafe GT.TraceAnalysis.Trace.Command* CopyCommandRangeTo(NativeStd.CommandVector* i, NativeStd.CommandIterator _First, NativeStd.CommandIterator _Last, GT.TraceAnalysis.Trace.Command* _Ptr)
	{
		NativeStd._Nonscalar_ptr_iterator_tag tag = default(NativeStd._Nonscalar_ptr_iterator_tag);
		return UninitCopyCommandRange(_First, _Last, _Ptr, (NativeStd.NativeAssignable9*)((byte*)i + 12), tag);
	}

	/// <summary>
	/// Rotates [_Mid, _Last) in front of [_First, _Mid) and returns where the old first element now
	/// sits. For example, with 5 elements and _Mid at index 2, the result is _First + 3. If either
	/// part is empty nothing moves and _First is returned unchanged.
	/// </summary>
	internal static unsafe GT.TraceAnalysis.Trace.Command* RotateCommands(GT.TraceAnalysis.Trace.Command* _First, GT.TraceAnalysis.Trace.Command* _Mid, GT.TraceAnalysis.Trace.Command* _Last)
	{
		if (_First != _Mid && _Mid != _Last)
		{
			RotateCommandRange(_First, _Mid, _Last, null, null);
			_First = _First + (_Last - _Mid);
		}
		return _First;
	}

	internal static unsafe GT.TraceAnalysis.Trace.Command* UninitCopyCommands(NativeStd.CommandIterator _First, NativeStd.CommandIterator _Last, GT.TraceAnalysis.Trace.Command* _Dest, NativeStd.NativeAssignable9* _Al)
	{
		NativeStd._Nonscalar_ptr_iterator_tag tag = default(NativeStd._Nonscalar_ptr_iterator_tag);
		return UninitCopyCommandRange(_First, _Last, _Dest, _Al, tag);
	}

	internal static unsafe GT.TraceAnalysis.Trace.Command* ReturnCommandSource(GT.TraceAnalysis.Trace.Command* _Src)
	{
		return _Src;
	}

	internal static unsafe NativeStd.random_access_iterator_tag* ToIteratorTag(NativeStd.random_access_iterator_tag* i, GT.TraceAnalysis.Trace.Command** s)
	{
		return i;
	}

	internal static unsafe void RotateCommandsRandom(GT.TraceAnalysis.Trace.Command* _First, GT.TraceAnalysis.Trace.Command* _Mid, GT.TraceAnalysis.Trace.Command* _Last, NativeStd.random_access_iterator_tag tag)
	{
		RotateCommandRange(_First, _Mid, _Last, null, null);
	}

	/// <summary>
	/// Element count between the two pointers, truncated to int.
	/// </summary>
	internal static unsafe int CountCommandsBetween(GT.TraceAnalysis.Trace.Command* _First, GT.TraceAnalysis.Trace.Command* _Last)
	{
		return (int)(_Last - _First);
	}

	internal static unsafe void AdvanceCommandPointer(GT.TraceAnalysis.Trace.Command** _Where, int _Off)
	{
		*_Where += _Off;
	}

	/// <summary>
	/// Difference in whole Commands between a mutable and a const iterator, computed as left minus
	/// right.
	/// </summary>
	internal static unsafe int DistanceBetweenIterators(NativeStd.CommandIterator* i, NativeStd.CommandConstIterator* _Right)
	{
		return (int)(*(GT.TraceAnalysis.Trace.Command**)i - *(GT.TraceAnalysis.Trace.Command**)_Right);
	}

	internal static unsafe int DistanceBetweenConstIterators(NativeStd.CommandConstIterator* i, NativeStd.CommandConstIterator* _Right)
	{
		return (int)(*(GT.TraceAnalysis.Trace.Command**)i - *(GT.TraceAnalysis.Trace.Command**)_Right);
	}

	internal static unsafe NativeStd._Nonscalar_ptr_iterator_tag DefaultIteratorTag(NativeStd.CommandIterator* i, GT.TraceAnalysis.Trace.Command** s)
	{
		NativeStd._Nonscalar_ptr_iterator_tag result = default(NativeStd._Nonscalar_ptr_iterator_tag);
		return result;
	}

	internal static unsafe int* NullIntPointer(GT.TraceAnalysis.Trace.Command* i)
	{
		return null;
	}

	/// <summary>
	/// Adds the number of Commands in [_First, _Last) to the running total at *_Off; nothing is
	/// reset first.
	/// </summary>
	internal static unsafe void AddCommandDistance(GT.TraceAnalysis.Trace.Command* _First, GT.TraceAnalysis.Trace.Command* _Last, int* _Off, NativeStd.random_access_iterator_tag tag)
	{
		*_Off = (int)(*_Off + (_Last - _First));
	}

	internal static unsafe void AdvanceCommandIterator(GT.TraceAnalysis.Trace.Command** _Where, int _Off, NativeStd.random_access_iterator_tag tag)
	{
		*_Where += _Off;
	}

	/// <summary>
	/// Pre-increment: moves the iterator one Command forward and returns it.
	/// </summary>
	internal static unsafe NativeStd.CommandIterator* IncrementCommandIterator(NativeStd.CommandIterator* i)
	{
		*(GT.TraceAnalysis.Trace.Command**)i += 1;
		return i;
	}

	internal static unsafe NativeStd.CommandConstIterator* IncrementConstCommandIterator(NativeStd.CommandConstIterator* i)
	{
		*(GT.TraceAnalysis.Trace.Command**)i += 1;
		return i;
	}

	internal static unsafe GT.TraceAnalysis.Trace.Command* PassCommandThrough(GT.TraceAnalysis.Trace.Command* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Clears only the first int, the packed header word; the second and third ints are left as
	/// they were.
	/// </summary>
	internal static unsafe GT.TraceAnalysis.Trace.Command* ResetCommand(GT.TraceAnalysis.Trace.Command* i)
	{
		*(int*)i = 0;
		return i;
	}

	[SpecialName]
	internal static unsafe GT.TraceAnalysis.Trace.Command* CopyCommand(GT.TraceAnalysis.Trace.Command* i, GT.TraceAnalysis.Trace.Command* in_that)
	{
		((int*)i)[0] = ((int*)in_that)[0];
		((int*)i)[1] = ((int*)in_that)[1];
		((int*)i)[2] = ((int*)in_that)[2];
		return i;
	}

	/// <summary>
	/// The third int is derived from bits 11–20 of the header, shifted left by 2. For example, a
	/// header whose bits 11–20 hold 10 yields 40. This inverts the packing in SetCommandBuffer for
	/// sizes that are multiples of 4.
	/// </summary>
	internal static unsafe GT.TraceAnalysis.Trace.Command* InitCommandWithPayload(GT.TraceAnalysis.Trace.Command* i, uint in_Command, byte* in_payload)
	{
		((int*)i)[0] = (int)in_Command;
		((int*)i)[1] = (int)in_payload;
		((int*)i)[2] = (int)((in_Command >> 11) & 0x3FF) << 2;
		return i;
	}

	/// <summary>
	/// A command built this way has no buffer: address and size are both 0.
	/// </summary>
	internal static unsafe GT.TraceAnalysis.Trace.Command* InitCommand(GT.TraceAnalysis.Trace.Command* i, uint in_Command)
	{
		((int*)i)[0] = (int)in_Command;
		((int*)i)[1] = 0;
		((int*)i)[2] = 0;
		return i;
	}

	/// <summary>
	/// Returns the header shifted right by 3, truncated to a byte, so it yields bits 3–10.
	/// </summary>
	internal static unsafe byte GetCommandCode(GT.TraceAnalysis.Trace.Command* i)
	{
		return (byte)((uint)(*(int*)i) >> 3);
	}

	/// <summary>
	/// The low three bits of the header.
	/// </summary>
	internal static unsafe byte GetCommandType(GT.TraceAnalysis.Trace.Command* i)
	{
		return (byte)((*(int*)i) & 7);
	}

	/// <summary>
	/// The mask -2041 clears bits 3–10, and s &lt;&lt; 3 fills them, leaving the type bits and the
	/// size bits untouched.
	/// </summary>
	internal static unsafe void SetCommandCode(GT.TraceAnalysis.Trace.Command* i, byte s)
	{
		*(int*)i = (*(int*)i & -2041) | (s << 3);
	}

	/// <summary>
	/// The XOR form copies the low three bits of s into the header and keeps every other bit.
	/// </summary>
	internal static unsafe void SetCommandType(GT.TraceAnalysis.Trace.Command* i, byte s)
	{
		*(int*)i ^= (s ^ *(int*)i) & 7;
	}

	/// <summary>
	/// Stores the address and exact size, then packs size bits 2–11 into header bits 11–20 through
	/// mask 2095104. For example, size 40 gives 40 &lt;&lt; 9 = 20480, so bits 11–20 hold 10. Size
	/// 42 also packs to 10. Only ten bits survive, so sizes of 4096 or more lose their high bits in
	/// the header.
	/// </summary>
	internal static unsafe void SetCommandBuffer(GT.TraceAnalysis.Trace.Command* i, byte* buffer, uint size)
	{
		((int*)i)[1] = (int)buffer;
		((int*)i)[2] = (int)size;
		*(int*)i ^= ((int)(size << 9) ^ *(int*)i) & 2095104;
	}

	internal static unsafe void* AllocateMemory(uint sz)
	{
		return malloc(sz);
	}

	internal static unsafe void FreeMemory(void* ptr)
	{
		free(ptr);
	}

	/// <summary>
	/// Measures the string up to its terminator and allocates length + 1 bytes. It then copies with
	/// strcpy_s bounded by that size. "abc" needs 4 bytes; an empty string skips the loop and needs
	/// 1.
	/// </summary>
	internal static unsafe sbyte* DuplicateString(sbyte* str)
	{
		sbyte* ptr = str;
		if (*str != 0)
		{
			do
			{
				ptr++;
			}
			while (*ptr != 0);
		}
		uint size = (uint)(int)((long)ptr - (long)str + 1);
		sbyte* obj = (sbyte*)malloc(size);
		strcpy_s(obj, size, str);
		return obj;
	}

	internal static unsafe sbyte* GetStringPointer(taluString* i)
	{
		return *(sbyte**)i;
	}

	/// <summary>
	/// Returns the shared OpcodeTemplateCount regardless of which dictionary is passed.
	/// </summary>
	internal static unsafe uint GetOpcodeCount(GT.TraceAnalysis.Trace.OpcodeDictionaryTemplate* i)
	{
		return OpcodeTemplateCount;
	}

	/// <summary>
	/// An argument counts as present when its type int is nonzero: offset 16 for PATH, offset 32
	/// for IDS. Any other argument kind reports 0.
	/// </summary>
	internal static unsafe uint HasArgument(GT.TraceAnalysis.Trace.CommandTemplate* i, GT.TraceAnalysis.Trace._ARG_TYPE in_type)
	{
		if (in_type == GT.TraceAnalysis.Trace._ARG_TYPE.PATH)
		{
			if (*(int*)((byte*)i + 16) == 0)
			{
				return 0u;
			}
			return 1u;
		}
		if (in_type == GT.TraceAnalysis.Trace._ARG_TYPE.IDS && *(int*)((byte*)i + 32) != 0)
		{
			return 1u;
		}
		return 0u;
	}

	/// <summary>
	/// Parameter names are pointers every 16 bytes from offset 44. The parameter count is at offset
	/// 300. For example, index 2 reads the pointer at 76. Indices outside [0, count) give null.
	/// </summary>
	internal static unsafe sbyte* GetParamName(GT.TraceAnalysis.Trace.CommandTemplate* i, int in_idx)
	{
		if (in_idx >= 0 && in_idx < *(int*)((byte*)i + 300))
		{
			return *(sbyte**)((byte*)i + in_idx * 16 + 44);
		}
		return null;
	}

	internal static unsafe sbyte* GetArgName(GT.TraceAnalysis.Trace.CommandTemplate* i, GT.TraceAnalysis.Trace._ARG_TYPE in_type)
	{
		if (in_type == GT.TraceAnalysis.Trace._ARG_TYPE.PATH)
		{
			return *(sbyte**)((byte*)i + 12);
		}
		if (in_type == GT.TraceAnalysis.Trace._ARG_TYPE.IDS)
		{
			return *(sbyte**)((byte*)i + 28);
		}
		return null;
	}

	/// <summary>
	/// Uses FindParamIndex's codes: -1 reads the PATH type at 16 and -2 the IDS type at 32. A valid
	/// index reads (index + 3) * 16, which is 4 bytes after that parameter's name. For example,
	/// index 0 gives 48 and index 2 gives 80. Anything else yields the default type.
	/// </summary>
	internal static unsafe GT.TraceAnalysis.Trace._PARAM_TYPE GetParamType(GT.TraceAnalysis.Trace.CommandTemplate* i, int in_idx)
	{
		if (in_idx == -1)
		{
			return (GT.TraceAnalysis.Trace._PARAM_TYPE)(*(int*)((byte*)i + 16));
		}
		if (in_idx == -2)
		{
			return (GT.TraceAnalysis.Trace._PARAM_TYPE)(*(int*)((byte*)i + 32));
		}
		if (in_idx >= 0 && in_idx < *(int*)((byte*)i + 300))
		{
			return (GT.TraceAnalysis.Trace._PARAM_TYPE)(*(int*)((byte*)i + (in_idx + 3) * 16));
		}
		return default(GT.TraceAnalysis.Trace._PARAM_TYPE);
	}

	internal static unsafe GT.TraceAnalysis.Trace._PARAM_TYPE GetArgType(GT.TraceAnalysis.Trace.CommandTemplate* i, GT.TraceAnalysis.Trace._ARG_TYPE in_type)
	{
		if (in_type == GT.TraceAnalysis.Trace._ARG_TYPE.PATH)
		{
			return (GT.TraceAnalysis.Trace._PARAM_TYPE)(*(int*)((byte*)i + 16));
		}
		if (in_type == GT.TraceAnalysis.Trace._ARG_TYPE.IDS)
		{
			return (GT.TraceAnalysis.Trace._PARAM_TYPE)(*(int*)((byte*)i + 32));
		}
		return default(GT.TraceAnalysis.Trace._PARAM_TYPE);
	}

	/// <summary>
	/// Case-insensitive lookup of a parameter name with stricmp. Ordinary parameters are checked
	/// first, so one sharing the PATH or IDS name wins. PATH and IDS match only when their type int
	/// is nonzero, returning -1 and -2. No match returns -100.
	/// </summary>
	internal static unsafe int FindParamIndex(GT.TraceAnalysis.Trace.CommandTemplate* i, sbyte* s)
	{
		uint num = 0u;
		sbyte** ptr = (sbyte**)((byte*)i + 44);
		while (num < (uint)(*(int*)((byte*)i + 300)))
		{
			if (stricmp(s, *ptr) == 0)
			{
				return (int)num;
			}
			num++;
			ptr = (sbyte**)((byte*)ptr + 16);
		}
		if (*(int*)((byte*)i + 16) != 0 && stricmp(s, *(sbyte**)((byte*)i + 12)) == 0)
		{
			return -1;
		}
		if (*(int*)((byte*)i + 32) != 0 && stricmp(s, *(sbyte**)((byte*)i + 28)) == 0)
		{
			return -2;
		}
		return -100;
	}

	/// <summary>
	/// The byte buffer at offset 304 is resized first, because resizing may move it. Its slot 0 is
	/// read only afterwards, so the command at offset 0 points at the current storage. The size
	/// then goes into the header with the same packing as SetCommandBuffer.
	/// </summary>
	internal static unsafe void SetCommandPayload(GT.TraceAnalysis.Trace.CommandTemplate* i, uint size)
	{
		NativeStd.RawBuffer* ptr = (NativeStd.RawBuffer*)((byte*)i + 304);
		ResizeBytes(ptr, size);
		GT.TraceAnalysis.Trace.Command* command = *(GT.TraceAnalysis.Trace.Command**)i;
		((int*)command)[1] = *(int*)ptr;
		((int*)command)[2] = (int)size;
		*(int*)command ^= ((int)(size << 9) ^ *(int*)command) & 2095104;
	}

	/// <summary>
	/// Reads the int at byte offset 16 of the buffer.
	/// </summary>
	internal static unsafe uint GetCountValue(NativeStd.StringBuffer* i)
	{
		return (uint)(*(int*)((byte*)i + 16));
	}

	internal static unsafe NativeStd.ShortIterator* ReadBeginIndex(NativeStd.ShortBuffer* i, NativeStd.ShortIterator* s)
	{
		*(short**)s = ((short**)i)[0];
		return s;
	}

	internal static unsafe NativeStd.ShortIterator* ReadEndIndex(NativeStd.ShortBuffer* i, NativeStd.ShortIterator* s)
	{
		*(short**)s = ((short**)i)[1];
		return s;
	}

	internal static unsafe NativeStd.DoubleIterator* ReadBeginChar(NativeStd.DoubleBuffer* i, NativeStd.DoubleIterator* s)
	{
		*(double**)s = ((double**)i)[0];
		return s;
	}

	internal static unsafe NativeStd.DoubleIterator* ReadEndChar(NativeStd.DoubleBuffer* i, NativeStd.DoubleIterator* s)
	{
		*(double**)s = ((double**)i)[1];
		return s;
	}

	/// <summary>
	/// Byte capacity (end minus first) halved, giving a count of 2-byte elements. Slot 1 is not
	/// used.
	/// </summary>
	internal static unsafe uint CountHalfElements(NativeStd.ShortBuffer* i)
	{
		return (uint)((int)(((byte**)i)[2] - ((byte**)i)[0]) >> 1);
	}

	internal static unsafe uint GetMaxShortCount(NativeStd.ShortBuffer* i)
	{
		return 2147483647u;
	}

	/// <summary>
	/// Same growth rule as GrowPointerCapacity, applied to the 2-byte element count with its own
	/// cap.
	/// </summary>
	internal static unsafe uint GrowShortCapacity(NativeStd.ShortBuffer* i, uint _Count)
	{
		uint num = (uint)((int)(((byte**)i)[2] - ((byte**)i)[0]) >> 1);
		uint num2 = num >> 1;
		uint num3;
		if (2147483647u - num2 < num)
		{
			num3 = 0u;
		}
		else
		{
			num3 = num2 + num;
		}
		uint num4 = num3;
		if (num3 < _Count)
		{
			num4 = _Count;
		}
		return num4;
	}

	/// <summary>
	/// Byte capacity divided by 8, giving a count of double elements.
	/// </summary>
	internal static unsafe uint CountBlocks(NativeStd.DoubleBuffer* i)
	{
		return (uint)((int)(((byte**)i)[2] - ((byte**)i)[0]) >> 3);
	}

	internal static unsafe uint GetMaxBlockCount(NativeStd.DoubleBuffer* i)
	{
		return 536870911u;
	}

	/// <summary>
	/// Half-again growth, measured in doubles, against the cap from GetMaxBlockCount. The request
	/// wins when it is larger or when the growth would pass the cap.
	/// </summary>
	internal static unsafe uint GrowBlockCapacity(NativeStd.DoubleBuffer* i, uint _Count)
	{
		uint num = (uint)((int)(((byte**)i)[2] - ((byte**)i)[0]) >> 3);
		uint num2 = num >> 1;
		uint num3;
		if (536870911u - num2 < num)
		{
			num3 = 0u;
		}
		else
		{
			num3 = num2 + num;
		}
		uint num4 = num3;
		if (num3 < _Count)
		{
			num4 = _Count;
		}
		return num4;
	}

	internal static unsafe NativeStd.ShortIterator* SetShortIterator(NativeStd.ShortIterator* i, short* _Parg, NativeStd._Container_base0* _Pvector)
	{
		*(short**)i = _Parg;
		return i;
	}

	internal static unsafe NativeStd.ShortIterator* AdvanceShortIterator(NativeStd.ShortIterator* i, int _Off)
	{
		*(short**)i += _Off;
		return i;
	}

	/// <summary>
	/// Returns true when the two short pointers differ.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AreShortConstIteratorsEqual(NativeStd.ShortConstIterator* i, NativeStd.ShortConstIterator* _Right)
	{
		return (byte)((*(short**)i != *(short**)_Right) ? 1 : 0) != 0;
	}

	internal static unsafe NativeStd.DoubleIterator* SetDoubleIterator(NativeStd.DoubleIterator* i, double* _Parg, NativeStd._Container_base0* _Pvector)
	{
		*(double**)i = _Parg;
		return i;
	}

	internal static unsafe NativeStd.DoubleIterator* AdvanceDoubleIterator(NativeStd.DoubleIterator* i, int _Off)
	{
		*(double**)i += _Off;
		return i;
	}

	/// <summary>
	/// Returns true when the two handle pointers differ.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AreHandleIteratorsEqual(NativeStd.HandleIterator* i, NativeStd.HandleIterator* _Right)
	{
		return (byte)((*(void**)i != *(void**)_Right) ? 1 : 0) != 0;
	}

	/// <summary>
	/// Forwards to AllocateShorts with a null hint.
	/// </summary>
	internal static unsafe short* AllocateShortBlock(NativeStd.NativeAssignable4* i, uint _Count)
	{
		return AllocateShorts(_Count, null);
	}

	internal static unsafe uint GetMaxShortAllocation(NativeStd.NativeAssignable4* i)
	{
		return 2147483647u;
	}

	/// <summary>
	/// Forwards to AllocateDoubles with a null hint.
	/// </summary>
	internal static unsafe double* AllocateDoubleBlock(NativeStd.NativeTag* i, uint _Count)
	{
		return AllocateDoubles(_Count, null);
	}

	internal static unsafe uint GetMaxDoubleAllocation(NativeStd.NativeTag* i)
	{
		return 536870911u;
	}

	internal static unsafe NativeStd.ShortConstIterator* SetShortConstIterator(NativeStd.ShortConstIterator* i, short* _Parg, NativeStd._Container_base0* _Pvector)
	{
		*(short**)i = _Parg;
		return i;
	}

	/// <summary>
	/// Moves by _Off shorts, that is 2 * _Off bytes.
	/// </summary>
	internal static unsafe NativeStd.ShortConstIterator* AdvanceShortConstIterator(NativeStd.ShortConstIterator* i, int _Off)
	{
		*(short**)i += _Off;
		return i;
	}
}
