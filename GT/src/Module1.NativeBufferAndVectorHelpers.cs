/*
 * Helpers that work on native objects in unmanaged memory, reading and writing their fields
 * through fixed byte offsets with addresses held as 32-bit ints. Most of them serve growable
 * buffers of shorts, ints, longs, doubles, floats and bytes, each laid out as three address words:
 * start at offset 0, end of data at 4 and end of storage at 8. Size and capacity come from the
 * byte difference of these words shifted by the element width. Init functions zero the three
 * words. The Tidy functions and the buffer Destroy functions hand any storage to delete and zero
 * the words again. Iterator helpers wrap a single address word, copy and fill routines move
 * elements with memmove or plain loops, and a few functions read command records, command
 * templates and a string buffer with inline or separate character storage.
 */
#pragma warning disable 1591, 165, 109, 162
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml;

#pragma warning disable 1591

partial class Module1
{
    /// <summary>
    /// Each of these three casts its specific error pointer to the exception base pointer and
    /// passes it to dbr, so all three error kinds go through one routine.
    /// </summary>
    internal static unsafe void DestroyIosFailure(NativeStd.ios_base.failure* error) => dbr((NativeStd.exception*)error);

    internal static unsafe void DestroySystemError(NativeStd.system_error* error) => dbr((NativeStd.exception*)error);

    internal static unsafe void DestroyRuntimeError(NativeStd.runtime_error* error) => dbr((NativeStd.exception*)error);

    /// <summary>
    /// The opcode lives in the first 32-bit word of the command. Shifting right by 21 and masking
    /// with 1023 keeps 10 bits, bits 21 to 30; a word of 0x00A00000 gives 5.
    /// </summary>
    internal static unsafe GT.TraceAnalysis.TAL_OPCODE GetCommandOpcode(GT.TraceAnalysis.Trace.Command* @this)
    {
        return (GT.TraceAnalysis.TAL_OPCODE)(((*(int*)@this) >> 21) & 1023);
    }

    /// <summary>
    /// Copies bits 2 to 11 of the word at offset 8 into bits 11 to 20 of the first word and leaves
    /// every other bit unchanged. The pattern x ^= ((y &lt;&lt; 9) ^ x) &amp; mask writes y
    /// &lt;&lt; 9 only where the mask 2095104 has ones, bits 11 to 20, just below the field
    /// GetCommandOpcode reads. Example: if the word at offset 8 is 4, bit 11 of the first word
    /// becomes 1 and bits 12 to 20 become 0.
    /// </summary>
    internal static unsafe void PackCommandOperand(GT.TraceAnalysis.Trace.Command* @this)
    {
        (*(int*)@this) ^= (((*(int*)((int)(@this) + 8)) << 9) ^ (*(int*)@this)) & 2095104;
    }

    /// <summary>
    /// Reads the 32-bit value at offset 300 and reinterprets it as unsigned, so a negative stored
    /// value comes back as a large number.
    /// </summary>
    internal static unsafe uint GetTemplateSize(GT.TraceAnalysis.Trace.CommandTemplate* @this)
    {
        return (uint)(*(int*)((int)(@this) + 300));
    }

    /// <summary>
    /// The name is stored as a 32-bit address at offset 8 and is returned as a byte-string pointer,
    /// not copied.
    /// </summary>
    internal static unsafe sbyte* GetTemplateName(GT.TraceAnalysis.Trace.CommandTemplate* @this)
    {
        return (sbyte*)(*(int*)((int)(@this) + 8));
    }

    /// <summary>
    /// Empties the raw buffer embedded at offset 304. Only when bit 0 of _Ix is set does it then
    /// pass the template itself to delete. The same address is returned in both cases, so after a
    /// call with an odd _Ix it no longer refers to a live object.
    /// </summary>
    internal static unsafe void* DeleteCommandTemplate(GT.TraceAnalysis.Trace.CommandTemplate* @this, uint _Ix)
    {
        {
            // Same steps as TidyRawBuffer, applied to the buffer embedded in the template.
            NativeStd.RawBuffer* tmp_0 = ((NativeStd.RawBuffer*)((int)(@this) + 304));
            // A zero start word means no storage is attached, so ddw and delete are skipped. The
            // three words are zeroed below in both cases, so a second call finds zero and does not
            // delete again.
            if ((*(int*)tmp_0) != 0)
            {
                ddw((NativeStd._Container_base0*)tmp_0);
                delete((void*)(*(int*)tmp_0));
            }

            (*(int*)tmp_0) = 0;
            (*(int*)((int)(tmp_0) + 4)) = 0;
            (*(int*)((int)(tmp_0) + 8)) = 0;
        }

        // Only the lowest bit of _Ix is tested, so 2 behaves like 0 and 3 like 1.
        if ((_Ix & 1) != 0)
        {
            delete((@this));
        }

        return (@this);
    }

    /// <summary>
    /// Cleans the buffer at offset 304 the same way DeleteCommandTemplate does, but never deletes
    /// the template and returns nothing.
    /// </summary>
    internal static unsafe void DestroyCommandTemplate(GT.TraceAnalysis.Trace.CommandTemplate* @this)
    {
        {
            NativeStd.RawBuffer* tmp_0 = ((NativeStd.RawBuffer*)((int)(@this) + 304));
            if ((*(int*)tmp_0) != 0)
            {
                ddw((NativeStd._Container_base0*)tmp_0);
                delete((void*)(*(int*)tmp_0));
            }

            (*(int*)tmp_0) = 0;
            (*(int*)((int)(tmp_0) + 4)) = 0;
            (*(int*)((int)(tmp_0) + 8)) = 0;
        }
    }

    /// <summary>
    /// When the start word is non-zero it calls ddw on the buffer and hands the start address to
    /// delete. It then zeroes the start, end and storage-end words, so size and capacity read as 0
    /// and a repeat call skips the delete.
    /// </summary>
    internal static unsafe void DestroyRawBuffer(NativeStd.RawBuffer* @this)
    {
        if ((*(int*)@this) != 0)
        {
            ddw((NativeStd._Container_base0*)@this);
            delete((void*)(*(int*)@this));
        }

        (*(int*)@this) = 0;
        (*(int*)((int)(@this) + 4)) = 0;
        (*(int*)((int)(@this) + 8)) = 0;
    }

    /// <summary>
    /// Puts a buffer into the empty state, with all three words zero, and returns the same pointer
    /// so the call can be chained.
    /// </summary>
    internal static unsafe NativeStd.ShortBuffer* InitShortBuffer(NativeStd.ShortBuffer* @this)
    {
        (*(int*)@this) = 0;
        (*(int*)((int)(@this) + 4)) = 0;
        (*(int*)((int)(@this) + 8)) = 0;
        return @this;
    }

