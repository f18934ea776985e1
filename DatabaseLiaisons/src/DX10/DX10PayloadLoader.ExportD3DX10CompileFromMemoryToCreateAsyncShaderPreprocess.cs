/*
 * Converts the recorded arguments of a set of D3DX10 calls between record objects and flat byte
 * buffers. Each Load method wraps the caller's array in a MemoryStream and BinaryReader and fills
 * a new record by reading its fields in a fixed order. The matching Encode method writes the same
 * fields, in the same order, into an array sized by the record's EncodeSize. Handle-like values
 * travel as 64-bit integers and are narrowed to uint on load. Optional members follow a one-byte
 * presence flag, and strings carry an int length prefix and a terminator, in ASCII or UTF-16. A
 * Load and its Encode must change together, or records stop round-tripping.
 */
using System;
using System.Text;
using System.IO;

namespace Database.Liaisons.DX10
{
    public partial class DX10PayloadLoader
    {
        #region [ LOAD METHODS ]

        /// <summary>
        /// Reads fields in exactly the order EncodeEXPORT_D3DX10COMPILEFROMMEMORY writes them.
        /// SrcDataLen is read early because the element count of the source array further on is
        /// derived from it.
        /// </summary>
        static public EXPORT_D3DX10COMPILEFROMMEMORY LoadEXPORT_D3DX10COMPILEFROMMEMORY(byte[] in_Data)
        {
            uint i_Index;
            // The stream reads the caller's array directly, starting at offset 0. A null in_Data
            // throws at in_Data.Length. Bytes left over after Flags2 are never read or checked.
            MemoryStream i_MS = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader i_BR = new BinaryReader(i_MS);
            EXPORT_D3DX10COMPILEFROMMEMORY i_Output = new EXPORT_D3DX10COMPILEFROMMEMORY();

            // ParentId is stored as 64 bits but the field is uint, so only the low 32 bits
            // survive: a stored 0x1_0000_0007 loads as 7. The same read-wide, cast-narrow pattern
            // is used for pPump, ppShader and ppErrorMsgs.
            ulong i_TempLong = 0;
            Load(ref i_TempLong, i_BR);
            i_Output.ParentId = (uint)i_TempLong;
            Load(ref i_Output.Return, i_BR);
            Load(ref i_Output.SrcDataLen, i_BR);
            ulong i_TempLong2 = 0;
            Load(ref i_TempLong2, i_BR);
            i_Output.pPump = (uint)i_TempLong2;
            ulong i_TempLong3 = 0;
            Load(ref i_TempLong3, i_BR);
            i_Output.ppShader = (uint)i_TempLong3;
            ulong i_TempLong4 = 0;
            Load(ref i_TempLong4, i_BR);
            i_Output.ppErrorMsgs = (uint)i_TempLong4;
            // A one-byte flag says whether pHResult is present. When it is false nothing is stored
            // for pHResult, the field keeps its default, and the next value read belongs to the
            // source array.
            i_Output.bpHResultPtr = i_BR.ReadBoolean();
            if (i_Output.bpHResultPtr)
            {
                Load(ref i_Output.pHResult, i_BR);
            } // End if()
            // Integer division turns a byte length into a count of 8-byte elements: SrcDataLen 24
            // gives 3 elements, 20 gives 2, and 0 to 7 give an empty array. No presence flag
            // guards this array, so it is read on every call, unlike the data array of the
            // memory-loader record.
            i_Index  = (uint)i_Output.SrcDataLen / 8;
            i_Output.pSrcData = new ulong[i_Index];
            LoadArray( ref i_Output.pSrcData, i_Index, i_BR);
            // The false argument pairs with the ASCII bytes the encoder writes for this string.
            // The W loaders pass true exactly where their encoders write UTF-16.
            Load(ref i_Output.pFileName, i_BR, false);
            // The macro block is present only when this flag byte is true, and is then parsed by
            // the shared macro reader. Its length depends on that reader, so every field after it
            // is found only if the reader consumes exactly what EncodeD3D_SHADER_MACRO wrote.
            i_Output.bpDefinesPtr = i_BR.ReadBoolean();
            if (i_Output.bpDefinesPtr)
            {
                i_Output.pDefines = LoadD3D_SHADER_MACRO(i_BR);
            } // End if()
            Load(ref i_Output.pInclude, i_BR);
            Load(ref i_Output.pFunctionName, i_BR, false);
            Load(ref i_Output.pProfile, i_BR, false);
            // Flags1 and Flags2 close the record in this order, matching the last two writes of
            // the encoder.
            Load(ref i_Output.Flags1, i_BR);
            Load(ref i_Output.Flags2, i_BR);
            return i_Output;
        } // End LoadEXPORT_D3DX10COMPILEFROMMEMORY()

        /// <summary>
        /// Follows the same prefix as the compile-from-memory loader, but a module handle replaces
        /// the source length. Where that loader reads the source array, this one reads two ASCII
        /// strings.
        /// </summary>
        static public EXPORT_D3DX10COMPILEFROMRESOURCEA LoadEXPORT_D3DX10COMPILEFROMRESOURCEA(byte[] in_Data)
        {
            MemoryStream i_MS = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader i_BR = new BinaryReader(i_MS);
            EXPORT_D3DX10COMPILEFROMRESOURCEA i_Output = new EXPORT_D3DX10COMPILEFROMRESOURCEA();

            ulong i_TempLong = 0;
            Load(ref i_TempLong, i_BR);
            i_Output.ParentId = (uint)i_TempLong;
            Load(ref i_Output.Return, i_BR);
            // hSrcModule is read directly into its field, with no 64-bit temporary, so its width
            // in the buffer is whatever the matching Write of its field type produced.
            Load(ref i_Output.hSrcModule, i_BR);

            ulong i_TempLong2 = 0;
            Load(ref i_TempLong2, i_BR);
            i_Output.pPump = (uint)i_TempLong2;
            ulong i_TempLong3 = 0;
            Load(ref i_TempLong3, i_BR);
            i_Output.ppShader = (uint)i_TempLong3;
            ulong i_TempLong4 = 0;
            Load(ref i_TempLong4, i_BR);
            i_Output.ppErrorMsgs = (uint)i_TempLong4;
            i_Output.bpHResultPtr = i_BR.ReadBoolean();
            if (i_Output.bpHResultPtr)
            {
                Load(ref i_Output.pHResult, i_BR);
            } // End if()

            // The resource name and then the source file name come right after the optional
            // pHResult, both read with false to match the ASCII bytes
            // EncodeEXPORT_D3DX10COMPILEFROMRESOURCEA writes.
            Load(ref i_Output.pSrcResource, i_BR, false);
            Load(ref i_Output.pSrcFileName, i_BR, false);
            i_Output.bpDefinesPtr = i_BR.ReadBoolean();
            if (i_Output.bpDefinesPtr)
            {
                i_Output.pDefines = LoadD3D_SHADER_MACRO(i_BR);
            } // End if()

            Load(ref i_Output.pInclude, i_BR);
            Load(ref i_Output.pFunctionName, i_BR, false);
            Load(ref i_Output.pProfile, i_BR, false);
            Load(ref i_Output.Flags1, i_BR);
            Load(ref i_Output.Flags2, i_BR);
            return i_Output;
        } // End LoadEXPORT_D3DX10COMPILEFROMRESOURCEA()

