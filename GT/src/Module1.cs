/*
 * Provides static helpers that read and write native structures through raw pointers at fixed byte
 * offsets, with each pointer kept in a 32-bit field. The structures are a growable byte buffer
 * (data pointer, length, capacity), a 16-bit character string that keeps short text inline and
 * longer text in separate storage, exception records, mutex handles and socket fields. All of them
 * work on memory the caller supplies. Init methods set a record up before its Resize, Free, Clear
 * or Dispose counterparts run. The Dispose methods use bit 0 of flags to decide whether the
 * record's own memory is also passed to delete. The remaining methods forward remote calls through
 * a socket, passing their arguments on in declared order.
 */
using System;
using System.Runtime.InteropServices;
using GT;

internal partial class Module1
{
    internal unsafe static void SetPlaybackFlag(IPlaybackManager* manager, PBIDsList* in_pErgsList, PB_STATE_TYPE in_Type, [MarshalAs(UnmanagedType.U1)] bool in_pValue) { }

    internal unsafe static void SetPlaybackFloats(IPlaybackManager* manager, PBIDsList* in_pErgsList, PB_STATE_TYPE in_Type, uint count, float* in_pValues) { }

    internal unsafe static void SetPlaybackUints(IPlaybackManager* manager, PBIDsList* in_pErgsList, PB_STATE_TYPE in_Type, uint count, uint* in_pValues) { }

    /// <summary>
    /// Sets the three 32-bit fields of a SimpleBuffer: the data pointer at offset 0, the length at
    /// offset 4 and the capacity at offset 8. Length and capacity both start at size. A size of 0
    /// stores a zero pointer instead of calling dbs, so FreeBuffer and DisposeBuffer later find
    /// nothing to release. For size 16 the pointer comes from dbs(16) and both counts read 16. The
    /// same pointer is returned so the call can be chained.
    /// </summary>
    internal unsafe static SimpleBuffer* InitBuffer(SimpleBuffer* buffer, uint size)
    {
        if (size != 0U)
        {
            *(int*)buffer = (int)dbs(size);
        }
        else
        {
            *(int*)buffer = 0;
        }
        *(int*)((IntPtr)buffer + 8) = (int)size;
        *(int*)((IntPtr)buffer + 4) = (int)size;
        return buffer;
    }

    /// <summary>
    /// Passes the data block to dbj only when the pointer field is nonzero, then zeroes that field,
    /// so a second call does nothing. Length and capacity keep their old values, so GetBufferLength
    /// still reports the earlier length afterwards.
    /// </summary>
    internal unsafe static void FreeBuffer(SimpleBuffer* buffer)
    {
        uint data = (uint)(*(int*)buffer);
        if (data != 0U)
        {
            dbj((void*)data);
            *(int*)buffer = 0;
        }
    }

    /// <summary>
    /// Reads the length at offset 4, which ResizeBuffer can lower without touching capacity. It can
    /// therefore be smaller than the block actually held.
    /// </summary>
    internal unsafe static uint GetBufferLength(SimpleBuffer* buffer)
    {
        return (uint)(*(int*)((IntPtr)buffer + 4));
    }

    /// <summary>
    /// A size up to the capacity only rewrites the length. For example, with capacity 64, new_size
    /// 32 keeps the same block and sets length 32, and a later resize back to 64 still fits without
    /// a new block. Only a size above capacity replaces the block.
    /// </summary>
    internal unsafe static void ResizeBuffer(SimpleBuffer* buffer, uint new_size)
    {
        if (new_size <= (uint)(*(int*)((IntPtr)buffer + 8)))
        {
            *(int*)((IntPtr)buffer + 4) = (int)new_size;
        }
        else
        {
            // The new block is obtained before the old one is handed to dbj, and this method
            // copies nothing across. Callers must not expect earlier bytes to survive a growth.
            // Capacity and length then both equal new_size.
            byte* data = (byte*)dbs(new_size);
            dbj((void*)(*(int*)buffer));
            *(int*)buffer = (int)data;
            *(int*)((IntPtr)buffer + 8) = (int)new_size;
            *(int*)((IntPtr)buffer + 4) = (int)new_size;
        }
    }

    /// <summary>
    /// Adds offset to the stored data pointer without any bounds check, so callers keep offset
    /// below the length from GetBufferLength. On a buffer with a zero pointer the result is simply
    /// offset taken as an address.
    /// </summary>
    internal unsafe static byte* GetBufferOffset(SimpleBuffer* buffer, uint offset)
    {
        return (byte*)(*(int*)buffer + (int)offset);
    }

    internal unsafe static byte* GetBufferData(SimpleBuffer* buffer)
    {
        return (byte*)(*(int*)buffer);
    }

    /// <summary>
    /// Unlike FreeBuffer, this passes the pointer to dbj without testing it for zero. It then
    /// clears pointer, capacity and length, so the buffer reads the same as one initialised with
    /// size 0.
    /// </summary>
    internal unsafe static void ResetBuffer(SimpleBuffer* buffer)
    {
        dbj((void*)(*(int*)buffer));
        *(int*)buffer = 0;
        *(int*)((IntPtr)buffer + 8) = 0;
        *(int*)((IntPtr)buffer + 4) = 0;
    }

    /// <summary>
    /// Runs beg on the record as a GtException. DisposeException and ClearException run bei on the
    /// same memory, so a record set up here or by InitExceptionFrom is finished by one of them.
    /// </summary>
    internal unsafe static MarshallableGtException* InitException(MarshallableGtException* exception)
    {
        beg((GtException*)exception);
        return exception;
    }

    /// <summary>
    /// Bit 0 of flags decides ownership. With flags 1 the record is finished by bei and its memory
    /// is then passed to delete. With flags 0 only bei runs and the caller keeps the memory. The
    /// original pointer is returned in both cases, so after bit 0 was set it must not be
    /// dereferenced.
    /// </summary>
    internal unsafe static void* DisposeException(MarshallableGtException* exception, uint flags)
    {
        bei((GtException*)exception);
        if ((flags & 1U) != 0U)
        {
            delete((void*)exception);
        }
        return (void*)exception;
    }

