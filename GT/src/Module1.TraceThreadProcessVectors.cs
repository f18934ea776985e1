// Module1

internal partial class Module1
{
   /// <summary>
   /// Imports the single-pointer delete from msvcrt.dll by its exported entry point, using the
   /// cdecl convention. The Deallocate*Buffer methods and ReleaseCommands hand their blocks to this
   /// overload. The two-argument delete further down is a separate overload with its own body.
   /// </summary>
   [System.Runtime.InteropServices.DllImportAttribute("msvcrt.dll", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint="??3@YAXPAX@Z", SetLastError=true)]
   [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
   [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
   internal static extern unsafe void delete(void* p0);
   
   
   /// <summary>
   /// Writes _Parg into the first pointer-sized word of iterator and returns that same iterator, so
   /// a call can sit inside an expression. _Pvector is never read, so the iterator carries nothing
   /// but the element address.
   /// </summary>
   internal static unsafe NativeStd.rf* InitTraceIterator(NativeStd.rf* iterator, GT.TraceAnalysis.Trace.Trace** _Parg, NativeStd._Container_base0* _Pvector)
   {
      *((GT.TraceAnalysis.Trace.Trace***)iterator) = _Parg;
      return iterator;
   }
   
   
   /// <summary>
   /// Two iterators compare equal exactly when the addresses held in their first words match, and
   /// nothing past that word is compared. The U1 marshalling returns the bool as a single byte to
   /// native callers.
   /// </summary>
   [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
   internal static unsafe bool ProcessIteratorsEqual(NativeStd.re* iterator, NativeStd.re* _Right)
   {
      return *((GT.TraceAnalysis.Trace.SortedTraceFile.Process***)iterator) == *((GT.TraceAnalysis.Trace.SortedTraceFile.Process***)_Right);
   }
   
   
   /// <summary>
   /// Same scheme as InitTraceIterator for Process slots: _Parg is stored in the first word, the
   /// iterator itself is returned and _Pvector is not read.
   /// </summary>
   internal static unsafe NativeStd.ri* InitProcessIterator(NativeStd.ri* iterator, GT.TraceAnalysis.Trace.SortedTraceFile.Process** _Parg, NativeStd._Container_base0* _Pvector)
   {
      *((GT.TraceAnalysis.Trace.SortedTraceFile.Process***)iterator) = _Parg;
      return iterator;
   }
   
   
   /// <summary>
   /// Equality is the address held in each iterator's first word, as in ProcessIteratorsEqual. Two
   /// iterators built from the same Thread** by InitThreadVectorIterator therefore compare equal.
   /// </summary>
   [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
   internal static unsafe bool ThreadIteratorsEqual(NativeStd.rd* iterator, NativeStd.rd* _Right)
   {
      return *((GT.TraceAnalysis.Trace.SortedTraceFile.Thread***)iterator) == *((GT.TraceAnalysis.Trace.SortedTraceFile.Thread***)_Right);
   }
   
   
   /// <summary>
   /// Stores the Thread slot address in the iterator's first word and returns the iterator;
   /// _Pvector is not read.
   /// </summary>
   internal static unsafe NativeStd.rg* InitThreadIterator(NativeStd.rg* iterator, GT.TraceAnalysis.Trace.SortedTraceFile.Thread** _Parg, NativeStd._Container_base0* _Pvector)
   {
      *((GT.TraceAnalysis.Trace.SortedTraceFile.Thread***)iterator) = _Parg;
      return iterator;
   }
   
   
   /// <summary>
   /// Subtracts the pointer at offset 0 from the one at offset 8 and shifts the byte distance right
   /// by 2, because each slot is one 4-byte pointer. For example, 40 bytes apart gives 10 slots;
   /// both pointers null gives 0.
   /// </summary>
   internal static unsafe uint TraceVectorCapacity(NativeStd.pj* vector)
   {
      return ((uint)((*((byte**)((byte*)vector + 8)) - *((byte**)vector)))) >> 2;
   }
   
   
   /// <summary>
   /// Same arithmetic as the capacity read, but uses the pointer at offset 4 as the end. Three
   /// stored Trace pointers span 12 bytes and give 3. Capacity minus this value is the number of
   /// free slots.
   /// </summary>
   internal static unsafe uint TraceVectorSize(NativeStd.pj* vector)
   {
      return ((uint)((*((byte**)((byte*)vector + 4)) - *((byte**)vector)))) >> 2;
   }
   
   
   /// <summary>
   /// Returns the fixed limit 1073741823 whatever vector holds. GrowTraceVector tests against the
   /// same literal, so the two must change together.
   /// </summary>
   internal static unsafe uint TraceVectorMaxSize(NativeStd.pj* vector)
   {
      return 1073741823;
   }
   
   
   internal static unsafe void ReserveTraceVector(NativeStd.pj* vector, GT.TraceAnalysis.Trace.Trace** _First, GT.TraceAnalysis.Trace.Trace** _Last)
   {
   }
   
   
   /// <summary>
   /// Picks a new capacity of one and a half times the current one, or _Count when that is larger.
   /// The capacity is re-read here from the offsets 0 and 8 rather than through
   /// TraceVectorCapacity.
   /// </summary>
   internal static unsafe uint GrowTraceVector(NativeStd.pj* vector, uint _Count)
   {
      uint grown;
      uint capacity = ((uint)((*((byte**)((byte*)vector + 8)) - *((byte**)vector)))) >> 2;
      // The shift rounds down, so a capacity of 5 adds only 2 and grows to 7. A capacity of 1 adds
      // 0, which leaves the _Count test below to supply the growth.
      uint half = capacity >> 1;
      // Comparing half with the room left under the 1073741823 cap avoids adding past it. With a
      // capacity of 800000000, half is 400000000, which exceeds 273741823, so grown is set to 0
      // and _Count decides the result.
      if (half > (1073741823 - capacity))
      {
         grown = 0;
      }
      else
      {
         // With a capacity of 10, half is 5 and grown becomes 15.
         grown = half + capacity;
      }
      uint result;
      result = grown;
      // The request always wins when it is larger. Capacity 10 with _Count 20 returns 20, and an
      // empty vector (capacity 0, grown 0) returns _Count exactly.
      if (grown < _Count)
      {
         result = _Count;
      }
      return result;
   }
   
   
   /// <summary>
   /// Only _Ptr reaches the single-pointer delete. The allocator and count are not read, so the
   /// block must have come from an allocation that this delete accepts.
   /// </summary>
   internal static unsafe void DeallocateTraceBuffer(NativeStd.NativeAssignable2* allocator, GT.TraceAnalysis.Trace.Trace** _Ptr, uint count)
   {
      delete((void*)_Ptr);
   }
   
   
   /// <summary>
   /// Capacity of the Thread pointer vector, read the same way as TraceVectorCapacity: offset 8
   /// minus offset 0, in 4-byte slots.
   /// </summary>
   internal static unsafe uint ThreadVectorCapacity(NativeStd.pk* vector)
   {
      return ((uint)((*((byte**)((byte*)vector + 8)) - *((byte**)vector)))) >> 2;
   }
   
   
   /// <summary>
   /// Fixed cap matching the literal tested in GrowThreadVector.
   /// </summary>
   internal static unsafe uint ThreadVectorMaxSize(NativeStd.pk* vector)
   {
      return 1073741823;
   }
   
   
   internal static unsafe void ReserveThreadVector(NativeStd.pk* vector, GT.TraceAnalysis.Trace.SortedTraceFile.Thread** _First, GT.TraceAnalysis.Trace.SortedTraceFile.Thread** _Last)
   {
   }
   
   
   /// <summary>
   /// Same growth rule as GrowTraceVector, applied to Thread slots: current capacity plus half,
   /// falling back to 0 near the cap, then raised to _Count when that is larger.
   /// </summary>
   internal static unsafe uint GrowThreadVector(NativeStd.pk* vector, uint _Count)
   {
      uint grown;
      uint capacity = ((uint)((*((byte**)((byte*)vector + 8)) - *((byte**)vector)))) >> 2;
      uint half = capacity >> 1;
      // Capacity 2 gives half 1 and grown 3. A request for 4 slots then returns 4.
      if (half > (1073741823 - capacity))
      {
         grown = 0;
      }
      else
      {
         grown = half + capacity;
      }
      uint result;
      result = grown;
      if (grown < _Count)
      {
         result = _Count;
      }
      return result;
   }
   
   
   /// <summary>
   /// Frees the Thread slot buffer through the single-pointer delete. The count and allocator do
   /// not affect the call.
   /// </summary>
   internal static unsafe void DeallocateThreadBuffer(NativeStd.NativeAssignable3* allocator, GT.TraceAnalysis.Trace.SortedTraceFile.Thread** _Ptr, uint count)
   {
      delete((void*)_Ptr);
   }
   
   
   /// <summary>
   /// Capacity of the Process pointer vector in 4-byte slots, from offset 8 minus offset 0.
   /// </summary>
   internal static unsafe uint ProcessVectorCapacity(NativeStd.rh* vector)
   {
      return ((uint)((*((byte**)((byte*)vector + 8)) - *((byte**)vector)))) >> 2;
   }
   
   
   /// <summary>
   /// Fixed cap shared with GrowProcessVector and ProcessAllocatorMaxSize.
   /// </summary>
   internal static unsafe uint ProcessVectorMaxSize(NativeStd.rh* vector)
   {
      return 1073741823;
   }
   
   
   internal static unsafe void ReserveProcessVector(NativeStd.rh* vector, GT.TraceAnalysis.Trace.SortedTraceFile.Process** _First, GT.TraceAnalysis.Trace.SortedTraceFile.Process** _Last)
   {
   }
   
   
   /// <summary>
   /// Growth rule identical to GrowTraceVector for Process slots. For example, capacity 6 gives
   /// half 3 and grown 9, and a _Count of 7 still returns 9.
   /// </summary>
   internal static unsafe uint GrowProcessVector(NativeStd.rh* vector, uint _Count)
   {
      uint grown;
      uint capacity = ((uint)((*((byte**)((byte*)vector + 8)) - *((byte**)vector)))) >> 2;
      uint half = capacity >> 1;
      if (half > (1073741823 - capacity))
      {
         grown = 0;
      }
      else
      {
         grown = half + capacity;
      }
      uint result;
      result = grown;
      if (grown < _Count)
      {
         result = _Count;
      }
      return result;
   }
   
   
   /// <summary>
   /// Hands the Process slot buffer to the single-pointer delete; count is not consulted.
   /// </summary>
   internal static unsafe void DeallocateProcessBuffer(NativeStd.NativeAssignable8* allocator, GT.TraceAnalysis.Trace.SortedTraceFile.Process** _Ptr, uint count)
   {
      delete((void*)_Ptr);
   }
   
   
   /// <summary>
   /// Stores the Trace slot address in the iterator's first word and returns the iterator; _Pvector
   /// is not read.
   /// </summary>
   internal static unsafe NativeStd.rk* InitTraceVectorIterator(NativeStd.rk* iterator, GT.TraceAnalysis.Trace.Trace** _Parg, NativeStd._Container_base0* _Pvector)
   {
      *((GT.TraceAnalysis.Trace.Trace***)iterator) = _Parg;
      return iterator;
   }
   
   
   internal static unsafe void CopyTraceVectorIterator(NativeStd.rk* iterator, NativeStd.rk* other)
   {
   }
   
   
   /// <summary>
   /// Builds a Process iterator whose only state is _Parg, which is what ProcessIteratorsEqual
   /// compares.
   /// </summary>
   internal static unsafe NativeStd.re* InitProcessVectorIterator(NativeStd.re* iterator, GT.TraceAnalysis.Trace.SortedTraceFile.Process** _Parg, NativeStd._Container_base0* _Pvector)
   {
      *((GT.TraceAnalysis.Trace.SortedTraceFile.Process***)iterator) = _Parg;
      return iterator;
   }
   
   
   internal static unsafe void CopyProcessVectorIterator(NativeStd.re* iterator, NativeStd.re* other)
   {
   }
   
   
   /// <summary>
   /// Builds a Thread iterator whose only state is _Parg, which is what ThreadIteratorsEqual
   /// compares.
   /// </summary>
   internal static unsafe NativeStd.rd* InitThreadVectorIterator(NativeStd.rd* iterator, GT.TraceAnalysis.Trace.SortedTraceFile.Thread** _Parg, NativeStd._Container_base0* _Pvector)
   {
      *((GT.TraceAnalysis.Trace.SortedTraceFile.Thread***)iterator) = _Parg;
      return iterator;
   }
   
   
   internal static unsafe void CopyThreadVectorIterator(NativeStd.rd* iterator, NativeStd.rd* other)
   {
   }
   
   
   /// <summary>
   /// Forwards _Count with a null second argument to cht and returns its result unchanged. The
   /// allocator is not read.
   /// </summary>
   internal static unsafe GT.TraceAnalysis.Trace.Trace** AllocateTraceBuffer(NativeStd.NativeAssignable2* allocator, uint _Count)
   {
      return cht(_Count, null);
   }
   
   
   /// <summary>
   /// Same limit as TraceVectorMaxSize.
   /// </summary>
   internal static unsafe uint TraceAllocatorMaxSize(NativeStd.NativeAssignable2* allocator)
   {
      return 1073741823;
   }
   
   
   /// <summary>
   /// Forwards _Count with a null second argument to chu and returns its result; the allocator is
   /// not read.
   /// </summary>
   internal static unsafe GT.TraceAnalysis.Trace.SortedTraceFile.Thread** AllocateThreadBuffer(NativeStd.NativeAssignable3* allocator, uint _Count)
   {
      return chu(_Count, null);
   }
   
   
   internal static unsafe uint ThreadAllocatorMaxSize(NativeStd.NativeAssignable3* allocator)
   {
      return 1073741823;
   }
   
   
   /// <summary>
   /// Forwards _Count with a null second argument to chv and returns its result; the allocator is
   /// not read.
   /// </summary>
   internal static unsafe GT.TraceAnalysis.Trace.SortedTraceFile.Process** AllocateProcessBuffer(NativeStd.NativeAssignable8* allocator, uint _Count)
   {
      return chv(_Count, null);
   }
   
   
   internal static unsafe uint ProcessAllocatorMaxSize(NativeStd.NativeAssignable8* allocator)
   {
      return 1073741823;
   }
   
   
   /// <summary>
   /// Returns the given slot address as is.
   /// </summary>
   internal static unsafe GT.TraceAnalysis.Trace.Trace** TraceAddress(GT.TraceAnalysis.Trace.Trace** _Val)
   {
      return _Val;
   }
   
   
   /// <summary>
   /// Copies the Trace pointer stored at _Src into the slot at _Pdest. A null _Pdest skips the
   /// write but still counts as constructed. If the copy throws, the finally block reaches the
   /// two-argument delete, whose body is empty, so nothing is released.
   /// </summary>
   internal static unsafe void ConstructTraceSlot(NativeStd.NativeAssignable2* _Alval, GT.TraceAnalysis.Trace.Trace** _Pdest, GT.TraceAnalysis.Trace.Trace** _Src)
   {
      GT.TraceAnalysis.Trace.Trace** slot = _Pdest;
      bool constructed = false;
      try
      {
         if (_Pdest != null)
         {
            *((GT.TraceAnalysis.Trace.Trace***)_Pdest) = *((GT.TraceAnalysis.Trace.Trace***)_Src);
         }
         constructed = true;
      }
      finally
      {
         if (!constructed)
         {
            delete((void*)slot, (void*)_Pdest);
         }
      }
   }
   
   
   /// <summary>
   /// Behaves like ConstructTraceSlot. The only difference is that the slot address is held in two
   /// locals, slot and place, which always hold the same value and are handed to the two-argument
   /// delete on failure.
   /// </summary>
   internal static unsafe void ConstructTraceSlotChecked(NativeStd.NativeAssignable2* _Alval, GT.TraceAnalysis.Trace.Trace** _Pdest, GT.TraceAnalysis.Trace.Trace** _Src)
   {
      GT.TraceAnalysis.Trace.Trace** slot;
      void* place;
      GT.TraceAnalysis.Trace.Trace** target = _Pdest;
      place = (void*)target;
      slot = target;
      bool constructed = false;
      try
      {
         if (_Pdest != null)
         {
            *((GT.TraceAnalysis.Trace.Trace***)_Pdest) = *((GT.TraceAnalysis.Trace.Trace***)_Src);
         }
         constructed = true;
      }
      finally
      {
         if (!constructed)
         {
            delete((void*)slot, place);
         }
      }
   }
   
   
   /// <summary>
   /// Returns the given Thread slot address unchanged.
   /// </summary>
   internal static unsafe GT.TraceAnalysis.Trace.SortedTraceFile.Thread** ThreadAddress(GT.TraceAnalysis.Trace.SortedTraceFile.Thread** _Val)
   {
      return _Val;
   }
   
   
   /// <summary>
   /// Copies one Thread pointer from _Src into _Pdest. A null _Pdest is skipped, and a throw during
   /// the copy reaches only the empty two-argument delete.
   /// </summary>
   internal static unsafe void ConstructThreadSlot(NativeStd.NativeAssignable3* _Alval, GT.TraceAnalysis.Trace.SortedTraceFile.Thread** _Pdest, GT.TraceAnalysis.Trace.SortedTraceFile.Thread** _Src)
   {
      GT.TraceAnalysis.Trace.SortedTraceFile.Thread** slot = _Pdest;
      bool constructed = false;
      try
      {
         if (_Pdest != null)
         {
            *((GT.TraceAnalysis.Trace.SortedTraceFile.Thread***)_Pdest) = *((GT.TraceAnalysis.Trace.SortedTraceFile.Thread***)_Src);
         }
         constructed = true;
      }
      finally
      {
         if (!constructed)
         {
            delete((void*)slot, (void*)_Pdest);
         }
      }
   }
   
   
   /// <summary>
   /// Same copy as ConstructThreadSlot, with the destination kept in the twin locals slot and place
   /// for the failure path.
   /// </summary>
   internal static unsafe void ConstructThreadSlotChecked(NativeStd.NativeAssignable3* _Alval, GT.TraceAnalysis.Trace.SortedTraceFile.Thread** _Pdest, GT.TraceAnalysis.Trace.SortedTraceFile.Thread** _Src)
   {
      GT.TraceAnalysis.Trace.SortedTraceFile.Thread** slot;
      void* place;
      GT.TraceAnalysis.Trace.SortedTraceFile.Thread** target = _Pdest;
      place = (void*)target;
      slot = target;
      bool constructed = false;
      try
      {
         if (_Pdest != null)
         {
            *((GT.TraceAnalysis.Trace.SortedTraceFile.Thread***)_Pdest) = *((GT.TraceAnalysis.Trace.SortedTraceFile.Thread***)_Src);
         }
         constructed = true;
      }
      finally
      {
         if (!constructed)
         {
            delete((void*)slot, place);
         }
      }
   }
   
   
   /// <summary>
   /// Returns the given Process slot address unchanged.
   /// </summary>
   internal static unsafe GT.TraceAnalysis.Trace.SortedTraceFile.Process** ProcessAddress(GT.TraceAnalysis.Trace.SortedTraceFile.Process** _Val)
   {
      return _Val;
   }
   
   
   /// <summary>
   /// Copies one Process pointer from _Src into _Pdest, skipping a null destination. If the copy
   /// throws, the finally block runs the empty two-argument delete.
   /// </summary>
   internal static unsafe void ConstructProcessSlot(NativeStd.NativeAssignable8* _Alval, GT.TraceAnalysis.Trace.SortedTraceFile.Process** _Pdest, GT.TraceAnalysis.Trace.SortedTraceFile.Process** _Src)
   {
      GT.TraceAnalysis.Trace.SortedTraceFile.Process** slot = _Pdest;
      bool constructed = false;
      try
      {
         if (_Pdest != null)
         {
            *((GT.TraceAnalysis.Trace.SortedTraceFile.Process***)_Pdest) = *((GT.TraceAnalysis.Trace.SortedTraceFile.Process***)_Src);
         }
         constructed = true;
      }
      finally
      {
         if (!constructed)
         {
            delete((void*)slot, (void*)_Pdest);
         }
      }
   }
   
   
   /// <summary>
   /// Same copy as ConstructProcessSlot. slot and place both hold _Pdest.
   /// </summary>
   internal static unsafe void ConstructProcessSlotChecked(NativeStd.NativeAssignable8* _Alval, GT.TraceAnalysis.Trace.SortedTraceFile.Process** _Pdest, GT.TraceAnalysis.Trace.SortedTraceFile.Process** _Src)
   {
      GT.TraceAnalysis.Trace.SortedTraceFile.Process** slot;
      void* place;
      GT.TraceAnalysis.Trace.SortedTraceFile.Process** target = _Pdest;
      place = (void*)target;
      slot = target;
      bool constructed = false;
      try
      {
         if (_Pdest != null)
         {
            *((GT.TraceAnalysis.Trace.SortedTraceFile.Process***)_Pdest) = *((GT.TraceAnalysis.Trace.SortedTraceFile.Process***)_Src);
         }
         constructed = true;
      }
      finally
      {
         if (!constructed)
         {
            delete((void*)slot, place);
         }
      }
   }
   
   
   /// <summary>
   /// Moves a run of Thread pointers to _Dest with memmove and returns the address just past the
   /// last slot written. Overlap between source and destination is left to memmove.
   /// </summary>
   internal static unsafe GT.TraceAnalysis.Trace.SortedTraceFile.Thread** CopyThreadRange(GT.TraceAnalysis.Trace.SortedTraceFile.Thread** _First, GT.TraceAnalysis.Trace.SortedTraceFile.Thread** _Last, GT.TraceAnalysis.Trace.SortedTraceFile.Thread** _Dest)
   {
      // Shifting right by 2 and multiplying by 4 rounds the byte distance down to whole 4-byte
      // slots. Three slots give 12 bytes; an empty range (_First equal to _Last) gives 0.
      uint byteCount = ((uint)((((byte*)_Last - (byte*)_First) >> 2) * 4));
      memmove((void*)_Dest, (void*)_First, byteCount);
      // For 3 slots the result is _Dest plus 12 bytes, the next free slot, which a caller can use
      // as the new end.
      return (GT.TraceAnalysis.Trace.SortedTraceFile.Thread**)((byte*)_Dest + ((int)byteCount));
   }
   
   
   /// <summary>
   /// Process counterpart of CopyThreadRange with the same byte count and return rule.
   /// </summary>
   internal static unsafe GT.TraceAnalysis.Trace.SortedTraceFile.Process** CopyProcessRange(GT.TraceAnalysis.Trace.SortedTraceFile.Process** _First, GT.TraceAnalysis.Trace.SortedTraceFile.Process** _Last, GT.TraceAnalysis.Trace.SortedTraceFile.Process** _Dest)
   {
      uint byteCount = ((uint)((((byte*)_Last - (byte*)_First) >> 2) * 4));
      memmove((void*)_Dest, (void*)_First, byteCount);
      return (GT.TraceAnalysis.Trace.SortedTraceFile.Process**)((byte*)_Dest + ((int)byteCount));
   }
   
   
   /// <summary>
   /// Copies Trace pointers into _Ptr and returns the pointer memmove hands back, advanced by
   /// byteCount. Only the range bounds and _Ptr are read; vector is not.
   /// </summary>
   internal static unsafe GT.TraceAnalysis.Trace.Trace** UninitCopyTraceRange(NativeStd.pj* vector, GT.TraceAnalysis.Trace.Trace** _First, GT.TraceAnalysis.Trace.Trace** _Last, GT.TraceAnalysis.Trace.Trace** _Ptr)
   {
      uint byteCount = ((uint)((((byte*)_Last - (byte*)_First) >> 2) * 4));
      return (GT.TraceAnalysis.Trace.Trace**)((byte*)memmove((void*)_Ptr, (void*)_First, byteCount) + ((int)byteCount));
   }
   
   
   internal static unsafe void DestroyTraceRange(GT.TraceAnalysis.Trace.Trace** _First, GT.TraceAnalysis.Trace.Trace** _Last, NativeStd.NativeAssignable2* _Al)
   {
   }
   
   
   /// <summary>
   /// Thread version of UninitCopyTraceRange. A copy of 5 slots returns _Ptr plus 20 bytes.
   /// </summary>
   internal static unsafe GT.TraceAnalysis.Trace.SortedTraceFile.Thread** UninitCopyThreadRange(NativeStd.pk* vector, GT.TraceAnalysis.Trace.SortedTraceFile.Thread** _First, GT.TraceAnalysis.Trace.SortedTraceFile.Thread** _Last, GT.TraceAnalysis.Trace.SortedTraceFile.Thread** _Ptr)
   {
      uint byteCount = ((uint)((((byte*)_Last - (byte*)_First) >> 2) * 4));
      return (GT.TraceAnalysis.Trace.SortedTraceFile.Thread**)((byte*)memmove((void*)_Ptr, (void*)_First, byteCount) + ((int)byteCount));
   }
   
   
   internal static unsafe void DestroyThreadRange(GT.TraceAnalysis.Trace.SortedTraceFile.Thread** _First, GT.TraceAnalysis.Trace.SortedTraceFile.Thread** _Last, NativeStd.NativeAssignable3* _Al)
   {
   }
   
   
   /// <summary>
   /// Process version of UninitCopyTraceRange with the same rounding to whole slots.
   /// </summary>
   internal static unsafe GT.TraceAnalysis.Trace.SortedTraceFile.Process** UninitCopyProcessRange(NativeStd.rh* vector, GT.TraceAnalysis.Trace.SortedTraceFile.Process** _First, GT.TraceAnalysis.Trace.SortedTraceFile.Process** _Last, GT.TraceAnalysis.Trace.SortedTraceFile.Process** _Ptr)
   {
      uint byteCount = ((uint)((((byte*)_Last - (byte*)_First) >> 2) * 4));
      return (GT.TraceAnalysis.Trace.SortedTraceFile.Process**)((byte*)memmove((void*)_Ptr, (void*)_First, byteCount) + ((int)byteCount));
   }
   
   
   internal static unsafe void DestroyProcessRange(GT.TraceAnalysis.Trace.SortedTraceFile.Process** _First, GT.TraceAnalysis.Trace.SortedTraceFile.Process** _Last, NativeStd.NativeAssignable8* _Al)
   {
   }
   
   
   /// <summary>
   /// Writes the Trace pointer held at _Val into _Ptr when _Ptr is not null. On a throw, the empty
   /// two-argument delete runs with the same address twice.
   /// </summary>
   internal static unsafe void PlaceTraceAt(NativeStd.NativeAssignable2* allocator, GT.TraceAnalysis.Trace.Trace** _Ptr, GT.TraceAnalysis.Trace.Trace** _Val)
   {
      GT.TraceAnalysis.Trace.Trace** slot;
      void* place;
      GT.TraceAnalysis.Trace.Trace** target = _Ptr;
      place = (void*)target;
      slot = target;
      bool constructed = false;
      try
      {
         if (_Ptr != null)
         {
            *((GT.TraceAnalysis.Trace.Trace***)_Ptr) = *((GT.TraceAnalysis.Trace.Trace***)_Val);
         }
         constructed = true;
      }
      finally
      {
         if (!constructed)
         {
            delete((void*)slot, place);
         }
      }
   }
   
   
   /// <summary>
   /// Writes the Thread pointer at _Val into _Ptr under the same null check and failure path as
   /// PlaceTraceAt.
   /// </summary>
   internal static unsafe void PlaceThreadAt(NativeStd.NativeAssignable3* allocator, GT.TraceAnalysis.Trace.SortedTraceFile.Thread** _Ptr, GT.TraceAnalysis.Trace.SortedTraceFile.Thread** _Val)
   {
      GT.TraceAnalysis.Trace.SortedTraceFile.Thread** slot;
      void* place;
      GT.TraceAnalysis.Trace.SortedTraceFile.Thread** target = _Ptr;
      place = (void*)target;
      slot = target;
      bool constructed = false;
      try
      {
         if (_Ptr != null)
         {
            *((GT.TraceAnalysis.Trace.SortedTraceFile.Thread***)_Ptr) = *((GT.TraceAnalysis.Trace.SortedTraceFile.Thread***)_Val);
         }
         constructed = true;
      }
      finally
      {
         if (!constructed)
         {
            delete((void*)slot, place);
         }
      }
   }
   
   
   /// <summary>
   /// Writes the Process pointer at _Val into _Ptr under the same null check and failure path as
   /// PlaceTraceAt.
   /// </summary>
   internal static unsafe void PlaceProcessAt(NativeStd.NativeAssignable8* allocator, GT.TraceAnalysis.Trace.SortedTraceFile.Process** _Ptr, GT.TraceAnalysis.Trace.SortedTraceFile.Process** _Val)
   {
      GT.TraceAnalysis.Trace.SortedTraceFile.Process** slot;
      void* place;
      GT.TraceAnalysis.Trace.SortedTraceFile.Process** target = _Ptr;
      place = (void*)target;
      slot = target;
      bool constructed = false;
      try
      {
         if (_Ptr != null)
         {
            *((GT.TraceAnalysis.Trace.SortedTraceFile.Process***)_Ptr) = *((GT.TraceAnalysis.Trace.SortedTraceFile.Process***)_Val);
         }
         constructed = true;
      }
      finally
      {
         if (!constructed)
         {
            delete((void*)slot, place);
         }
      }
   }
   
   
   /// <summary>
   /// Returns _Arg unchanged.
   /// </summary>
   internal static unsafe GT.TraceAnalysis.Trace.Trace** TraceArgAddress(GT.TraceAnalysis.Trace.Trace** _Arg)
   {
      return _Arg;
   }
   
   
   /// <summary>
   /// Copies *_Val into *_Ptr. A null _Ptr leaves memory untouched and still counts as success.
   /// </summary>
   internal static unsafe void ConstructTraceInPlace(NativeStd.NativeAssignable2* allocator, GT.TraceAnalysis.Trace.Trace** _Ptr, GT.TraceAnalysis.Trace.Trace** _Val)
   {
      GT.TraceAnalysis.Trace.Trace** slot = _Ptr;
      bool constructed = false;
      try
      {
         if (_Ptr != null)
         {
            *((GT.TraceAnalysis.Trace.Trace***)_Ptr) = *((GT.TraceAnalysis.Trace.Trace***)_Val);
         }
         constructed = true;
      }
      finally
      {
         if (!constructed)
         {
            delete((void*)slot, (void*)_Ptr);
         }
      }
   }
   
   
   /// <summary>
   /// Returns _Arg unchanged, exactly like TraceArgAddress.
   /// </summary>
   internal static unsafe GT.TraceAnalysis.Trace.Trace** TraceArgAddressAlt(GT.TraceAnalysis.Trace.Trace** _Arg)
   {
      return _Arg;
   }
   
   
   /// <summary>
   /// Returns _Arg unchanged.
   /// </summary>
   internal static unsafe GT.TraceAnalysis.Trace.SortedTraceFile.Thread** ThreadArgAddress(GT.TraceAnalysis.Trace.SortedTraceFile.Thread** _Arg)
   {
      return _Arg;
   }
   
   
   /// <summary>
   /// Copies one Thread pointer into *_Ptr unless _Ptr is null. The failure path reaches only the
   /// empty two-argument delete.
   /// </summary>
   internal static unsafe void ConstructThreadInPlace(NativeStd.NativeAssignable3* allocator, GT.TraceAnalysis.Trace.SortedTraceFile.Thread** _Ptr, GT.TraceAnalysis.Trace.SortedTraceFile.Thread** _Val)
   {
      GT.TraceAnalysis.Trace.SortedTraceFile.Thread** slot = _Ptr;
      bool constructed = false;
      try
      {
         if (_Ptr != null)
         {
            *((GT.TraceAnalysis.Trace.SortedTraceFile.Thread***)_Ptr) = *((GT.TraceAnalysis.Trace.SortedTraceFile.Thread***)_Val);
         }
         constructed = true;
      }
      finally
      {
         if (!constructed)
         {
            delete((void*)slot, (void*)_Ptr);
         }
      }
   }
   
   
   /// <summary>
   /// Returns _Arg unchanged.
   /// </summary>
   internal static unsafe GT.TraceAnalysis.Trace.SortedTraceFile.Thread** ThreadArgAddressAlt(GT.TraceAnalysis.Trace.SortedTraceFile.Thread** _Arg)
   {
      return _Arg;
   }
   
   
   /// <summary>
   /// Returns _Arg unchanged.
   /// </summary>
   internal static unsafe GT.TraceAnalysis.Trace.SortedTraceFile.Process** ProcessArgAddress(GT.TraceAnalysis.Trace.SortedTraceFile.Process** _Arg)
   {
      return _Arg;
   }
   
   
   /// <summary>
   /// Copies one Process pointer into *_Ptr unless _Ptr is null.
   /// </summary>
   internal static unsafe void ConstructProcessInPlace(NativeStd.NativeAssignable8* allocator, GT.TraceAnalysis.Trace.SortedTraceFile.Process** _Ptr, GT.TraceAnalysis.Trace.SortedTraceFile.Process** _Val)
   {
      GT.TraceAnalysis.Trace.SortedTraceFile.Process** slot = _Ptr;
      bool constructed = false;
      try
      {
         if (_Ptr != null)
         {
            *((GT.TraceAnalysis.Trace.SortedTraceFile.Process***)_Ptr) = *((GT.TraceAnalysis.Trace.SortedTraceFile.Process***)_Val);
         }
         constructed = true;
      }
      finally
      {
         if (!constructed)
         {
            delete((void*)slot, (void*)_Ptr);
         }
      }
   }
   
   
   /// <summary>
   /// Returns _Arg unchanged.
   /// </summary>
   internal static unsafe GT.TraceAnalysis.Trace.SortedTraceFile.Process** ProcessArgAddressAlt(GT.TraceAnalysis.Trace.SortedTraceFile.Process** _Arg)
   {
      return _Arg;
   }
   
   
   /// <summary>
   /// Returns a default tag without reading first or last. The value carries no data and only lets
   /// a call select the overloads that take a tag parameter.
   /// </summary>
   internal static unsafe NativeStd._Scalar_ptr_iterator_tag ThreadIteratorTag(GT.TraceAnalysis.Trace.SortedTraceFile.Thread** first, GT.TraceAnalysis.Trace.SortedTraceFile.Thread** last)
   {
      return default(NativeStd._Scalar_ptr_iterator_tag);
   }
   
   
   /// <summary>
   /// Same body as the three-argument CopyThreadRange. The tag only changes which overload is
   /// chosen.
   /// </summary>
   internal static unsafe GT.TraceAnalysis.Trace.SortedTraceFile.Thread** CopyThreadRange(GT.TraceAnalysis.Trace.SortedTraceFile.Thread** _First, GT.TraceAnalysis.Trace.SortedTraceFile.Thread** _Last, GT.TraceAnalysis.Trace.SortedTraceFile.Thread** _Dest, NativeStd._Scalar_ptr_iterator_tag tag)
   {
      uint byteCount = ((uint)((((byte*)_Last - (byte*)_First) >> 2) * 4));
      memmove((void*)_Dest, (void*)_First, byteCount);
      return (GT.TraceAnalysis.Trace.SortedTraceFile.Thread**)((byte*)_Dest + ((int)byteCount));
   }
   
   
   /// <summary>
   /// Returns a default tag regardless of the range given.
   /// </summary>
   internal static unsafe NativeStd._Scalar_ptr_iterator_tag ProcessIteratorTag(GT.TraceAnalysis.Trace.SortedTraceFile.Process** first, GT.TraceAnalysis.Trace.SortedTraceFile.Process** last)
   {
      return default(NativeStd._Scalar_ptr_iterator_tag);
   }
   
   
   /// <summary>
   /// Same body as the three-argument CopyProcessRange; the tag is not read.
   /// </summary>
   internal static unsafe GT.TraceAnalysis.Trace.SortedTraceFile.Process** CopyProcessRange(GT.TraceAnalysis.Trace.SortedTraceFile.Process** _First, GT.TraceAnalysis.Trace.SortedTraceFile.Process** _Last, GT.TraceAnalysis.Trace.SortedTraceFile.Process** _Dest, NativeStd._Scalar_ptr_iterator_tag tag)
   {
      uint byteCount = ((uint)((((byte*)_Last - (byte*)_First) >> 2) * 4));
      memmove((void*)_Dest, (void*)_First, byteCount);
      return (GT.TraceAnalysis.Trace.SortedTraceFile.Process**)((byte*)_Dest + ((int)byteCount));
   }
   
   
   /// <summary>
   /// Copies the Trace range into _Dest with memmove and returns the end of the written run. _Al is
   /// not read.
   /// </summary>
   internal static unsafe GT.TraceAnalysis.Trace.Trace** CopyTraceRangeAlloc(GT.TraceAnalysis.Trace.Trace** _First, GT.TraceAnalysis.Trace.Trace** _Last, GT.TraceAnalysis.Trace.Trace** _Dest, NativeStd.NativeAssignable2* _Al)
   {
      uint byteCount = ((uint)((((byte*)_Last - (byte*)_First) >> 2) * 4));
      return (GT.TraceAnalysis.Trace.Trace**)((byte*)memmove((void*)_Dest, (void*)_First, byteCount) + ((int)byteCount));
   }
   
   
   /// <summary>
   /// Returns a default tag; first and last are ignored.
   /// </summary>
   internal static unsafe NativeStd._Scalar_ptr_iterator_tag TraceIteratorTag(GT.TraceAnalysis.Trace.Trace** first, GT.TraceAnalysis.Trace.Trace** last)
   {
      return default(NativeStd._Scalar_ptr_iterator_tag);
   }
   
   
   internal static unsafe void DestroyTraceRange(GT.TraceAnalysis.Trace.Trace** _First, GT.TraceAnalysis.Trace.Trace** _Last, NativeStd.NativeAssignable2* _Al, NativeStd._Scalar_ptr_iterator_tag tag)
   {
   }
   
   
   /// <summary>
   /// Thread form of CopyTraceRangeAlloc: copies whole 4-byte slots and returns _Dest advanced by
   /// the bytes copied.
   /// </summary>
   internal static unsafe GT.TraceAnalysis.Trace.SortedTraceFile.Thread** CopyThreadRangeAlloc(GT.TraceAnalysis.Trace.SortedTraceFile.Thread** _First, GT.TraceAnalysis.Trace.SortedTraceFile.Thread** _Last, GT.TraceAnalysis.Trace.SortedTraceFile.Thread** _Dest, NativeStd.NativeAssignable3* _Al)
   {
      uint byteCount = ((uint)((((byte*)_Last - (byte*)_First) >> 2) * 4));
      return (GT.TraceAnalysis.Trace.SortedTraceFile.Thread**)((byte*)memmove((void*)_Dest, (void*)_First, byteCount) + ((int)byteCount));
   }
   
   
   internal static unsafe void DestroyThreadRange(GT.TraceAnalysis.Trace.SortedTraceFile.Thread** _First, GT.TraceAnalysis.Trace.SortedTraceFile.Thread** _Last, NativeStd.NativeAssignable3* _Al, NativeStd._Scalar_ptr_iterator_tag tag)
   {
   }
   
   
   /// <summary>
   /// Process form of CopyTraceRangeAlloc with identical rounding and return value.
   /// </summary>
   internal static unsafe GT.TraceAnalysis.Trace.SortedTraceFile.Process** CopyProcessRangeAlloc(GT.TraceAnalysis.Trace.SortedTraceFile.Process** _First, GT.TraceAnalysis.Trace.SortedTraceFile.Process** _Last, GT.TraceAnalysis.Trace.SortedTraceFile.Process** _Dest, NativeStd.NativeAssignable8* _Al)
   {
      uint byteCount = ((uint)((((byte*)_Last - (byte*)_First) >> 2) * 4));
      return (GT.TraceAnalysis.Trace.SortedTraceFile.Process**)((byte*)memmove((void*)_Dest, (void*)_First, byteCount) + ((int)byteCount));
   }
   
   
   internal static unsafe void DestroyProcessRange(GT.TraceAnalysis.Trace.SortedTraceFile.Process** _First, GT.TraceAnalysis.Trace.SortedTraceFile.Process** _Last, NativeStd.NativeAssignable8* _Al, NativeStd._Scalar_ptr_iterator_tag tag)
   {
   }
   
   
   /// <summary>
   /// Stores *_Val into *_Ptr when _Ptr is not null, using the same try/finally pattern as
   /// PlaceTraceAt.
   /// </summary>
   internal static unsafe void AssignTraceAt(GT.TraceAnalysis.Trace.Trace** _Ptr, GT.TraceAnalysis.Trace.Trace** _Val)
   {
      GT.TraceAnalysis.Trace.Trace** slot;
      void* place;
      GT.TraceAnalysis.Trace.Trace** target = _Ptr;
      place = (void*)target;
      slot = target;
      bool constructed = false;
      try
      {
         if (_Ptr != null)
         {
            *((GT.TraceAnalysis.Trace.Trace***)_Ptr) = *((GT.TraceAnalysis.Trace.Trace***)_Val);
         }
         constructed = true;
      }
      finally
      {
         if (!constructed)
         {
            delete((void*)slot, place);
         }
      }
   }
   
   
   /// <summary>
   /// Stores *_Val into *_Ptr for Thread slots, skipping a null _Ptr.
   /// </summary>
   internal static unsafe void AssignThreadAt(GT.TraceAnalysis.Trace.SortedTraceFile.Thread** _Ptr, GT.TraceAnalysis.Trace.SortedTraceFile.Thread** _Val)
   {
      GT.TraceAnalysis.Trace.SortedTraceFile.Thread** slot;
      void* place;
      GT.TraceAnalysis.Trace.SortedTraceFile.Thread** target = _Ptr;
      place = (void*)target;
      slot = target;
      bool constructed = false;
      try
      {
         if (_Ptr != null)
         {
            *((GT.TraceAnalysis.Trace.SortedTraceFile.Thread***)_Ptr) = *((GT.TraceAnalysis.Trace.SortedTraceFile.Thread***)_Val);
         }
         constructed = true;
      }
      finally
      {
         if (!constructed)
         {
            delete((void*)slot, place);
         }
      }
   }
   
   
   /// <summary>
   /// Stores *_Val into *_Ptr for Process slots, skipping a null _Ptr.
   /// </summary>
   internal static unsafe void AssignProcessAt(GT.TraceAnalysis.Trace.SortedTraceFile.Process** _Ptr, GT.TraceAnalysis.Trace.SortedTraceFile.Process** _Val)
   {
      GT.TraceAnalysis.Trace.SortedTraceFile.Process** slot;
      void* place;
      GT.TraceAnalysis.Trace.SortedTraceFile.Process** target = _Ptr;
      place = (void*)target;
      slot = target;
      bool constructed = false;
      try
      {
         if (_Ptr != null)
         {
            *((GT.TraceAnalysis.Trace.SortedTraceFile.Process***)_Ptr) = *((GT.TraceAnalysis.Trace.SortedTraceFile.Process***)_Val);
         }
         constructed = true;
      }
      finally
      {
         if (!constructed)
         {
            delete((void*)slot, place);
         }
      }
   }
   
   
   /// <summary>
   /// Returns null whatever pointer is passed in.
   /// </summary>
   internal static unsafe GT.TraceAnalysis.Trace.Trace** TraceNullPointer(GT.TraceAnalysis.Trace.Trace** pointer)
   {
      return null;
   }
   
   
   /// <summary>
   /// Copies the Trace range with memmove and returns the end of the written run. The allocator,
   /// the parameter named unused and the tag do not affect the result.
   /// </summary>
   internal static unsafe GT.TraceAnalysis.Trace.Trace** CopyTraceRangeTagged(GT.TraceAnalysis.Trace.Trace** _First, GT.TraceAnalysis.Trace.Trace** _Last, GT.TraceAnalysis.Trace.Trace** _Dest, NativeStd.NativeAssignable2* allocator, GT.TraceAnalysis.Trace.Trace** unused, NativeStd._Scalar_ptr_iterator_tag tag)
   {
      uint byteCount = ((uint)((((byte*)_Last - (byte*)_First) >> 2) * 4));
      return (GT.TraceAnalysis.Trace.Trace**)((byte*)memmove((void*)_Dest, (void*)_First, byteCount) + ((int)byteCount));
   }
   
   
   /// <summary>
   /// Returns null regardless of the argument.
   /// </summary>
   internal static unsafe GT.TraceAnalysis.Trace.SortedTraceFile.Thread** ThreadNullPointer(GT.TraceAnalysis.Trace.SortedTraceFile.Thread** pointer)
   {
      return null;
   }
   
   
   /// <summary>
   /// Copies the Thread range with memmove and returns _Dest plus the copied bytes. Only the three
   /// range pointers are read.
   /// </summary>
   internal static unsafe GT.TraceAnalysis.Trace.SortedTraceFile.Thread** CopyThreadRangeTagged(GT.TraceAnalysis.Trace.SortedTraceFile.Thread** _First, GT.TraceAnalysis.Trace.SortedTraceFile.Thread** _Last, GT.TraceAnalysis.Trace.SortedTraceFile.Thread** _Dest, NativeStd.NativeAssignable3* allocator, GT.TraceAnalysis.Trace.SortedTraceFile.Thread** unused, NativeStd._Scalar_ptr_iterator_tag tag)
   {
      uint byteCount = ((uint)((((byte*)_Last - (byte*)_First) >> 2) * 4));
      return (GT.TraceAnalysis.Trace.SortedTraceFile.Thread**)((byte*)memmove((void*)_Dest, (void*)_First, byteCount) + ((int)byteCount));
   }
   
   
   /// <summary>
   /// Returns null regardless of the argument.
   /// </summary>
   internal static unsafe GT.TraceAnalysis.Trace.SortedTraceFile.Process** ProcessNullPointer(GT.TraceAnalysis.Trace.SortedTraceFile.Process** pointer)
   {
      return null;
   }
   
   
   /// <summary>
   /// Copies the Process range with memmove and returns _Dest plus the copied bytes. Only the three
   /// range pointers are read.
   /// </summary>
   internal static unsafe GT.TraceAnalysis.Trace.SortedTraceFile.Process** CopyProcessRangeTagged(GT.TraceAnalysis.Trace.SortedTraceFile.Process** _First, GT.TraceAnalysis.Trace.SortedTraceFile.Process** _Last, GT.TraceAnalysis.Trace.SortedTraceFile.Process** _Dest, NativeStd.NativeAssignable8* allocator, GT.TraceAnalysis.Trace.SortedTraceFile.Process** unused, NativeStd._Scalar_ptr_iterator_tag tag)
   {
      uint byteCount = ((uint)((((byte*)_Last - (byte*)_First) >> 2) * 4));
      return (GT.TraceAnalysis.Trace.SortedTraceFile.Process**)((byte*)memmove((void*)_Dest, (void*)_First, byteCount) + ((int)byteCount));
   }
   
   
   internal static unsafe void delete(void* pointer, void* place)
   {
   }
   
   
   /// <summary>
   /// Returns _Where unchanged and ignores size. No memory is obtained, so whatever a caller builds
   /// lands directly at the address it supplied.
   /// </summary>
   internal static unsafe void* @new(uint size, void* _Where)
   {
      return _Where;
   }
   
   
   /// <summary>
   /// Shifts the command's first 32-bit word right by 11 and masks with 1023, taking bits 11 to 20,
   /// then multiplies by 4. A word whose bits 11 to 20 hold 11 gives 44. The result ranges from 0
   /// to 4092 and is always a multiple of 4.
   /// </summary>
   internal static unsafe uint CommandByteLength(GT.TraceAnalysis.Trace.Command* command)
   {
      return (((*((uint*)((byte*)command))) >> 11) & 1023) << 2;
   }
   
   
   /// <summary>
   /// Returns the same 10-bit field without scaling, so the value is 0 to 1023. CommandByteLength
   /// is always exactly four times this.
   /// </summary>
   internal static unsafe uint CommandWordCount(GT.TraceAnalysis.Trace.Command* command)
   {
      return ((*((uint*)((byte*)command))) >> 11) & 1023;
   }
   
   
   /// <summary>
   /// Adds 4 to the 32-bit value stored at offset 8 of the command. The addition is unchecked uint
   /// arithmetic, so a stored 4294967295 wraps to 3.
   /// </summary>
   internal static unsafe uint CommandNextOffset(GT.TraceAnalysis.Trace.Command* command)
   {
      return (*((uint*)((byte*)command + 8))) + 4;
   }
   
   
   /// <summary>
   /// Overwrites the pointer at offset 4 of the command with buffer. The previous pointer is
   /// neither read nor released.
   /// </summary>
   internal static unsafe void SetCommandBuffer(GT.TraceAnalysis.Trace.Command* command, byte* buffer)
   {
      *((byte**)((byte*)command + 4)) = buffer;
   }
   
   
   /// <summary>
   /// Reads the command pointer at offset 4 of the trace. A null result is passed straight through.
   /// </summary>
   internal static unsafe GT.TraceAnalysis.Trace.Command* GetTraceCommand(GT.TraceAnalysis.Trace.Trace* trace)
   {
      return *((GT.TraceAnalysis.Trace.Command**)((byte*)trace + 4));
   }
   
   
   /// <summary>
   /// Returns the start pointer at offset 8 of the trace when the region from offset 8 to the
   /// pointer at offset 12 is non-empty, and null otherwise.
   /// </summary>
   internal static unsafe byte* GetTraceDataBuffer(GT.TraceAnalysis.Trace.Trace* trace)
   {
      // The difference is cast to uint before the comparison with zero, so any nonzero distance
      // passes. Equal pointers, including both null, fall through to return null.
      if ((((uint)((*((byte**)((byte*)trace + 8 + 4)) - *((byte**)((byte*)trace + 8)))))) > (0))
      {
         return *((byte**)((byte*)trace + 8));
      }
      return null;
   }
   
   
   /// <summary>
   /// Checks whether the 12-byte command array at offset 28 of the trace is full and, if so, calls
   /// ckc with a count of 1024 more than the current one.
   /// </summary>
   internal static unsafe void EnsureCommandCapacity(GT.TraceAnalysis.Trace.CommandTrace* trace)
   {
      byte* commands = (byte*)trace + 28;
      int count;
      // The three words at offset 28 are read as ints: the start, the end at +4 and the capacity
      // end at +8. Each byte distance is divided by 12 per command.
      int first = *((int*)commands);
      count = (*((int*)(commands + 4)) - first) / 12;
      // Ten stored commands with room for exactly ten make the two counts equal, so the call below
      // runs. Any spare slot skips it.
      if ((*((int*)(commands + 8)) - first) / 12 == count)
      {
         // When full at 2048 commands, ckc receives 3072. An empty array with all three words zero
         // also counts as full and passes 1024.
         ckc((NativeStd.pg*)commands, (uint)(count + 1024));
      }
   }
   
   
   /// <summary>
   /// Passes the byte buffer at offset 24 of the data trace and count to cjw.
   /// </summary>
   internal static unsafe void ReserveDataBytes(GT.TraceAnalysis.Trace.DataTrace* trace, uint count)
   {
      cjw((NativeStd.RawBuffer*)((byte*)trace + 24), count);
   }
   
   
   /// <summary>
   /// Byte distance between the pointers at offsets 24 and 28. Elements are single bytes, so no
   /// division is needed; an empty or zeroed buffer gives 0.
   /// </summary>
   internal static unsafe uint GetDataTraceSize(GT.TraceAnalysis.Trace.DataTrace* trace)
   {
      return (uint)((*((byte**)((byte*)trace + 24 + 4)) - *((byte**)((byte*)trace + 24))));
   }
   
   
   /// <summary>
   /// Zeroes all three 4-byte words. ByteBufferSize then reads 0, and callers such as the overload
   /// below can hand the buffer to cjw starting from that empty state.
   /// </summary>
   internal static unsafe NativeStd.RawBuffer* InitByteBuffer(NativeStd.RawBuffer* buffer)
   {
      *((uint*)buffer) = 0;
      *((uint*)((byte*)buffer + 4)) = 0;
      *((uint*)((byte*)buffer + 8)) = 0;
      return buffer;
   }
   
   
   /// <summary>
   /// Starts from the same zeroed state as the one-argument form before passing the buffer and
   /// _Count to cjw.
   /// </summary>
   internal static unsafe NativeStd.RawBuffer* InitByteBuffer(NativeStd.RawBuffer* buffer, uint _Count)
   {
      *((uint*)buffer) = 0;
      *((uint*)((byte*)buffer + 4)) = 0;
      *((uint*)((byte*)buffer + 8)) = 0;
      // The zeroing above must come first so that cjw sees the buffer's initial all-zero words
      // rather than leftover memory.
      cjw(buffer, _Count);
      return buffer;
   }
   
   
   /// <summary>
   /// Count of bytes between the start at offset 0 and the end at offset 4.
   /// </summary>
   internal static unsafe uint ByteBufferSize(NativeStd.RawBuffer* buffer)
   {
      return (uint)((*((byte**)((byte*)buffer + 4)) - *((byte**)buffer)));
   }
   
   
   /// <summary>
   /// Adds _Pos to the start pointer with no check against ByteBufferSize, so callers must keep
   /// _Pos below the size. The cast to int makes a _Pos above 2147483647 step backwards from the
   /// start.
   /// </summary>
   internal static unsafe byte* ByteBufferAt(NativeStd.RawBuffer* buffer, uint _Pos)
   {
      return (*((byte**)buffer)) + ((int)_Pos);
   }
   
   
   /// <summary>
   /// Same address arithmetic and the same precondition on _Pos as ByteBufferAt.
   /// </summary>
   internal static unsafe byte* ByteBufferPointerAt(NativeStd.RawBuffer* buffer, uint _Pos)
   {
      return (*((byte**)buffer)) + ((int)_Pos);
   }
   
   
   /// <summary>
   /// Sets the start, end and capacity words to zero, leaving a command array of 0 entries.
   /// ReleaseCommands and CommandCount both accept this state.
   /// </summary>
   internal static unsafe NativeStd.pg* InitCommandVector(NativeStd.pg* vector)
   {
      *((uint*)vector) = 0;
      *((uint*)((byte*)vector + 4)) = 0;
      *((uint*)((byte*)vector + 8)) = 0;
      return vector;
   }
   
   
   /// <summary>
   /// Appends a copy of *_Val to the 12-byte command array, calling ckr with 1 first when the end
   /// has reached capacity. The end pointer at offset 4 then advances by 12.
   /// </summary>
   internal static unsafe void AddCommand(NativeStd.pg* vector, GT.TraceAnalysis.Trace.Command* _Val)
   {
      byte* last = *((byte**)((byte*)vector + 4));
      // This test catches a _Val that points at an element already stored in this same array,
      // anywhere from the start up to but not including the end.
      if (((byte*)_Val < last) && (*((byte**)vector) <= (byte*)_Val))
      {
         // The position is saved as an index before ckr runs. A _Val 24 bytes past the start gives
         // index 2.
         long index = ((byte*)_Val - *((byte**)vector)) / 12;
         if (last == *((byte**)((byte*)vector + 8)))
         {
            // ckr runs only when the end pointer equals the capacity pointer at offset 8, that is,
            // when the array has no free slot.
            ckr(vector, 1);
         }
         // The source is rebuilt from the start pointer re-read after ckr, so it still names
         // element 2 even if the start pointer changed.
         GT.TraceAnalysis.Trace.Command* source = (GT.TraceAnalysis.Trace.Command*)(*((byte**)vector) + index * 12);
         GT.TraceAnalysis.Trace.Command* slot = *((GT.TraceAnalysis.Trace.Command**)((byte*)vector + 4));
         GT.TraceAnalysis.Trace.Command* place = slot;
         bool constructed = false;
         try
         {
            if (slot != null)
            {
               // CopyCommand writes into the slot at the current end, which lies past the last
               // stored command.
               CopyCommand(slot, source);
            }
            constructed = true;
         }
         finally
         {
            if (!constructed)
            {
               // The two-argument delete has an empty body, so a throw from CopyCommand leaves the
               // end pointer unchanged and releases nothing.
               delete((void*)place, (void*)slot);
            }
         }
         *((byte**)((byte*)vector + 4)) = *((byte**)((byte*)vector + 4)) + 12;
      }
      else
      {
         // Here _Val lies outside the array, so it is copied from directly without recomputing its
         // address after ckr.
         if (last == *((byte**)((byte*)vector + 8)))
         {
            ckr(vector, 1);
         }
         GT.TraceAnalysis.Trace.Command* slot = *((GT.TraceAnalysis.Trace.Command**)((byte*)vector + 4));
         GT.TraceAnalysis.Trace.Command* place = slot;
         bool constructed = false;
         try
         {
            if (slot != null)
            {
               CopyCommand(slot, _Val);
            }
            constructed = true;
         }
         finally
         {
            if (!constructed)
            {
               delete((void*)place, (void*)slot);
            }
         }
         *((byte**)((byte*)vector + 4)) = *((byte**)((byte*)vector + 4)) + 12;
      }
   }
   
   
   /// <summary>
   /// Releases the command array and resets it to the all-zero state set by InitCommandVector.
   /// </summary>
   internal static unsafe void ReleaseCommands(NativeStd.pg* vector)
   {
      if ((*((GT.TraceAnalysis.Trace.Command**)vector)) != null)
      {
         // ddw receives the array while its pointers are still set, and only afterwards is the
         // start block handed to delete.
         ddw((NativeStd._Container_base0*)vector);
         delete((void*)(*((GT.TraceAnalysis.Trace.Command**)vector)));
      }
      *((GT.TraceAnalysis.Trace.Command**)vector) = null;
      *((GT.TraceAnalysis.Trace.Command**)((byte*)vector + 4)) = null;
      *((GT.TraceAnalysis.Trace.Command**)((byte*)vector + 8)) = null;
   }
   
   
   /// <summary>
   /// Divides by 12, the size of a command, on the distance from the first pointer to the pointer
   /// at offset 4.
   /// </summary>
   internal static unsafe uint CommandCount(NativeStd.pg* vector)
   {
      // Four commands span 48 bytes, so the count is 4. An array zeroed by InitCommandVector gives
      // 0.
      return ((uint)((*((byte**)((byte*)vector + 4)) - *((byte**)vector)))) / 12;
   }
   
   
   /// <summary>
   /// Copies the start pointer into result and returns result, so the caller supplies the storage
   /// for the iterator.
   /// </summary>
   internal static unsafe NativeStd.rr* CommandsBegin(NativeStd.pg* vector, NativeStd.rr* result)
   {
      *((byte**)result) = *((byte**)vector);
      return result;
   }
   
   
   /// <summary>
   /// Copies the end pointer at offset 4 into result. For an empty array it equals what
   /// CommandsBegin yields.
   /// </summary>
   internal static unsafe NativeStd.rr* CommandsEnd(NativeStd.pg* vector, NativeStd.rr* result)
   {
      *((byte**)result) = *((byte**)((byte*)vector + 4));
      return result;
   }
}
