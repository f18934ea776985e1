/*
 * Provides low-level helpers over raw native memory layouts: byte strings with a 16-byte inline
 * buffer and a heap fallback, three-word pointer vectors for traces, threads and processes, a C
 * FILE-backed stream buffer with a one-character put-back slot, and a GCHandle bridge that lets
 * native structs reach a managed Stream. Every helper reads or writes fields at fixed byte offsets
 * and assumes 4-byte pointers. Each layout is therefore shared by all the functions that touch it:
 * vector words at 0, 4 and 8, string length at 16 and capacity at 20, file handle at 84. Strings
 * and vectors must be initialized before use and released once. A stream root must be created
 * before GetStream and destroyed once afterwards.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Security;

internal partial class Module1
{
    #region assembly

    /// <summary>
    /// memmove copies correctly even when the source and destination ranges overlap, so it can
    /// shift characters within one buffer; the destination pointer is returned.
    /// </summary>
    internal static unsafe sbyte* MoveChars(sbyte* _First1, sbyte* _First2, uint _Count)
    {
        return (sbyte*)memmove(_First1, _First2, _Count);
    }

    internal static unsafe uint GetValueMaxSize(NativeStd.NativeValue* self)
    {
        // Upper bound reported for value storage: the full range of a 32-bit unsigned count.
        return uint.MaxValue;
    }

    internal static unsafe uint GetStringMaxSize(NativeStd.StringBuffer* self)
    {
        // One less than uint.MaxValue, so a string size can never reach the all-ones value.
        return 4294967294u;
    }

    internal static unsafe uint GetLength(sbyte* _First)
    {
        // Walks to the terminating zero byte; the count excludes that terminator, so "abc" gives
        // 3. The input must be zero-terminated.
        sbyte* end;
        for (end = _First; *end != 0; ++end)
        {
        }
        return (uint)((int)end - (int)_First);
    }

    internal static unsafe NativeStd.StringBuffer* Assign(NativeStd.StringBuffer* self, sbyte* _Ptr)
    {
        // Measures the zero-terminated input the same way as GetLength, then delegates to the
        // length-taking Assign; the terminator itself is not passed on.
        sbyte* end;
        for (end = _Ptr; *end != 0; ++end)
        {
        }
        var length = (int)end - (int)_Ptr;
        return Assign(self, _Ptr, (uint)length);
    }

    internal static unsafe NativeStd.StringBuffer* AssignCString(NativeStd.StringBuffer* self, sbyte* _Ptr)
    {
        // Same measuring as the overload above; both forms end up in the three-argument Assign.
        sbyte* end;
        for (end = _Ptr; *end != 0; ++end)
        {
        }
        var length = (int)end - (int)_Ptr;
        return Assign(self, _Ptr, (uint)length);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool MarshalString(string source, NativeStd.StringBuffer* target)
    {
        // Converts the managed string to a zero-terminated ANSI copy in unmanaged memory. That
        // copy is only needed until Assign has taken its bytes, so it is freed right after, and
        // true is returned.
        var buffer = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(source);
        var chars = (sbyte*)buffer.ToPointer();
        sbyte* end;
        for (end = chars; *end != 0; ++end)
        {
        }
        // Byte count up to the terminator; for "trace" this is 5.
        var length = (int)end - (int)chars;
        Assign(target, chars, (uint)length);
        var handle = new IntPtr(chars);
        System.Runtime.InteropServices.Marshal.FreeHGlobal(handle);
        return true;
    }

    internal static unsafe void ReleaseString(NativeStd.StringBuffer* self)
    {
        // A capacity of 16 or more at offset 20 means the characters live in a heap block whose
        // pointer is the first word, so that block is deleted; smaller capacities mean inline
        // characters and nothing is freed. The string is then put back into the empty inline
        // state: capacity 15, length 0 at offset 16, and a zero terminator in the first byte.
        if (16u <= *(uint*)((byte*)self + 20))
        {
            delete(*(void**)self);
        }
        *(int*)((byte*)self + 20) = 15;
        *(int*)((byte*)self + 16) = 0;
        *(sbyte*)self = 0;
    }

    internal static unsafe NativeStd.StringValue* InitializeStringValue(NativeStd.StringValue* self, NativeStd.NativeValue* _Al)
    {
        return self;
    }

    internal static unsafe NativeStd.NativeValue* InitializeValue(NativeStd.NativeValue* self)
    {
        return self;
    }

    internal static unsafe void DestroyStringValue(NativeStd.StringValue* self)
    {
    }

    internal static unsafe void Deallocate(NativeStd.NativeValue* self, sbyte* _Ptr, uint count)
    {
        // The block is released with delete on the pointer alone.
        delete(_Ptr);
    }

    internal static unsafe void AssignChar(sbyte* _Left, sbyte* _Right)
    {
        *_Left = *_Right;
    }

    /// <summary>
    /// Puts the struct into the empty inline state that GetBegin and ReleaseString recognise.
    /// Capacity is 15, below the heap threshold of 16, with length 0 and a terminator in the first
    /// byte. A later Assign or ReleaseString therefore sees a valid empty string and has nothing to
    /// free.
    /// </summary>
    internal static unsafe NativeStd.StringBuffer* InitializeString(NativeStd.StringBuffer* self)
    {
        *(int*)((byte*)self + 20) = 15;
        *(int*)((byte*)self + 16) = 0;
        *(sbyte*)self = 0;
        return self;
    }

    internal static unsafe void ReadBuffer(GT.TraceAnalysis.Trace.FileReader* self, void* in_pBuffer, uint in_Size)
    {
        // The file reader's input stream sits at offset 8; bytes go into the caller's buffer,
        // which must hold at least in_Size bytes.
        ReadBytes((NativeStd.InputFileStream*)((byte*)self + 8), (sbyte*)in_pBuffer, in_Size);
    }

    internal static unsafe uint GetCommandCount(GT.TraceAnalysis.Trace.CommandTrace* self)
    {
        // The command list is a vector whose begin and end pointers sit at offsets 28 and 32. Each
        // command takes 12 bytes, so a 36-byte span means 3 commands.
        return (uint)((*(int*)((byte*)self + 28 + 4) - *(int*)((byte*)self + 28)) / 12);
    }

    internal static unsafe GT.TraceAnalysis.Trace.Command* GetCommand(GT.TraceAnalysis.Trace.CommandTrace* self, uint in_idx)
    {
        // No bounds check: in_idx must be below GetCommandCount. Index 3 lands 36 bytes past the
        // start of storage.
        return (GT.TraceAnalysis.Trace.Command*)((int)(in_idx * 12u) + *(byte**)((byte*)self + 28));
    }

    internal static unsafe ulong GetPosition(GT.TraceAnalysis.Trace.StreamReader* self)
    {
        // The stream root lives at offset 8 of the reader; the managed Stream's position is
        // returned as an unsigned value.
        return (ulong)(GetStream((StreamRoot*)((byte*)self + 8))).Position;
    }

    internal static unsafe void SetPosition(GT.TraceAnalysis.Trace.StreamReader* self, ulong in_Pos)
    {
        // Seeks from the start of the stream, so in_Pos is an absolute byte offset, not a relative
        // move.
        GetStream((StreamRoot*)((byte*)self + 8)).Seek((long)in_Pos, SeekOrigin.Begin);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsOpen(GT.TraceAnalysis.Trace.StreamReader* self)
    {
        // The open flag is the byte at offset 4; any nonzero value counts as open.
        return *(byte*)((byte*)self + 4) != 0;
    }

    internal static unsafe void* DeleteStreamReader(GT.TraceAnalysis.Trace.StreamReader* self, uint flags)
    {
        // Releases the GCHandle to the stream first. When bit 0 of flags is set, the reader's own
        // memory is deleted too, and the returned pointer must then not be dereferenced.
        DestroyStreamRoot((StreamRoot*)((byte*)self + 8));
        if ((flags & 1u) != 0u)
        {
            delete(self);
        }
        return self;
    }

    internal static unsafe void DestroyStreamReader(GT.TraceAnalysis.Trace.StreamReader* self)
    {
        // Releases only the stream handle; the reader's memory stays with the caller.
        DestroyStreamRoot((StreamRoot*)((byte*)self + 8));
    }

    internal static unsafe uint GetCommandVectorSize(NativeStd.CommandVector* self)
    {
        // Same 12-byte element size as GetCommandCount, but here begin and end are the first two
        // words of self.
        return (uint)((*(int*)((byte*)self + 4) - *(int*)(self)) / 12);
    }

    internal static unsafe GT.TraceAnalysis.Trace.Command* GetCommandAt(NativeStd.CommandVector* self, uint _Pos)
    {
        // Unchecked indexing: _Pos times 12 gives the byte offset into the command storage.
        return (GT.TraceAnalysis.Trace.Command*)((int)(_Pos * 12u) + *(byte**)(self));
    }

    internal static unsafe void LockFile(NativeStd.FileBuffer* self)
    {
        // Offset 84 holds the C file handle; zero means no file is attached, and locking is
        // skipped.
        var file = *(uint*)((byte*)self + 84);
        if (0 != file)
        {
            _lock_file(file);
        }
    }

    internal static unsafe void UnlockFile(NativeStd.FileBuffer* self)
    {
        // Mirrors LockFile and is meant to be paired with it on the same buffer; no file means
        // nothing to unlock.
        var file = *(uint*)((byte*)self + 84);
        if (0 != file)
        {
            _unlock_file(file);
        }
    }

    internal static unsafe int PutBackFailed(NativeStd.FileBuffer* self, int _Meta)
    {
        // The first choice is to step back inside the current read area, which is possible only
        // when a read pointer exists and is past the area's start.
        if (GetReadPointer((NativeStd.StreamBuffer*)self) != null && GetReadBegin((NativeStd.StreamBuffer*)self) < GetReadPointer((NativeStd.StreamBuffer*)self))
        {
            // Stepping back is allowed for end-of-file (-1), or when the byte just before the read
            // pointer already equals _Meta, so buffered data is not altered. On success -1 is
            // reported as 0 so the caller does not see the failure value.
            if ((byte)(-1 == _Meta ? 1 : 0) != 0 || (byte)*(sbyte*)((byte*)GetReadPointer((NativeStd.StreamBuffer*)self) - 1) == _Meta)
            {
                DecrementReadPointer((NativeStd.StreamBuffer*)self);
                var result = (_Meta == -1) ? 0 : _Meta;
                return result;
            }
        }
        // Falling through to the file: end-of-file is never pushed back here, and no attached file
        // means failure.
        var file = *(uint*)((byte*)self + 84);
        if (0 != file && (byte)(-1 == _Meta ? 1 : 0) == 0)
        {
            // With no code converter stored at offset 68, the character is handed to the C
            // runtime's ungetc; any return other than -1 means it was accepted.
            if (*(int*)((byte*)self + 68) == 0)
            {
                var stream = file;
                var pushedBack = (-1 == ungetc((byte)_Meta, stream)) ? 0 : 1;
                if ((byte)pushedBack != 0)
                {
                    return _Meta;
                }
            }
            // Otherwise the byte at offset 72 serves as a one-character put-back slot. If reading
            // already comes from that slot it is occupied, and -1 is returned.
            var putBackChar = (NativeStd.FileBuffer*)((byte*)self + 72);
            if (GetReadPointer((NativeStd.StreamBuffer*)self) != putBackChar)
            {
                *(sbyte*)putBackChar = (sbyte)_Meta;
                // SetBack makes the slot the current read area, so the next read yields this byte.
                SetBack(self);
                return _Meta;
            }
            return -1;
        }
        return -1;
    }

    internal static unsafe NativeStd.StreamBuffer* SetBuffer(NativeStd.FileBuffer* self, sbyte* _Buffer, long _Count)
    {
        // Without an attached file nothing can be buffered and null is returned.
        var file = *(uint*)((byte*)self + 84);
        if (0 != file)
        {
            // A null buffer with a zero count selects setvbuf mode 4; any other combination passes
            // mode 0 with the given buffer and size.
            var mode = (_Buffer == null && 0L == _Count) ? 4 : 0;
            if (setvbuf(file, _Buffer, mode, (uint)_Count) == 0)
            {
                // After setvbuf succeeds, the stream buffer is rebound to the file as an opened
                // file. On failure the old state is kept and null is returned.
                InitializeFileBuffer(self, *(_iobuf**)((byte*)self + 84), NativeStd.FileBuffer._Initfl._Openfl);
                return (NativeStd.StreamBuffer*)self;
            }
        }
        return null;
    }

    internal static unsafe void ImbueLocale(NativeStd.FileBuffer* self, NativeStd.locale* _Loc)
    {
        // A converter that never converts is not stored: offset 68 is cleared, which lets
        // PutBackFailed use ungetc. Any other converter is stored and the buffer pointers are
        // reset.
        var converter = GetCodeConverter(_Loc);
        if (AlwaysNoConversion((NativeStd.codecvt_base*)converter))
        {
            *(int*)((byte*)self + 68) = 0;
        }
        else
        {
            *(NativeStd.CodeConverter**)((byte*)self + 68) = converter;
            InitializeBuffer((NativeStd.StreamBuffer*)self);
        }
    }

    internal static unsafe StreamRoot* CreateStreamRoot(StreamRoot* self, Stream stream)
    {
        // A normal GCHandle keeps the Stream reachable while native memory holds only the handle's
        // address in its first word. The handle stays allocated until DestroyStreamRoot frees it.
        var handle = (IntPtr)GCHandle.Alloc(stream);
        *(void**)self = handle.ToPointer();
        return self;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void DestroyStreamRoot(StreamRoot* self)
    {
        // Turns the stored word back into the handle, frees it, and zeroes the word so the root no
        // longer refers to the stream.
        var pointer = new IntPtr(*(void**)(self));
        var handle = (GCHandle)pointer;
        handle.Free();
        *(int*)(self) = 0;
    }

    [SecuritySafeCritical]
    internal static unsafe Stream GetStream(StreamRoot* self)
    {
        // Recovers the Stream stored by CreateStreamRoot; only meaningful between CreateStreamRoot
        // and DestroyStreamRoot.
        var pointer = new IntPtr(*(void**)(self));
        var handle = (GCHandle)pointer;
        return (Stream)handle.Target;
    }

    internal static unsafe sbyte* GetIteratorPointer(NativeStd.StringConstIterator* self)
    {
        // A const iterator is a bare character pointer held in its first word.
        return *(sbyte**)(self);
    }

    internal static unsafe NativeStd.FileBuffer* CloseFile(NativeStd.FileBuffer* self)
    {
        // Starts as success and becomes null if no file is attached, if EndWrite reports failure,
        // or if fclose returns nonzero. fclose still runs after a failed EndWrite.
        var result = self;
        if (0 == *(uint*)((byte*)self + 84))
        {
            result = null;
        }
        else
        {
            if (!EndWrite(self))
            {
                result = null;
            }
            if (fclose(*(uint*)((byte*)self + 84)) != 0)
            {
                result = null;
            }
        }
        *(sbyte*)((byte*)self + 80) = 0;
        *(sbyte*)((byte*)self + 73) = 0;
        // Whatever the outcome, the buffer returns to the unattached state. The flags at 80 and 73
        // are cleared, the stream pointers reset, the file handle zeroed, the state set to
        // InitialState and the converter cleared.
        InitializeBuffer((NativeStd.StreamBuffer*)self);
        *(int*)((byte*)self + 84) = 0;
        *(uint*)((byte*)self + 76) = InitialState;
        *(int*)((byte*)self + 68) = 0;
        return result;
    }

    internal static unsafe void InitializeFileBuffer(NativeStd.FileBuffer* self, _iobuf* _File, NativeStd.FileBuffer._Initfl _Which)
    {
        // Offset 80 records whether this buffer was initialized for an opened file.
        var opened = _Which == NativeStd.FileBuffer._Initfl._Openfl ? 1 : 0;
        *(sbyte*)((byte*)self + 80) = (sbyte)opened;
        *(sbyte*)((byte*)self + 73) = 0;
        InitializeBuffer((NativeStd.StreamBuffer*)self);
        // With a file, the get and put areas are both bound to the same three fields inside _File,
        // at offsets 8, 0 and 4, so the stream buffer works on the C stream's buffer. Without a
        // file, the cleared pointers from the call above remain.
        if (_File != null)
        {
            var endPointer = (sbyte**)((byte*)_File + 8);
            var count = (int*)((byte*)_File + 4);
            InitializeBuffer((NativeStd.StreamBuffer*)self, endPointer, (sbyte**)_File, count, endPointer, (sbyte**)_File, count);
        }
        *(void**)((byte*)self + 84) = _File;
        *(uint*)((byte*)self + 76) = InitialState;
        *(int*)((byte*)self + 68) = 0;
    }

    internal static unsafe void SetCodeConverter(NativeStd.FileBuffer* self, NativeStd.CodeConverter* _Newpcvt)
    {
        // Same rule as ImbueLocale: a converter that never converts is stored as null, so
        // byte-level paths such as ungetc stay usable.
        if (AlwaysNoConversion((NativeStd.codecvt_base*)_Newpcvt))
        {
            *(int*)((byte*)self + 68) = 0;
        }
        else
        {
            *(NativeStd.CodeConverter**)((byte*)self + 68) = _Newpcvt;
            InitializeBuffer((NativeStd.StreamBuffer*)self);
        }
    }

    internal static unsafe void ResetBack(NativeStd.FileBuffer* self)
    {
        // Acts only while reading from the put-back slot at offset 72. It restores the read area
        // saved by SetBack at offsets 60 and 64, with the read pointer at the saved end.
        if (GetReadBegin((NativeStd.StreamBuffer*)self) == (byte*)self + 72)
        {
            var savedEnd = *(sbyte**)((byte*)self + 64);
            SetReadArea((NativeStd.StreamBuffer*)self, *(sbyte**)((byte*)self + 60), savedEnd, savedEnd);
        }
    }

    internal static unsafe void SetBack(NativeStd.FileBuffer* self)
    {
        var putBackChar = (NativeStd.FileBuffer*)((byte*)self + 72);
        // Saves the live read area only when not already in the slot; saving again would overwrite
        // the real buffer bounds with the slot's own.
        if (GetReadBegin((NativeStd.StreamBuffer*)self) != putBackChar)
        {
            *(sbyte**)((byte*)self + 60) = GetReadBegin((NativeStd.StreamBuffer*)self);
            *(sbyte**)((byte*)self + 64) = GetReadEnd((NativeStd.StreamBuffer*)self);
        }
        // The read area becomes the single byte at 72, running up to 73, with the read pointer at
        // its start.
        SetReadArea((NativeStd.StreamBuffer*)self, (sbyte*)putBackChar, (sbyte*)putBackChar, (sbyte*)((byte*)self + 73));
    }

    internal static unsafe sbyte* GetStringIteratorPointer(NativeStd.StringIterator* self)
    {
        return *(sbyte**)(self);
    }

    /// <summary>
    /// Only the character pointer is stored; the iterator carries no link to its string.
    /// </summary>
    internal static unsafe NativeStd.StringIterator* InitializeStringIterator(NativeStd.StringIterator* self, sbyte* _Parg, NativeStd._Container_base0* _Pstring)
    {
        *(void**)(self) = _Parg;
        return self;
    }

    internal static unsafe NativeStd.StringConstIterator* InitializeConstIterator(NativeStd.StringConstIterator* self, sbyte* _Parg, NativeStd._Container_base0* _Pstring)
    {
        *(void**)(self) = _Parg;
        return self;
    }

    internal static unsafe NativeStd.StringConstIterator* GetBegin(NativeStd.StringBuffer* self, NativeStd.StringConstIterator* result)
    {
        sbyte* data;
        // Same capacity test as ReleaseString: 16 or more means the data pointer is in the first
        // word, otherwise the characters start at self.
        if (16u <= *(uint*)((byte*)self + 20))
        {
            data = *(sbyte**)(self);
        }
        else
        {
            data = (sbyte*)self;
        }
        *(void**)(result) = data;
        return result;
    }

    internal static unsafe NativeStd.StringBuffer* InitializeString(NativeStd.StringBuffer* self, uint _Count, sbyte _Ch)
    {
        *(int*)((byte*)self + 20) = 15;
        *(int*)((byte*)self + 16) = 0;
        *(sbyte*)self = 0;
        // The string is first made an empty inline string so Assign starts from a valid state;
        // Assign then fills it with _Count copies of _Ch.
        Assign(self, _Count, _Ch);
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool EqualMeta(int* _Left, int* _Right)
    {
        // Compares two character-or-end values as plain integers.
        return (byte)(*_Left == *_Right ? 1 : 0) != 0;
    }

    internal static int GetEndOfFile()
    {
        // The end-of-file value, matching the -1 tests in PutBackFailed.
        return -1;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool MarshalString(string source, NativeStd.NativeString* target)
    {
        // UTF-16 variant: the copy is measured in 2-byte units up to a zero char.
        var buffer = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(source);
        var chars = (char*)buffer.ToPointer();
        char* end;
        for (end = chars; *(short*)end != 0; ++end)
        {
        }
        // The byte distance is halved to give the char count; "abc" spans 6 bytes, giving 3.
        var length = (uint)((int)end - (int)chars >> 1);
        AssignChars(target, chars, length);
        var handle = new IntPtr(chars);
        System.Runtime.InteropServices.Marshal.FreeHGlobal(handle);
        return true;
    }

    internal static unsafe byte* GetCommandData(GT.TraceAnalysis.Trace.Command* self)
    {
        // The payload pointer sits at offset 4 of each 12-byte command.
        return *(byte**)((byte*)self + 4);
    }

    internal static unsafe GT.TraceAnalysis.Trace.CommandTrace.TRACE_TYPE GetTraceType(GT.TraceAnalysis.Trace.CommandTrace* self)
    {
        // The trace type is stored as an int at offset 24.
        return (GT.TraceAnalysis.Trace.CommandTrace.TRACE_TYPE)(*(int*)((byte*)self + 24));
    }

    internal static unsafe GT.TraceAnalysis.Trace.Command* GetCommandByIndex(GT.TraceAnalysis.Trace.CommandTrace* self, uint in_idx)
    {
        // Same unchecked indexing as GetCommand: in_idx must be below GetCommandCount.
        return (GT.TraceAnalysis.Trace.Command*)((int)(in_idx * 12u) + *(byte**)((byte*)self + 28));
    }

    internal static unsafe void* Allocate(uint sz)
    {
        // Memory from here pairs with FreeMemory, which calls free, not with delete.
        return malloc(sz);
    }

    internal static unsafe void FreeMemory(void* ptr)
    {
        free(ptr);
    }

    internal static unsafe sbyte* DuplicateString(sbyte* str)
    {
        sbyte* end;
        for (end = str; *end != 0; ++end)
        {
        }
        sbyte* copy;
        // One extra byte for the terminator, so "abc" allocates 4. The caller owns the copy and
        // releases it with FreeMemory.
        var size = (uint)((int)end - (int)str + 1);
        copy = (sbyte*)malloc(size);
        strcpy_s(copy, size, str);
        return copy;
    }

    [SpecialName]
    internal static unsafe taluString* CopyTaluString(taluString* self, taluString* that)
    {
        // Deep copy: self receives its own malloc'd copy of the characters held by that, so each
        // string owns separate memory for DestroyTaluString to free.
        var source = *(sbyte**)(that);
        sbyte* end;
        for (end = source; *end != 0; ++end)
        {
        }
        sbyte* copy;
        var size = (uint)((int)end - (int)source + 1);
        copy = (sbyte*)malloc(size);
        strcpy_s(copy, size, source);
        *(void**)(self) = copy;
        return self;
    }

    internal static unsafe void DestroyTaluString(taluString* self)
    {
        // Releases the block owned by this string; the pointer in its first word must not be used
        // afterwards.
        free(*(void**)(self));
    }

    internal static unsafe uint GetEntryCount(GT.TraceAnalysis.Trace.SortedTraceFile* self)
    {
        // Entries are 4-byte pointers whose vector begin and end sit at offsets 20 and 24. The
        // byte span shifted right by 2 is the count, so 32 bytes means 8 entries.
        return (uint)(*(int*)((byte*)self + 20 + 4) - *(int*)((byte*)self + 20) >> 2);
    }

    internal static unsafe void Load(GT.TraceAnalysis.Trace.SortedTraceFile* self, GT.TraceAnalysis.Trace.IByteReader* in_Reader)
    {
        // Loading comes first because SortTraces orders what LoadTraceFile has read.
        LoadTraceFile((GT.TraceAnalysis.Trace.TraceFile*)self, in_Reader);
        SortTraces(self);
    }

    internal static unsafe void* DeleteThread(GT.TraceAnalysis.Trace.SortedTraceFile.Thread* self, uint flags)
    {
        // An empty vector has no storage; otherwise the elements are destroyed before the block is
        // deleted. All three words are then zeroed so the vector reads as empty, and bit 0 of
        // flags also deletes the thread object itself.
        if (null != *(void**)self)
        {
            DestroyElements((NativeStd._Container_base0*)self);
            delete(*(void**)self);
        }
        *(int*)(self) = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        if ((flags & 1u) != 0u)
        {
            delete(self);
        }
        return self;
    }

    internal static unsafe void* DeleteProcess(GT.TraceAnalysis.Trace.SortedTraceFile.Process* self, uint flags)
    {
        // Tears down the process's contents; as with DeleteThread, bit 0 of flags also deletes the
        // object.
        DestroyProcess(self);
        if ((flags & 1u) != 0u)
        {
            delete(self);
        }
        return self;
    }

    internal static unsafe void DestroyThread(GT.TraceAnalysis.Trace.SortedTraceFile.Thread* self)
    {
        // Same teardown as DeleteThread, but self's own memory is kept.
        if (null != *(void**)self)
        {
            DestroyElements((NativeStd._Container_base0*)self);
            delete(*(void**)self);
        }
        *(int*)(self) = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
    }

    internal static unsafe GT.TraceAnalysis.Trace.Command* GetCommandAtPosition(NativeStd.CommandVector* self, uint _Pos)
    {
        // Unchecked indexing into 12-byte commands, identical to GetCommandAt.
        return (GT.TraceAnalysis.Trace.Command*)((int)(_Pos * 12u) + *(byte**)(self));
    }

    /// <summary>
    /// The three words are begin, end and end-of-capacity. All zero is the empty vector that the
    /// Destroy, IsEmpty and Push helpers handle.
    /// </summary>
    internal static unsafe NativeStd.TracePointerVector* InitializeTraceVector(NativeStd.TracePointerVector* self)
    {
        *(int*)(self) = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        return self;
    }

    internal static unsafe void DestroyTraceVector(NativeStd.TracePointerVector* self)
    {
        // Frees storage only if any was allocated, then returns the vector to its all-zero empty
        // state.
        if (null != *(void**)self)
        {
            DestroyElements((NativeStd._Container_base0*)self);
            delete(*(void**)self);
        }
        *(int*)(self) = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
    }

    /// <summary>
    /// Begin and end just copy the first and second word; stepping from begin until end visits
    /// every stored pointer.
    /// </summary>
    internal static unsafe NativeStd.TraceIterator* GetTraceBegin(NativeStd.TracePointerVector* self, NativeStd.TraceIterator* result)
    {
        *(void**)(result) = *(void**)(self);
        return result;
    }

    internal static unsafe NativeStd.TraceIterator* GetTraceEnd(NativeStd.TracePointerVector* self, NativeStd.TraceIterator* result)
    {
        *(void**)(result) = *(void**)((byte*)self + 4);
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsTraceVectorEmpty(NativeStd.TracePointerVector* self)
    {
        // Empty when begin equals end, which includes the all-zero initial state.
        return (byte)(*(void**)(self) == *(void**)((byte*)self + 4) ? 1 : 0) != 0;
    }

    internal static unsafe void PushTrace(NativeStd.TracePointerVector* self, GT.TraceAnalysis.Trace.Trace** _Val)
    {
        // _Val may point into this vector's own storage, and growing could move that storage. In
        // that case the element's index is taken first and its address recomputed after
        // ReserveTraces.
        var last = *(GT.TraceAnalysis.Trace.Trace***)((byte*)self + 4);
        if (!(_Val >= last) && !(*(GT.TraceAnalysis.Trace.Trace***)(self) > _Val))
        {
            // Index in 4-byte elements: a _Val 8 bytes past begin gives index 2.
            var index = (int)_Val - *(int*)(self) >> 2;
            // When end has reached capacity at offset 8 there is no free slot, so room for one
            // more is reserved.
            if (last == *(GT.TraceAnalysis.Trace.Trace***)((byte*)self + 8))
            {
                ReserveTraces(self, 1u);
            }
            var source = (GT.TraceAnalysis.Trace.Trace**)(index * 4 + *(int*)(self));
            var target = *(void**)((byte*)self + 4);
            var placed = false;
            // The value is copied into the slot at the old end, and the finally block runs the
            // cleanup delete only if that copy did not complete. The end word then advances by one
            // 4-byte element.
            try
            {
                if (target != null)
                {
                    *(void**)(target) = *(void**)(source);
                }
                placed = true;
            }
            finally
            {
                if (!placed)
                {
                    delete(target, target);
                }
            }
            *(int*)((byte*)self + 4) = *(int*)((byte*)self + 4) + 4;
        }
        else
        {
            // A _Val outside the storage is not moved by growth, so it is read directly after the
            // reserve.
            if (last == *(GT.TraceAnalysis.Trace.Trace***)((byte*)self + 8))
            {
                ReserveTraces(self, 1u);
            }
            var target = (GT.TraceAnalysis.Trace.Trace**)(*(void**)((byte*)self + 4));
            var placed = false;
            try
            {
                if (target != null)
                {
                    *(void**)(target) = *(void**)(_Val);
                }
                placed = true;
            }
            finally
            {
                if (!placed)
                {
                    delete(target, target);
                }
            }
            *(int*)((byte*)self + 4) = *(int*)((byte*)self + 4) + 4;
        }
    }

    /// <summary>
    /// Same all-zero empty layout as InitializeTraceVector.
    /// </summary>
    internal static unsafe NativeStd.ThreadPointerVector* InitializeThreadVector(NativeStd.ThreadPointerVector* self)
    {
        *(int*)(self) = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        return self;
    }

    internal static unsafe void DestroyThreadVector(NativeStd.ThreadPointerVector* self)
    {
        if (null != *(void**)self)
        {
            DestroyElements((NativeStd._Container_base0*)self);
            delete(*(void**)self);
        }
        *(int*)(self) = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
    }

    internal static unsafe NativeStd.ThreadIterator* GetThreadBegin(NativeStd.ThreadPointerVector* self, NativeStd.ThreadIterator* result)
    {
        *(void**)(result) = *(void**)(self);
        return result;
    }

    internal static unsafe NativeStd.ThreadIterator* GetThreadEnd(NativeStd.ThreadPointerVector* self, NativeStd.ThreadIterator* result)
    {
        *(void**)(result) = *(void**)((byte*)self + 4);
        return result;
    }

    internal static unsafe uint GetThreadVectorSize(NativeStd.ThreadPointerVector* self)
    {
        // Byte span between begin and end divided by 4, one pointer per element.
        return (uint)(*(int*)((byte*)self + 4) - *(int*)(self) >> 2);
    }

    internal static unsafe GT.TraceAnalysis.Trace.SortedTraceFile.Thread** GetThreadAt(NativeStd.ThreadPointerVector* self, uint _Pos)
    {
        // Unchecked: _Pos must be below GetThreadVectorSize.
        return (GT.TraceAnalysis.Trace.SortedTraceFile.Thread**)((int)(_Pos * 4u) + *(byte**)(self));
    }

    internal static unsafe void PushThread(NativeStd.ThreadPointerVector* self, GT.TraceAnalysis.Trace.SortedTraceFile.Thread** _Val)
    {
        // Same aliasing guard as PushTrace: an argument inside the storage is tracked by index
        // across ReserveThreads.
        var last = *(GT.TraceAnalysis.Trace.SortedTraceFile.Thread***)((byte*)self + 4);
        if (!(_Val >= last) && !(*(GT.TraceAnalysis.Trace.SortedTraceFile.Thread***)(self) > _Val))
        {
            var index = (int)_Val - *(int*)(self) >> 2;
            if (last == *(GT.TraceAnalysis.Trace.SortedTraceFile.Thread***)((byte*)self + 8))
            {
                ReserveThreads(self, 1u);
            }
            var source = (GT.TraceAnalysis.Trace.SortedTraceFile.Thread**)(index * 4 + *(int*)(self));
            var target = *(void**)((byte*)self + 4);
            var placed = false;
            try
            {
                if (target != null)
                {
                    *(void**)(target) = *(void**)(source);
                }
                placed = true;
            }
            finally
            {
                if (!placed)
                {
                    delete(target, target);
                }
            }
            *(int*)((byte*)self + 4) = *(int*)((byte*)self + 4) + 4;
        }
        else
        {
            if (last == *(GT.TraceAnalysis.Trace.SortedTraceFile.Thread***)((byte*)self + 8))
            {
                ReserveThreads(self, 1u);
            }
            var target = (GT.TraceAnalysis.Trace.SortedTraceFile.Thread**)(*(void**)((byte*)self + 4));
            var placed = false;
            try
            {
                if (target != null)
                {
                    *(void**)(target) = *(void**)(_Val);
                }
                placed = true;
            }
            finally
            {
                if (!placed)
                {
                    delete(target, target);
                }
            }
            *(int*)((byte*)self + 4) = *(int*)((byte*)self + 4) + 4;
        }
    }

    internal static unsafe NativeStd.ProcessPointerVector* InitializeProcessVector(NativeStd.ProcessPointerVector* self)
    {
        *(int*)(self) = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        return self;
    }

    internal static unsafe void DestroyProcessVector(NativeStd.ProcessPointerVector* self)
    {
        if (null != *(void**)self)
        {
            DestroyElements((NativeStd._Container_base0*)self);
            delete(*(void**)self);
        }
        *(int*)(self) = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
    }

    internal static unsafe NativeStd.ProcessIterator* GetProcessBegin(NativeStd.ProcessPointerVector* self, NativeStd.ProcessIterator* result)
    {
        *(void**)(result) = *(void**)(self);
        return result;
    }

    internal static unsafe NativeStd.ProcessIterator* GetProcessEnd(NativeStd.ProcessPointerVector* self, NativeStd.ProcessIterator* result)
    {
        *(void**)(result) = *(void**)((byte*)self + 4);
        return result;
    }

    internal static unsafe uint GetProcessVectorSize(NativeStd.ProcessPointerVector* self)
    {
        // Byte span between begin and end divided by 4.
        return (uint)(*(int*)((byte*)self + 4) - *(int*)(self) >> 2);
    }

    internal static unsafe GT.TraceAnalysis.Trace.SortedTraceFile.Process** GetProcessAt(NativeStd.ProcessPointerVector* self, uint _Pos)
    {
        // Unchecked: _Pos must be below GetProcessVectorSize; GetProcessAtPosition computes the
        // same address.
        return (GT.TraceAnalysis.Trace.SortedTraceFile.Process**)((int)(_Pos * 4u) + *(byte**)(self));
    }

    internal static unsafe GT.TraceAnalysis.Trace.SortedTraceFile.Process** GetProcessAtPosition(NativeStd.ProcessPointerVector* self, uint _Pos)
    {
        return (GT.TraceAnalysis.Trace.SortedTraceFile.Process**)((int)(_Pos * 4u) + *(byte**)(self));
    }

    internal static unsafe void PushProcess(NativeStd.ProcessPointerVector* self, GT.TraceAnalysis.Trace.SortedTraceFile.Process** _Val)
    {
        // Same aliasing guard as PushTrace, with growth through ReserveProcesses.
        var last = *(GT.TraceAnalysis.Trace.SortedTraceFile.Process***)((byte*)self + 4);
        if (!(_Val >= last) && !(*(GT.TraceAnalysis.Trace.SortedTraceFile.Process***)(self) > _Val))
        {
            var index = (int)_Val - *(int*)(self) >> 2;
            if (last == *(GT.TraceAnalysis.Trace.SortedTraceFile.Process***)((byte*)self + 8))
            {
                ReserveProcesses(self, 1u);
            }
            var source = (GT.TraceAnalysis.Trace.SortedTraceFile.Process**)(index * 4 + *(int*)(self));
            var target = *(void**)((byte*)self + 4);
            var placed = false;
            try
            {
                if (target != null)
                {
                    *(void**)(target) = *(void**)(source);
                }
                placed = true;
            }
            finally
            {
                if (!placed)
                {
                    delete(target, target);
                }
            }
            *(int*)((byte*)self + 4) = *(int*)((byte*)self + 4) + 4;
        }
        else
        {
            if (last == *(GT.TraceAnalysis.Trace.SortedTraceFile.Process***)((byte*)self + 8))
            {
                ReserveProcesses(self, 1u);
            }
            var target = (GT.TraceAnalysis.Trace.SortedTraceFile.Process**)(*(void**)((byte*)self + 4));
            var placed = false;
            try
            {
                if (target != null)
                {
                    *(void**)(target) = *(void**)(_Val);
                }
                placed = true;
            }
            finally
            {
                if (!placed)
                {
                    delete(target, target);
                }
            }
            *(int*)((byte*)self + 4) = *(int*)((byte*)self + 4) + 4;
        }
    }

    internal static unsafe GT.TraceAnalysis.Trace.Trace** GetTraceIteratorValue(NativeStd.TraceConstIterator* self)
    {
        return *(GT.TraceAnalysis.Trace.Trace***)(self);
    }

    internal static unsafe NativeStd.TraceConstIterator* IncrementTraceIterator(NativeStd.TraceConstIterator* self)
    {
        *(int*)(self) = *(int*)(self) + 4;
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool TraceIteratorsDiffer(NativeStd.TraceConstIterator* self, NativeStd.TraceConstIterator* _Right)
    {
        // Iterators differ exactly when their stored pointers differ.
        return (byte)(*(void**)(self) != *(void**)(_Right) ? 1 : 0) != 0;
    }

    internal static unsafe GT.TraceAnalysis.Trace.SortedTraceFile.Process** GetProcessIteratorValue(NativeStd.ProcessConstIterator* self)
    {
        return *(GT.TraceAnalysis.Trace.SortedTraceFile.Process***)(self);
    }

    internal static unsafe NativeStd.ProcessConstIterator* IncrementProcessIterator(NativeStd.ProcessConstIterator* self)
    {
        *(int*)(self) = *(int*)(self) + 4;
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ProcessIteratorsDiffer(NativeStd.ProcessConstIterator* self, NativeStd.ProcessConstIterator* _Right)
    {
        return (byte)(*(void**)(self) != *(void**)(_Right) ? 1 : 0) != 0;
    }

    internal static unsafe GT.TraceAnalysis.Trace.SortedTraceFile.Thread** GetThreadIteratorValue(NativeStd.ThreadConstIterator* self)
    {
        return *(GT.TraceAnalysis.Trace.SortedTraceFile.Thread***)(self);
    }

    internal static unsafe NativeStd.ThreadConstIterator* IncrementThreadIterator(NativeStd.ThreadConstIterator* self)
    {
        *(int*)(self) = *(int*)(self) + 4;
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ThreadIteratorsDiffer(NativeStd.ThreadConstIterator* self, NativeStd.ThreadConstIterator* _Right)
    {
        return (byte)(*(void**)(self) != *(void**)(_Right) ? 1 : 0) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsInsideTraceVector(NativeStd.TracePointerVector* self, GT.TraceAnalysis.Trace.Trace** _Ptr)
    {
        // Half-open test: true for pointers from begin up to but not including end, so an empty
        // vector contains nothing.
        return !(_Ptr >= *(void**)((byte*)self + 4)) && !(*(void**)(self) > _Ptr);
    }

    internal static unsafe void ReleaseTraceVector(NativeStd.TracePointerVector* self)
    {
        if (null != *(void**)self)
        {
            DestroyElements((NativeStd._Container_base0*)self);
            delete(*(void**)self);
        }
        *(int*)(self) = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
    }

    internal static unsafe void DestroyTraceRange(NativeStd.TracePointerVector* self, GT.TraceAnalysis.Trace.Trace** first, GT.TraceAnalysis.Trace.Trace** last)
    {
    }

    /// <summary>
    /// Zeroes begin, end and capacity so the value starts as an empty vector.
    /// </summary>
    internal static unsafe NativeStd.TraceVectorValue* InitializeTraceVectorValue(NativeStd.TraceVectorValue* self, NativeStd.NativeAssignable2* _Al)
    {
        *(int*)(self) = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        return self;
    }

    internal static unsafe void DestroyTraceVectorValue(NativeStd.TraceVectorValue* self)
    {
    }

    internal static unsafe NativeStd.NativeAssignable2* InitializeAssignable2(NativeStd.NativeAssignable2* self)
    {
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsInsideThreadVector(NativeStd.ThreadPointerVector* self, GT.TraceAnalysis.Trace.SortedTraceFile.Thread** _Ptr)
    {
        return !(_Ptr >= *(void**)((byte*)self + 4)) && !(*(void**)(self) > _Ptr);
    }

    internal static unsafe void ReleaseThreadVector(NativeStd.ThreadPointerVector* self)
    {
        if (null != *(void**)self)
        {
            DestroyElements((NativeStd._Container_base0*)self);
            delete(*(void**)self);
        }
        *(int*)(self) = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
    }

    internal static unsafe void DestroyThreadRange(NativeStd.ThreadPointerVector* self, GT.TraceAnalysis.Trace.SortedTraceFile.Thread** first, GT.TraceAnalysis.Trace.SortedTraceFile.Thread** last)
    {
    }

    internal static unsafe NativeStd.ThreadVectorValue* InitializeThreadVectorValue(NativeStd.ThreadVectorValue* self, NativeStd.NativeAssignable3* _Al)
    {
        *(int*)(self) = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        return self;
    }

    internal static unsafe void DestroyThreadVectorValue(NativeStd.ThreadVectorValue* self)
    {
    }

    internal static unsafe NativeStd.NativeAssignable3* InitializeAssignable3(NativeStd.NativeAssignable3* self)
    {
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsInsideProcessVector(NativeStd.ProcessPointerVector* self, GT.TraceAnalysis.Trace.SortedTraceFile.Process** _Ptr)
    {
        return !(_Ptr >= *(void**)((byte*)self + 4)) && !(*(void**)(self) > _Ptr);
    }

    internal static unsafe void ReleaseProcessVector(NativeStd.ProcessPointerVector* self)
    {
        if (null != *(void**)self)
        {
            DestroyElements((NativeStd._Container_base0*)self);
            delete(*(void**)self);
        }
        *(int*)(self) = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
    }

    internal static unsafe void DestroyProcessRange(NativeStd.ProcessPointerVector* self, GT.TraceAnalysis.Trace.SortedTraceFile.Process** first, GT.TraceAnalysis.Trace.SortedTraceFile.Process** last)
    {
    }

    internal static unsafe NativeStd.ProcessVectorValue* InitializeProcessVectorValue(NativeStd.ProcessVectorValue* self, NativeStd.NativeAssignable8* _Al)
    {
        *(int*)(self) = 0;
        *(int*)((byte*)self + 4) = 0;
        *(int*)((byte*)self + 8) = 0;
        return self;
    }

    internal static unsafe void DestroyProcessVectorValue(NativeStd.ProcessVectorValue* self)
    {
    }

    internal static unsafe NativeStd.NativeAssignable8* InitializeAssignable8(NativeStd.NativeAssignable8* self)
    {
        return self;
    }

    /// <summary>
    /// Copy form: nothing is carried over from other, and self is returned as is.
    /// </summary>
    [SpecialName]
    internal static unsafe NativeStd.NativeAssignable8* InitializeAssignable8(NativeStd.NativeAssignable8* self, NativeStd.NativeAssignable8* other)
    {
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool TraceIteratorsEqual(NativeStd.TraceConstIterator* self, NativeStd.TraceConstIterator* _Right)
    {
        // Exact opposite of TraceIteratorsDiffer.
        return (byte)(*(void**)(self) == *(void**)(_Right) ? 1 : 0) != 0;
    }

    #endregion
}