        /// <summary>
        /// Has the same field order as the A loader. The only difference is that the two source
        /// strings are read with true, pairing with the UTF-16 bytes the W encoder writes.
        /// </summary>
        static public EXPORT_D3DX10COMPILEFROMRESOURCEW LoadEXPORT_D3DX10COMPILEFROMRESOURCEW(byte[] in_Data)
        {
            MemoryStream i_MS = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader i_BR = new BinaryReader(i_MS);
            EXPORT_D3DX10COMPILEFROMRESOURCEW i_Output = new EXPORT_D3DX10COMPILEFROMRESOURCEW();

            ulong i_TempLong = 0;
            Load(ref i_TempLong, i_BR);
            i_Output.ParentId = (uint)i_TempLong;
            Load(ref i_Output.Return, i_BR);
            Load(ref i_Output.hSrcModule, i_BR);
            ulong i_TempLong2 = 0;
            Load(ref i_TempLong2, i_BR);
            i_Output.pPump = (uint)i_TempLong2;
            ulong i_TempLong3 = 0;
            Load(ref i_TempLong3, i_BR);
            i_Output.ppShader = (uint)i_TempLong3;
            ulong i_TempLong4 = 0;
            Load(ref i_TempLong4, i_BR);
            i_Output.ppErrorMsgs = (uint)i_TempLong4;
            i_Output.bpHResultPtr = i_BR.ReadBoolean();
            if (i_Output.bpHResultPtr)
            {
                Load(ref i_Output.pHResult, i_BR);
            } // End if()

            // Both source strings use true here, because the encoder writes them with
            // Encoding.Unicode and a two-byte terminator.
            Load(ref i_Output.pSrcResource, i_BR, true);
            Load(ref i_Output.pSrcFileName, i_BR, true);
            i_Output.bpDefinesPtr = i_BR.ReadBoolean();
            if (i_Output.bpDefinesPtr)
            {
                i_Output.pDefines = LoadD3D_SHADER_MACRO(i_BR);
            } // End if()

            Load(ref i_Output.pInclude, i_BR);
            // The function name and profile stay ASCII even in this W record, so the flag stays
            // false to match the encoder.
            Load(ref i_Output.pFunctionName, i_BR, false);
            Load(ref i_Output.pProfile, i_BR, false);
            Load(ref i_Output.Flags1, i_BR);
            Load(ref i_Output.Flags2, i_BR);
            return i_Output;
        } // End LoadEXPORT_D3DX10COMPILEFROMRESOURCEW()

        /// <summary>
        /// This record has no pHResult flag. ppProcessor is read right after the file name, and the
        /// ppCompiledShader and ppErrorBuffer values come last, after the two flag fields.
        /// </summary>
        static public EXPORT_D3DX10CREATEASYNCCOMPILERPROCESSOR LoadEXPORT_D3DX10CREATEASYNCCOMPILERPROCESSOR(byte[] in_Data)
        {
            MemoryStream i_MS = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader i_BR = new BinaryReader(i_MS);
            EXPORT_D3DX10CREATEASYNCCOMPILERPROCESSOR i_Output = new EXPORT_D3DX10CREATEASYNCCOMPILERPROCESSOR();

            ulong i_TempLong = 0;
            Load(ref i_TempLong, i_BR);
            i_Output.ParentId = (uint)i_TempLong;
            Load(ref i_Output.Return, i_BR);
            Load(ref i_Output.pFileName, i_BR, false);
            ulong i_TempLong2 = 0;
            Load(ref i_TempLong2, i_BR);
            i_Output.ppProcessor = (uint)i_TempLong2;
            i_Output.bpDefinesPtr = i_BR.ReadBoolean();
            if (i_Output.bpDefinesPtr)
            {
                i_Output.pDefines = LoadD3D_SHADER_MACRO(i_BR);
            } // End if()

            Load(ref i_Output.pInclude, i_BR);
            Load(ref i_Output.pFunctionName, i_BR, false);
            Load(ref i_Output.pProfile, i_BR, false);
            Load(ref i_Output.Flags1, i_BR);
            Load(ref i_Output.Flags2, i_BR);
            ulong i_TempLong3 = 0;
            Load(ref i_TempLong3, i_BR);
            i_Output.ppCompiledShader = (uint)i_TempLong3;
            ulong i_TempLong4 = 0;
            Load(ref i_TempLong4, i_BR);
            i_Output.ppErrorBuffer = (uint)i_TempLong4;
            return i_Output;
        } // End LoadEXPORT_D3DX10CREATEASYNCCOMPILERPROCESSOR()

