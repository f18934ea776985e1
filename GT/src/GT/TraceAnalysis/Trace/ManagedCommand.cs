/*
 * Wraps a native trace command block together with a native command template built from it, and
 * every argument read and write goes through that template. Each constructor ends by creating the
 * template. DestroyNative frees the template whenever it exists, but frees the command only when
 * m_bOwnCommand is set; the copy constructor and the opcode dictionary set it. The header word
 * m_dw0 packs the opcode in bits 21 to 30, a size field in bits 11 to 20 counted in 4-byte units,
 * and an 8-bit field in bits 3 to 10. OpCode, GetOpCode, GetSize, GetArgA and UpdatePayloadSize
 * read or write these fields.
 */
using System;
using System.Linq;

using System.Runtime.InteropServices;

namespace GT.TraceAnalysis.Trace
{
    public class ManagedCommand : IDisposable
    {
        // Block of data for the command.
        //
        internal unsafe GT.TraceAnalysis.Trace.Command* m_pCommand;

        // Pointer to the template that describes this command.
        //
        private unsafe GT.TraceAnalysis.Trace.CommandTemplate* m_pCommandTemplate;

        // Flag to indicate whether m_pCommand should be deleted.
        internal bool m_bOwnCommand;

        // Constructor
        /// <param name="in_Command"></param>
        public unsafe ManagedCommand(TAL_OPCODE in_Command)
        {
            // The command is left unowned, so DestroyNative never frees the command block
            // allocated below.
            m_bOwnCommand = false;
            // New returns raw memory, and InitCommand is given the opcode shifted into bits 21 and
            // up. An opcode of 5 gives the word 5 << 21 = 0x00A00000, which OpCode reads back as
            // 5. If allocation yields null, m_pCommand becomes null.
            Command* pCommand = (Command*)PInvoke.New((uint)sizeof(Command));
            // bConstructed is set only after InitCommand returns, so if InitCommand throws, the
            // finally block frees the raw block instead of leaving it allocated.
            bool bConstructed = false;
            try
            {
                m_pCommand = pCommand != null ? PInvoke.InitCommand(pCommand, (uint)in_Command << 21) : null;
                bConstructed = true;
            }
            finally
            {
                if (!bConstructed)
                {
                    PInvoke.Delete(pCommand);
                }
            }
            // Built last because the template is initialised from the command pointer, which must
            // already be set.
            m_pCommandTemplate = CreateCommandTemplate(m_pCommand);
        }

        // Constructor
        /// <param name="in_pCommand"></param>
        public unsafe ManagedCommand(Command* in_pCommand)
        {
            // Wraps a command held elsewhere, such as one inside a trace's storage. Disposing
            // frees only the template, so the pointed-to command must stay valid while this
            // wrapper is used.
            m_bOwnCommand = false;
            m_pCommand = in_pCommand;
            m_pCommandTemplate = CreateCommandTemplate(in_pCommand);
        }

        // Constructor
        /// <param name="in_pCommand"></param>
        public unsafe ManagedCommand(ManagedCommand in_pCommand)
        {
            // A fresh block is filled by CopyCommand from the source's command and is owned by
            // this wrapper. Disposing this wrapper frees that block and not the source's.
            m_bOwnCommand = true;
            Command* pCommand = (Command*)PInvoke.New((uint)sizeof(Command));
            bool bConstructed = false;
            try
            {
                m_pCommand = pCommand != null ? PInvoke.CopyCommand(pCommand, in_pCommand.m_pCommand) : null;
                bConstructed = true;
            }
            finally
            {
                if (!bConstructed)
                {
                    PInvoke.Delete(pCommand);
                }
            }
            m_pCommandTemplate = CreateCommandTemplate(m_pCommand);
        }

