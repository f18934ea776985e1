using System;
using System.IO;


namespace Database.Liaisons.DX11
{
public partial class DX11PayloadLoader
{
    /// \remarks
    /// the following is from D3D11Device.h
    /// The following two values aren't API exposed but indicate constant buffer
    /// slot sizes.  D3D API has no knowledge of constant buffers types, instead
    /// it only knows of slots and variables.  The program database (PDB) file
    /// associated with the DLL containing the encapsulated render code is the
    /// only place where a mapping exists from variable name to index into the
    /// slot.
   

    public const uint D3D11_COMMONSHADER_CONSTANT_BUFFER_API_SLOT_COUNT = 14;

   
    /// <summary>
    /// Writes a state block as a fixed-layout record in one pass, in the exact field order a reader
    /// must follow. Every slot array is written at its full fixed length, never at the bound count,
    /// so the record size never depends on how many slots are in use. The buffer is sized from
    /// EncodeSize, so that value must match the bytes written below; writing past it makes the
    /// MemoryStream throw, and writing less leaves trailing zero bytes.
    /// </summary>
    public static byte[] EncodeStateBlockD3D11(DX11PayloadLoader.StateBlockD3D11 in_pObject)
    {
        // The MemoryStream wraps this array and cannot grow, so the array is both the write target
        // and the return value.
        byte[] pdata = new byte[in_pObject.EncodeSize];
        uint numelems = 0;

        MemoryStream pMS = new MemoryStream(pdata, 0, pdata.Length);
        BinaryWriter pBW = new BinaryWriter(pMS);

        // BEGIN ENCODING.  Types get converted to 64-bits 
        // and any number of entries in arrays that are unused are clipped
        // out

        // encode DirtyFlags [type BitmapType, number of unused entries 32]
        numelems = 32;

        // DirtyFlags goes first; moving any field changes the offset of every field after it.
        EncodeArray(pBW, in_pObject.DirtyFlags, numelems);

        // encode IndexBufferID [type TYPE_GENERICID, number of unused entries 1]
        ulong IndexBufferID_encode = (ulong)(in_pObject.IndexBufferID);
        // Object IDs are widened to 64 bits on disk even though the in-memory ID is narrower, so a
        // reader takes 8 bytes for each ID.
        pBW.Write(IndexBufferID_encode);

        // encode Format [type TYPE_DXGIFORMAT, number of unused entries 1]
        pBW.Write(in_pObject.Format);

        // encode Offset [type TYPE_UINT32, number of unused entries 1]
        pBW.Write(in_pObject.Offset);

        // encode InputLayoutID [type TYPE_GENERICID, number of unused entries 1]
        ulong InputLayoutID_encode = (ulong)(in_pObject.InputLayoutID);
        pBW.Write(InputLayoutID_encode);

        // encode PrimitiveTopology [type TYPE_UINT32, number of unused entries 1]
        pBW.Write(in_pObject.PrimitiveTopology);

        // encode VertexBufferIDs [type TYPE_GENERIC_ID, number of unused entries 32]
        numelems = 32;
        // The 64-bit copy is allocated at the full slot count; slots with no matching source
        // element keep the default of zero.
        ulong[] VertexBufferIDs_encode = new ulong[numelems];
        DX11PayloadLoader.CopyArray32to64(in_pObject.VertexBufferIDs, ref VertexBufferIDs_encode, numelems);
        EncodeArray(pBW, VertexBufferIDs_encode, numelems);

        // encode VertexBufferStrides [type TYPE_UINT32, number of unused entries 32]
        numelems = 32;
        EncodeArray(pBW, in_pObject.VertexBufferStrides, numelems);

        // encode VertexBufferOffsets [type TYPE_UINT32, number of unused entries 32]
        numelems = 32;
        EncodeArray(pBW, in_pObject.VertexBufferOffsets, numelems);

        // encode VertexShaderConstantBuffersIDs [type TYPE_GENERICID, number of unused entries 14]
        numelems = D3D11_COMMONSHADER_CONSTANT_BUFFER_API_SLOT_COUNT;
        ulong[] VertexShaderConstantBuffersIDs_encode = new ulong[numelems];
        DX11PayloadLoader.CopyArray32to64(in_pObject.VertexShaderConstantBuffersIDs, ref VertexShaderConstantBuffersIDs_encode, numelems);
        EncodeArray(pBW, VertexShaderConstantBuffersIDs_encode, numelems);

        // encode VertexShaderSamplerStateIDs [type TYPE_GENERICID, number of unused entries 16]
        numelems = 16;
        ulong[] VertexShaderSamplerStateIDs_encode = new ulong[numelems];
        DX11PayloadLoader.CopyArray32to64(in_pObject.VertexShaderSamplerStateIDs, ref VertexShaderSamplerStateIDs_encode, numelems);
        EncodeArray(pBW, VertexShaderSamplerStateIDs_encode, numelems);

        // encode VertexShaderID [type TYPE_GENERICID, number of unused entries 1]
        ulong VertexShaderID_encode = (ulong)(in_pObject.VertexShaderID);
        pBW.Write(VertexShaderID_encode);

        // encode VertexShaderResourceIDs [type TYPE_GENERIC_ID, number of unused entries 128]
        numelems = 128;
        ulong[] VertexShaderResourceIDs_encode = new ulong[numelems];
        DX11PayloadLoader.CopyArray32to64(in_pObject.VertexShaderResourceIDs, ref VertexShaderResourceIDs_encode, numelems);
        EncodeArray(pBW, VertexShaderResourceIDs_encode, numelems);

        // encode VertexShaderClassInstanceIDs [type TYPE_GENERIC_ID, number of unused entries 256]
        numelems = 256;
        ulong[] VertexShaderClassInstanceIDs_encode = new ulong[numelems];
        DX11PayloadLoader.CopyArray32to64(in_pObject.VertexShaderClassInstanceIDs, ref VertexShaderClassInstanceIDs_encode, numelems);
        EncodeArray(pBW, VertexShaderClassInstanceIDs_encode, numelems);

        // encode VertexShaderNumClassInstances [type TYPE_UINT32, number of unused entries 1]
        pBW.Write(in_pObject.VertexShaderNumClassInstances);

        // encode HullShaderConstantBuffersIDs [type TYPE_GENERICID, number of unused entries 14]
        numelems = D3D11_COMMONSHADER_CONSTANT_BUFFER_API_SLOT_COUNT;
        ulong[] HullShaderConstantBuffersIDs_encode = new ulong[numelems];
        DX11PayloadLoader.CopyArray32to64(in_pObject.HullShaderConstantBuffersIDs, ref HullShaderConstantBuffersIDs_encode, numelems);
        EncodeArray(pBW, HullShaderConstantBuffersIDs_encode, numelems);

        // encode HullShaderSamplerStateIDs [type TYPE_GENERICID, number of unused entries 16]
        numelems = 16;
        ulong[] HullShaderSamplerStateIDs_encode = new ulong[numelems];
        DX11PayloadLoader.CopyArray32to64(in_pObject.HullShaderSamplerStateIDs, ref HullShaderSamplerStateIDs_encode, numelems);
        EncodeArray(pBW, HullShaderSamplerStateIDs_encode, numelems);

        // encode HullShaderID [type TYPE_GENERICID, number of unused entries 1]
        ulong HullShaderID_encode = (ulong)(in_pObject.HullShaderID);
        pBW.Write(HullShaderID_encode);

        // encode HullShaderResourceIDs [type TYPE_GENERIC_ID, number of unused entries 128]
        numelems = 128;
        ulong[] HullShaderResourceIDs_encode = new ulong[numelems];
        DX11PayloadLoader.CopyArray32to64(in_pObject.HullShaderResourceIDs, ref HullShaderResourceIDs_encode, numelems);
        EncodeArray(pBW, HullShaderResourceIDs_encode, numelems);

        // encode HullShaderClassInstanceIDs [type TYPE_GENERIC_ID, number of unused entries 256]
        numelems = 256;
        ulong[] HullShaderClassInstanceIDs_encode = new ulong[numelems];
        DX11PayloadLoader.CopyArray32to64(in_pObject.HullShaderClassInstanceIDs, ref HullShaderClassInstanceIDs_encode, numelems);
        EncodeArray(pBW, HullShaderClassInstanceIDs_encode, numelems);

        // encode HullShaderNumClassInstances [type TYPE_UINT32, number of unused entries 1]
        pBW.Write(in_pObject.HullShaderNumClassInstances);

        // encode DomainShaderConstantBuffersIDs [type TYPE_GENERICID, number of unused entries 14]
        numelems = D3D11_COMMONSHADER_CONSTANT_BUFFER_API_SLOT_COUNT;
        ulong[] DomainShaderConstantBuffersIDs_encode = new ulong[numelems];
        DX11PayloadLoader.CopyArray32to64(in_pObject.DomainShaderConstantBuffersIDs, ref DomainShaderConstantBuffersIDs_encode, numelems);
        EncodeArray(pBW, DomainShaderConstantBuffersIDs_encode, numelems);

        // encode DomainShaderSamplerStateIDs [type TYPE_GENERICID, number of unused entries 16]
        numelems = 16;
        ulong[] DomainShaderSamplerStateIDs_encode = new ulong[numelems];
        DX11PayloadLoader.CopyArray32to64(in_pObject.DomainShaderSamplerStateIDs, ref DomainShaderSamplerStateIDs_encode, numelems);
        EncodeArray(pBW, DomainShaderSamplerStateIDs_encode, numelems);

        // encode DomainShaderID [type TYPE_GENERICID, number of unused entries 1]
        ulong DomainShaderID_encode = (ulong)(in_pObject.DomainShaderID);
        pBW.Write(DomainShaderID_encode);

        // encode DomainShaderResourceIDs [type TYPE_GENERIC_ID, number of unused entries 128]
        numelems = 128;
        ulong[] DomainShaderResourceIDs_encode = new ulong[numelems];
        DX11PayloadLoader.CopyArray32to64(in_pObject.DomainShaderResourceIDs, ref DomainShaderResourceIDs_encode, numelems);
        EncodeArray(pBW, DomainShaderResourceIDs_encode, numelems);

        // encode DomainShaderClassInstanceIDs [type TYPE_GENERIC_ID, number of unused entries 256]
        numelems = 256;
        ulong[] DomainShaderClassInstanceIDs_encode = new ulong[numelems];
        DX11PayloadLoader.CopyArray32to64(in_pObject.DomainShaderClassInstanceIDs, ref DomainShaderClassInstanceIDs_encode, numelems);
        EncodeArray(pBW, DomainShaderClassInstanceIDs_encode, numelems);

        // encode DomainShaderNumClassInstances [type TYPE_UINT32, number of unused entries 1]
        pBW.Write(in_pObject.DomainShaderNumClassInstances);

        // encode GeometryShaderConstantBuffersIDs [type TYPE_GENERICID, number of unused entries 14]
        numelems = D3D11_COMMONSHADER_CONSTANT_BUFFER_API_SLOT_COUNT;
        ulong[] GeometryShaderConstantBuffersIDs_encode = new ulong[numelems];
        DX11PayloadLoader.CopyArray32to64(in_pObject.GeometryShaderConstantBuffersIDs, ref GeometryShaderConstantBuffersIDs_encode, numelems);
        EncodeArray(pBW, GeometryShaderConstantBuffersIDs_encode, numelems);

        // encode GeometryShaderSamplerStateIDs [type TYPE_GENERICID, number of unused entries 16]
        numelems = 16;
        ulong[] GeometryShaderSamplerStateIDs_encode = new ulong[numelems];
        DX11PayloadLoader.CopyArray32to64(in_pObject.GeometryShaderSamplerStateIDs, ref GeometryShaderSamplerStateIDs_encode, numelems);
        EncodeArray(pBW, GeometryShaderSamplerStateIDs_encode, numelems);

        // encode GeometryShaderID [type TYPE_GENERICID, number of unused entries 1]
        ulong GeometryShaderID_encode = (ulong)(in_pObject.GeometryShaderID);
        pBW.Write(GeometryShaderID_encode);

        // encode GeometryShaderResourceIDs [type TYPE_GENERIC_ID, number of unused entries 128]
        numelems = 128;
        ulong[] GeometryShaderResourceIDs_encode = new ulong[numelems];
        DX11PayloadLoader.CopyArray32to64(in_pObject.GeometryShaderResourceIDs, ref GeometryShaderResourceIDs_encode, numelems);
        EncodeArray(pBW, GeometryShaderResourceIDs_encode, numelems);

        // encode GeometryShaderClassInstanceIDs [type TYPE_GENERIC_ID, number of unused entries 256]
        numelems = 256;
        ulong[] GeometryShaderClassInstanceIDs_encode = new ulong[numelems];
        DX11PayloadLoader.CopyArray32to64(in_pObject.GeometryShaderClassInstanceIDs, ref GeometryShaderClassInstanceIDs_encode, numelems);
        EncodeArray(pBW, GeometryShaderClassInstanceIDs_encode, numelems);

        // encode GeometryShaderNumClassInstances [type TYPE_UINT32, number of unused entries 1]
        pBW.Write(in_pObject.GeometryShaderNumClassInstances);

        // encode SOTargetIDs [type TYPE_GENERIC_ID, number of unused entries 4]
        numelems = 4;
        ulong[] SOTargetIDs_encode = new ulong[numelems];
        DX11PayloadLoader.CopyArray32to64(in_pObject.SOTargetIDs, ref SOTargetIDs_encode, numelems);
        EncodeArray(pBW, SOTargetIDs_encode, numelems);

        // encode SOTargetOffsets [type TYPE_UINT32, number of unused entries 4]
        numelems = 4;
        EncodeArray(pBW, in_pObject.SOTargetOffsets, numelems);

        // encode SOPrimitiveCount [type TYPE_UINT32, number of unused entries 4]
        numelems = 4;
        EncodeArray(pBW, in_pObject.SOPrimitiveCount, numelems);

        // encode NumSOTargets [type TYPE_UINT32, number of unused entries 1]
        pBW.Write(in_pObject.NumSOTargets);

        // encode ScissorRectsID [type TYPE_GENERICID, number of unused entries 1]
        ulong ScissorRectsID_encode = (ulong)(in_pObject.ScissorRectsID);
        pBW.Write(ScissorRectsID_encode);

        // encode RasterizerStateID [type TYPE_GENERICID, number of unused entries 1]
        ulong RasterizerStateID_encode = (ulong)(in_pObject.RasterizerStateID);
        pBW.Write(RasterizerStateID_encode);

        // encode ViewPortsID [type TYPE_GENERICID, number of unused entries 1]
        ulong ViewPortsID_encode = (ulong)(in_pObject.ViewPortsID);
        pBW.Write(ViewPortsID_encode);

        // encode PixelShaderConstantBuffersIDs [type TYPE_GENERICID, number of unused entries 14]
        numelems = D3D11_COMMONSHADER_CONSTANT_BUFFER_API_SLOT_COUNT;
        ulong[] PixelShaderConstantBuffersIDs_encode = new ulong[numelems];
        DX11PayloadLoader.CopyArray32to64(in_pObject.PixelShaderConstantBuffersIDs, ref PixelShaderConstantBuffersIDs_encode, numelems);
        EncodeArray(pBW, PixelShaderConstantBuffersIDs_encode, numelems);

        // encode PixelShaderSamplerStateIDs [type TYPE_GENERICID, number of unused entries 16]
        numelems = 16;
        ulong[] PixelShaderSamplerStateIDs_encode = new ulong[numelems];
        DX11PayloadLoader.CopyArray32to64(in_pObject.PixelShaderSamplerStateIDs, ref PixelShaderSamplerStateIDs_encode, numelems);
        EncodeArray(pBW, PixelShaderSamplerStateIDs_encode, numelems);

        // encode PixelShaderID [type TYPE_GENERICID, number of unused entries 1]
        ulong PixelShaderID_encode = (ulong)(in_pObject.PixelShaderID);
        pBW.Write(PixelShaderID_encode);

        // encode PixelShaderResourceIDs [type TYPE_GENERIC_ID, number of unused entries 128]
        numelems = 128;
        ulong[] PixelShaderResourceIDs_encode = new ulong[numelems];
        DX11PayloadLoader.CopyArray32to64(in_pObject.PixelShaderResourceIDs, ref PixelShaderResourceIDs_encode, numelems);
        EncodeArray(pBW, PixelShaderResourceIDs_encode, numelems);

        // encode PixelShaderClassInstanceIDs [type TYPE_GENERIC_ID, number of unused entries 256]
        numelems = 256;
        ulong[] PixelShaderClassInstanceIDs_encode = new ulong[numelems];
        DX11PayloadLoader.CopyArray32to64(in_pObject.PixelShaderClassInstanceIDs, ref PixelShaderClassInstanceIDs_encode, numelems);
        EncodeArray(pBW, PixelShaderClassInstanceIDs_encode, numelems);

        // encode PixelShaderNumClassInstances [type TYPE_UINT32, number of unused entries 1]
        pBW.Write(in_pObject.PixelShaderNumClassInstances);

        // encode BlendStateID [type TYPE_GENERICID, number of unused entries 1]
        ulong BlendStateID_encode = (ulong)(in_pObject.BlendStateID);
        pBW.Write(BlendStateID_encode);

        // encode BlendFactor [type TYPE_FLOAT, number of unused entries 4]
        numelems = 4;
        // BlendFactor stays four floats; unlike IDs, it is not widened.
        EncodeArray(pBW, in_pObject.BlendFactor, numelems);

        // encode SampleMask [type TYPE_UINT32, number of unused entries 1]
        pBW.Write(in_pObject.SampleMask);

        // encode DepthStencilStateID [type TYPE_GENERICID, number of unused entries 1]
        ulong DepthStencilStateID_encode = (ulong)(in_pObject.DepthStencilStateID);
        pBW.Write(DepthStencilStateID_encode);

        // encode StencilRef [type TYPE_UINT32, number of unused entries 1]
        pBW.Write(in_pObject.StencilRef);

        // encode RenderTargetandUAVViewsIDs [type TYPE_GENERIC_ID, number of unused entries 8]
        numelems = 8;
        ulong[] RenderTargetandUAVViewsIDs_encode = new ulong[numelems];
        DX11PayloadLoader.CopyArray32to64(in_pObject.RenderTargetandUAVViewsIDs, ref RenderTargetandUAVViewsIDs_encode, numelems);
        EncodeArray(pBW, RenderTargetandUAVViewsIDs_encode, numelems);

        // encode UAVStartSlot [type TYPE_UINT32, number of unused entries 1]
        pBW.Write(in_pObject.UAVStartSlot);

        // encode DepthStencilViewID [type TYPE_GENERICID, number of unused entries 1]
        ulong DepthStencilViewID_encode = (ulong)(in_pObject.DepthStencilViewID);
        pBW.Write(DepthStencilViewID_encode);

        // encode UAVInitialCounts [type TYPE_UINT32, number of unused entries 8]
        numelems = 8;
        EncodeArray(pBW, in_pObject.UAVInitialCounts, numelems);

        // encode NumRTViews [type TYPE_UINT32, number of unused entries 1]
        pBW.Write(in_pObject.NumRTViews);

        // encode ComputeShaderConstantBuffersIDs [type TYPE_GENERICID, number of unused entries 14]
        numelems = D3D11_COMMONSHADER_CONSTANT_BUFFER_API_SLOT_COUNT;
        ulong[] ComputeShaderConstantBuffersIDs_encode = new ulong[numelems];
        DX11PayloadLoader.CopyArray32to64(in_pObject.ComputeShaderConstantBuffersIDs, ref ComputeShaderConstantBuffersIDs_encode, numelems);
        EncodeArray(pBW, ComputeShaderConstantBuffersIDs_encode, numelems);

        // encode ComputeShaderSamplerStateIDs [type TYPE_GENERICID, number of unused entries 16]
        numelems = 16;
        ulong[] ComputeShaderSamplerStateIDs_encode = new ulong[numelems];
        DX11PayloadLoader.CopyArray32to64(in_pObject.ComputeShaderSamplerStateIDs, ref ComputeShaderSamplerStateIDs_encode, numelems);
        EncodeArray(pBW, ComputeShaderSamplerStateIDs_encode, numelems);

        // encode ComputeShaderID [type TYPE_GENERICID, number of unused entries 1]
        ulong ComputeShaderID_encode = (ulong)(in_pObject.ComputeShaderID);
        pBW.Write(ComputeShaderID_encode);

        // encode ComputeShaderResourceIDs [type TYPE_GENERIC_ID, number of unused entries 128]
        numelems = 128;
        ulong[] ComputeShaderResourceIDs_encode = new ulong[numelems];
        DX11PayloadLoader.CopyArray32to64(in_pObject.ComputeShaderResourceIDs, ref ComputeShaderResourceIDs_encode, numelems);
        EncodeArray(pBW, ComputeShaderResourceIDs_encode, numelems);

        // encode ComputeShaderClassInstanceIDs [type TYPE_GENERIC_ID, number of unused entries 256]
        numelems = 256;
        ulong[] ComputeShaderClassInstanceIDs_encode = new ulong[numelems];
        DX11PayloadLoader.CopyArray32to64(in_pObject.ComputeShaderClassInstanceIDs, ref ComputeShaderClassInstanceIDs_encode, numelems);
        EncodeArray(pBW, ComputeShaderClassInstanceIDs_encode, numelems);

        // encode ComputeShaderNumClassInstances [type TYPE_UINT32, number of unused entries 1]
        pBW.Write(in_pObject.ComputeShaderNumClassInstances);

        // encode ComputeShaderNumUAVs [type TYPE_UINT32, number of unused entries 1]
        pBW.Write(in_pObject.ComputeShaderNumUAVs);

        // encode ComputeShaderStartSlot [type TYPE_UINT32, number of unused entries 1]
        pBW.Write(in_pObject.ComputeShaderStartSlot);

        // encode ComputeShaderUnorderedAccessViewIDs [type TYPE_GENERIC_ID, number of unused entries 8]
        numelems = 8;
        ulong[] ComputeShaderUnorderedAccessViewIDs_encode = new ulong[numelems];
        DX11PayloadLoader.CopyArray32to64(in_pObject.ComputeShaderUnorderedAccessViewIDs, ref ComputeShaderUnorderedAccessViewIDs_encode, numelems);
        EncodeArray(pBW, ComputeShaderUnorderedAccessViewIDs_encode, numelems);

        // encode ComputeShaderpUAVInitialCount [type TYPE_UINT32, number of unused entries 8]
        numelems = 8;
        EncodeArray(pBW, in_pObject.ComputeShaderpUAVInitialCount, numelems);

        // encode PredicationID [type TYPE_GENERICID, number of unused entries 1]
        ulong PredicationID_encode = (ulong)(in_pObject.PredicationID);
        pBW.Write(PredicationID_encode);

        // encode PredicateValue [type BOOL, number of unused entries 1]
        pBW.Write(in_pObject.PredicateValue);

        // encode ProcessingOptionsFlags [type UInt32, number of unused entries 1]
        pBW.Write(in_pObject.ProcessingOptionsFlags);

        // The MemoryStream and writer are not disposed; the returned array is what holds the data.
        return pdata;
    }