        /// <summary>
        /// This record has no function name, and it reads Flags and FXFlags where the compile
        /// records read Flags1 and Flags2. It ends with three 64-bit values in the order pDevice,
        /// pPool, ppErrorBuffer.
        /// </summary>
        static public EXPORT_D3DX10CREATEASYNCEFFECTCREATEPROCESSOR LoadEXPORT_D3DX10CREATEASYNCEFFECTCREATEPROCESSOR(byte[] in_Data)
        {
            MemoryStream i_MS = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader i_BR = new BinaryReader(i_MS);
            EXPORT_D3DX10CREATEASYNCEFFECTCREATEPROCESSOR i_Output = new EXPORT_D3DX10CREATEASYNCEFFECTCREATEPROCESSOR();

            ulong i_TempLong = 0;
            Load(ref i_TempLong, i_BR);
            i_Output.ParentId = (uint)i_TempLong;
            Load(ref i_Output.Return, i_BR);
            Load(ref i_Output.pFileName, i_BR, false);
            ulong i_TempLong2 = 0;
            Load(ref i_TempLong2, i_BR);
            i_Output.ppProcessor = (uint)i_TempLong2;
            // The macro block is optional here too, and the following pInclude read depends on
            // that block having been consumed exactly.
            i_Output.bpDefinesPtr = i_BR.ReadBoolean();
            if (i_Output.bpDefinesPtr)
            {
                i_Output.pDefines = LoadD3D_SHADER_MACRO(i_BR);
            } // End if()

            Load(ref i_Output.pInclude, i_BR);
            Load(ref i_Output.pProfile, i_BR, false);
            Load(ref i_Output.Flags, i_BR);
            Load(ref i_Output.FXFlags, i_BR);
            ulong i_TempLong3 = 0;
            Load(ref i_TempLong3, i_BR);
            i_Output.pDevice = (uint)i_TempLong3;
            ulong i_TempLong4 = 0;
            Load(ref i_TempLong4, i_BR);
            i_Output.pPool = (uint)i_TempLong4;
            ulong i_TempLong5 = 0;
            Load(ref i_TempLong5, i_BR);
            i_Output.ppErrorBuffer = (uint)i_TempLong5;
            return i_Output;
        } // End LoadEXPORT_D3DX10CREATEASYNCEFFECTCREATEPROCESSOR()

        /// <summary>
        /// The layout resembles the effect-create processor, but there is no pPool and ppProcessor
        /// moves to the very end, after ppErrorBuffer. Copying code between these two loaders
        /// without adjusting the order would misread every value from pDevice on.
        /// </summary>
        static public EXPORT_D3DX10CREATEASYNCEFFECTPOOLCREATEPROCESSOR LoadEXPORT_D3DX10CREATEASYNCEFFECTPOOLCREATEPROCESSOR(byte[] in_Data)
        {
            MemoryStream i_MS = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader i_BR = new BinaryReader(i_MS);
            EXPORT_D3DX10CREATEASYNCEFFECTPOOLCREATEPROCESSOR i_Output = new EXPORT_D3DX10CREATEASYNCEFFECTPOOLCREATEPROCESSOR();

            ulong i_TempLong = 0;
            Load(ref i_TempLong, i_BR);
            i_Output.ParentId = (uint)i_TempLong;
            Load(ref i_Output.Return, i_BR);
            Load(ref i_Output.pFileName, i_BR, false);
            i_Output.bpDefinesPtr = i_BR.ReadBoolean();
            if (i_Output.bpDefinesPtr)
            {
                i_Output.pDefines = LoadD3D_SHADER_MACRO(i_BR);
            } // End if()

            Load(ref i_Output.pInclude, i_BR);
            Load(ref i_Output.pProfile, i_BR, false);
            Load(ref i_Output.Flags, i_BR);
            Load(ref i_Output.FXFlags, i_BR);
            ulong i_TempLong2 = 0;
            Load(ref i_TempLong2, i_BR);
            i_Output.pDevice = (uint)i_TempLong2;
            ulong i_TempLong3 = 0;
            Load(ref i_TempLong3, i_BR);
            i_Output.ppErrorBuffer = (uint)i_TempLong3;
            ulong i_TempLong4 = 0;
            Load(ref i_TempLong4, i_BR);
            i_Output.ppProcessor = (uint)i_TempLong4;
            return i_Output;
        } // End LoadEXPORT_D3DX10CREATEASYNCEFFECTPOOLCREATEPROCESSOR()

        /// <summary>
        /// This is the shortest layout: id, Return, an ASCII file name and one 64-bit value
        /// narrowed into ppDataLoader.
        /// </summary>
        static public EXPORT_D3DX10CREATEASYNCFILELOADERA LoadEXPORT_D3DX10CREATEASYNCFILELOADERA(byte[] in_Data)
        {
            MemoryStream i_MS = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader i_BR = new BinaryReader(i_MS);
            EXPORT_D3DX10CREATEASYNCFILELOADERA i_Output = new EXPORT_D3DX10CREATEASYNCFILELOADERA();

            ulong i_TempLong = 0;
            Load(ref i_TempLong, i_BR);
            i_Output.ParentId = (uint)i_TempLong;
            Load(ref i_Output.Return, i_BR);
            Load(ref i_Output.pFileName, i_BR, false);
            ulong i_TempLong2 = 0;
            Load(ref i_TempLong2, i_BR);
            i_Output.ppDataLoader = (uint)i_TempLong2;
            return i_Output;
        } // End LoadEXPORT_D3DX10CREATEASYNCFILELOADERA()

        /// <summary>
        /// The layout is identical to the A file loader, except that the file name is read with
        /// true to pair with the UTF-16 bytes the W encoder writes.
        /// </summary>
        static public EXPORT_D3DX10CREATEASYNCFILELOADERW LoadEXPORT_D3DX10CREATEASYNCFILELOADERW(byte[] in_Data)
        {
            MemoryStream i_MS = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader i_BR = new BinaryReader(i_MS);
            EXPORT_D3DX10CREATEASYNCFILELOADERW i_Output = new EXPORT_D3DX10CREATEASYNCFILELOADERW();

            ulong i_TempLong = 0;
            Load(ref i_TempLong, i_BR);
            i_Output.ParentId = (uint)i_TempLong;
            Load(ref i_Output.Return, i_BR);
            Load(ref i_Output.pFileName, i_BR, true);
            ulong i_TempLong2 = 0;
            Load(ref i_TempLong2, i_BR);
            i_Output.ppDataLoader = (uint)i_TempLong2;
            return i_Output;
        } // End LoadEXPORT_D3DX10CREATEASYNCFILELOADERW()