    /// <summary>
    /// Same release-and-zero sequence as DestroyRawBuffer, for a buffer of 2-byte elements.
    /// </summary>
    internal static unsafe void DestroyShortBuffer(NativeStd.ShortBuffer* @this)
    {
        if ((*(int*)@this) != 0)
        {
            ddw((NativeStd._Container_base0*)@this);
            delete((void*)(*(int*)@this));
        }

        (*(int*)@this) = 0;
        (*(int*)((int)(@this) + 4)) = 0;
        (*(int*)((int)(@this) + 8)) = 0;
    }

    /// <summary>
    /// Size is the byte distance from the start word to the end-of-data word at offset 4, shifted
    /// right by 1 for 2-byte shorts. Start 1000 and end 1010 give 5. An empty buffer with both
    /// words 0 gives 0.
    /// </summary>
    internal static unsafe uint GetShortBufferSize(NativeStd.ShortBuffer* @this)
    {
        return (uint)((((*(int*)((int)(@this) + 4)) - (*(int*)@this))) >> 1);
    }

    internal static unsafe short* GetShortAt(NativeStd.ShortBuffer* @this, uint _Pos)
    {
        // Returns start + _Pos * 2 without checking _Pos against the size, so _Pos 3 on start 1000
        // yields address 1006. The arithmetic is unchecked, so a huge _Pos wraps instead of
        // throwing.
        return unchecked(((short*)(((int)_Pos << 1) + (*(int*)@this))));
    }

    internal static unsafe NativeStd.IntBuffer* InitIntBuffer(NativeStd.IntBuffer* @this)
    {
        (*(int*)@this) = 0;
        (*(int*)((int)(@this) + 4)) = 0;
        (*(int*)((int)(@this) + 8)) = 0;
        return @this;
    }

    /// <summary>
    /// Same release-and-zero sequence as DestroyRawBuffer, for 4-byte ints.
    /// </summary>
    internal static unsafe void DestroyIntBuffer(NativeStd.IntBuffer* @this)
    {
        if ((*(int*)@this) != 0)
        {
            ddw((NativeStd._Container_base0*)@this);
            delete((void*)(*(int*)@this));
        }

        (*(int*)@this) = 0;
        (*(int*)((int)(@this) + 4)) = 0;
        (*(int*)((int)(@this) + 8)) = 0;
    }

    /// <summary>
    /// Same size rule as the short buffer, shifted by 2 for 4-byte ints, so 16 bytes of data give
    /// 4.
    /// </summary>
    internal static unsafe uint GetIntBufferSize(NativeStd.IntBuffer* @this)
    {
        {
            return (uint)((((*(int*)((int)(@this) + 4)) - (*(int*)@this))) >> 2);
        }
    }

    /// <summary>
    /// Element _Pos is at start + _Pos * 4, with no bounds check and no overflow check.
    /// </summary>
    internal static unsafe int* GetIntAt(NativeStd.IntBuffer* @this, uint _Pos)
    {
        return unchecked(((int*)(((int)_Pos << 2) + (*(int*)@this))));
    }

    internal static unsafe NativeStd.LongBuffer* InitLongBuffer(NativeStd.LongBuffer* @this)
    {
        (*(int*)@this) = 0;
        (*(int*)((int)(@this) + 4)) = 0;
        (*(int*)((int)(@this) + 8)) = 0;
        return @this;
    }

    /// <summary>
    /// Same release-and-zero sequence, for 8-byte longs.
    /// </summary>
    internal static unsafe void DestroyLongBuffer(NativeStd.LongBuffer* @this)
    {
        if ((*(int*)@this) != 0)
        {
            ddw((NativeStd._Container_base0*)@this);
            delete((void*)(*(int*)@this));
        }

        (*(int*)@this) = 0;
        (*(int*)((int)(@this) + 4)) = 0;
        (*(int*)((int)(@this) + 8)) = 0;
    }

    /// <summary>
    /// Shift of 3 for 8-byte longs, so 40 bytes of data give 5.
    /// </summary>
    internal static unsafe uint GetLongBufferSize(NativeStd.LongBuffer* @this)
    {
        {
            return (uint)((((*(int*)((int)(@this) + 4)) - (*(int*)@this))) >> 3);
        }
    }

    /// <summary>
    /// Offset is _Pos * 8, so _Pos 2 lands 16 bytes past the start.
    /// </summary>
    internal static unsafe long* GetLongAt(NativeStd.LongBuffer* @this, uint _Pos)
    {
        return unchecked(((long*)(((int)_Pos << 3) + (*(int*)@this))));
    }

    internal static unsafe NativeStd.DoubleBuffer* InitDoubleBuffer(NativeStd.DoubleBuffer* @this)
    {
        (*(int*)@this) = 0;
        (*(int*)((int)(@this) + 4)) = 0;
        (*(int*)((int)(@this) + 8)) = 0;
        return @this;
    }

    /// <summary>
    /// Same release-and-zero sequence, for doubles.
    /// </summary>
    internal static unsafe void DestroyDoubleBuffer(NativeStd.DoubleBuffer* @this)
    {
        if ((*(int*)@this) != 0)
        {
            ddw((NativeStd._Container_base0*)@this);
            delete((void*)(*(int*)@this));
        }

        (*(int*)@this) = 0;
        (*(int*)((int)(@this) + 4)) = 0;
        (*(int*)((int)(@this) + 8)) = 0;
    }

    /// <summary>
    /// Doubles are also 8 bytes wide, so this uses the same shift of 3 as the long buffer.
    /// </summary>
    internal static unsafe uint GetDoubleBufferSize(NativeStd.DoubleBuffer* @this)
    {
        {
            return (uint)((((*(int*)((int)(@this) + 4)) - (*(int*)@this))) >> 3);
        }
    }

    internal static unsafe double* GetDoubleAt(NativeStd.DoubleBuffer* @this, uint _Pos)
    {
        return unchecked(((double*)(((int)_Pos << 3) + (*(int*)@this))));
    }

    internal static unsafe NativeStd.FloatBuffer* InitFloatBuffer(NativeStd.FloatBuffer* @this)
    {
        (*(int*)@this) = 0;
        (*(int*)((int)(@this) + 4)) = 0;
        (*(int*)((int)(@this) + 8)) = 0;
        return @this;
    }

    /// <summary>
    /// Same release-and-zero sequence, for floats.
    /// </summary>
    internal static unsafe void DestroyFloatBuffer(NativeStd.FloatBuffer* @this)
    {
        if ((*(int*)@this) != 0)
        {
            ddw((NativeStd._Container_base0*)@this);
            delete((void*)(*(int*)@this));
        }

        (*(int*)@this) = 0;
        (*(int*)((int)(@this) + 4)) = 0;
        (*(int*)((int)(@this) + 8)) = 0;
    }