    /// <summary>
    /// Reads a stream-output declaration: an entry count, the entries, a stride count, the strides,
    /// then the rasterized stream. The order must match EncodeStreamOutputDeclData11. A short or
    /// truncated buffer ends in EndOfStreamException rather than partial data.
    /// </summary>
    public static StreamOutputDeclData11 LoadStreamOutputDeclData11(byte[] in_Data)
    {
        uint numelems = 0;

        MemoryStream pMS = new MemoryStream(in_Data, 0, in_Data.Length);
        BinaryReader pBR = new BinaryReader(pMS);

        DX11PayloadLoader.StreamOutputDeclData11 pDataBlock = new DX11PayloadLoader.StreamOutputDeclData11();
        // Each count is read before its array and checked against the bytes that remain, because
        // the array is allocated from a value taken from the data.
        Load(ref pDataBlock.NumElems, pBR);
        numelems = pDataBlock.NumElems;
        // The size floor of one byte per declaration entry is the least any entry can take, so
        // this only rejects counts that cannot fit at all; it stops a forged NumElems from
        // allocating a huge array before any read fails.
        EnsureElementsAvailable(pMS, numelems, 1);

        pDataBlock.SODeclaration = new DX11PayloadLoader.D3D11_SO_DECLARATION_ENTRY[numelems];
        LoadArray(ref pDataBlock.SODeclaration, numelems, pBR);

        Load(ref pDataBlock.NumStrides, pBR);
        numelems = pDataBlock.NumStrides;
        // Strides are uints, so each needs four bytes; 3 strides need 12 bytes left after the
        // count.
        EnsureElementsAvailable(pMS, numelems, sizeof(uint));
        pDataBlock.BufferStrides = new uint[numelems];
        LoadArray(ref pDataBlock.BufferStrides, numelems, pBR);
        Load(ref pDataBlock.RasterizedStream, pBR);

        return pDataBlock;
    }