        /// <summary>
        /// cbData is stored whether or not data follows, but the data array is present only when
        /// the bpDataPtr flag byte is true. When the flag is false, pData stays unallocated and the
        /// next value read is ppDataLoader.
        /// </summary>
        static public EXPORT_D3DX10CREATEASYNCMEMORYLOADER LoadEXPORT_D3DX10CREATEASYNCMEMORYLOADER(byte[] in_Data)
        {
            uint i_Index;
            MemoryStream i_MS = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader i_BR = new BinaryReader(i_MS);
            EXPORT_D3DX10CREATEASYNCMEMORYLOADER i_Output = new EXPORT_D3DX10CREATEASYNCMEMORYLOADER();

            ulong i_TempLong = 0;
            Load(ref i_TempLong, i_BR);
            i_Output.ParentId = (uint)i_TempLong;
            Load(ref i_Output.Return, i_BR);
            Load(ref i_Output.cbData, i_BR);
            i_Output.bpDataPtr = i_BR.ReadBoolean();
            if (i_Output.bpDataPtr)
            {
                // cbData 16 gives 2 ulong elements, and 15 gives 1. The array is allocated here at
                // exactly that count before LoadArray fills it.
                i_Index = (uint)i_Output.cbData / 8;
                i_Output.pData = new ulong[i_Index];
                LoadArray( ref i_Output.pData, i_Index, i_BR);
            } // End if()

            ulong i_TempLong2 = 0;
            Load(ref i_TempLong2, i_BR);
            i_Output.ppDataLoader = (uint)i_TempLong2;
            return i_Output;
        } // End LoadEXPORT_D3DX10CREATEASYNCMEMORYLOADER()

        /// <summary>
        /// Reads the module handle and then the resource name as ASCII, with no file name or macro
        /// block, and ends with ppDataLoader.
        /// </summary>
        static public EXPORT_D3DX10CREATEASYNCRESOURCELOADERA LoadEXPORT_D3DX10CREATEASYNCRESOURCELOADERA(byte[] in_Data)
        {
            MemoryStream i_MS = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader i_BR = new BinaryReader(i_MS);
            EXPORT_D3DX10CREATEASYNCRESOURCELOADERA i_Output = new EXPORT_D3DX10CREATEASYNCRESOURCELOADERA();

            ulong i_TempLong = 0;
            Load(ref i_TempLong, i_BR);
            i_Output.ParentId = (uint)i_TempLong;
            Load(ref i_Output.Return, i_BR);
            Load(ref i_Output.hSrcModule, i_BR);
            Load(ref i_Output.pSrcResource, i_BR, false);
            ulong i_TempLong2 = 0;
            Load(ref i_TempLong2, i_BR);
            i_Output.ppDataLoader = (uint)i_TempLong2;
            return i_Output;
        } // End LoadEXPORT_D3DX10CREATEASYNCRESOURCELOADERA()

        /// <summary>
        /// Matches the A resource loader, except that the resource name is read with true to pair
        /// with the UTF-16 bytes the W encoder writes.
        /// </summary>
        static public EXPORT_D3DX10CREATEASYNCRESOURCELOADERW LoadEXPORT_D3DX10CREATEASYNCRESOURCELOADERW(byte[] in_Data)
        {
            MemoryStream i_MS = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader i_BR = new BinaryReader(i_MS);
            EXPORT_D3DX10CREATEASYNCRESOURCELOADERW i_Output = new EXPORT_D3DX10CREATEASYNCRESOURCELOADERW();

            ulong i_TempLong = 0;
            Load(ref i_TempLong, i_BR);
            i_Output.ParentId = (uint)i_TempLong;
            Load(ref i_Output.Return, i_BR);
            Load(ref i_Output.hSrcModule, i_BR);
            Load(ref i_Output.pSrcResource, i_BR, true);
            ulong i_TempLong2 = 0;
            Load(ref i_TempLong2, i_BR);
            i_Output.ppDataLoader = (uint)i_TempLong2;
            return i_Output;
        } // End LoadEXPORT_D3DX10CREATEASYNCRESOURCELOADERW()

        /// <summary>
        /// This record has no profile or flag fields. After the optional macros and pInclude come
        /// three 64-bit values, ppShaderText, ppErrorBuffer and ppProcessor, in that order.
        /// </summary>
        static public EXPORT_D3DX10CREATEASYNCSHADERPREPROCESSPROCESSOR LoadEXPORT_D3DX10CREATEASYNCSHADERPREPROCESSPROCESSOR(byte[] in_Data)
        {
            MemoryStream i_MS = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader i_BR = new BinaryReader(i_MS);
            EXPORT_D3DX10CREATEASYNCSHADERPREPROCESSPROCESSOR i_Output = new EXPORT_D3DX10CREATEASYNCSHADERPREPROCESSPROCESSOR();

            ulong i_TempLong = 0;
            Load(ref i_TempLong, i_BR);
            i_Output.ParentId = (uint)i_TempLong;
            Load(ref i_Output.Return, i_BR);
            Load(ref i_Output.pFileName, i_BR, false);
            i_Output.bpDefinesPtr = i_BR.ReadBoolean();
            if (i_Output.bpDefinesPtr)
            {
                i_Output.pDefines = LoadD3D_SHADER_MACRO(i_BR);
            } // End if()

            Load(ref i_Output.pInclude, i_BR);
            ulong i_TempLong2 = 0;
            Load(ref i_TempLong2, i_BR);
            i_Output.ppShaderText = (uint)i_TempLong2;
            ulong i_TempLong3 = 0;
            Load(ref i_TempLong3, i_BR);
            i_Output.ppErrorBuffer = (uint)i_TempLong3;
            ulong i_TempLong4 = 0;
            Load(ref i_TempLong4, i_BR);
            i_Output.ppProcessor = (uint)i_TempLong4;
            return i_Output;
        } // End LoadEXPORT_D3DX10CREATEASYNCSHADERPREPROCESSPROCESSOR()
        #endregion // End [ LOAD METHODS ]