    /// <summary>
    /// Floats are 4 bytes wide, so the shift is 2, as for ints.
    /// </summary>
    internal static unsafe uint GetFloatBufferSize(NativeStd.FloatBuffer* @this)
    {
        {
            return (uint)((((*(int*)((int)(@this) + 4)) - (*(int*)@this))) >> 2);
        }
    }

    internal static unsafe float* GetFloatAt(NativeStd.FloatBuffer* @this, uint _Pos)
    {
        return unchecked(((float*)(((int)_Pos << 2) + (*(int*)@this))));
    }

    /// <summary>
    /// Performs the same steps as DestroyRawBuffer, so after either call the byte buffer is empty
    /// and holds no storage.
    /// </summary>
    internal static unsafe void TidyRawBuffer(NativeStd.RawBuffer* @this)
    {
        if ((*(int*)@this) != 0)
        {
            ddw((NativeStd._Container_base0*)@this);
            delete((void*)(*(int*)@this));
        }

        (*(int*)@this) = 0;
        (*(int*)((int)(@this) + 4)) = 0;
        (*(int*)((int)(@this) + 8)) = 0;
    }

    /// <summary>
    /// Empty body: destroying the tag changes nothing.
    /// </summary>
    internal static unsafe void DestroyBufferTag(NativeStd.BufferTag* @this)
    {
    }

    /// <summary>
    /// Returns the destination without reading _Right, so the assignment copies nothing. The other
    /// Copy helpers of this kind below behave the same way.
    /// </summary>
    [SpecialName()]
    internal static unsafe NativeStd.NativeAssignable1* CopyNativeAssignable1(NativeStd.NativeAssignable1* @this, NativeStd.NativeAssignable1* _Right)
    {
        return @this;
    }

    [SpecialName()]
    internal static unsafe NativeStd.NativeAssignable2* CopyNativeAssignable2(NativeStd.NativeAssignable2* @this, NativeStd.NativeAssignable2* _Right)
    {
        return @this;
    }

    [SpecialName()]
    internal static unsafe NativeStd.NativeAssignable3* CopyNativeAssignable3(NativeStd.NativeAssignable3* @this, NativeStd.NativeAssignable3* _Right)
    {
        return @this;
    }

    /// <summary>
    /// Same release-and-zero sequence as DestroyShortBuffer.
    /// </summary>
    internal static unsafe void TidyShortBuffer(NativeStd.ShortBuffer* @this)
    {
        if ((*(int*)@this) != 0)
        {
            ddw((NativeStd._Container_base0*)@this);
            delete((void*)(*(int*)@this));
        }

        (*(int*)@this) = 0;
        (*(int*)((int)(@this) + 4)) = 0;
        (*(int*)((int)(@this) + 8)) = 0;
    }

    /// <summary>
    /// Zeroes the vector's three words. The _Al argument is accepted but never read.
    /// </summary>
    internal static unsafe NativeStd.ShortVector* InitShortVector(NativeStd.ShortVector* @this, NativeStd.NativeAssignable4* _Al)
    {
        (*(int*)@this) = 0;
        (*(int*)((int)(@this) + 4)) = 0;
        (*(int*)((int)(@this) + 8)) = 0;
        return @this;
    }

    /// <summary>
    /// Empty body, so this call releases no storage the vector may hold.
    /// </summary>
    internal static unsafe void DestroyShortVector(NativeStd.ShortVector* @this)
    {
    }

    /// <summary>
    /// Returns its argument unchanged; nothing is initialised.
    /// </summary>
    internal static unsafe NativeStd.NativeAssignable4* InitNativeAssignable4(NativeStd.NativeAssignable4* @this)
    {
        return @this;
    }

    [SpecialName()]
    internal static unsafe NativeStd.NativeAssignable4* CopyNativeAssignable4(NativeStd.NativeAssignable4* @this, NativeStd.NativeAssignable4* _Right)
    {
        return @this;
    }

    /// <summary>
    /// An iterator is a single address word. Begin copies the buffer's start word into _Result and
    /// returns _Result.
    /// </summary>
    internal static unsafe NativeStd.IntIterator* GetIntBegin(NativeStd.IntBuffer* @this, NativeStd.IntIterator* _Result)
    {
        (*(int*)_Result) = (*(int*)@this);
        return _Result;
    }

    /// <summary>
    /// End copies the end-of-data word at offset 4, not the storage-end word at 8, so going from
    /// begin to end visits only stored elements.
    /// </summary>
    internal static unsafe NativeStd.IntIterator* GetIntEnd(NativeStd.IntBuffer* @this, NativeStd.IntIterator* _Result)
    {
        (*(int*)_Result) = (*(int*)((int)(@this) + 4));
        return _Result;
    }

    /// <summary>
    /// Same release-and-zero sequence as DestroyIntBuffer.
    /// </summary>
    internal static unsafe void TidyIntBuffer(NativeStd.IntBuffer* @this)
    {
        if ((*(int*)@this) != 0)
        {
            ddw((NativeStd._Container_base0*)@this);
            delete((void*)(*(int*)@this));
        }

        (*(int*)@this) = 0;
        (*(int*)((int)(@this) + 4)) = 0;
        (*(int*)((int)(@this) + 8)) = 0;
    }

    /// <summary>
    /// Zeroes the three words; the _Al argument is not read.
    /// </summary>
    internal static unsafe NativeStd.IntVector* InitIntVector(NativeStd.IntVector* @this, NativeStd.NativeAssignable5* _Al)
    {
        (*(int*)@this) = 0;
        (*(int*)((int)(@this) + 4)) = 0;
        (*(int*)((int)(@this) + 8)) = 0;
        return @this;
    }

    internal static unsafe void DestroyIntVector(NativeStd.IntVector* @this)
    {
    }

    internal static unsafe NativeStd.NativeAssignable5* InitNativeAssignable5(NativeStd.NativeAssignable5* @this)
    {
        return @this;
    }

    [SpecialName()]
    internal static unsafe NativeStd.NativeAssignable5* CopyNativeAssignable5(NativeStd.NativeAssignable5* @this, NativeStd.NativeAssignable5* _Right)
    {
        return @this;
    }

    /// <summary>
    /// Copies the start word, as the int version does.
    /// </summary>
    internal static unsafe NativeStd.LongIterator* GetLongBegin(NativeStd.LongBuffer* @this, NativeStd.LongIterator* _Result)
    {
        (*(int*)_Result) = (*(int*)@this);
        return _Result;
    }

    internal static unsafe NativeStd.LongIterator* GetLongEnd(NativeStd.LongBuffer* @this, NativeStd.LongIterator* _Result)
    {
        (*(int*)_Result) = (*(int*)((int)(@this) + 4));
        return _Result;
    }