        // Allocates and initializes the template that describes the given command.
        private static unsafe CommandTemplate* CreateCommandTemplate(Command* in_pCommand)
        {
            // Returns null if the template allocation fails; callers do not check for that.
            CommandTemplate* pTemplate = (CommandTemplate*)PInvoke.New((uint)sizeof(CommandTemplate));
            // Same guard as the constructors: a throw from InitCommandTemplate frees the raw
            // template block. A successful result is returned from inside the try, and the finally
            // then does nothing.
            bool bConstructed = false;
            try
            {
                CommandTemplate* pResult = pTemplate != null ? PInvoke.InitCommandTemplate(pTemplate, in_pCommand) : null;
                bConstructed = true;
                return pResult;
            }
            finally
            {
                if (!bConstructed)
                {
                    PInvoke.Delete(pTemplate);
                }
            }
        }

        // Destructor
        //
        private unsafe void DestroyNative()
        {
            // Owned commands are freed and the pointer cleared; unowned ones are left alone and
            // m_pCommand keeps pointing at them.
            if (m_bOwnCommand)
            {
                PInvoke.Delete(m_pCommand);
                m_pCommand = null;
            }
            CommandTemplate* pTemplate = m_pCommandTemplate;
            if (pTemplate != null)
            {
                // Free the template's internal buffer before freeing the template itself.
                NativeStd.RawBuffer* pBuffer = (NativeStd.RawBuffer*)((byte*)pTemplate + 304);
                // The buffer embedded at this fixed offset in the template is read as three
                // pointers, and the first is the allocation that gets deleted. That allocation is
                // released only when it is non-null, with OrphanAll run on the container before
                // the delete.
                void** ppBounds = (void**)pBuffer;
                if (ppBounds[0] != null)
                {
                    PInvoke.OrphanAll((NativeStd._Container_base0*)pBuffer);
                    PInvoke.Delete(ppBounds[0]);
                }
                // All three slots are nulled whether or not storage existed, and only then is the
                // template block itself freed.
                ppBounds[0] = null;
                ppBounds[1] = null;
                ppBounds[2] = null;
                PInvoke.Delete(pTemplate);
            }
            // Cleared so that a second Dispose finds null and skips the template block.
            m_pCommandTemplate = null;
        }

        // OpCode
        //
        public unsafe TAL_OPCODE OpCode
        {
            // Example: a header word of 0x40A00000 gives (0x40A00000 >> 21) & 0x3FF = 0x205; the
            // mask keeps the 10 bits 21 to 30 and drops bit 31.
            get { return (TAL_OPCODE)((m_pCommand->m_Header.m_dw0 >> 21) & 0x3FF); }
        }

        // OpCodeName
        //
        public unsafe string OpCodeName
        {
            // prevent internal pointer from escaping - see MSDN documentation.
            get { return new string(m_pCommandTemplate->m_opCodeName); }
        }

        // GetArgIdx
        //
        /// <param name="in_argName"></param>
        public unsafe int GetArgIdx(string in_argName)
        {
            // Allocate unmanaged heap buffer and copy string to it.
            SByte* nativeString = (SByte*)((IntPtr)Marshal.StringToHGlobalAnsi(in_argName)).ToPointer();
            // FindParamIndex gets the name as an ANSI char pointer, and its result is passed back
            // unchanged once the copy is freed.
            int out_i = PInvoke.FindParamIndex(m_pCommandTemplate, nativeString);
            // Clean up.
            Marshal.FreeHGlobal((IntPtr)((void*)nativeString));
            return out_i;
        }

        // GetParamCount
        //
        public unsafe uint ParamCount
        {
            get { return (uint)m_pCommandTemplate->m_paramCount; }
        }

        // GetArgParamType
        //
        /// <param name="in_idx"></param>
        public unsafe MANAGED_PARAM_TYPE GetArgParamType(int in_idx)
        {
            // The native type code is cast to MANAGED_PARAM_TYPE without any range check.
            return (MANAGED_PARAM_TYPE)PInvoke.GetParamType(m_pCommandTemplate, in_idx);
        }