        #region [ ENCODING METHODS ]

        /// <summary>
        /// Writes fields in exactly the order LoadEXPORT_D3DX10COMPILEFROMMEMORY reads them. The
        /// output array is allocated up front from EncodeSize and returned whole, whatever number
        /// of bytes were actually written.
        /// </summary>
        static public byte[] EncodeEXPORT_D3DX10COMPILEFROMMEMORY(EXPORT_D3DX10COMPILEFROMMEMORY in_pObject)
        {
            uint i_Index = 0;
            byte[] i_Data = new byte[in_pObject.EncodeSize];
            // A MemoryStream over a fixed array cannot grow. If EncodeSize is smaller than the
            // bytes written, a write throws NotSupportedException; if it is larger, the unused
            // tail is returned as zero bytes.
            MemoryStream i_MS = new MemoryStream(i_Data, 0, i_Data.Length);
            BinaryWriter i_BW = new BinaryWriter(i_MS);
            // Widening the uint ParentId to ulong zero-extends it, so every value fits, and
            // BinaryWriter writes it as 8 little-endian bytes. The loader later narrows it back.
            ulong i_TempLong = in_pObject.ParentId;
            i_BW.Write(i_TempLong);
            i_BW.Write(in_pObject.Return);
            i_BW.Write(in_pObject.SrcDataLen);
            ulong i_TempLong2 = in_pObject.pPump;
            i_BW.Write(i_TempLong2);
            ulong i_TempLong3 = in_pObject.ppShader;
            i_BW.Write(i_TempLong3);
            ulong i_TempLong4 = in_pObject.ppErrorMsgs;
            i_BW.Write(i_TempLong4);
            // BinaryWriter stores the bool as one byte, and pHResult is written only when it is
            // true, mirroring the loader's branch.
            i_BW.Write((bool)in_pObject.bpHResultPtr);
            if (in_pObject.bpHResultPtr)
            {
                i_BW.Write(in_pObject.pHResult);
            } // End if()
            // Uses the same division as the loader, so a SrcDataLen of 24 writes 3 elements. The
            // count passed to EncodeArray has to equal the count the loader will allocate from the
            // same SrcDataLen.
            i_Index  = (uint)in_pObject.SrcDataLen / 8;
            EncodeArray( i_BW, in_pObject.pSrcData, i_Index);
            // The int prefix counts the terminator: "main" gives 4 + 1 = 5, followed by the five
            // bytes of "main\0". ASCII writes one byte per character, so count and bytes agree. A
            // null string throws ArgumentNullException at GetByteCount.
            i_BW.Write((int)(System.Text.Encoding.ASCII.GetByteCount(in_pObject.pFileName) + 1));
            i_BW.Write((byte[])System.Text.Encoding.ASCII.GetBytes(in_pObject.pFileName + "\0"));
            // The macro block is written only when its flag is true, and is delegated to the
            // shared macro writer, which must emit exactly what LoadD3D_SHADER_MACRO consumes.
            i_BW.Write((bool)in_pObject.bpDefinesPtr);
            if (in_pObject.bpDefinesPtr)
            {
                EncodeD3D_SHADER_MACRO( i_BW, in_pObject.pDefines);
            } // End if()
            // pInclude is written directly from its field rather than through a ulong temporary,
            // so its width in the buffer is that of the field's type.
            i_BW.Write(in_pObject.pInclude);
            i_BW.Write((int)(System.Text.Encoding.ASCII.GetByteCount(in_pObject.pFunctionName) + 1));
            i_BW.Write((byte[])System.Text.Encoding.ASCII.GetBytes(in_pObject.pFunctionName + "\0"));
            i_BW.Write((int)(System.Text.Encoding.ASCII.GetByteCount(in_pObject.pProfile) + 1));
            i_BW.Write((byte[])System.Text.Encoding.ASCII.GetBytes(in_pObject.pProfile + "\0"));
            i_BW.Write(in_pObject.Flags1);
            i_BW.Write(in_pObject.Flags2);
            return i_Data;
        } // End EncodeEXPORT_D3DX10COMPILEFROMMEMORY()

        /// <summary>
        /// The layout matches the compile-from-memory encoder, but the module handle replaces the
        /// source length, and two ASCII strings replace the source array.
        /// </summary>
        static public byte[] EncodeEXPORT_D3DX10COMPILEFROMRESOURCEA(EXPORT_D3DX10COMPILEFROMRESOURCEA in_pObject)
        {
            byte[] i_Data = new byte[in_pObject.EncodeSize];
            MemoryStream i_MS = new MemoryStream(i_Data, 0, i_Data.Length);
            BinaryWriter i_BW = new BinaryWriter(i_MS);
            ulong i_TempLong = in_pObject.ParentId;
            i_BW.Write(i_TempLong);
            i_BW.Write(in_pObject.Return);
            i_BW.Write(in_pObject.hSrcModule);
            ulong i_TempLong2 = in_pObject.pPump;
            i_BW.Write(i_TempLong2);
            ulong i_TempLong3 = in_pObject.ppShader;
            i_BW.Write(i_TempLong3);
            ulong i_TempLong4 = in_pObject.ppErrorMsgs;
            i_BW.Write(i_TempLong4);
            i_BW.Write((bool)in_pObject.bpHResultPtr);
            if (in_pObject.bpHResultPtr)
            {
                i_BW.Write(in_pObject.pHResult);
            } // End if()
            // The resource name and then the source file name each get an int length prefix that
            // includes the terminator, followed by their ASCII bytes and a 0.
            i_BW.Write((int)(System.Text.Encoding.ASCII.GetByteCount(in_pObject.pSrcResource) + 1));
            i_BW.Write((byte[])System.Text.Encoding.ASCII.GetBytes(in_pObject.pSrcResource + "\0"));
            i_BW.Write((int)(System.Text.Encoding.ASCII.GetByteCount(in_pObject.pSrcFileName) + 1));
            i_BW.Write((byte[])System.Text.Encoding.ASCII.GetBytes(in_pObject.pSrcFileName + "\0"));
            i_BW.Write((bool)in_pObject.bpDefinesPtr);
            if (in_pObject.bpDefinesPtr)
            {
                EncodeD3D_SHADER_MACRO( i_BW, in_pObject.pDefines);
            } // End if()
            i_BW.Write(in_pObject.pInclude);
            i_BW.Write((int)(System.Text.Encoding.ASCII.GetByteCount(in_pObject.pFunctionName) + 1));
            i_BW.Write((byte[])System.Text.Encoding.ASCII.GetBytes(in_pObject.pFunctionName + "\0"));
            i_BW.Write((int)(System.Text.Encoding.ASCII.GetByteCount(in_pObject.pProfile) + 1));
            i_BW.Write((byte[])System.Text.Encoding.ASCII.GetBytes(in_pObject.pProfile + "\0"));
            i_BW.Write(in_pObject.Flags1);
            i_BW.Write(in_pObject.Flags2);
            return i_Data;
        } // End EncodeEXPORT_D3DX10COMPILEFROMRESOURCEA()