    /// <summary>
    /// Same release-and-zero sequence as DestroyLongBuffer.
    /// </summary>
    internal static unsafe void TidyLongBuffer(NativeStd.LongBuffer* @this)
    {
        if ((*(int*)@this) != 0)
        {
            ddw((NativeStd._Container_base0*)@this);
            delete((void*)(*(int*)@this));
        }

        (*(int*)@this) = 0;
        (*(int*)((int)(@this) + 4)) = 0;
        (*(int*)((int)(@this) + 8)) = 0;
    }

    /// <summary>
    /// Zeroes the three words; the _Al argument is not read.
    /// </summary>
    internal static unsafe NativeStd.LongVector* InitLongVector(NativeStd.LongVector* @this, NativeStd.NativeAssignable6* _Al)
    {
        (*(int*)@this) = 0;
        (*(int*)((int)(@this) + 4)) = 0;
        (*(int*)((int)(@this) + 8)) = 0;
        return @this;
    }

    internal static unsafe void DestroyLongVector(NativeStd.LongVector* @this)
    {
    }

    internal static unsafe NativeStd.NativeAssignable6* InitNativeAssignable6(NativeStd.NativeAssignable6* @this)
    {
        return @this;
    }

    [SpecialName()]
    internal static unsafe NativeStd.NativeAssignable6* CopyNativeAssignable6(NativeStd.NativeAssignable6* @this, NativeStd.NativeAssignable6* _Right)
    {
        return @this;
    }

    /// <summary>
    /// Same release-and-zero sequence as DestroyDoubleBuffer.
    /// </summary>
    internal static unsafe void TidyDoubleBuffer(NativeStd.DoubleBuffer* @this)
    {
        if ((*(int*)@this) != 0)
        {
            ddw((NativeStd._Container_base0*)@this);
            delete((void*)(*(int*)@this));
        }

        (*(int*)@this) = 0;
        (*(int*)((int)(@this) + 4)) = 0;
        (*(int*)((int)(@this) + 8)) = 0;
    }

    /// <summary>
    /// Same zeroing as the other vector initialisers; the NativeTag argument is unused.
    /// </summary>
    internal static unsafe NativeStd.DoubleVector* InitDoubleVector(NativeStd.DoubleVector* @this, NativeStd.NativeTag* _Al)
    {
        (*(int*)@this) = 0;
        (*(int*)((int)(@this) + 4)) = 0;
        (*(int*)((int)(@this) + 8)) = 0;
        return @this;
    }

    internal static unsafe void DestroyDoubleVector(NativeStd.DoubleVector* @this)
    {
    }

    internal static unsafe NativeStd.NativeTag* InitNativeTag(NativeStd.NativeTag* @this)
    {
        return @this;
    }

    /// <summary>
    /// Begin and end for floats copy the words at offsets 0 and 4, as for ints.
    /// </summary>
    internal static unsafe NativeStd.FloatIterator* GetFloatBegin(NativeStd.FloatBuffer* @this, NativeStd.FloatIterator* _Result)
    {
        (*(int*)_Result) = (*(int*)@this);
        return _Result;
    }

    internal static unsafe NativeStd.FloatIterator* GetFloatEnd(NativeStd.FloatBuffer* @this, NativeStd.FloatIterator* _Result)
    {
        (*(int*)_Result) = (*(int*)((int)(@this) + 4));
        return _Result;
    }

    /// <summary>
    /// Same release-and-zero sequence as DestroyFloatBuffer.
    /// </summary>
    internal static unsafe void TidyFloatBuffer(NativeStd.FloatBuffer* @this)
    {
        if ((*(int*)@this) != 0)
        {
            ddw((NativeStd._Container_base0*)@this);
            delete((void*)(*(int*)@this));
        }

        (*(int*)@this) = 0;
        (*(int*)((int)(@this) + 4)) = 0;
        (*(int*)((int)(@this) + 8)) = 0;
    }

    /// <summary>
    /// Zeroes the three words; the _Al argument is not read.
    /// </summary>
    internal static unsafe NativeStd.FloatVector* InitFloatVector(NativeStd.FloatVector* @this, NativeStd.NativeAssignable7* _Al)
    {
        (*(int*)@this) = 0;
        (*(int*)((int)(@this) + 4)) = 0;
        (*(int*)((int)(@this) + 8)) = 0;
        return @this;
    }

    internal static unsafe void DestroyFloatVector(NativeStd.FloatVector* @this)
    {
    }

    internal static unsafe NativeStd.NativeAssignable7* InitNativeAssignable7(NativeStd.NativeAssignable7* @this)
    {
        return @this;
    }

    [SpecialName()]
    internal static unsafe NativeStd.NativeAssignable7* CopyNativeAssignable7(NativeStd.NativeAssignable7* @this, NativeStd.NativeAssignable7* _Right)
    {
        return @this;
    }

    /// <summary>
    /// Empty body: _First and _Last are not read and no per-element work runs.
    /// </summary>
    internal static unsafe void DestroyRawElements(NativeStd.RawBuffer* @this, byte* _First, byte* _Last)
    {
    }

    /// <summary>
    /// Hands _Ptr to delete. _Count is ignored, so the block size is not passed on.
    /// </summary>
    internal static unsafe void DeallocateBytes(NativeStd.NativeAssignable1* @this, byte* _Ptr, uint _Count)
    {
        delete((_Ptr));
    }

    internal static unsafe void DestroyShortElements(NativeStd.ShortBuffer* @this, short* _First, short* _Last)
    {
    }

    internal static unsafe void DeallocateShorts(NativeStd.NativeAssignable4* @this, short* _Ptr, uint _Count)
    {
        delete((_Ptr));
    }

    /// <summary>
    /// Capacity uses the storage-end word at offset 8. With start 100, end 108 and storage end 120,
    /// size is 2 and capacity is 5.
    /// </summary>
    internal static unsafe uint GetIntBufferCapacity(NativeStd.IntBuffer* @this)
    {
        {
            return (uint)((((*(int*)((int)(@this) + 8)) - (*(int*)@this))) >> 2);
        }
    }

    /// <summary>
    /// Fixed cap of 1073741823 elements (2^30 - 1). CalculateIntGrowth uses the same bound.
    /// </summary>
    internal static unsafe uint GetIntBufferMaxSize(NativeStd.IntBuffer* @this)
    {
        return 1073741823;
    }

    internal static unsafe void DestroyIntElements(NativeStd.IntBuffer* @this, int* _First, int* _Last)
    {
    }