        // GetArgParamName
        /// <param name="in_idx"></param>
        public unsafe string GetArgParamName(int in_idx)
        {
            // prevent internal pointer from escaping - see MSDN documentation.
            if (in_idx < 0)
            {
                // Negative indices are cast to _ARG_TYPE and named by GetArgName; zero and above
                // name a template parameter through GetParamName. Either way, the native text is
                // copied into a new managed string.
                return new string(PInvoke.GetArgName(m_pCommandTemplate, (_ARG_TYPE)in_idx));
            }
            else
            {
                return new string(PInvoke.GetParamName(m_pCommandTemplate, (int)in_idx));
            }
        }


        // ***************************** //
        //  Specialized Type Accessors   //
        // ***************************** //


        // GetArgAsX
        /// <param name="in_idx"></param>
        public unsafe byte GetArgAsU8(int in_idx)
        {
            // The scalar getters return the native value cast to the managed type; GetArgAsU8
            // alone takes a signed index.
            return (byte)PInvoke.GetArgAsU8(m_pCommandTemplate, in_idx);
        }
        /// <param name="in_idx"></param>
        public unsafe int GetArgAsI32(uint in_idx)
        {
            return (int)PInvoke.GetArgAsI32(m_pCommandTemplate, in_idx);
        }
        /// <param name="in_idx"></param>
        public unsafe uint GetArgAsU32(uint in_idx)
        {
            return (uint)PInvoke.GetArgAsU32(m_pCommandTemplate, in_idx);
        }
        /// <param name="in_idx"></param>
        public unsafe long GetArgAsI64(uint in_idx)
        {
            return (long)PInvoke.GetArgAsI64(m_pCommandTemplate, in_idx);
        }
        /// <param name="in_idx"></param>
        public unsafe ulong GetArgAsU64(uint in_idx)
        {
            return (ulong)PInvoke.GetArgAsU64(m_pCommandTemplate, in_idx);
        }
        /// <param name="in_idx"></param>
        public unsafe UInt32 GetArgAsHandle(uint in_idx)
        {
            return (UInt32)PInvoke.GetArgAsHandle(m_pCommandTemplate, in_idx);
        }
        /// <param name="in_idx"></param>
        public unsafe ID GetArgAsId(uint in_idx)
        {
            uint size;
            // GetArgData returns a pointer to the argument's bytes and writes their count to size.
            // This read does not consult size and always takes three 64-bit words.
            UInt64* pId = (UInt64*)PInvoke.GetArgData(m_pCommandTemplate, in_idx, &size);
            ID id = new ID();
            id.hi = pId[0];
            id.lo = pId[1];
            // Only the low 8 bits of the third word survive, so a word of 0x1FF gives ns = 0xFF.
            // SetArgAsId writes the same three-word layout.
            id.ns = (byte)pId[2];
            return id;
        }
        /// <param name="in_idx"></param>
        public unsafe string GetArgAsString(uint in_idx)
        {
            uint size;
            byte* pData = PInvoke.GetArgData(m_pCommandTemplate, in_idx, &size);
            // Exactly size bytes are converted, so the data needs no terminator.
            return Marshal.PtrToStringAnsi((IntPtr)pData, (int)size);
        }
        /// <param name="in_idx"></param>
        public unsafe string GetArgAsWideString(uint in_idx)
        {
            uint size;
            byte* pData = PInvoke.GetArgData(m_pCommandTemplate, in_idx, &size);
            // size counts bytes of UTF-16 data, so 10 bytes give 5 chars; an odd trailing byte is
            // dropped by the integer division.
            return new string((char*)pData, 0, (int)size / 2);
        }
        /// <param name="in_idx"></param>
        public unsafe Int16[] GetArgAsI16V(uint in_idx)
        {
            uint size;
            IntPtr pData = (IntPtr)PInvoke.GetArgData(m_pCommandTemplate, in_idx, &size);
            // The element count is size divided by the element width, rounded down. Here 10 bytes
            // give 5 Int16 values; the same 10 bytes give 2 Int32 values in GetArgAsI32V, leaving
            // 2 bytes unread.
            Int16[] values = new Int16[size / 2];
            Marshal.Copy(pData, values, 0, values.Length);
            return values;
        }
        /// <param name="in_idx"></param>
        public unsafe Int32[] GetArgAsI32V(uint in_idx)
        {
            uint size;
            IntPtr pData = (IntPtr)PInvoke.GetArgData(m_pCommandTemplate, in_idx, &size);
            Int32[] values = new Int32[size / 4];
            Marshal.Copy(pData, values, 0, values.Length);
            return values;
        }
        /// <param name="in_idx"></param>
        public unsafe Int64[] GetArgAsI64V(uint in_idx)
        {
            uint size;
            IntPtr pData = (IntPtr)PInvoke.GetArgData(m_pCommandTemplate, in_idx, &size);
            Int64[] values = new Int64[size / 8];
            Marshal.Copy(pData, values, 0, values.Length);
            return values;
        }
        /// <param name="in_idx"></param>
        public unsafe float[] GetArgAsFloatV(uint in_idx)
        {
            uint size;
            IntPtr pData = (IntPtr)PInvoke.GetArgData(m_pCommandTemplate, in_idx, &size);
            float[] values = new float[size / 4];
            Marshal.Copy(pData, values, 0, values.Length);
            return values;
        }
        /// <param name="in_idx"></param>
        public unsafe double[] GetArgAsDoubleV(uint in_idx)
        {
            uint size;
            IntPtr pData = (IntPtr)PInvoke.GetArgData(m_pCommandTemplate, in_idx, &size);
            double[] values = new double[size / 8];
            Marshal.Copy(pData, values, 0, values.Length);
            return values;
        }