        /// <summary>
        /// Writes the same order as the A encoder, but the two source strings are UTF-16, which the
        /// W loader expects because it passes true for them.
        /// </summary>
        static public byte[] EncodeEXPORT_D3DX10COMPILEFROMRESOURCEW(EXPORT_D3DX10COMPILEFROMRESOURCEW in_pObject)
        {
            byte[] i_Data = new byte[in_pObject.EncodeSize];
            MemoryStream i_MS = new MemoryStream(i_Data, 0, i_Data.Length);
            BinaryWriter i_BW = new BinaryWriter(i_MS);
            ulong i_TempLong = in_pObject.ParentId;
            i_BW.Write(i_TempLong);
            i_BW.Write(in_pObject.Return);
            i_BW.Write(in_pObject.hSrcModule);
            ulong i_TempLong2 = in_pObject.pPump;
            i_BW.Write(i_TempLong2);
            ulong i_TempLong3 = in_pObject.ppShader;
            i_BW.Write(i_TempLong3);
            ulong i_TempLong4 = in_pObject.ppErrorMsgs;
            i_BW.Write(i_TempLong4);
            i_BW.Write((bool)in_pObject.bpHResultPtr);
            if (in_pObject.bpHResultPtr)
            {
                i_BW.Write(in_pObject.pHResult);
            } // End if()
            // For UTF-16, GetByteCount gives two bytes per code unit, and the prefix adds 2 for
            // the terminator: "fx" gives 4 + 2 = 6, and GetBytes("fx\0") yields those 6 bytes with
            // no byte-order mark.
            i_BW.Write((int)(System.Text.Encoding.Unicode.GetByteCount(in_pObject.pSrcResource) + 2));
            i_BW.Write((byte[])System.Text.Encoding.Unicode.GetBytes(in_pObject.pSrcResource + "\0"));
            i_BW.Write((int)(System.Text.Encoding.Unicode.GetByteCount(in_pObject.pSrcFileName) + 2));
            i_BW.Write((byte[])System.Text.Encoding.Unicode.GetBytes(in_pObject.pSrcFileName + "\0"));
            i_BW.Write((bool)in_pObject.bpDefinesPtr);
            if (in_pObject.bpDefinesPtr)
            {
                EncodeD3D_SHADER_MACRO( i_BW, in_pObject.pDefines);
            } // End if()
            i_BW.Write(in_pObject.pInclude);
            // The function name and profile remain ASCII with a one-byte terminator, even in this
            // W record, matching the false flags in the W loader.
            i_BW.Write((int)(System.Text.Encoding.ASCII.GetByteCount(in_pObject.pFunctionName) + 1));
            i_BW.Write((byte[])System.Text.Encoding.ASCII.GetBytes(in_pObject.pFunctionName + "\0"));
            i_BW.Write((int)(System.Text.Encoding.ASCII.GetByteCount(in_pObject.pProfile) + 1));
            i_BW.Write((byte[])System.Text.Encoding.ASCII.GetBytes(in_pObject.pProfile + "\0"));
            i_BW.Write(in_pObject.Flags1);
            i_BW.Write(in_pObject.Flags2);
            return i_Data;
        } // End EncodeEXPORT_D3DX10COMPILEFROMRESOURCEW()

        /// <summary>
        /// This record has no HRESULT flag. ppProcessor follows the file name, and ppCompiledShader
        /// and ppErrorBuffer are written last, after Flags1 and Flags2, as the loader expects.
        /// </summary>
        static public byte[] EncodeEXPORT_D3DX10CREATEASYNCCOMPILERPROCESSOR(EXPORT_D3DX10CREATEASYNCCOMPILERPROCESSOR in_pObject)
        {
            byte[] i_Data = new byte[in_pObject.EncodeSize];
            MemoryStream i_MS = new MemoryStream(i_Data, 0, i_Data.Length);
            BinaryWriter i_BW = new BinaryWriter(i_MS);
            ulong i_TempLong = in_pObject.ParentId;
            i_BW.Write(i_TempLong);
            i_BW.Write(in_pObject.Return);
            i_BW.Write((int)(System.Text.Encoding.ASCII.GetByteCount(in_pObject.pFileName) + 1));
            i_BW.Write((byte[])System.Text.Encoding.ASCII.GetBytes(in_pObject.pFileName + "\0"));
            ulong i_TempLong2 = in_pObject.ppProcessor;
            i_BW.Write(i_TempLong2);
            i_BW.Write((bool)in_pObject.bpDefinesPtr);
            if (in_pObject.bpDefinesPtr)
            {
                EncodeD3D_SHADER_MACRO( i_BW, in_pObject.pDefines);
            } // End if()
            i_BW.Write(in_pObject.pInclude);
            i_BW.Write((int)(System.Text.Encoding.ASCII.GetByteCount(in_pObject.pFunctionName) + 1));
            i_BW.Write((byte[])System.Text.Encoding.ASCII.GetBytes(in_pObject.pFunctionName + "\0"));
            i_BW.Write((int)(System.Text.Encoding.ASCII.GetByteCount(in_pObject.pProfile) + 1));
            i_BW.Write((byte[])System.Text.Encoding.ASCII.GetBytes(in_pObject.pProfile + "\0"));
            i_BW.Write(in_pObject.Flags1);
            i_BW.Write(in_pObject.Flags2);
            ulong i_TempLong3 = in_pObject.ppCompiledShader;
            i_BW.Write(i_TempLong3);
            ulong i_TempLong4 = in_pObject.ppErrorBuffer;
            i_BW.Write(i_TempLong4);
            return i_Data;
        } // End EncodeEXPORT_D3DX10CREATEASYNCCOMPILERPROCESSOR()