    /// <summary>
    /// Proposes a new element count when growing to at least _Count. _Size is read from the
    /// storage-end word at offset 8, so it is the capacity, not the stored count. The proposal is
    /// capacity plus half of it, or 0 if that would pass 1073741823. The larger of the proposal and
    /// _Count is returned. Capacity 10 proposes 15, so _Count 12 returns 15 and _Count 20 returns
    /// 20.
    /// </summary>
    internal static unsafe uint CalculateIntGrowth(NativeStd.IntBuffer* @this, uint _Count)
    {
        {
            uint tmp_0;
            uint _Size = (uint)((((*(int*)((int)(@this) + 8)) - (*(int*)@this))) >> 2);
            // The test capacity + capacity/2 > max is written as max - capacity/2 < capacity so
            // the arithmetic cannot wrap. For capacity 800000000, 1073741823 - 400000000 =
            // 673741823 is below 800000000, so the proposal becomes 0 and _Count alone decides.
            if (1073741823u - (_Size >> 1) < _Size)
            {
                tmp_0 = 0;
            }
            else
            {
                tmp_0 = (_Size >> 1) + _Size;
            }

            uint _Ngrow = tmp_0;
            if (tmp_0 < _Count)
            {
                _Ngrow = _Count;
            }

            return _Ngrow;
        }
    }

    internal static unsafe void DeallocateInts(NativeStd.NativeAssignable5* @this, int* _Ptr, uint _Count)
    {
        delete((_Ptr));
    }

    /// <summary>
    /// Storage-end minus start, divided by 8 for longs.
    /// </summary>
    internal static unsafe uint GetLongBufferCapacity(NativeStd.LongBuffer* @this)
    {
        {
            return (uint)((((*(int*)((int)(@this) + 8)) - (*(int*)@this))) >> 3);
        }
    }

    internal static unsafe uint GetLongBufferMaxSize(NativeStd.LongBuffer* @this)
    {
        // 2^29 - 1, half the int cap, in line with the 8-byte element width.
        return 536870911;
    }

    internal static unsafe void DestroyLongElements(NativeStd.LongBuffer* @this, long* _First, long* _Last)
    {
    }

    /// <summary>
    /// Same growth rule as CalculateIntGrowth, with capacity counted in 8-byte units and the cap
    /// 536870911. Capacity 4 proposes 6, so _Count 7 returns 7.
    /// </summary>
    internal static unsafe uint CalculateLongGrowth(NativeStd.LongBuffer* @this, uint _Count)
    {
        {
            uint tmp_0;
            uint _Size = (uint)((((*(int*)((int)(@this) + 8)) - (*(int*)@this))) >> 3);
            // Same wrap-free comparison as in the int version.
            if (536870911u - (_Size >> 1) < _Size)
            {
                tmp_0 = 0;
            }
            else
            {
                tmp_0 = (_Size >> 1) + _Size;
            }

            uint _Ngrow = tmp_0;
            if (tmp_0 < _Count)
            {
                _Ngrow = _Count;
            }

            return _Ngrow;
        }
    }

    /// <summary>
    /// Hands _Ptr to delete and ignores _Count.
    /// </summary>
    internal static unsafe void DeallocateLongs(NativeStd.NativeAssignable6* @this, long* _Ptr, uint _Count)
    {
        delete((_Ptr));
    }

    internal static unsafe void DestroyDoubleElements(NativeStd.DoubleBuffer* @this, double* _First, double* _Last)
    {
    }

    /// <summary>
    /// Hands _Ptr to delete and ignores _Count.
    /// </summary>
    internal static unsafe void DeallocateDoubles(NativeStd.NativeTag* @this, double* _Ptr, uint _Count)
    {
        delete((_Ptr));
    }

    /// <summary>
    /// Storage-end minus start, divided by 4 for floats.
    /// </summary>
    internal static unsafe uint GetFloatBufferCapacity(NativeStd.FloatBuffer* @this)
    {
        {
            return (uint)((((*(int*)((int)(@this) + 8)) - (*(int*)@this))) >> 2);
        }
    }

    internal static unsafe uint GetFloatBufferMaxSize(NativeStd.FloatBuffer* @this)
    {
        return 1073741823;
    }

    internal static unsafe void DestroyFloatElements(NativeStd.FloatBuffer* @this, float* _First, float* _Last)
    {
    }

    /// <summary>
    /// Same rule and the same cap as CalculateIntGrowth, since floats share the 4-byte width.
    /// </summary>
    internal static unsafe uint CalculateFloatGrowth(NativeStd.FloatBuffer* @this, uint _Count)
    {
        {
            uint tmp_0;
            uint _Size = (uint)((((*(int*)((int)(@this) + 8)) - (*(int*)@this))) >> 2);
            if (1073741823u - (_Size >> 1) < _Size)
            {
                tmp_0 = 0;
            }
            else
            {
                tmp_0 = (_Size >> 1) + _Size;
            }

            uint _Ngrow = tmp_0;
            if (tmp_0 < _Count)
            {
                _Ngrow = _Count;
            }

            return _Ngrow;
        }
    }

    internal static unsafe void DeallocateFloats(NativeStd.NativeAssignable7* @this, float* _Ptr, uint _Count)
    {
        delete((_Ptr));
    }

    /// <summary>
    /// Stores _Parg as the iterator's address word. _Pvector is not recorded, so the iterator holds
    /// nothing about the buffer it came from.
    /// </summary>
    internal static unsafe NativeStd.IntIterator* InitIntIterator(NativeStd.IntIterator* @this, int* _Parg, NativeStd._Container_base0* _Pvector)
    {
        (*(int*)@this) = (int)_Parg;
        return @this;
    }

    /// <summary>
    /// Moves the address by _Off elements of 4 bytes, so _Off 3 adds 12 and a negative _Off moves
    /// backwards. Unchecked arithmetic means no overflow exception and no range check.
    /// </summary>
    internal static unsafe NativeStd.IntIterator* AdvanceIntIterator(NativeStd.IntIterator* @this, int _Off)
    {
        (*(int*)@this) = unchecked(((*(int*)@this) + ((int)_Off << 2)));
        return @this;
    }

    /// <summary>
    /// Two iterators differ exactly when their address words differ. Nothing else is compared.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IntIteratorsDiffer(NativeStd.IntIteratorBase* @this, NativeStd.IntIteratorBase* _Right)
    {
        return (*(int*)@this) != (*(int*)_Right);
    }

    /// <summary>
    /// Stores the address only; _Pvector is ignored.
    /// </summary>
    internal static unsafe NativeStd.LongIterator* InitLongIterator(NativeStd.LongIterator* @this, long* _Parg, NativeStd._Container_base0* _Pvector)
    {
        (*(int*)@this) = (int)_Parg;
        return @this;
    }