        // SetArgAsX
        // 
        /// <param name="in_idx"></param>
        public unsafe void SetArgAsU8(int in_idx, byte in_value)
        {
            PInvoke.SetArgAsU8(m_pCommandTemplate, in_idx, (byte)in_value);
        }
        /// <param name="in_idx"></param>
        public unsafe void SetArgAsI32(int in_idx, int in_value)
        {
            PInvoke.SetArgAsI32(m_pCommandTemplate, in_idx, (Int32)in_value);
        }
        /// <param name="in_idx"></param>
        public unsafe void SetArgAsU32(int in_idx, uint in_value)
        {
            PInvoke.SetArgAsU32(m_pCommandTemplate, in_idx, (UInt32)in_value);
        }
        /// <param name="in_idx"></param>
        public unsafe void SetArgAsI64(int in_idx, long in_value)
        {
            PInvoke.SetArgAsI64(m_pCommandTemplate, in_idx, (Int64)in_value);
        }
        /// <param name="in_idx"></param>
        public unsafe void SetArgAsU64(int in_idx, ulong in_value)
        {
            PInvoke.SetArgAsU64(m_pCommandTemplate, in_idx, (UInt64)in_value);
        }
        /// <param name="in_idx"></param>
        public unsafe void SetArgAsHandle(int in_idx, UInt32 in_value)
        {
            PInvoke.SetArgAsHandle(m_pCommandTemplate, in_idx, (UInt32)in_value);
        }
        /// <param name="in_idx"></param>
        public unsafe void SetArgAsId(int in_idx, ID in_value)
        {
            // Packs hi, lo and ns into three 64-bit words on the stack, 24 bytes in all, which is
            // the layout GetArgAsId reads back; ns is widened to a full word.
            UInt64* pId = stackalloc UInt64[3];
            pId[0] = in_value.hi;
            pId[1] = in_value.lo;
            pId[2] = in_value.ns;
            PInvoke.SetArgData(m_pCommandTemplate, in_idx, pId, 24u);
        }
        /// <param name="in_idx"></param>
        public unsafe void SetArgAsString(int in_idx, string in_value)
        {
            // No terminator is appended; the stored length is the byte count of the encoded text.
            SetArgBytes(in_idx, System.Text.Encoding.Default.GetBytes(in_value));
        }
        /// <param name="in_idx"></param>
        public unsafe void SetArgAsWideString(int in_idx, string in_value)
        {
            // UTF-16 little-endian bytes, two per char, which matches the size / 2 used by
            // GetArgAsWideString.
            SetArgBytes(in_idx, System.Text.Encoding.Unicode.GetBytes(in_value));
        }
        /// <param name="in_idx"></param>
        public void SetArgAsI16V(int in_idx, Int16[] in_value)
        {
            SetArgVector(in_idx, in_value, 2);
        }
        /// <param name="in_idx"></param>
        public void SetArgAsI32V(int in_idx, Int32[] in_value)
        {
            SetArgVector(in_idx, in_value, 4);
        }
        /// <param name="in_idx"></param>
        public void SetArgAsI64V(int in_idx, Int64[] in_value)
        {
            SetArgVector(in_idx, in_value, 8);
        }
        /// <param name="in_idx"></param>
        public void SetArgAsFloatV(int in_idx, float[] in_value)
        {
            SetArgVector(in_idx, in_value, 4);
        }
        /// <param name="in_idx"></param>
        public void SetArgAsDoubleV(int in_idx, double[] in_value)
        {
            SetArgVector(in_idx, in_value, 8);
        }