        /// <summary>
        /// The profile is the only string after pInclude. The record then ends with Flags, FXFlags
        /// and three 64-bit values in loader order: pDevice, pPool, ppErrorBuffer.
        /// </summary>
        static public byte[] EncodeEXPORT_D3DX10CREATEASYNCEFFECTCREATEPROCESSOR(EXPORT_D3DX10CREATEASYNCEFFECTCREATEPROCESSOR in_pObject)
        {
            byte[] i_Data = new byte[in_pObject.EncodeSize];
            MemoryStream i_MS = new MemoryStream(i_Data, 0, i_Data.Length);
            BinaryWriter i_BW = new BinaryWriter(i_MS);
            ulong i_TempLong = in_pObject.ParentId;
            i_BW.Write(i_TempLong);
            i_BW.Write(in_pObject.Return);
            i_BW.Write((int)(System.Text.Encoding.ASCII.GetByteCount(in_pObject.pFileName) + 1));
            i_BW.Write((byte[])System.Text.Encoding.ASCII.GetBytes(in_pObject.pFileName + "\0"));
            ulong i_TempLong2 = in_pObject.ppProcessor;
            i_BW.Write(i_TempLong2);
            i_BW.Write((bool)in_pObject.bpDefinesPtr);
            if (in_pObject.bpDefinesPtr)
            {
                EncodeD3D_SHADER_MACRO( i_BW, in_pObject.pDefines);
            } // End if()
            i_BW.Write(in_pObject.pInclude);
            i_BW.Write((int)(System.Text.Encoding.ASCII.GetByteCount(in_pObject.pProfile) + 1));
            i_BW.Write((byte[])System.Text.Encoding.ASCII.GetBytes(in_pObject.pProfile + "\0"));
            i_BW.Write(in_pObject.Flags);
            i_BW.Write(in_pObject.FXFlags);
            // Each of the three trailing values is widened to 8 bytes. Their order has to stay
            // pDevice, pPool, ppErrorBuffer to match the loader's reads.
            ulong i_TempLong3 = in_pObject.pDevice;
            i_BW.Write(i_TempLong3);
            ulong i_TempLong4 = in_pObject.pPool;
            i_BW.Write(i_TempLong4);
            ulong i_TempLong5 = in_pObject.ppErrorBuffer;
            i_BW.Write(i_TempLong5);
            return i_Data;
        } // End EncodeEXPORT_D3DX10CREATEASYNCEFFECTCREATEPROCESSOR()

        /// <summary>
        /// Unlike the effect-create encoder, this writes no pPool and puts ppProcessor last, after
        /// ppErrorBuffer, to match its own loader.
        /// </summary>
        static public byte[] EncodeEXPORT_D3DX10CREATEASYNCEFFECTPOOLCREATEPROCESSOR(EXPORT_D3DX10CREATEASYNCEFFECTPOOLCREATEPROCESSOR in_pObject)
        {
            byte[] i_Data = new byte[in_pObject.EncodeSize];
            MemoryStream i_MS = new MemoryStream(i_Data, 0, i_Data.Length);
            BinaryWriter i_BW = new BinaryWriter(i_MS);
            ulong i_TempLong = in_pObject.ParentId;
            i_BW.Write(i_TempLong);
            i_BW.Write(in_pObject.Return);
            i_BW.Write((int)(System.Text.Encoding.ASCII.GetByteCount(in_pObject.pFileName) + 1));
            i_BW.Write((byte[])System.Text.Encoding.ASCII.GetBytes(in_pObject.pFileName + "\0"));
            i_BW.Write((bool)in_pObject.bpDefinesPtr);
            if (in_pObject.bpDefinesPtr)
            {
                EncodeD3D_SHADER_MACRO( i_BW, in_pObject.pDefines);
            } // End if()
            i_BW.Write(in_pObject.pInclude);
            i_BW.Write((int)(System.Text.Encoding.ASCII.GetByteCount(in_pObject.pProfile) + 1));
            i_BW.Write((byte[])System.Text.Encoding.ASCII.GetBytes(in_pObject.pProfile + "\0"));
            i_BW.Write(in_pObject.Flags);
            i_BW.Write(in_pObject.FXFlags);
            ulong i_TempLong2 = in_pObject.pDevice;
            i_BW.Write(i_TempLong2);
            ulong i_TempLong3 = in_pObject.ppErrorBuffer;
            i_BW.Write(i_TempLong3);
            ulong i_TempLong4 = in_pObject.ppProcessor;
            i_BW.Write(i_TempLong4);
            return i_Data;
        } // End EncodeEXPORT_D3DX10CREATEASYNCEFFECTPOOLCREATEPROCESSOR()

        /// <summary>
        /// Writes id, Return, the ASCII file name with its length prefix and terminator, and then
        /// ppDataLoader widened to 8 bytes.
        /// </summary>
        static public byte[] EncodeEXPORT_D3DX10CREATEASYNCFILELOADERA(EXPORT_D3DX10CREATEASYNCFILELOADERA in_pObject)
        {
            byte[] i_Data = new byte[in_pObject.EncodeSize];
            MemoryStream i_MS = new MemoryStream(i_Data, 0, i_Data.Length);
            BinaryWriter i_BW = new BinaryWriter(i_MS);
            ulong i_TempLong = in_pObject.ParentId;
            i_BW.Write(i_TempLong);
            i_BW.Write(in_pObject.Return);
            i_BW.Write((int)(System.Text.Encoding.ASCII.GetByteCount(in_pObject.pFileName) + 1));
            i_BW.Write((byte[])System.Text.Encoding.ASCII.GetBytes(in_pObject.pFileName + "\0"));
            ulong i_TempLong2 = in_pObject.ppDataLoader;
            i_BW.Write(i_TempLong2);
            return i_Data;
        } // End EncodeEXPORT_D3DX10CREATEASYNCFILELOADERA()