    /// <summary>
    /// Writes the same layout that LoadStreamOutputDeclData11 reads. Unlike the state block, these
    /// arrays are written at their stated counts, so the record length varies with NumElems and
    /// NumStrides. EncodeSize must agree with that, or the fixed-size stream overflows.
    /// </summary>
    public static byte[] EncodeStreamOutputDeclData11(DX11PayloadLoader.StreamOutputDeclData11 in_pObject)
    {
        byte[] pDataBuf = new byte[in_pObject.EncodeSize];
        uint numelems = 0;

        MemoryStream pMS = new MemoryStream(pDataBuf, 0, pDataBuf.Length);
        BinaryWriter pBW = new BinaryWriter(pMS);

        pBW.Write(in_pObject.NumElems);
        // The count that is written must equal the number of entries encoded, or the reader will
        // misplace every later field.
        numelems = in_pObject.NumElems;
        EncodeArray(pBW, in_pObject.SODeclaration, numelems);

        pBW.Write(in_pObject.NumStrides);
        numelems = in_pObject.NumStrides;
        EncodeArray(pBW, in_pObject.BufferStrides, numelems);

        pBW.Write(in_pObject.RasterizedStream);

        return pDataBuf;
    }


    /// <summary>
    /// Reads a viewport list: a count, then that many viewport records. A count of zero gives an
    /// empty array.
    /// </summary>
    public static ViewPortData11 LoadViewPortData11(byte[] in_Data)
    {
        uint numelems = 0;

        MemoryStream pMS = new MemoryStream(in_Data, 0, in_Data.Length);
        BinaryReader pBR = new BinaryReader(pMS);

        DX11PayloadLoader.ViewPortData11 pDataBlock = new DX11PayloadLoader.ViewPortData11();
        Load(ref pDataBlock.NumElems, pBR);
        numelems = pDataBlock.NumElems;
        // As with stream-output entries, one byte per viewport is a floor rather than the true
        // record size; it keeps a bad count from sizing the array beyond what the buffer could
        // hold.
        EnsureElementsAvailable(pMS, numelems, 1);

        pDataBlock.ViewPorts = new DX11PayloadLoader.D3D11_VIEWPORT[numelems];
        LoadArray(ref pDataBlock.ViewPorts, numelems, pBR);

        return pDataBlock;
    }