    /// <summary>
    /// Same effect as DisposeException with flags 0: bei runs and the memory stays with the caller.
    /// </summary>
    internal unsafe static void ClearException(MarshallableGtException* exception)
    {
        bei((GtException*)exception);
    }

    /// <summary>
    /// Combines FreeBuffer with the flag rule of DisposeException. The data block is released
    /// first, and only then, when bit 0 is set, is the SimpleBuffer itself passed to delete. This
    /// way the data pointer is read before its holder goes away.
    /// </summary>
    internal unsafe static void* DisposeBuffer(SimpleBuffer* buffer, uint flags)
    {
        uint data = (uint)(*(int*)buffer);
        if (data != 0U)
        {
            dbj((void*)data);
            *(int*)buffer = 0;
        }
        if ((flags & 1U) != 0U)
        {
            delete((void*)buffer);
        }
        return (void*)buffer;
    }

    /// <summary>
    /// The mutex keeps a Win32 handle in its first 32-bit field, and a zero handle skips
    /// CloseHandle. Bit 0 of flags then also passes the CMutex itself to delete.
    /// </summary>
    internal unsafe static void* DisposeMutex(CMutex* mutex, uint flags)
    {
        uint handle = (uint)(*(int*)mutex);
        if (handle != 0U)
        {
            CloseHandle((void*)handle);
        }
        if ((flags & 1U) != 0U)
        {
            delete((void*)mutex);
        }
        return (void*)mutex;
    }

    /// <summary>
    /// Returns target unchanged and never reads source.
    /// </summary>
    internal unsafe static NativeStd.NativeTag* AssignCl(NativeStd.NativeTag* target, NativeStd.NativeTag* source)
    {
        return target;
    }

    /// <summary>
    /// Reads the error class, the 32-bit value at offset 4 of a GtException. Other fields of the
    /// same record are the return code at 8, the error code at 96 and the inner-exception pointer
    /// at 100, read by the getters further down.
    /// </summary>
    internal unsafe static _GT_ERROR_CLASS GetErrorClass(GtException* exception)
    {
        return (_GT_ERROR_CLASS)(*(int*)((IntPtr)exception + 4));
    }

    /// <summary>
    /// Calls Win32 ReleaseMutex only for a nonzero handle. The handle stays stored and open, so
    /// CloseMutexHandle or DisposeMutex can still close it.
    /// </summary>
    internal unsafe static void ReleaseMutexHandle(CMutex* mutex)
    {
        uint handle = (uint)(*(int*)mutex);
        if (handle != 0U)
        {
            ReleaseMutex((void*)handle);
        }
    }

    /// <summary>
    /// Closes a nonzero handle with Win32 CloseHandle but leaves the field as it was.
    /// </summary>
    internal unsafe static void CloseMutexHandle(CMutex* mutex)
    {
        uint handle = (uint)(*(int*)mutex);
        if (handle != 0U)
        {
            CloseHandle((void*)handle);
        }
    }

    /// <summary>
    /// In the NativeString layout, offset 0 is a 16-byte inline character area, or a pointer to
    /// separate storage when the capacity at offset 20 is 8 or more. Offset 16 holds the length in
    /// characters. The first three writes put the string into the empty inline state (capacity 7,
    /// length 0, terminator at index 0). Only then is ber called with _Right, 0 and uint.MaxValue,
    /// so ber never sees uninitialised fields.
    /// </summary>
    internal unsafe static NativeStd.NativeString* AssignString(NativeStd.NativeString* str, NativeStd.NativeString* _Right)
    {
        *(int*)((IntPtr)str + 20) = 7;
        *(int*)((IntPtr)str + 16) = 0;
        *(short*)str = 0;
        ber(str, _Right, 0U, uint.MaxValue);
        return str;
    }

    /// <summary>
    /// Same flag rule as DisposeException, applied directly to a GtException: bei always runs, and
    /// bit 0 of flags adds delete.
    /// </summary>
    internal unsafe static void* DisposeGtException(GtException* exception, uint flags)
    {
        bei(exception);
        if ((flags & 1U) != 0U)
        {
            delete((void*)exception);
        }
        return (void*)exception;
    }

    /// <summary>
    /// Writes the empty inline state without releasing anything, so use it only on a string that
    /// holds no separate storage. ResetStringStorage deletes separate storage before making the
    /// same writes.
    /// </summary>
    internal unsafe static NativeStd.NativeString* ResetString(NativeStd.NativeString* str)
    {
        *(int*)((IntPtr)str + 20) = 7;
        *(int*)((IntPtr)str + 16) = 0;
        *(short*)str = 0;
        return str;
    }

    internal unsafe static NativeStd.NativeHandle* AssignCv(NativeStd.NativeHandle* target, NativeStd.NativeHandle* source)
    {
        return target;
    }

    /// <summary>
    /// Returns target as given; _Al is not read.
    /// </summary>
    internal unsafe static NativeStd.cy* ConvertCvToCy(NativeStd.cy* target, NativeStd.NativeHandle* _Al)
    {
        return target;
    }

    internal unsafe static NativeStd.NativeHandle* GetCvAllocator(NativeStd.NativeHandle* handle)
    {
        return handle;
    }