        /// <summary>
        /// Writes the same fields as the A file loader, but the file name is UTF-16 with a two-byte
        /// terminator.
        /// </summary>
        static public byte[] EncodeEXPORT_D3DX10CREATEASYNCFILELOADERW(EXPORT_D3DX10CREATEASYNCFILELOADERW in_pObject)
        {
            byte[] i_Data = new byte[in_pObject.EncodeSize];
            MemoryStream i_MS = new MemoryStream(i_Data, 0, i_Data.Length);
            BinaryWriter i_BW = new BinaryWriter(i_MS);
            ulong i_TempLong = in_pObject.ParentId;
            i_BW.Write(i_TempLong);
            i_BW.Write(in_pObject.Return);
            // The prefix is the UTF-16 byte count plus 2, so "a.fx" gives 8 + 2 = 10 bytes.
            i_BW.Write((int)(System.Text.Encoding.Unicode.GetByteCount(in_pObject.pFileName) + 2));
            i_BW.Write((byte[])System.Text.Encoding.Unicode.GetBytes(in_pObject.pFileName + "\0"));
            ulong i_TempLong2 = in_pObject.ppDataLoader;
            i_BW.Write(i_TempLong2);
            return i_Data;
        } // End EncodeEXPORT_D3DX10CREATEASYNCFILELOADERW()

        /// <summary>
        /// cbData is written on every call, but the data array follows only when bpDataPtr is true.
        /// With the flag false, the record goes straight from the flag byte to ppDataLoader.
        /// </summary>
        static public byte[] EncodeEXPORT_D3DX10CREATEASYNCMEMORYLOADER(EXPORT_D3DX10CREATEASYNCMEMORYLOADER in_pObject)
        {
            uint i_Index = 0;
            byte[] i_Data = new byte[in_pObject.EncodeSize];
            MemoryStream i_MS = new MemoryStream(i_Data, 0, i_Data.Length);
            BinaryWriter i_BW = new BinaryWriter(i_MS);
            ulong i_TempLong = in_pObject.ParentId;
            i_BW.Write(i_TempLong);
            i_BW.Write(in_pObject.Return);
            i_BW.Write(in_pObject.cbData);
            i_BW.Write((bool)in_pObject.bpDataPtr);
            if (in_pObject.bpDataPtr)
            {
                // cbData 16 writes 2 elements, the same count the loader will allocate from the
                // same cbData.
                i_Index = (uint)in_pObject.cbData / 8;
                EncodeArray( i_BW, in_pObject.pData, i_Index);
            } // End if()
            ulong i_TempLong2 = in_pObject.ppDataLoader;
            i_BW.Write(i_TempLong2);
            return i_Data;
        } // End EncodeEXPORT_D3DX10CREATEASYNCMEMORYLOADER()

        /// <summary>
        /// Writes the module handle directly from its field, then the ASCII resource name with its
        /// length prefix and terminator, then ppDataLoader as 8 bytes.
        /// </summary>
        static public byte[] EncodeEXPORT_D3DX10CREATEASYNCRESOURCELOADERA(EXPORT_D3DX10CREATEASYNCRESOURCELOADERA in_pObject)
        {
            byte[] i_Data = new byte[in_pObject.EncodeSize];
            MemoryStream i_MS = new MemoryStream(i_Data, 0, i_Data.Length);
            BinaryWriter i_BW = new BinaryWriter(i_MS);
            ulong i_TempLong = in_pObject.ParentId;
            i_BW.Write(i_TempLong);
            i_BW.Write(in_pObject.Return);
            i_BW.Write(in_pObject.hSrcModule);
            i_BW.Write((int)(System.Text.Encoding.ASCII.GetByteCount(in_pObject.pSrcResource) + 1));
            i_BW.Write((byte[])System.Text.Encoding.ASCII.GetBytes(in_pObject.pSrcResource + "\0"));
            ulong i_TempLong2 = in_pObject.ppDataLoader;
            i_BW.Write(i_TempLong2);
            return i_Data;
        } // End EncodeEXPORT_D3DX10CREATEASYNCRESOURCELOADERA()

        /// <summary>
        /// Writes the same fields as the A resource loader, but the resource name is encoded as
        /// UTF-16.
        /// </summary>
        static public byte[] EncodeEXPORT_D3DX10CREATEASYNCRESOURCELOADERW(EXPORT_D3DX10CREATEASYNCRESOURCELOADERW in_pObject)
        {
            byte[] i_Data = new byte[in_pObject.EncodeSize];
            MemoryStream i_MS = new MemoryStream(i_Data, 0, i_Data.Length);
            BinaryWriter i_BW = new BinaryWriter(i_MS);
            ulong i_TempLong = in_pObject.ParentId;
            i_BW.Write(i_TempLong);
            i_BW.Write(in_pObject.Return);
            i_BW.Write(in_pObject.hSrcModule);
            // The length prefix is two bytes per UTF-16 code unit plus 2 for the terminator,
            // matching the bytes GetBytes produces for the name plus "\0".
            i_BW.Write((int)(System.Text.Encoding.Unicode.GetByteCount(in_pObject.pSrcResource) + 2));
            i_BW.Write((byte[])System.Text.Encoding.Unicode.GetBytes(in_pObject.pSrcResource + "\0"));
            ulong i_TempLong2 = in_pObject.ppDataLoader;
            i_BW.Write(i_TempLong2);
            return i_Data;
        } // End EncodeEXPORT_D3DX10CREATEASYNCRESOURCELOADERW()
        #endregion // End [ ENCODING METHODS ]

    } // End Class DX10PayloadLoader
} // End Database.Liaisons.DX10
