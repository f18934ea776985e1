/*
 * Holds decoded DX11 capture payloads and resource descriptions, and converts them into the shared
 * DX1x and common structures used elsewhere. Data.FromBuffer decodes raw bytes with
 * DX11PayloadLoader according to the subtype, and ToBuffer re-encodes them with that same subtype.
 * Most Convert methods cast the stored payload to the one payload class they expect, so a
 * mismatched payload throws InvalidCastException or a ManagedException. Texture conversions also
 * need the matching Resource, whose description gives the layout of the raw bytes. Resource
 * switches on the runtime type of its decoded payload to report dependencies, shader details,
 * pixel converters and dimensions, and it runs registered callbacks before encoding.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DBCommon;
using System.Windows.Forms;
using static Database.Liaisons.DX11.DX11PayloadLoader;

namespace Database.Liaisons.DX11
{
    public  class Data : Database.Liaisons.DX1x.Data
    {
       
        /// <summary>
        /// Decoded payload, null until FromBuffer runs. Every Convert method reads it, so none of
        /// them can be used before decoding.
        /// </summary>
        private DX11PayloadLoader.Data m_data;

        public Data(ID elementId)
            : base(elementId)
        {

        }

        public override void FromBuffer(byte[] buffer, UInt16 subtype)
        {
            // The subtype is kept so that ToBuffer encodes with the same data type that was
            // decoded.
            m_subtype = subtype;
            m_initializationBufferSize = buffer.Length;
            // The subtype value is cast to DATA_TYPE to choose the decoder.
            m_data = DX11PayloadLoader.LoadData((DX11PayloadLoader.DATA_TYPE)subtype, buffer);
        }

        public override byte[] ToBuffer()
        {
            // Round-tripping relies on m_subtype still matching the payload class held in m_data.
            return DX11PayloadLoader.EncodeData((DX11PayloadLoader.DATA_TYPE)m_subtype, m_data);
        }

        public DX11PayloadLoader.Data GetPayloadData()
        {
            return m_data;
        }


        /// <summary>
        /// This function simply does a straight memory copy to extract the constant buffer data from
        /// the loaded data.
        /// </summary>
        public override ConstantBufferData ConvertToConstantBufferData()
        {
            // Throws InvalidCastException unless the payload is GenData. Exactly DataSize bytes
            // are copied, and Buffer.BlockCopy throws ArgumentException if Data holds fewer.
            DX11PayloadLoader.GenData payload = (DX11PayloadLoader.GenData)GetPayloadData();
            ConstantBufferData constantBufferData = new ConstantBufferData();
            constantBufferData.data = new byte[payload.DataSize];
            Buffer.BlockCopy(payload.Data, 0, constantBufferData.data, 0, (Int32)(payload.DataSize));

            return constantBufferData;
        }

        public override List<PatchPiece> ConvertToPatches()
        {
            //internal old capture
            DX11PayloadLoader.Data data = GetPayloadData();

            // Two payload shapes are accepted. A plain GenData becomes a single piece at offset 0
            // holding the whole buffer, while a diff payload is split into pieces using its chunk
            // headers.
            DX11PayloadLoader.GenData genData = data as DX11PayloadLoader.GenData;
            if (genData != null)
            {
                return new List<PatchPiece> { new PatchPiece(genData.Data, 0) };
            }
            
            //D3D11.1 diff-based capture
            DX11PayloadLoader.GenDataDiff genDiffData = data as DX11PayloadLoader.GenDataDiff;
            if (genDiffData != null)
            {
                return ExtractPiecesFromGenDataDiff(genDiffData.ChunkHeadersData, genDiffData.Data);
            }

            // Any other payload class gives null, so callers must check for it.
            return null;
        }

        public override Database.Liaisons.DX1x.Data.StringData ConvertToLoaderData()
        {
            // Same byte copy as ConvertToConstantBufferData, except that the size is also recorded
            // in DataSize.
            DX11PayloadLoader.GenData payload = (DX11PayloadLoader.GenData)GetPayloadData();
            Database.Liaisons.DX1x.Data.StringData loaderData = new Database.Liaisons.DX1x.Data.StringData();
            loaderData.Data = new byte[payload.DataSize];
            loaderData.DataSize = payload.DataSize;
            Buffer.BlockCopy(payload.Data, 0, loaderData.Data, 0, (Int32)(payload.DataSize));

            return loaderData;
            
        }

        public override Database.Liaisons.DX1x.Data.InputLayoutData ConvertToLayoutData()
        {
            // Copies the layout field by field. The format and the input classification are cast
            // between enums by numeric value.
            DX11PayloadLoader.ID3D11InputLayoutData payload = (DX11PayloadLoader.ID3D11InputLayoutData)GetPayloadData();
            Database.Liaisons.DX1x.Data.InputLayoutData loaderData = new Database.Liaisons.DX1x.Data.InputLayoutData();
            loaderData.NumElem = payload.NumElem;
            loaderData.InputSignatureSize = payload.InputSignatureSize;
            loaderData.InputSignature = new byte[payload.InputSignatureSize];
            loaderData.Elements = new Database.Liaisons.DX1x.Data.Element_Desc[payload.NumElem];
            // The loop is bounded by NumElem, so payload.Elements must hold at least NumElem
            // entries.
            for(int i = 0; i < payload.NumElem; ++i)
            {
                loaderData.Elements[i].AlignedByteOffset = payload.Elements[i].AlignedByteOffset;
                loaderData.Elements[i].Format =(Database.Liaisons.DXGI.DXGIPayloadLoader.DXGI_FORMAT)payload.Elements[i].Format;
                loaderData.Elements[i].InputSlot = payload.Elements[i].InputSlot;
                loaderData.Elements[i].InputSlotClass = (Database.Liaisons.DX1x.Data.INPUT_CLASSIFICATION)payload.Elements[i].InputSlotClass;
                loaderData.Elements[i].InstanceDataStepRate = payload.Elements[i].InstanceDataStepRate;
                loaderData.Elements[i].SemanticIndex = payload.Elements[i].SemanticIndex;
                loaderData.Elements[i].SemanticName = payload.Elements[i].SemanticName;
            }
            Buffer.BlockCopy(payload.InputSignature, 0, loaderData.InputSignature, 0, (Int32)payload.InputSignatureSize);

            return loaderData;
        }

        public override SurfaceBitmap ConvertToBitmap(Database.Liaisons.Resource resource, Boolean useCounterFormat, Boolean bAutoScale)
        {
            // A resource that is not a DX11 Resource throws InvalidCastException here.
            Database.Liaisons.DX11.Resource dx11Resource = (Database.Liaisons.DX11.Resource)resource;
            Type rscType = dx11Resource.ResourcePayload.GetType();
            // If the resource is a strictly 2D texture, we can do the conversion right here.
            if (rscType == typeof(DX11PayloadLoader.ID3D11Texture2DRsc))
            {
                DX11PayloadLoader.ID3D11Texture2DRsc rsc = (DX11PayloadLoader.ID3D11Texture2DRsc)dx11Resource.ResourcePayload;
                DX11PayloadLoader.GenData dataPayload =  (DX11PayloadLoader.GenData)GetPayloadData();
                SurfaceBitmap surfaceBitmap = new DX11SurfaceBitmap(rsc.Desc, dataPayload.Data);

                if (useCounterFormat == true)
                    surfaceBitmap.ConvertToCounterFormat(bAutoScale);

                return surfaceBitmap;
            }

            // otherwise, convert the whole bloody thing into a collection of bitmaps, then pick the first bitmap out.
            SurfaceBitmap[][] bitmaps = ConvertTextureToBitmapCollection(resource, useCounterFormat);
            return bitmaps[0][0];
        }

        public override SurfaceBitmap ConvertToDepthStencilBitmap(Database.Liaisons.Resource resource, uint width, uint height)
        {
            // Uses as-casts so that any mismatch in resource, view or payload type falls through
            // to the ManagedException at the end.
            Database.Liaisons.DX11.Resource dx11Rsc = resource as Database.Liaisons.DX11.Resource;
            if (dx11Rsc != null)
            {
                DX11PayloadLoader.ID3D11DepthStencilViewRsc rscData = dx11Rsc.ResourcePayload as DX11PayloadLoader.ID3D11DepthStencilViewRsc;
                if (rscData != null)
                {
                    DX11PayloadLoader.GenData dataPayload = GetPayloadData() as DX11PayloadLoader.GenData;
                    if (dataPayload != null)
                    {
                        // The view carries no size, so a descriptor is built with one array slice,
                        // one mip, the caller's width and height, and the view's format. Other
                        // fields keep their defaults.
                        DX11PayloadLoader.D3D11_TEXTURE2D_DESC textureDescription = new DX11PayloadLoader.D3D11_TEXTURE2D_DESC();
                        textureDescription.ArraySize = 1;
                        textureDescription.MipLevels = 1;
                        textureDescription.Width = width;
                        textureDescription.Height = height;
                        textureDescription.Format = rscData.ViewDesc.Format;
                        SurfaceBitmap surfaceBitmap = new DX11SurfaceBitmap(textureDescription, dataPayload.Data);
                        return surfaceBitmap;
                    }
                }
            }

            throw new GT.ManagedException(GT.MANAGED_ERROR_CLASS.MANAGED_ASSERT, GT.MANAGED_RETURN.MANAGED_FAILED, "Did not get a depth/stencil resource.");
        }

        public override SurfaceBitmap[] ConvertToBitmapArray(Database.Liaisons.Resource resource, Boolean useCounterFormat)
        {
            return null;
        }

        public override SurfaceBitmap[][] ConvertTextureToBitmapCollection(Database.Liaisons.Resource resource, Boolean useCounterFormat)
        {
            // The same whole data buffer is passed to every bitmap; the slice and mip indices
            // choose which part each bitmap reads.
            DX11PayloadLoader.GenData dataPayload =  (DX11PayloadLoader.GenData)GetPayloadData();
            SurfaceBitmap[][] bitmaps;

            Database.Liaisons.DX11.Resource dx11Resource = (Database.Liaisons.DX11.Resource)resource;
            Type rscType = dx11Resource.ResourcePayload.GetType();
            if (rscType == typeof(DX11PayloadLoader.ID3D11Texture1DRsc))
            {
                DX11PayloadLoader.ID3D11Texture1DRsc rsc = (DX11PayloadLoader.ID3D11Texture1DRsc)dx11Resource.ResourcePayload;
                // Jagged array indexed [array slice][mip]. For example, ArraySize 6 with MipLevels
                // 3 gives 6 rows of 3, which is 18 bitmaps.
                bitmaps = new SurfaceBitmap[rsc.Desc.ArraySize][];
                for (uint arr = 0; arr < rsc.Desc.ArraySize; ++arr)
                {
                    bitmaps[arr] = new SurfaceBitmap[rsc.Desc.MipLevels];
                    for (uint mip = 0; mip < rsc.Desc.MipLevels; ++mip)
                    {
                        bitmaps[arr][mip] = new DX11SurfaceBitmap(rsc.Desc, dataPayload.Data, arr, mip);
                    }
                }
            }
            else if (rscType == typeof(DX11PayloadLoader.ID3D11Texture2DRsc))
            {
                DX11PayloadLoader.ID3D11Texture2DRsc rsc = (DX11PayloadLoader.ID3D11Texture2DRsc)dx11Resource.ResourcePayload;
                bitmaps = new SurfaceBitmap[rsc.Desc.ArraySize][];

                for(uint arr = 0; arr < rsc.Desc.ArraySize; ++arr)
                {
                    bitmaps[arr] = new SurfaceBitmap[rsc.Desc.MipLevels];
                    for (uint mip = 0; mip < rsc.Desc.MipLevels; ++mip)
                    {
                        bitmaps[arr][mip] = new DX11SurfaceBitmap(rsc.Desc, dataPayload.Data, arr, mip);
                    }

                }
            }
            else if (rscType == typeof(DX11PayloadLoader.ID3D11Texture3DRsc))
            {
                DX11PayloadLoader.ID3D11Texture3DRsc rsc = (DX11PayloadLoader.ID3D11Texture3DRsc)dx11Resource.ResourcePayload;
                // A 3D texture gets one row per depth slice, each holding only mip 0. For example,
                // Depth 4 gives 4 rows of one bitmap, with the depth index passed in the
                // array-slice position.
                bitmaps = new SurfaceBitmap[rsc.Desc.Depth][];

                for (uint depth = 0; depth < rsc.Desc.Depth; ++depth)
                {
                    bitmaps[depth] = new SurfaceBitmap[1];
                    bitmaps[depth][0] = new DX11SurfaceBitmap(rsc.Desc, dataPayload.Data, depth, 0);
                }
            }
            else
            {
                throw new GT.ManagedException(GT.MANAGED_ERROR_CLASS.MANAGED_ASSERT, GT.MANAGED_RETURN.MANAGED_FAILED, "Unrecognized texture resource type");
            }

            // Converts every bitmap in the collection with auto-scale off, whereas the 2D fast
            // path in ConvertToBitmap passes the caller's flag.
            if (useCounterFormat == true)
            {
                foreach (SurfaceBitmap[] arr in bitmaps)
                    foreach (SurfaceBitmap mip in arr)
                        mip.ConvertToCounterFormat(false);
            }

            return bitmaps;
        }

        public override ShaderData ConvertToShaderData()
        {
            ShaderData shaderData = null;
            // Exact runtime type check; any other payload class throws below.
            Type dataType = m_data.GetType();
            if (dataType == typeof(DX11PayloadLoader.ID3D11ShaderData))
            {
                DX11PayloadLoader.ID3D11ShaderData payload =  (DX11PayloadLoader.ID3D11ShaderData)m_data;
                Database.Liaisons.DX11.Structures.DisplayableShaderData dispShaderData = new Database.Liaisons.DX11.Structures.DisplayableShaderData(payload);
                shaderData = dispShaderData;
            }
            else
            {
                throw new GT.ManagedException(GT.MANAGED_ERROR_CLASS.MANAGED_ASSERT, GT.MANAGED_RETURN.MANAGED_FAILED, "Attempted to convert non-shader data into shader data.");
            }
            return shaderData;
        }

        public override EffectData ConvertToEffectData()
        {
            EffectData effectData = new EffectData();
            DX11PayloadLoader.ID3D11EffectData d3d11EffectData =  (DX11PayloadLoader.ID3D11EffectData)m_data;
            // The length check guards the four index reads. Source that begins with this exact
            // four-byte sequence is reported as empty; any other source is decoded as ASCII.
            if (d3d11EffectData.SourceCodeSize >= 4 &&
                         d3d11EffectData.SourceCode[0] == 0x01 &&
                         d3d11EffectData.SourceCode[1] == 0x09 &&
                         d3d11EffectData.SourceCode[2] == 0xFF &&
                         d3d11EffectData.SourceCode[3] == 0xFE)
            {
                effectData.SourceCodeSize = 0;
                effectData.SourceCode = "";
            }
            else
            {
                effectData.SourceCodeSize = d3d11EffectData.SourceCodeSize;
                effectData.SourceCode = Encoding.ASCII.GetString(d3d11EffectData.SourceCode);
            }
            effectData.NumDefines = d3d11EffectData.NumDefs;
            // The list capacity is preset to the define count. The length check throws when DefIDs
            // and NumDefs disagree, for example NumDefs 3 with only 2 IDs.
            effectData.DefineIds = new List<ID>((Int32)effectData.NumDefines);
            if (effectData.NumDefines > 0)
            {
                if(d3d11EffectData.DefIDs.GetLength(0) != effectData.NumDefines)
                    throw new GT.ManagedException(GT.MANAGED_ERROR_CLASS.MANAGED_ASSERT, GT.MANAGED_RETURN.MANAGED_FAILED, "inconsistency between num defines and actual counted defines in list");
                for (Int32 i = 0; i < effectData.NumDefines; ++i)
                {
                    effectData.DefineIds.Add((ID)d3d11EffectData.DefIDs[i]);
                }
            }

            return effectData;
        }


        public override ShaderDefine ConvertToShaderDefine()
        {
            ShaderDefine shaderDefine = new ShaderDefine();
            DX11PayloadLoader.ShaderDefinesData11 payloadData = (DX11PayloadLoader.ShaderDefinesData11)m_data;
            shaderDefine.DefineName = Encoding.ASCII.GetString(payloadData.Name);
            // A define with no value bytes (DefSize 0) is given the value "1".
            if (payloadData.DefSize == 0)
            {
                shaderDefine.DefineValue = "1";
            }
            else
            {
                shaderDefine.DefineValue = Encoding.ASCII.GetString(payloadData.Define);
            }
            return shaderDefine;
        }

        public override CaptureFileSystemInfo ConvertToCaptureFileSystemInfo()
        {
            // Both fields of this struct are assigned below before it is returned.
            CaptureFileSystemInfo captureFileSystemInfo;

            DX11PayloadLoader.GenCaptSysInfo payloadData = (DX11PayloadLoader.GenCaptSysInfo)m_data;

            
            // The date and info strings are stored as UTF-16 bytes (Encoding.Unicode). They are
            // converted to UTF-8 and then decoded into strings.
            Byte[] captureDateBytes = System.Text.Encoding.Convert(System.Text.Encoding.Unicode, System.Text.Encoding.UTF8, payloadData.Capture_Date);
            captureFileSystemInfo.CaptureDate = System.Text.Encoding.UTF8.GetString(captureDateBytes, 0, captureDateBytes.Length);

            Byte[] systemInfoBytes = System.Text.Encoding.Convert(System.Text.Encoding.Unicode, System.Text.Encoding.UTF8, payloadData.Info_string);
            captureFileSystemInfo.SystemInfo = System.Text.Encoding.UTF8.GetString(systemInfoBytes, 0, systemInfoBytes.Length);
            
            return captureFileSystemInfo;
        }

        public override Viewport ConvertToViewportData()
        {

            

            // Only the first viewport is read, so an empty ViewPorts array throws
            // IndexOutOfRangeException. Convert.ToUInt32 throws OverflowException for values
            // outside the uint range.
            DX11PayloadLoader.ViewPortData11 payloadData = (DX11PayloadLoader.ViewPortData11)m_data;
            Viewport viewport;

            viewport.Width = Convert.ToUInt32(payloadData.ViewPorts[0].Width);

            viewport.Height = Convert.ToUInt32(payloadData.ViewPorts[0].Height);

            return viewport;

        }
    }
}

namespace Database.Liaisons.DX11
{
    /// <summary>
    /// DX11 resource record. Each query switches on the runtime type of the decoded resource
    /// payload.
    /// </summary>
    public class Resource : Database.Liaisons.Resource
    {
        /// <summary>
        /// Callback signature for the hooks that ToBuffer runs before encoding.
        /// </summary>
        public delegate void ToBufferPreFunc();

        /// <summary>
        /// Null until FromBuffer runs. A type-pattern switch on null matches no case: dependencies
        /// come back empty, the IDs come back 0, and the other queries throw ManagedException.
        /// </summary>
        DX11PayloadLoader.Resource m_resource = null;
        /// <summary>
        /// Hooks are kept in registration order and never removed, so registering the same one
        /// twice makes it run twice.
        /// </summary>
        List<ToBufferPreFunc> m_preToBuffer = new List<ToBufferPreFunc>();

        public Resource(ID elementId) : base(elementId)
        {
        }

        public DX11PayloadLoader.Resource ResourcePayload { get { return m_resource; } }

        /// <summary>
        /// A shader lists its code block and then its effect; any other resource its own data block.
        /// </summary>
        override public List<ID> GetDataDependencies()
        {
            List<ID> d = new List<ID>();
            switch (m_resource)
            {
                // Each shader lists its DataID first and its EffectID second.
                case ID3D11VertexShaderRsc r: d.Add(r.DataID); d.Add(r.EffectID); break;
                case ID3D11HullShaderRsc r: d.Add(r.DataID); d.Add(r.EffectID); break;
                case ID3D11DomainShaderRsc r: d.Add(r.DataID); d.Add(r.EffectID); break;
                case ID3D11GeometryShaderRsc r: d.Add(r.DataID); d.Add(r.EffectID); break;
                case ID3D11PixelShaderRsc r: d.Add(r.DataID); d.Add(r.EffectID); break;
                case ID3D11ComputeShaderRsc r: d.Add(r.DataID); d.Add(r.EffectID); break;
                case ID3D11Texture1DRsc r: d.Add(r.DataID); break;
                case ID3D11Texture2DRsc r: d.Add(r.DataID); break;
                case ID3D11Texture3DRsc r: d.Add(r.DataID); break;
                case ID3D11BufferRsc r: d.Add(r.DataID); break;
                case ID3D11InputLayoutRsc r: d.Add(r.DataID); break;
                case ID3D11FrameBufferRsc r: d.Add(r.DataID); break;
                case ID3D11EffectRsc r: d.Add(r.DataID); break;
                case ID3D11ClassInstanceRsc r: d.Add(r.DataID); break;
            }
            return d;
        }

        override public void FromBuffer(byte[] buffer, UInt16 subtype)
        {
            m_subtype = subtype;
            m_initializationBufferSize = buffer.Length;
            // The subtype value is cast to RESINFO_TYPE to choose the decoder. It is also kept so
            // ToBuffer can encode with the same type.
            m_resource = LoadResource((RESINFO_TYPE)subtype, buffer);
        }

        /// <summary>
        /// Lets the editable components write their values into the payload before it is encoded.
        /// </summary>
        public void RegisterPreToBuffer(ToBufferPreFunc func)
        {
            m_preToBuffer.Add(func);
        }

        override public byte[] ToBuffer()
        {
            // The hooks run in registration order before encoding, so values they write into the
            // payload reach the encoded bytes.
            foreach (ToBufferPreFunc func in m_preToBuffer)
                func();
            return EncodeResource((RESINFO_TYPE)m_subtype, m_resource);
        }

        override public ShaderResource ConvertToShaderResource()
        {
            ShaderResource shaderResource = new ShaderResource();
            switch (m_resource)
            {
                // Each of the six shader kinds is wrapped for display; any other resource kind
                // throws.
                case ID3D11VertexShaderRsc r: shaderResource.shaderInfo = new Structures.DisplayableShaderResource(r); break;
                case ID3D11HullShaderRsc r: shaderResource.shaderInfo = new Structures.DisplayableShaderResource(r); break;
                case ID3D11DomainShaderRsc r: shaderResource.shaderInfo = new Structures.DisplayableShaderResource(r); break;
                case ID3D11GeometryShaderRsc r: shaderResource.shaderInfo = new Structures.DisplayableShaderResource(r); break;
                case ID3D11PixelShaderRsc r: shaderResource.shaderInfo = new Structures.DisplayableShaderResource(r); break;
                case ID3D11ComputeShaderRsc r: shaderResource.shaderInfo = new Structures.DisplayableShaderResource(r); break;
                default:
                    throw new GT.ManagedException(GT.MANAGED_ERROR_CLASS.INTERNAL_ERROR, GT.MANAGED_RETURN.UNEXPECTED, "Attempted to convert non-shader resource into shader resource.");
            }
            return shaderResource;
        }

        override public PixelConverter CreatePixelConverter()
        {
            switch (m_resource)
            {
                // The texture's format value is cast by number to DXGI_FORMAT for the converter.
                case ID3D11Texture1DRsc r: return new DX_Common.PixelConverterDX((DXGI.DXGIPayloadLoader.DXGI_FORMAT)r.Desc.Format);
                case ID3D11Texture2DRsc r: return new DX_Common.PixelConverterDX((DXGI.DXGIPayloadLoader.DXGI_FORMAT)r.Desc.Format);
                case ID3D11Texture3DRsc r: return new DX_Common.PixelConverterDX((DXGI.DXGIPayloadLoader.DXGI_FORMAT)r.Desc.Format);
            }
            throw new GT.ManagedException(GT.MANAGED_ERROR_CLASS.INTERNAL_ERROR, GT.MANAGED_RETURN.UNEXPECTED, "Attempted to create a pixel converter for something that doesn't have pixels.");
        }

        override public int[] GetSurfaceDimensions()
        {
            switch (m_resource)
            {
                // Always returns [width, height]. A 1D texture reports height 1, and a 3D texture
                // reports only its width and height, without depth.
                case ID3D11Texture1DRsc r: return new int[] { (int)r.Desc.Width, 1 };
                case ID3D11Texture2DRsc r: return new int[] { (int)r.Desc.Width, (int)r.Desc.Height };
                case ID3D11Texture3DRsc r: return new int[] { (int)r.Desc.Width, (int)r.Desc.Height };
            }
            throw new GT.ManagedException(GT.MANAGED_ERROR_CLASS.INTERNAL_ERROR, GT.MANAGED_RETURN.UNEXPECTED, "Attempted to query the dimensions for a resource that is not a surface type.");
        }

        public override uint GetClassLinkageID()
        {
            switch (m_resource)
            {
                case ID3D11VertexShaderRsc r: return r.ClassLinkageID;
                case ID3D11HullShaderRsc r: return r.ClassLinkageID;
                case ID3D11DomainShaderRsc r: return r.ClassLinkageID;
                case ID3D11GeometryShaderRsc r: return r.ClassLinkageID;
                case ID3D11PixelShaderRsc r: return r.ClassLinkageID;
                case ID3D11ComputeShaderRsc r: return r.ClassLinkageID;
            }
            // Any resource that is not a shader, or a null payload, gives 0.
            return 0;
        }

        /// <summary>
        /// A view depends on the resource it views; 0 means no parent.
        /// </summary>
        public override uint GetResourceDependencyID()
        {
            switch (m_resource)
            {
                // Each of the three view kinds returns the ID of the resource it views.
                case ID3D11ShaderResourceViewRsc r: return r.ResourceID;
                case ID3D11RenderTargetViewRsc r: return r.ResourceID;
                case ID3D11DepthStencilViewRsc r: return r.ResourceID;
            }
            return 0;
        }
    }
}