    /// <summary>
    /// Returns true only when _Ptr lies in the half-open range from the first character up to first
    /// plus length. For example, with length 3 starting at address A, A+2 characters is inside but
    /// A+3, the terminator, is not. A null _Ptr always gives false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsPointerInString(NativeStd.NativeString* str, char* _Ptr)
    {
        if (_Ptr != null)
        {
            char* data, first;
            uint capacity = (uint)(*(int*)((IntPtr)str + 20));
            // A capacity of 8 or more means offset 0 holds a pointer to the text; below 8 the text
            // starts at str itself. Every accessor in this file repeats this test.
            if (8U <= capacity)
            {
                first = (char*)(*(int*)str);
            }
            else
            {
                first = (char*)str;
            }
            if (_Ptr >= first)
            {
                if (8U <= capacity)
                {
                    data = (char*)(*(int*)str);
                }
                else
                {
                    data = (char*)str;
                }
                // The upper bound uses the length at offset 16, not the capacity, so a pointer
                // into unused capacity counts as outside.
                if (data + *(int*)((IntPtr)str + 16) > _Ptr)
                {
                    return true;
                }
            }
        }
        return false;
    }

    internal unsafe static uint GetStringLength(NativeStd.NativeString* str)
    {
        return (uint)(*(int*)((IntPtr)str + 16));
    }

    /// <summary>
    /// _N counts 16-bit characters and the shift doubles it into bytes for memmove, so 10
    /// characters move 20 bytes. memmove permits overlapping source and destination, so text can
    /// shift within one string.
    /// </summary>
    internal unsafe static char* wmemmove(char* _S1, char* _S2, uint _N)
    {
        return (char*)memmove(_S1, _S2, _N << 1);
    }

    /// <summary>
    /// Same conversion as wmemmove: _Count characters become _Count &lt;&lt; 1 bytes for memmove.
    /// </summary>
    internal unsafe static char* CopyChars(char* _First1, char* _First2, uint _Count)
    {
        return (char*)memmove(_First1, _First2, _Count << 1);
    }

    /// <summary>
    /// Returns the fixed value 2147483647 whatever handle is passed.
    /// </summary>
    internal unsafe static uint GetMaxSize(NativeStd.NativeHandle* handle)
    {
        return 2147483647U;
    }

    /// <summary>
    /// Returns 2147483646, one less than the value from GetMaxSize, for every string.
    /// </summary>
    internal unsafe static uint GetMaxLength(NativeStd.NativeString* str)
    {
        return 2147483646U;
    }

    /// <summary>
    /// Forwards _Count and 0 to bey; the handle argument is not used.
    /// </summary>
    internal unsafe static char* AllocateChars(NativeStd.NativeHandle* handle, uint _Count)
    {
        return bey(_Count, 0);
    }

    /// <summary>
    /// Steps one 16-bit unit at a time until a zero unit, then halves the byte distance with the
    /// shift. For "ab" followed by a zero unit the distance is 4 bytes, giving 2. A zero first unit
    /// skips the loop and gives 0. _First must be non-null and zero-terminated.
    /// </summary>
    internal unsafe static uint GetCStringLength(char* _First)
    {
        char* current = _First;
        if (*(short*)_First != 0)
        {
            do
            {
                current++;
            }
            while (*(short*)current != 0);
        }
        return (uint)(int)((long)current - (long)_First >> 1);
    }

    /// <summary>
    /// Measures _Ptr the same way as GetCStringLength and passes the pointer and that count to ber.
    /// The terminator is not included in the count.
    /// </summary>
    internal unsafe static NativeStd.NativeString* AppendCString(NativeStd.NativeString* str, char* _Ptr)
    {
        char* end = _Ptr;
        if (*(short*)_Ptr != 0)
        {
            do
            {
                end++;
            }
            while (*(short*)end != 0);
        }
        uint length = (uint)(int)((long)end - (long)_Ptr >> 1);
        return ber(str, _Ptr, length);
    }

    /// <summary>
    /// Like AssignString, this first writes the empty inline state so ber starts from valid fields.
    /// It then measures _Ptr and passes it to ber. ber's return value is dropped and str is
    /// returned instead.
    /// </summary>
    internal unsafe static NativeStd.NativeString* AssignCString(NativeStd.NativeString* str, char* _Ptr)
    {
        *(int*)((IntPtr)str + 20) = 7;
        *(int*)((IntPtr)str + 16) = 0;
        *(short*)str = 0;
        char* end = _Ptr;
        if (*(short*)_Ptr != 0)
        {
            do
            {
                end++;
            }
            while (*(short*)end != 0);
        }
        uint length = (uint)(int)((long)end - (long)_Ptr >> 1);
        ber(str, _Ptr, length);
        return str;
    }

    internal unsafe static void NoOpDestroy(NativeStd.cy* value) { }

    /// <summary>
    /// Passes _Ptr to delete; handle and count are ignored.
    /// </summary>
    internal unsafe static void FreeChars(NativeStd.NativeHandle* handle, char* _Ptr, uint count)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Copies exactly one 16-bit unit from _Right to _Left.
    /// </summary>
    internal unsafe static void CopyChar(char* _Left, char* _Right)
    {
        *(ushort*)_Left = *(ushort*)_Right;
    }

    /// <summary>
    /// Writes the new length, then a zero terminator at index _Newsize in whichever storage the
    /// capacity selects. _Newsize must not exceed the capacity because that slot is written. With
    /// inline capacity 7, _Newsize can be at most 7, which puts the terminator in the eighth 16-bit
    /// slot of the 16-byte area.
    /// </summary>
    internal unsafe static void SetStringLength(NativeStd.NativeString* str, uint _Newsize)
    {
        *(int*)((IntPtr)str + 16) = (int)_Newsize;
        char* data;
        if (8U <= (uint)(*(int*)((IntPtr)str + 20)))
        {
            data = (char*)(*(int*)str);
        }
        else
        {
            data = (char*)str;
        }
        *(short*)(data + _Newsize) = 0;
    }