        /// <summary>
        /// Flattens a primitive array into raw bytes with Buffer.BlockCopy, so the caller-supplied
        /// element size must equal the element type's width. For example, 3 doubles with size 8
        /// give 24 bytes, while a smaller size would copy only the front part of the array.
        /// </summary>
        private void SetArgVector(int in_idx, Array in_value, int in_elementSize)
        {
            byte[] bytes = new byte[in_value.Length * in_elementSize];
            Buffer.BlockCopy(in_value, 0, bytes, 0, bytes.Length);
            SetArgBytes(in_idx, bytes);
        }

        private unsafe void SetArgBytes(int in_idx, byte[] in_bytes)
        {
            // The array is pinned only for the call. An empty array pins to a null pointer, so
            // SetArgData then receives null with length 0.
            fixed (byte* pBytes = in_bytes)
            {
                PInvoke.SetArgData(m_pCommandTemplate, in_idx, pBytes, (uint)in_bytes.Length);
            }
        }

        // UpdatePayloadSize
        public unsafe void UpdatePayloadSize()
        {
            // Update the command payload size.
            //
            m_pCommand->m_Header.m_dw0 =
                    (m_pCommand->m_Header.m_dw0) ^
                    ((m_pCommand->m_Header.m_dw2 << 9) ^ (m_pCommand->m_Header.m_dw0)) &
                    0x1FF800;
        }

        // GetOpCode
        /// <param name="in_Command"></param>
        public static TAL_OPCODE GetOpCode(uint in_Command)
        {
            return (TAL_OPCODE)((in_Command >> 21) & 0x3FF);
        }

        // GetSize
        /// <param name="in_Command"></param>
        public static uint GetSize(uint in_Command)
        {
            // Reads the field that UpdatePayloadSize fills by copying bits 2 to 11 of m_dw2 into
            // bits 11 to 20 of m_dw0. With m_dw2 = 40 the field becomes 10, and this returns 10 <<
            // 2 = 40. Values of m_dw2 that are not multiples of 4 come back rounded down, and
            // values from 4096 up lose their high bits.
            return ((in_Command >> 11) & 0x3FF) << 2;
        }

        // GetArgA
        /// <param name="in_Command"></param>
        public static uint GetArgA(uint in_Command)
        {
            // Keeps bits 3 to 10: a word of 0x7F8 gives 0xFF, and bits 0 to 2 are discarded, so
            // 0x7 gives 0.
            return (in_Command >> 3) & 0xFF;
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing)
        {
            if (bDisposing)
            {
                // Native blocks are released only on the disposing path; with false, nothing is
                // freed.
                DestroyNative();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

    }
}