    /// <summary>
    /// Each step is 8 bytes, so _Off 2 adds 16.
    /// </summary>
    internal static unsafe NativeStd.LongIterator* AdvanceLongIterator(NativeStd.LongIterator* @this, int _Off)
    {
        (*(int*)@this) = unchecked(((*(int*)@this) + ((int)_Off << 3)));
        return @this;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool LongIteratorsDiffer(NativeStd.LongIteratorBase* @this, NativeStd.LongIteratorBase* _Right)
    {
        return (*(int*)@this) != (*(int*)_Right);
    }

    /// <summary>
    /// Stores the address only; _Pvector is ignored.
    /// </summary>
    internal static unsafe NativeStd.FloatIterator* InitFloatIterator(NativeStd.FloatIterator* @this, float* _Parg, NativeStd._Container_base0* _Pvector)
    {
        (*(int*)@this) = (int)_Parg;
        return @this;
    }

    /// <summary>
    /// Each step is 4 bytes, as for ints.
    /// </summary>
    internal static unsafe NativeStd.FloatIterator* AdvanceFloatIterator(NativeStd.FloatIterator* @this, int _Off)
    {
        (*(int*)@this) = unchecked(((*(int*)@this) + ((int)_Off << 2)));
        return @this;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool FloatIteratorsDiffer(NativeStd.FloatIteratorBase* @this, NativeStd.FloatIteratorBase* _Right)
    {
        return (*(int*)@this) != (*(int*)_Right);
    }

    /// <summary>
    /// Passes the count and a null second argument to byl and returns its result as an int pointer.
    /// </summary>
    internal static unsafe int* AllocateInts(NativeStd.NativeAssignable5* @this, uint _Count)
    {
        return byl(_Count, null);
    }

    /// <summary>
    /// Same cap as GetIntBufferMaxSize.
    /// </summary>
    internal static unsafe uint GetIntAllocatorMaxSize(NativeStd.NativeAssignable5* @this)
    {
        return 1073741823;
    }

    /// <summary>
    /// Passes the count and a null second argument to bym.
    /// </summary>
    internal static unsafe long* AllocateLongs(NativeStd.NativeAssignable6* @this, uint _Count)
    {
        return bym(_Count, null);
    }

    internal static unsafe uint GetLongAllocatorMaxSize(NativeStd.NativeAssignable6* @this)
    {
        return 536870911;
    }

    /// <summary>
    /// Passes the count and a null second argument to byn.
    /// </summary>
    internal static unsafe float* AllocateFloats(NativeStd.NativeAssignable7* @this, uint _Count)
    {
        return byn(_Count, null);
    }

    internal static unsafe uint GetFloatAllocatorMaxSize(NativeStd.NativeAssignable7* @this)
    {
        return 1073741823;
    }

    /// <summary>
    /// The base iterator holds the same single address word as the derived iterator and is set the
    /// same way.
    /// </summary>
    internal static unsafe NativeStd.IntIteratorBase* InitIntIteratorBase(NativeStd.IntIteratorBase* @this, int* _Parg, NativeStd._Container_base0* _Pvector)
    {
        (*(int*)@this) = (int)_Parg;
        return @this;
    }

    /// <summary>
    /// Moves 4 bytes per step, like AdvanceIntIterator.
    /// </summary>
    internal static unsafe NativeStd.IntIteratorBase* AdvanceIntIteratorBase(NativeStd.IntIteratorBase* @this, int _Off)
    {
        (*(int*)@this) = unchecked(((*(int*)@this) + ((int)_Off << 2)));
        return @this;
    }

    /// <summary>
    /// For the same pair of iterators this always returns the opposite of IntIteratorsDiffer.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IntIteratorsEqual(NativeStd.IntIteratorBase* @this, NativeStd.IntIteratorBase* _Right)
    {
        return (*(int*)@this) == (*(int*)_Right);
    }

    internal static unsafe NativeStd.LongIteratorBase* InitLongIteratorBase(NativeStd.LongIteratorBase* @this, long* _Parg, NativeStd._Container_base0* _Pvector)
    {
        (*(int*)@this) = (int)_Parg;
        return @this;
    }

    /// <summary>
    /// Moves 8 bytes per step.
    /// </summary>
    internal static unsafe NativeStd.LongIteratorBase* AdvanceLongIteratorBase(NativeStd.LongIteratorBase* @this, int _Off)
    {
        (*(int*)@this) = unchecked(((*(int*)@this) + ((int)_Off << 3)));
        return @this;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool LongIteratorsEqual(NativeStd.LongIteratorBase* @this, NativeStd.LongIteratorBase* _Right)
    {
        return (*(int*)@this) == (*(int*)_Right);
    }

    internal static unsafe NativeStd.FloatIteratorBase* InitFloatIteratorBase(NativeStd.FloatIteratorBase* @this, float* _Parg, NativeStd._Container_base0* _Pvector)
    {
        (*(int*)@this) = (int)_Parg;
        return @this;
    }

    /// <summary>
    /// Moves 4 bytes per step.
    /// </summary>
    internal static unsafe NativeStd.FloatIteratorBase* AdvanceFloatIteratorBase(NativeStd.FloatIteratorBase* @this, int _Off)
    {
        (*(int*)@this) = unchecked(((*(int*)@this) + ((int)_Off << 2)));
        return @this;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool FloatIteratorsEqual(NativeStd.FloatIteratorBase* @this, NativeStd.FloatIteratorBase* _Right)
    {
        return (*(int*)@this) == (*(int*)_Right);
    }

    /// <summary>
    /// Empty body; calling it has no effect on either iterator.
    /// </summary>
    internal static unsafe void CheckIntIteratorsCompatible(NativeStd.IntIteratorBase* @this, NativeStd.IntIteratorBase* _Right)
    {
    }

    internal static unsafe void CheckLongIteratorsCompatible(NativeStd.LongIteratorBase* @this, NativeStd.LongIteratorBase* _Right)
    {
    }

    internal static unsafe void CheckFloatIteratorsCompatible(NativeStd.FloatIteratorBase* @this, NativeStd.FloatIteratorBase* _Right)
    {
    }

    /// <summary>
    /// Writes 0.0f into _Count consecutive floats from _First on. The value at _Pval is never read,
    /// so the fill is zero whatever it points to.
    /// </summary>
    internal static unsafe void ZeroFillFloats(float* _First, uint _Count, float* _Pval, NativeStd.NativeAssignable7* _Al)
    {
        {
            float* tmp_0 = _First;
            uint _UCount = _Count;
            // The guard is needed because the do-while writes once before testing. With _Count 0,
            // --_UCount would also wrap to 4294967295.
            if (0 < _Count)
            {
                do
                {
                    (*tmp_0) = 0;
                    tmp_0++;
                } while ((--_UCount) > 0);
            }
        }
    }

    /// <summary>
    /// Copies [_First, _Last) to _Dest as a byte count, the element difference times 4; memmove
    /// copes with overlapping ranges. Returns the address just past the last element written, so 3
    /// ints copied to address 200 return 212. _First must not lie after _Last, or the negative
    /// difference becomes a huge unsigned byte count.
    /// </summary>
    internal static unsafe int* CopyInts(int* _First, int* _Last, int* _Dest)
    {
        uint bytes = (uint)((_Last - _First) * 4);
        memmove((_Dest), (_First), bytes);
        return (int*)((byte*)_Dest + bytes);
    }

    /// <summary>
    /// Same as CopyInts at 8 bytes per element, so 2 longs move 16 bytes.
    /// </summary>
    internal static unsafe long* CopyLongs(long* _First, long* _Last, long* _Dest)
    {
        uint bytes = (uint)((_Last - _First) * 8);
        memmove((_Dest), (_First), bytes);
        return (long*)((byte*)_Dest + bytes);
    }

    internal static unsafe float* CopyFloats(float* _First, float* _Last, float* _Dest)
    {
        uint bytes = (uint)((_Last - _First) * 4);
        memmove((_Dest), (_First), bytes);
        return (float*)((byte*)_Dest + bytes);
    }

    /// <summary>
    /// Empty body: the byte range is not touched.
    /// </summary>
    internal static unsafe void DestroyByteRange(byte* _First, byte* _Last, NativeStd.NativeAssignable1* _Al)
    {
    }

    internal static unsafe void DestroyShortRange(short* _First, short* _Last, NativeStd.NativeAssignable4* _Al)
    {
    }

    internal static unsafe int* CopyIntsToBuffer(NativeStd.IntBuffer* @this, int* _First, int* _Last, int* _Ptr)
    {
        uint bytes = (uint)((_Last - _First) * 4);
        return (int*)((byte*)memmove((_Ptr), (_First), bytes) + bytes);
    }

    internal static unsafe void DestroyIntRange(int* _First, int* _Last, NativeStd.NativeAssignable5* _Al)
    {
    }

    /// <summary>
    /// Same as CopyIntsToBuffer at 8 bytes per element.
    /// </summary>
    internal static unsafe long* CopyLongsToBuffer(NativeStd.LongBuffer* @this, long* _First, long* _Last, long* _Ptr)
    {
        uint bytes = (uint)((_Last - _First) * 8);
        return (long*)((byte*)memmove((_Ptr), (_First), bytes) + bytes);
    }

    internal static unsafe void DestroyLongRange(long* _First, long* _Last, NativeStd.NativeAssignable6* _Al)
    {
    }

    internal static unsafe void DestroyDoubleRange(double* _First, double* _Last, NativeStd.NativeTag* _Al)
    {
    }

    /// <summary>
    /// Same as CopyIntsToBuffer at 4 bytes per float.
    /// </summary>
    internal static unsafe float* CopyFloatsToBuffer(NativeStd.FloatBuffer* @this, float* _First, float* _Last, float* _Ptr)
    {
        uint bytes = (uint)((_Last - _First) * 4);
        return (float*)((byte*)memmove((_Ptr), (_First), bytes) + bytes);
    }

    internal static unsafe void DestroyFloatRange(float* _First, float* _Last, NativeStd.NativeAssignable7* _Al)
    {
    }

    /// <summary>
    /// Always returns null; the result carries nothing beyond its type.
    /// </summary>
    internal static unsafe int* IntValueType(int* _This)
    {
        return null;
    }

    /// <summary>
    /// Returns a default tag of the type that the overloads below take as their last parameter.
    /// Neither pointer argument is read.
    /// </summary>
    internal static unsafe NativeStd._Scalar_ptr_iterator_tag GetIntPointerCategory(int* _This, int* __unnamed001)
    {
        NativeStd._Scalar_ptr_iterator_tag _Result = default(NativeStd._Scalar_ptr_iterator_tag);
        return _Result;
    }

    internal static unsafe long* LongValueType(long* _This)
    {
        return null;
    }

    internal static unsafe NativeStd._Scalar_ptr_iterator_tag GetLongPointerCategory(long* _This, long* __unnamed001)
    {
        NativeStd._Scalar_ptr_iterator_tag _Result = default(NativeStd._Scalar_ptr_iterator_tag);
        return _Result;
    }

    internal static unsafe float* FloatValueType(float* _This)
    {
        return null;
    }

    internal static unsafe NativeStd._Scalar_ptr_iterator_tag GetFloatPointerCategory(float* _This, float* __unnamed001)
    {
        NativeStd._Scalar_ptr_iterator_tag _Result = default(NativeStd._Scalar_ptr_iterator_tag);
        return _Result;
    }

    /// <summary>
    /// Same zero fill and zero-count guard as ZeroFillFloats. All trailing parameters, including
    /// the tag, are unused.
    /// </summary>
    internal static unsafe void ZeroFillFloatsScalar(float* _First, uint _Count, float* __unnamed002, NativeStd.NativeAssignable7* __unnamed003, float* __unnamed004, NativeStd._Scalar_ptr_iterator_tag __unnamed005)
    {
        {
            float* tmp_0 = _First;
            uint _UCount = _Count;
            if (0 < _Count)
            {
                do
                {
                    (*tmp_0) = 0;
                    tmp_0++;
                } while ((--_UCount) > 0);
            }
        }
    }

    /// <summary>
    /// Tag overload of CopyInts with the same byte-count memmove and return value. The tag is
    /// ignored.
    /// </summary>
    internal static unsafe int* CopyInts(int* _First, int* _Last, int* _Dest, NativeStd._Scalar_ptr_iterator_tag __unnamed003)
    {
        uint bytes = (uint)((_Last - _First) * 4);
        memmove((_Dest), (_First), bytes);
        return (int*)((byte*)_Dest + bytes);
    }

    internal static unsafe long* CopyLongs(long* _First, long* _Last, long* _Dest, NativeStd._Scalar_ptr_iterator_tag __unnamed003)
    {
        uint bytes = (uint)((_Last - _First) * 8);
        memmove((_Dest), (_First), bytes);
        return (long*)((byte*)_Dest + bytes);
    }

    internal static unsafe float* CopyFloats(float* _First, float* _Last, float* _Dest, NativeStd._Scalar_ptr_iterator_tag __unnamed003)
    {
        uint bytes = (uint)((_Last - _First) * 4);
        memmove((_Dest), (_First), bytes);
        return (float*)((byte*)_Dest + bytes);
    }

    /// <summary>
    /// Returns a default tag; both pointers are ignored.
    /// </summary>
    internal static unsafe NativeStd._Scalar_ptr_iterator_tag GetBytePointerCategory(byte* __unnamed001, byte* __unnamed002)
    {
        NativeStd._Scalar_ptr_iterator_tag _Result = default(NativeStd._Scalar_ptr_iterator_tag);
        return _Result;
    }

    internal static unsafe void DestroyByteRange(byte* _First, byte* _Last, NativeStd.NativeAssignable1* _Al, NativeStd._Scalar_ptr_iterator_tag __unnamed003)
    {
    }

    internal static unsafe NativeStd._Scalar_ptr_iterator_tag GetShortPointerCategory(short* __unnamed001, short* __unnamed002)
    {
        NativeStd._Scalar_ptr_iterator_tag _Result = default(NativeStd._Scalar_ptr_iterator_tag);
        return _Result;
    }

    internal static unsafe void DestroyShortRange(short* _First, short* _Last, NativeStd.NativeAssignable4* _Al, NativeStd._Scalar_ptr_iterator_tag __unnamed003)
    {
    }

    /// <summary>
    /// Copies with memmove and returns the address one past the copied block; _Al is not read. Five
    /// ints move 20 bytes.
    /// </summary>
    internal static unsafe int* UninitializedCopyInts(int* _First, int* _Last, int* _Dest, NativeStd.NativeAssignable5* _Al)
    {
        uint bytes = (uint)((_Last - _First) * 4);
        return (int*)((byte*)memmove((_Dest), (_First), bytes) + bytes);
    }

    internal static unsafe void DestroyIntRange(int* _First, int* _Last, NativeStd.NativeAssignable5* _Al, NativeStd._Scalar_ptr_iterator_tag __unnamed003)
    {
    }

    /// <summary>
    /// Same as UninitializedCopyInts at 8 bytes per element.
    /// </summary>
    internal static unsafe long* UninitializedCopyLongs(long* _First, long* _Last, long* _Dest, NativeStd.NativeAssignable6* _Al)
    {
        uint bytes = (uint)((_Last - _First) * 8);
        return (long*)((byte*)memmove((_Dest), (_First), bytes) + bytes);
    }

    internal static unsafe void DestroyLongRange(long* _First, long* _Last, NativeStd.NativeAssignable6* _Al, NativeStd._Scalar_ptr_iterator_tag __unnamed003)
    {
    }

    internal static unsafe NativeStd._Scalar_ptr_iterator_tag GetDoublePointerCategory(double* __unnamed001, double* __unnamed002)
    {
        NativeStd._Scalar_ptr_iterator_tag _Result = default(NativeStd._Scalar_ptr_iterator_tag);
        return _Result;
    }

    internal static unsafe void DestroyDoubleRange(double* _First, double* _Last, NativeStd.NativeTag* _Al, NativeStd._Scalar_ptr_iterator_tag __unnamed003)
    {
    }

    /// <summary>
    /// Same as UninitializedCopyInts at 4 bytes per float.
    /// </summary>
    internal static unsafe float* UninitializedCopyFloats(float* _First, float* _Last, float* _Dest, NativeStd.NativeAssignable7* _Al)
    {
        uint bytes = (uint)((_Last - _First) * 4);
        return (float*)((byte*)memmove((_Dest), (_First), bytes) + bytes);
    }

    internal static unsafe void DestroyFloatRange(float* _First, float* _Last, NativeStd.NativeAssignable7* _Al, NativeStd._Scalar_ptr_iterator_tag __unnamed003)
    {
    }

    /// <summary>
    /// Copies *_Val into _Count consecutive ints from _Dest on, reading *_Val again on every pass.
    /// The outer test keeps a _Count of 0 from writing once and then wrapping to 4294967295.
    /// </summary>
    internal static unsafe void FillInts(int* _Dest, uint _Count, int* _Val)
    {
        if (0 < _Count)
        {
            do
            {
                (*_Dest) = (*_Val);
                _Dest++;
            } while ((--_Count) > 0);
        }
    }

    /// <summary>
    /// Same fill loop and zero-count guard, for 8-byte longs.
    /// </summary>
    internal static unsafe void FillLongs(long* _Dest, uint _Count, long* _Val)
    {
        if (0 < _Count)
        {
            do
            {
                (*_Dest) = (*_Val);
                _Dest++;
            } while ((--_Count) > 0);
        }
    }

    /// <summary>
    /// Same fill loop and zero-count guard, for floats.
    /// </summary>
    internal static unsafe void FillFloats(float* _Dest, uint _Count, float* _Val)
    {
        if (0 < _Count)
        {
            do
            {
                (*_Dest) = (*_Val);
                _Dest++;
            } while ((--_Count) > 0);
        }
    }

    /// <summary>
    /// Same memmove copy as UninitializedCopyInts. The three trailing parameters are unused.
    /// </summary>
    internal static unsafe int* UninitializedCopyIntsScalar(int* _First, int* _Last, int* _Dest, NativeStd.NativeAssignable5* __unnamed003, int* __unnamed004, NativeStd._Scalar_ptr_iterator_tag __unnamed005)
    {
        uint bytes = (uint)((_Last - _First) * 4);
        return (int*)((byte*)memmove((_Dest), (_First), bytes) + bytes);
    }

    internal static unsafe long* UninitializedCopyLongsScalar(long* _First, long* _Last, long* _Dest, NativeStd.NativeAssignable6* __unnamed003, long* __unnamed004, NativeStd._Scalar_ptr_iterator_tag __unnamed005)
    {
        uint bytes = (uint)((_Last - _First) * 8);
        return (long*)((byte*)memmove((_Dest), (_First), bytes) + bytes);
    }

    internal static unsafe float* UninitializedCopyFloatsScalar(float* _First, float* _Last, float* _Dest, NativeStd.NativeAssignable7* __unnamed003, float* __unnamed004, NativeStd._Scalar_ptr_iterator_tag __unnamed005)
    {
        uint bytes = (uint)((_Last - _First) * 4);
        return (float*)((byte*)memmove((_Dest), (_First), bytes) + bytes);
    }

    /// <summary>
    /// Tests whether _Ptr points into the string's current characters. The word at offset 20 is the
    /// capacity: at 16 or more the characters are in separate storage whose address is at offset 0,
    /// and below 16 they sit inline from the object's own address. The test is data &lt;= _Ptr &lt;
    /// data + length, with length at offset 16. So null, and any pointer at data + length or
    /// beyond, returns false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool StringContainsPointer(NativeStd.StringBuffer* @this, sbyte* _Ptr)
    {
        if (_Ptr != null)
        {
            uint capacity = (uint)(*(int*)((int)(@this) + 20));
            // Capacity 15 means the inline data at @this; capacity 31 means the address stored at
            // offset 0.
            sbyte* data = 16 <= capacity ? (sbyte*)(*(int*)@this) : (sbyte*)@this;
            if (_Ptr >= data && data + (*(int*)((int)(@this) + 16)) > _Ptr)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Length is the 32-bit word at offset 16, the same field StringContainsPointer uses as its
    /// upper bound.
    /// </summary>
    internal static unsafe uint GetStringLength(NativeStd.StringBuffer* @this)
    {
        return (uint)(*(int*)((int)(@this) + 16));
    }
}