    /// <summary>
    /// Deletes the separate storage only when capacity is 8 or more, since inline text has nothing
    /// to free. It then returns the string to the empty inline state. Because capacity is then 7, a
    /// second call deletes nothing.
    /// </summary>
    internal unsafe static void ResetStringStorage(NativeStd.NativeString* str)
    {
        if (8U <= (uint)(*(int*)((IntPtr)str + 20)))
        {
            delete((void*)(*(int*)str));
        }
        *(int*)((IntPtr)str + 20) = 7;
        *(int*)((IntPtr)str + 16) = 0;
        *(short*)str = 0;
    }

    /// <summary>
    /// Runs beg with both the new record and the source exception ex.
    /// </summary>
    internal unsafe static MarshallableGtException* InitExceptionFrom(MarshallableGtException* exception, GtException* ex)
    {
        beg((GtException*)exception, ex);
        return exception;
    }

    /// <summary>
    /// Counts two bytes per character plus one terminator character, plus four more bytes; an empty
    /// string counts no characters at all. Length 5 gives (5+1)*2+4 = 16 bytes, and length 0 gives
    /// 4. GetStringByteSize applies the same rule to managed strings.
    /// </summary>
    internal unsafe static uint GetAllocatedBytes(NativeStd.NativeString* arg)
    {
        uint length = (uint)(*(int*)((IntPtr)arg + 16));
        uint count;
        if (length > 0U)
        {
            count = length + 1U;
        }
        else
        {
            count = 0U;
        }
        return count * 2U + 4U;
    }

    /// <summary>
    /// Guid counts as blittable outright. Any other type is judged by walking its public fields,
    /// and a type with no public fields returns true. For example, a struct of int and Guid gives
    /// true, while one of int and string gives false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsBlittable(Type type)
    {
        bool result = true;
        if (type.Equals(typeof(Guid)))
        {
            result = true;
        }
        else
        {
            foreach (System.Reflection.FieldInfo fieldInfo in type.GetFields())
            {
                // Primitive and enum fields pass without further checks. Anything else is either
                // rejected as a reference type or examined recursively.
                if (!fieldInfo.FieldType.IsPrimitive && !fieldInfo.FieldType.IsEnum)
                {
                    if (!fieldInfo.FieldType.IsValueType)
                    {
                        // The first reference-type field settles the answer as false, and break
                        // stops the scan.
                        result = false;
                        break;
                    }
                    // Recursion handles structs nested inside structs. A Guid at any depth is
                    // caught by the first branch of the nested call.
                    if (!IsBlittable(fieldInfo.FieldType))
                    {
                        result = false;
                        break;
                    }
                }
            }
        }
        return result;
    }

    /// <summary>
    /// Compares the new size with the current length. An equal or smaller size goes to bep with
    /// _Newsize and uint.MaxValue. A larger one goes to bga with the difference and a zero
    /// character. Length 5 resized to 8 passes 3 to bga; resized to 2 it passes 2 to bep.
    /// </summary>
    internal unsafe static void ResizeString(NativeStd.NativeString* str, uint _Newsize)
    {
        uint length = (uint)(*(int*)((IntPtr)str + 16));
        if (_Newsize <= length)
        {
            bep(str, _Newsize, uint.MaxValue);
            return;
        }
        bga(str, _Newsize - length, '\0');
    }

    /// <summary>
    /// Same split as ResizeString, except that growth passes _Ch to bga instead of a zero
    /// character.
    /// </summary>
    internal unsafe static void ResizeStringFilled(NativeStd.NativeString* str, uint _Newsize, [MarshalAs(UnmanagedType.U2)] char _Ch)
    {
        uint length = (uint)(*(int*)((IntPtr)str + 16));
        if (_Newsize <= length)
        {
            bep(str, _Newsize, uint.MaxValue);
            return;
        }
        bga(str, _Newsize - length, _Ch);
    }

    /// <summary>
    /// Writes _C into _N consecutive 16-bit slots and returns the original start. _N of 0 writes
    /// nothing because the loop is guarded.
    /// </summary>
    internal unsafe static char* wmemset(char* _S, [MarshalAs(UnmanagedType.U2)] char _C, uint _N)
    {
        char* current = _S;
        if (0U < _N)
        {
            do
            {
                *current = _C;
                current++;
                _N -= 1U;
            }
            while (_N > 0U);
        }
        return _S;
    }

    /// <summary>
    /// Same loop as wmemset, with a separate counter so _Count itself is left unchanged. A count of
    /// 0 writes nothing.
    /// </summary>
    internal unsafe static char* FillChars(char* _First, uint _Count, [MarshalAs(UnmanagedType.U2)] char _Ch)
    {
        char* current;
        uint remaining = _Count;
        current = _First;
        if (0U < _Count)
        {
            do
            {
                *current = _Ch;
                current++;
                remaining -= 1U;
            }
            while (remaining > 0U);
        }
        return _First;
    }

    /// <summary>
    /// Writes _Ch into _Count characters starting at index _Off, in whichever storage the capacity
    /// selects. _Off + _Count must stay within that storage, because the writes are not compared
    /// against length or capacity. A count of 0 writes nothing.
    /// </summary>
    internal unsafe static void FillRange(NativeStd.NativeString* str, uint _Off, uint _Count, [MarshalAs(UnmanagedType.U2)] char _Ch)
    {
        char* dest;
        uint remaining;
        char* data;
        // A count of 1 takes a short path that stores the single character directly, without the
        // loop.
        if (_Count == 1U)
        {
            char* single;
            if (8U <= (uint)(*(int*)((IntPtr)str + 20)))
            {
                single = (char*)(*(int*)str);
            }
            else
            {
                single = (char*)str;
            }
            *(single + _Off) = _Ch;
            return;
        }
        if (8U <= (uint)(*(int*)((IntPtr)str + 20)))
        {
            data = (char*)(*(int*)str);
        }
        else
        {
            data = (char*)str;
        }
        remaining = _Count;
        dest = data + _Off;
        if (0U < _Count)
        {
            do
            {
                *dest = _Ch;
                dest++;
                remaining -= 1U;
            }
            while (remaining > 0U);
        }
    }