    /// <summary>
    /// Writes the count and then exactly that many viewports, the layout LoadViewPortData11
    /// expects.
    /// </summary>
    public static byte[] EncodeViewPortData11(DX11PayloadLoader.ViewPortData11 in_pObject)
    {
        byte[] pDataBuf = new byte[in_pObject.EncodeSize];
        uint numelems = 0;

        MemoryStream pMS = new MemoryStream(pDataBuf, 0, pDataBuf.Length);
        BinaryWriter pBW = new BinaryWriter(pMS);

        pBW.Write(in_pObject.NumElems);
        numelems = in_pObject.NumElems; 
        EncodeArray(pBW, in_pObject.ViewPorts, numelems);

        return pDataBuf;
    }


    /// <summary>
    /// Throws EndOfStreamException when fewer than count times the minimum element size bytes
    /// remain, so an implausible count is rejected before an allocation sized by it.
    /// </summary>
    private static void EnsureElementsAvailable(Stream in_Stream, uint in_Count, long in_MinElemSize)
    {
        // Multiplies in long so a count near uint.MaxValue cannot wrap around and pass the check;
        // e.g. count 1000 with element size 8 needs 8000 bytes left after the current position. It
        // only tests a lower bound, so a passing count can still run short later.
        if ((long)in_Count * in_MinElemSize > in_Stream.Length - in_Stream.Position)
            throw new EndOfStreamException();
    }