    /// <summary>
    /// Adds 2 bytes to the stored pointer, which moves it forward by one 16-bit character. AddRefAm
    /// below does the same for am.
    /// </summary>
    internal unsafe static NativeStd.aq* AddRefAq(NativeStd.aq* iterator)
    {
        *(int*)iterator += 2;
        return iterator;
    }

    internal unsafe static NativeStd.am* AddRefAm(NativeStd.am* iterator)
    {
        *(int*)iterator += 2;
        return iterator;
    }

    internal unsafe static _GT_RETURN GetReturnCode(GtException* exception)
    {
        return (_GT_RETURN)(*(int*)((IntPtr)exception + 8));
    }

    internal unsafe static uint GetErrorCode(GtException* exception)
    {
        return (uint)(*(int*)((IntPtr)exception + 96));
    }

    /// <summary>
    /// Returns the pointer stored at offset 100 of the record.
    /// </summary>
    internal unsafe static GtException* GetInnerException(GtException* exception)
    {
        return (GtException*)(*(int*)((IntPtr)exception + 100));
    }

    /// <summary>
    /// Returns the address of the NativeString embedded at offset 40, not a copy. Writes through it
    /// change the exception record itself. The same applies to the fields at offsets 68 and 12
    /// below.
    /// </summary>
    internal unsafe static NativeStd.NativeString* GetMessageField(GtException* exception)
    {
        return (NativeStd.NativeString*)((IntPtr)exception + 40);
    }

    internal unsafe static NativeStd.NativeString* GetSourceField(GtException* exception)
    {
        return (NativeStd.NativeString*)((IntPtr)exception + 68);
    }

    internal unsafe static NativeStd.NativeString* GetNameField(GtException* exception)
    {
        return (NativeStd.NativeString*)((IntPtr)exception + 12);
    }

    internal unsafe static char* GetIteratorData(NativeStd.aq* iterator)
    {
        return (char*)(*(int*)iterator);
    }

    internal unsafe static char* GetIteratorPointer(NativeStd.am* iterator)
    {
        return (char*)(*(int*)iterator);
    }

    /// <summary>
    /// Stores the start of the text plus the length in characters, which points at the terminator.
    /// For start A and length 4 the result is A plus 8 bytes, written into result as a 32-bit
    /// value.
    /// </summary>
    internal unsafe static NativeStd.am* GetStringEnd(NativeStd.NativeString* str, NativeStd.am* result)
    {
        char* data;
        if (8U <= (uint)(*(int*)((IntPtr)str + 20)))
        {
            data = (char*)(*(int*)str);
        }
        else
        {
            data = (char*)str;
        }
        *(int*)result = (int)(data + *(int*)((IntPtr)str + 16));
        return result;
    }

    internal unsafe static void NoOpIteratorCopy(NativeStd.aq* target, NativeStd.aq* source) { }

    /// <summary>
    /// Equality compares only the stored pointer values; no container is consulted.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsIteratorEqual(NativeStd.aq* iterator, NativeStd.aq* _Right)
    {
        return *(int*)iterator == *(int*)_Right;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsIteratorNotEqual(NativeStd.aq* iterator, NativeStd.aq* _Right)
    {
        return *(int*)iterator != *(int*)_Right;
    }

    internal unsafe static void NoOpIteratorBase(NativeStd._Iterator_base0* iterator, void* container) { }

    /// <summary>
    /// Stores _Parg as the current position; _Pstring is not used.
    /// </summary>
    internal unsafe static NativeStd.aq* SetIteratorPointer(NativeStd.aq* iterator, char* _Parg, NativeStd._Container_base0* _Pstring)
    {
        *(int*)iterator = (int)_Parg;
        return iterator;
    }

    internal unsafe static NativeStd.am* SetIteratorPointerAm(NativeStd.am* iterator, char* _Parg, NativeStd._Container_base0* _Pstring)
    {
        *(int*)iterator = (int)_Parg;
        return iterator;
    }

    /// <summary>
    /// Stores the address of the first character into result, using the same capacity test as
    /// GetStringEnd.
    /// </summary>
    internal unsafe static NativeStd.am* GetStringBegin(NativeStd.NativeString* str, NativeStd.am* result)
    {
        char* data;
        if (8U <= (uint)(*(int*)((IntPtr)str + 20)))
        {
            data = (char*)(*(int*)str);
        }
        else
        {
            data = (char*)str;
        }
        *(int*)result = (int)data;
        return result;
    }

    /// <summary>
    /// Returns the raw data pointer, the same value as GetBufferData.
    /// </summary>
    internal unsafe static byte* GetBufferBytes(SimpleBuffer* buffer)
    {
        return (byte*)(*(int*)buffer);
    }

    /// <summary>
    /// Uses the same size rule as GetAllocatedBytes for a managed string: "abc" gives (3+1)*2+4 =
    /// 12, and an empty string gives 4. A null arg throws on arg.Length.
    /// </summary>
    internal static uint GetStringByteSize(string arg)
    {
        int num;
        if (0 < arg.Length)
        {
            num = arg.Length + 1;
        }
        else
        {
            num = 0;
        }
        return (uint)(num * 2 + 4);
    }

    internal unsafe static NullType* ReturnNullPointer(NullType* value, int argument)
    {
        return value;
    }

    internal static int GetZeroValue(NullType value)
    {
        return 0;
    }

    internal unsafe static void NullConvertOut(byte** target, NullType value) { }

    internal unsafe static void NullConvertIn(NullType value, byte** target) { }

    /// <summary>
    /// Returns the address of the CMutex embedded at offset 20 of the socket. That address can go
    /// straight to ReleaseMutexHandle or CloseMutexHandle.
    /// </summary>
    internal unsafe static CMutex* GetSocketMutex(RPCSocket* socket)
    {
        return (CMutex*)((IntPtr)socket + 20);
    }

    /// <summary>
    /// Writes offset 24, which is separate from the length of the embedded buffer at offset 12.
    /// </summary>
    internal unsafe static void SetSocketSize(RPCClientSocket* socket, uint size)
    {
        *(int*)((IntPtr)socket + 24) = (int)size;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsSocketConnected(RPCClientSocket* socket)
    {
        // Any nonzero byte at offset 28 counts as true.
        return *(byte*)((IntPtr)socket + 28) != 0;
    }

    internal unsafe static void DisposeSocket(RPCClientSocket* socket)
    {
        // Passes the socket on to bhc as an RPCSocket.
        bhc((RPCSocket*)socket);
    }

    /// <summary>
    /// The socket holds a buffer laid out like SimpleBuffer starting at offset 8: pointer at 8,
    /// length at 12, capacity at 16. The pointer is returned only when the length is nonzero, so an
    /// empty buffer yields null even while a block is held.
    /// </summary>
    internal unsafe static byte* GetSocketBuffer(RPCClientSocket* socket)
    {
        int result = 0;
        if ((uint)(*(int*)((IntPtr)socket + 12)) > 0U)
        {
            result = *(int*)((IntPtr)socket + 8);
        }
        return (byte*)result;
    }

    /// <summary>
    /// Applies ResizeBuffer's rule to the embedded buffer. With capacity 64, a request of 32 keeps
    /// the block with length 32. A request of 100 obtains a new block without copying old bytes and
    /// sets capacity and length to 100.
    /// </summary>
    internal unsafe static byte* EnsureSocketBuffer(RPCClientSocket* socket, uint in_sizeBytes)
    {
        if (in_sizeBytes <= (uint)(*(int*)((IntPtr)socket + 8 + 8)))
        {
            *(int*)((IntPtr)socket + 8 + 4) = (int)in_sizeBytes;
        }
        else
        {
            byte* data = (byte*)dbs(in_sizeBytes);
            dbj((void*)(*(int*)((IntPtr)socket + 8)));
            *(int*)((IntPtr)socket + 8) = (int)data;
            *(int*)((IntPtr)socket + 8 + 8) = (int)in_sizeBytes;
            *(int*)((IntPtr)socket + 8 + 4) = (int)in_sizeBytes;
        }
        // Reads back the same way as GetSocketBuffer, so a request of 0 sets the length to 0 and
        // returns null.
        int result = 0;
        if ((uint)(*(int*)((IntPtr)socket + 12)) > 0U)
        {
            result = *(int*)((IntPtr)socket + 8);
        }
        return (byte*)result;
    }

    /// <summary>
    /// Same null-for-empty read as GetSocketBuffer.
    /// </summary>
    internal unsafe static byte* GetSocketData(RPCClientSocket* socket)
    {
        int result = 0;
        if ((uint)(*(int*)((IntPtr)socket + 12)) > 0U)
        {
            result = *(int*)((IntPtr)socket + 8);
        }
        return (byte*)result;
    }

    /// <summary>
    /// From here down, each wrapper casts call to its paired type and passes socket and its own
    /// arguments in declared order. It fills the nine slots after socket, padding unused ones with
    /// default. Wrappers that return _GT_RETURN hand the callee's result back unchanged.
    /// ManagedException travels by ref, so the callee can replace the caller's variable.
    /// </summary>
    internal unsafe static _GT_RETURN GetVersionInfo(dm* call, RPCClientSocket* socket, ref GT_VERSION_INFO arg0, ref ManagedException arg1)
    {
        return bjq((fv*)call, socket, ref arg0, ref arg1, default, default, default, default, default, default, default);
    }

    internal unsafe static _GT_RETURN GetManagedError(dn* call, RPCClientSocket* socket, ref ManagedException arg0)
    {
        return bjr((fw*)call, socket, ref arg0, default, default, default, default, default, default, default, default);
    }

    internal unsafe static _GT_RETURN GetDeviceConfig(dp* call, RPCClientSocket* socket, ref GT_DEVICE_CONFIG arg0, ref ManagedException arg1)
    {
        return bjs((fx*)call, socket, ref arg0, ref arg1, default, default, default, default, default, default, default);
    }

    internal unsafe static _GT_RETURN GetStatusError(dq* call, RPCClientSocket* socket, ref ManagedException arg0)
    {
        return bjt((fy*)call, socket, ref arg0, default, default, default, default, default, default, default, default);
    }

    internal unsafe static _GT_RETURN GetSystemInfo(dr* call, RPCClientSocket* socket, ref GT_SYSTEM_INFO arg0, ref ManagedException arg1)
    {
        return bju((fz*)call, socket, ref arg0, ref arg1, default, default, default, default, default, default, default);
    }

    /// <summary>
    /// The string is passed by ref, so the callee may assign a different string to the caller's
    /// variable.
    /// </summary>
    internal unsafe static void SetRemoteString(ds* call, RPCClientSocket* socket, ref string arg0)
    {
        bjv((ga*)call, socket, ref arg0, default, default, default, default, default, default, default, default);
    }

    internal unsafe static void SetCachedFiles(dt* call, RPCClientSocket* socket, ref CacheManager.CachedFile[] arg0)
    {
        bjw((gb*)call, socket, ref arg0, default, default, default, default, default, default, default, default);
    }

    internal unsafe static void RefreshRemote(du* call, RPCClientSocket* socket)
    {
        bjx((gc*)call, socket, default, default, default, default, default, default, default, default, default);
    }

    internal unsafe static void SetRemoteStringPair(dv* call, RPCClientSocket* socket, ref string arg0, ref string arg1)
    {
        bjy((gd*)call, socket, ref arg0, ref arg1, default, default, default, default, default, default, default);
    }

    internal unsafe static void SetRemoteName(dw* call, RPCClientSocket* socket, ref string arg0)
    {
        bjz((ge*)call, socket, ref arg0, default, default, default, default, default, default, default, default);
    }

    internal unsafe static void SetRemotePath(dz* call, RPCClientSocket* socket, ref string arg0)
    {
        bka((gf*)call, socket, ref arg0, default, default, default, default, default, default, default, default);
    }

    /// <summary>
    /// arg0 and arg1 are passed by value. The byte array is passed by ref, so the callee can return
    /// a new array through it.
    /// </summary>
    internal unsafe static _GT_RETURN GetRemoteData(ea* call, RPCClientSocket* socket, ulong arg0, uint arg1, ref byte[] arg2, ref ManagedException arg3)
    {
        return bkb((gg*)call, socket, arg0, arg1, ref arg2, ref arg3, default, default, default, default, default);
    }

    internal unsafe static _GT_RETURN GetRemoteBytes(eb* call, RPCClientSocket* socket, ulong arg0, ref byte[] arg1, ref ManagedException arg2)
    {
        return bkc((gh*)call, socket, arg0, ref arg1, ref arg2, default, default, default, default, default, default);
    }

    internal unsafe static void ResetRemote(ec* call, RPCClientSocket* socket)
    {
        bkd((gi*)call, socket, default, default, default, default, default, default, default, default, default);
    }

    internal unsafe static void SetRemoteFlag(ed* call, RPCClientSocket* socket, [MarshalAs(UnmanagedType.U1)] bool arg0)
    {
        bke((gj*)call, socket, arg0, default, default, default, default, default, default, default, default);
    }

    internal unsafe static _GT_RETURN SetRemoteStringWithSize(ee* call, RPCClientSocket* socket, ref string arg0, uint arg1, ref ManagedException arg2)
    {
        return bkf((gk*)call, socket, ref arg0, arg1, ref arg2, default, default, default, default, default, default);
    }

    internal unsafe static void ClearRemote(ef* call, RPCClientSocket* socket)
    {
        bkg((gl*)call, socket, default, default, default, default, default, default, default, default, default);
    }

    internal unsafe static void GetFileInfo(eg* call, RPCClientSocket* socket, ref GT.FILE_INFO arg0)
    {
        bkh((gm*)call, socket, ref arg0, default, default, default, default, default, default, default, default);
    }

    internal unsafe static void SetRemoteDirectory(eh* call, RPCClientSocket* socket, ref string arg0)
    {
        bki((gn*)call, socket, ref arg0, default, default, default, default, default, default, default, default);
    }

    internal unsafe static void SetFileInfo(ei* call, RPCClientSocket* socket, ref GT.FILE_INFO arg0)
    {
        bkj((go*)call, socket, ref arg0, default, default, default, default, default, default, default, default);
    }

    internal unsafe static void SetPlaybackEntries(ej* call, RPCClientSocket* socket, ref Playback.Entry[] arg0)
    {
        bkk((gp*)call, socket, ref arg0, default, default, default, default, default, default, default, default);
    }

    internal unsafe static void GetPlaybackEntries(ek* call, RPCClientSocket* socket, ref Playback.Entry[] arg0)
    {
        bkl((gq*)call, socket, ref arg0, default, default, default, default, default, default, default, default);
    }

    /// <summary>
    /// The three uint values are passed by value ahead of the ref array and the ref exception,
    /// filling seven of the nine slots.
    /// </summary>
    internal unsafe static _GT_RETURN GetRemoteThreeUints(el* call, RPCClientSocket* socket, uint arg0, uint arg1, uint arg2, ref byte[] arg3, ref ManagedException arg4)
    {
        return bkm((gr*)call, socket, arg0, arg1, arg2, ref arg3, ref arg4, default, default, default, default);
    }

    internal unsafe static void SetEntryInfo(em* call, RPCClientSocket* socket, ENTRY_TYPE arg0, ushort arg1, uint arg2, uint arg3)
    {
        bkn((gs*)call, socket, arg0, arg1, arg2, arg3, default, default, default, default, default);
    }

    internal unsafe static void SetUintArray(en* call, RPCClientSocket* socket, ref uint[] arg0)
    {
        bko((gt*)call, socket, ref arg0, default, default, default, default, default, default, default, default);
    }

    internal unsafe static void SetMetricSupport(eo* call, RPCClientSocket* socket, ref GT_METRIC_SUPPORT_EX[] arg0)
    {
        bkp((gu*)call, socket, ref arg0, default, default, default, default, default, default, default, default);
    }

    /// <summary>
    /// The uint count arguments sit between the ref arrays exactly as declared. This order is kept
    /// in the forwarded call and must match the paired call type.
    /// </summary>
    internal unsafe static _GT_RETURN GetRemoteUintArrays(ep* call, RPCClientSocket* socket, ref uint[] arg0, ref uint[] arg1, uint arg2, ref uint[] arg3, uint arg4, ref ManagedException arg5)
    {
        return bkq((gv*)call, socket, ref arg0, ref arg1, arg2, ref arg3, arg4, ref arg5, default, default, default);
    }

    internal unsafe static _GT_RETURN GetRemoteUintArraysExtended(eq* call, RPCClientSocket* socket, ref uint[] arg0, ref uint[] arg1, ref uint[] arg2, ref uint[] arg3, uint arg4, ref uint[] arg5, uint arg6, ref ManagedException arg7)
    {
        return bkr((gw*)call, socket, ref arg0, ref arg1, ref arg2, ref arg3, arg4, ref arg5, arg6, ref arg7, default);
    }

    internal unsafe static void SetRemoteUintArray(er* call, RPCClientSocket* socket, ref uint[] arg0)
    {
        bks((gx*)call, socket, ref arg0, default, default, default, default, default, default, default, default);
    }

    internal unsafe static _GT_RETURN GetRemoteBytesSized(es* call, RPCClientSocket* socket, uint arg0, uint arg1, ref byte[] arg2, ref ManagedException arg3)
    {
        return bkt((gy*)call, socket, arg0, arg1, ref arg2, ref arg3, default, default, default, default, default);
    }

    internal unsafe static _GT_RETURN GetRemoteState(et* call, RPCClientSocket* socket)
    {
        return bku((gz*)call, socket, default, default, default, default, default, default, default, default, default);
    }

    /// <summary>
    /// Uses all nine slots after socket with no default padding, ending with the ManagedException.
    /// </summary>
    internal unsafe static _GT_RETURN GetRemoteArrays(eu* call, RPCClientSocket* socket, uint arg0, ref uint[] arg1, ref uint[] arg2, uint arg3, uint arg4, ref uint[] arg5, ref uint[] arg6, uint arg7, ref ManagedException arg8)
    {
        return bkv((ha*)call, socket, arg0, ref arg1, ref arg2, arg3, arg4, ref arg5, ref arg6, arg7, ref arg8);
    }

    internal unsafe static _GT_RETURN GetRemoteArraysSized(ev* call, RPCClientSocket* socket, uint arg0, ref uint[] arg1, ref uint[] arg2, uint arg3, uint arg4, uint arg5, uint arg6, ref ManagedException arg7)
    {
        return bkw((hb*)call, socket, arg0, ref arg1, ref arg2, arg3, arg4, arg5, arg6, ref arg7, default);
    }

    /// <summary>
    /// A raw bool pointer is forwarded as is, so the memory it points to must stay valid for the
    /// duration of the call.
    /// </summary>
    internal unsafe static void SetBoolPointer(ew* call, RPCClientSocket* socket, bool* arg0)
    {
        bkx((hc*)call, socket, arg0, default, default, default, default, default, default, default, default);
    }

    internal unsafe static void SetBoolPointerRemote(ey* call, RPCClientSocket* socket, bool* arg0)
    {
        bky((hd*)call, socket, arg0, default, default, default, default, default, default, default, default);
    }

    /// <summary>
    /// The ManagedException is forwarded before arg7, matching the declared order. Only one slot is
    /// left as default.
    /// </summary>
    internal unsafe static _GT_RETURN GetRemoteArraysFlagged(ez* call, RPCClientSocket* socket, uint arg0, uint arg1, uint arg2, uint arg3, ref uint[] arg4, ref uint[] arg5, ref ManagedException arg6, uint arg7)
    {
        return bkz((he*)call, socket, arg0, arg1, arg2, arg3, ref arg4, ref arg5, ref arg6, arg7, default);
    }

    internal unsafe static void SetRemotePair(fa* call, RPCClientSocket* socket, uint arg0, uint arg1)
    {
        bla((hf*)call, socket, arg0, arg1, default, default, default, default, default, default, default);
    }

    internal unsafe static void SetRemoteIndex(fb* call, RPCClientSocket* socket, uint arg0)
    {
        blb((hg*)call, socket, arg0, default, default, default, default, default, default, default, default);
    }

    /// <summary>
    /// Same signature shape as GetEntryInfoArrayRemote; the two differ only in the call types they
    /// cast to.
    /// </summary>
    internal unsafe static _GT_RETURN GetEntryInfoArray(fc* call, RPCClientSocket* socket, ref Playback.EntryInfo[] arg0, ref byte[] arg1, ref ManagedException arg2)
    {
        return blc((hh*)call, socket, ref arg0, ref arg1, ref arg2, default, default, default, default, default, default);
    }

    internal unsafe static _GT_RETURN GetEntryInfoArrayRemote(fd* call, RPCClientSocket* socket, ref Playback.EntryInfo[] arg0, ref byte[] arg1, ref ManagedException arg2)
    {
        return bld((hj*)call, socket, ref arg0, ref arg1, ref arg2, default, default, default, default, default, default);
    }

    internal unsafe static void SetServerProcesses(fe* call, RPCClientSocket* socket, ref TaServer.TA_SERVER_PROCESS[] arg0)
    {
        ble((hk*)call, socket, ref arg0, default, default, default, default, default, default, default, default);
    }

    internal unsafe static void SetServerSettings(ff* call, RPCClientSocket* socket, uint arg0, ref TaServer.TA_SERVER_SETTING[] arg1)
    {
        blf((hl*)call, socket, arg0, ref arg1, default, default, default, default, default, default, default);
    }

    /// <summary>
    /// Both strings are passed by value, so the callee cannot replace the caller's variables,
    /// unlike the ref string wrappers above.
    /// </summary>
    internal unsafe static void SetRemoteStringsWithIndex(fg* call, RPCClientSocket* socket, uint arg0, string arg1, string arg2)
    {
        blg((hm*)call, socket, arg0, arg1, arg2, default, default, default, default, default, default);
    }

    internal unsafe static void SetRemoteFlagIndexed(fh* call, RPCClientSocket* socket, uint arg0, [MarshalAs(UnmanagedType.U1)] bool arg1)
    {
        blh((hn*)call, socket, arg0, arg1, default, default, default, default, default, default, default);
    }

    internal unsafe static void SetRemoteStringArray(fi* call, RPCClientSocket* socket, ref string[] arg0)
    {
        bli((ho*)call, socket, ref arg0, default, default, default, default, default, default, default, default);
    }

    internal unsafe static void SetServerSettingsNamed(fj* call, RPCClientSocket* socket, string arg0, ref TaServer.TA_SERVER_SETTING[] arg1)
    {
        blj((hp*)call, socket, arg0, ref arg1, default, default, default, default, default, default, default);
    }

    /// <summary>
    /// Passes three strings by value and fills the remaining six slots with default, the last
    /// wrapper following the same padding rule.
    /// </summary>
    internal unsafe static void SetRemoteStringsNamed(fk* call, RPCClientSocket* socket, string arg0, string arg1, string arg2)
    {
        blk((hq*)call, socket, arg0, arg1, arg2, default, default, default, default, default, default);
    }
}