    /// \brief wrapper to load any dx11 resource info type.  Use the subtype to
    /// figure out how to convert.

    public static DX11PayloadLoader.Resource LoadResource(DX11PayloadLoader.RESINFO_TYPE in_SubType, byte[] in_data)
    {
        // Each resource subtype maps to exactly one loader. A subtype with no case here gives null
        // rather than an exception, so callers must check for null. A new RESINFO_TYPE value needs
        // a case added here.
        switch (in_SubType)
        {
            case DX11PayloadLoader.RESINFO_TYPE.RESINFO_ID3D11BLENDSTATE:
                return LoadID3D11BlendStateRsc(in_data);
            case DX11PayloadLoader.RESINFO_TYPE.RESINFO_ID3D11BUFFER:
                return LoadID3D11BufferRsc(in_data);
            case DX11PayloadLoader.RESINFO_TYPE.RESINFO_ID3D11CLASSINSTANCE:
                return LoadID3D11ClassInstanceRsc(in_data);
            case DX11PayloadLoader.RESINFO_TYPE.RESINFO_ID3D11CLASSLINKAGE:
                return LoadID3D11ClassLinkageRsc(in_data);
            case DX11PayloadLoader.RESINFO_TYPE.RESINFO_ID3D11COMMANDLIST:
                return LoadID3D11CommandListRsc(in_data);
            case DX11PayloadLoader.RESINFO_TYPE.RESINFO_ID3D11COMPUTESHADER:
                return LoadID3D11ComputeShaderRsc(in_data);
            case DX11PayloadLoader.RESINFO_TYPE.RESINFO_ID3D11DEPTHSTENCILSTATE:
                return LoadID3D11DepthStencilStateRsc(in_data);
            case DX11PayloadLoader.RESINFO_TYPE.RESINFO_ID3D11DEPTHSTENCILVIEW:
                return LoadID3D11DepthStencilViewRsc(in_data);
            // DEVICECONTEXT1 and DEVICECONTEXT are separate subtypes with separate loaders; each
            // is matched exactly, so their order here has no effect.
            case DX11PayloadLoader.RESINFO_TYPE.RESINFO_ID3D11DEVICECONTEXT1:
                return LoadID3D11DeviceContext1Rsc(in_data);
            case DX11PayloadLoader.RESINFO_TYPE.RESINFO_ID3D11DEVICECONTEXT:
                return LoadID3D11DeviceContextRsc(in_data);
            case DX11PayloadLoader.RESINFO_TYPE.RESINFO_ID3D11DEVICE:
                return LoadID3D11DeviceRsc(in_data);
            case DX11PayloadLoader.RESINFO_TYPE.RESINFO_ID3D11DOMAINSHADER:
                return LoadID3D11DomainShaderRsc(in_data);
            case DX11PayloadLoader.RESINFO_TYPE.RESINFO_ID3D11EFFECT:
                return LoadID3D11EffectRsc(in_data);
            case DX11PayloadLoader.RESINFO_TYPE.RESINFO_ID3D11FRAMEBUFFER:
                return LoadID3D11FrameBufferRsc(in_data);
            case DX11PayloadLoader.RESINFO_TYPE.RESINFO_ID3D11GEOMETRYSHADER:
                return LoadID3D11GeometryShaderRsc(in_data);
            case DX11PayloadLoader.RESINFO_TYPE.RESINFO_ID3D11HULLSHADER:
                return LoadID3D11HullShaderRsc(in_data);
            case DX11PayloadLoader.RESINFO_TYPE.RESINFO_ID3D11INPUTLAYOUT:
                return LoadID3D11InputLayoutRsc(in_data);
            case DX11PayloadLoader.RESINFO_TYPE.RESINFO_ID3D11PIXELSHADER:
                return LoadID3D11PixelShaderRsc(in_data);
            case DX11PayloadLoader.RESINFO_TYPE.RESINFO_ID3D11PREDICATE:
                return LoadID3D11PredicateRsc(in_data);
            case DX11PayloadLoader.RESINFO_TYPE.RESINFO_ID3D11RASTERIZERSTATE:
                return LoadID3D11RasterizerStateRsc(in_data);
            case DX11PayloadLoader.RESINFO_TYPE.RESINFO_ID3D11RENDERTARGETVIEW:
                return LoadID3D11RenderTargetViewRsc(in_data);
            case DX11PayloadLoader.RESINFO_TYPE.RESINFO_ID3D11SAMPLERSTATE:
                return LoadID3D11SamplerStateRsc(in_data);
            case DX11PayloadLoader.RESINFO_TYPE.RESINFO_ID3D11SHADERRESOURCEVIEW:
                return LoadID3D11ShaderResourceViewRsc(in_data);
            case DX11PayloadLoader.RESINFO_TYPE.RESINFO_ID3D11TEXTURE1D:
                return LoadID3D11Texture1DRsc(in_data);
            case DX11PayloadLoader.RESINFO_TYPE.RESINFO_ID3D11TEXTURE2D:
                return LoadID3D11Texture2DRsc(in_data);
            case DX11PayloadLoader.RESINFO_TYPE.RESINFO_ID3D11TEXTURE3D:
                return LoadID3D11Texture3DRsc(in_data);
            case DX11PayloadLoader.RESINFO_TYPE.RESINFO_ID3D11UNORDEREDACCESSVIEW:
                return LoadID3D11UnorderedAccessViewRsc(in_data);
            case DX11PayloadLoader.RESINFO_TYPE.RESINFO_ID3D11VERTEXSHADER:
                return LoadID3D11VertexShaderRsc(in_data);
        }

        // Reached only for subtypes not listed above.
        return null;
    }
}
}
