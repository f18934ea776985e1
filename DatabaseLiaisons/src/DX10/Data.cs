/*
 * Wraps decoded DX10 payloads and turns them into the viewer's shared structures. Data.FromBuffer
 * decodes bytes into a payload object chosen by the subtype, and ToBuffer encodes that object back
 * with the same subtype. Each Convert method expects one payload kind and casts to it. Resource
 * decodes resource descriptions the same way. The bitmap conversions in Data pair a Resource's
 * texture description with Data's own pixel bytes. FromBuffer must run before any conversion,
 * encode or dependency query, because the payload fields are unset until then.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Database.Liaisons.DX1x;
using Database.Liaisons.DXGI;
using Database.Liaisons.DX10.Structures;
using GT;
using DBCommon;
using static Database.Liaisons.DX10.DX10PayloadLoader;

namespace Database.Liaisons.DX10
{
	/// <summary>
	/// Holds one decoded data payload; most conversions cast it directly, so calling one on the
	/// wrong payload kind throws InvalidCastException rather than returning null.
	/// </summary>
	public class Data : Database.Liaisons.DX1x.Data
	{
        /// <summary>
        /// Set only by FromBuffer; every other member reads it.
        /// </summary>
        DX10PayloadLoader.Data m_data;

		public Data(DBCommon.ID elementId) :
			base(elementId)
		{
		}

		public override void FromBuffer(byte[] buffer, ushort subtype)
		{
			// The subtype is kept so ToBuffer encodes with the same DATA_TYPE the bytes were
			// decoded with, which makes the round trip symmetric.
			m_subtype = subtype;
			m_initializationBufferSize = buffer.Length;

			// The raw subtype number is reinterpreted as a DATA_TYPE with no range check before
			// decoding.
			m_data = DX10PayloadLoader.LoadData((DX10PayloadLoader.DATA_TYPE)subtype, buffer);
		}

		public override byte[] ToBuffer()
		{ 
			// Encodes the current payload, so edits made to the object returned by GetPayloadData
			// appear in the output.
			return DX10PayloadLoader.EncodeData((DX10PayloadLoader.DATA_TYPE)m_subtype, m_data);
		}

        public DX10PayloadLoader.Data GetPayloadData()
        {
            return m_data;
        }

        public override ConstantBufferData ConvertToConstantBufferData()
        {
            // Copies exactly DataSize bytes, so the result is DataSize long even when the source
            // array is longer.
            DX10PayloadLoader.GenData genData = (DX10PayloadLoader.GenData)GetPayloadData();
            ConstantBufferData outData = new ConstantBufferData();
            outData.data = new byte[genData.DataSize];
            System.Buffer.BlockCopy(genData.Data, 0, outData.data, 0, (int)genData.DataSize);
            return outData;
        }

        public override List<PatchPiece> ConvertToPatches()
        {
            DX10PayloadLoader.Data pData = GetPayloadData();
            // A full GenData block becomes one piece at offset 0. A GenDataDiff is split using its
            // chunk headers. Any other payload kind returns null, so callers must check for null.
            DX10PayloadLoader.GenData pGenData = pData as DX10PayloadLoader.GenData;
            if( pGenData != null )
            {
                List<PatchPiece> patchPieces = new List<PatchPiece>();
                patchPieces.Add( new PatchPiece( pGenData.Data, 0 ) );
                return patchPieces;
            }
            DX10PayloadLoader.GenDataDiff pDiffData = pData as DX10PayloadLoader.GenDataDiff;
            if( pDiffData != null )
            {
                // The diff's chunk headers and its packed bytes are passed together, and the
                // shared helper pairs them into pieces.
                return Database.Liaisons.Data.ExtractPiecesFromGenDataDiff( pDiffData.ChunkHeadersData, pDiffData.Data );
            }
            return null;
        }

        public override StringData ConvertToLoaderData()
        {
            // Same copy as ConvertToConstantBufferData, but DataSize is also recorded on the
            // result.
            DX10PayloadLoader.GenData genData = (DX10PayloadLoader.GenData)GetPayloadData();
            StringData outData = new StringData();
            outData.Data = new byte[genData.DataSize];
            outData.DataSize = genData.DataSize;
            System.Buffer.BlockCopy(genData.Data, 0, outData.Data, 0, (int)genData.DataSize);
            return outData;
        }

        public override InputLayoutData ConvertToLayoutData()
        {
            // The payload must be an input layout; Elements must hold at least NumElem entries,
            // because the loop indexes it NumElem times.
            DX10PayloadLoader.ID3D10InputLayoutData pLayout = (DX10PayloadLoader.ID3D10InputLayoutData)GetPayloadData();
            InputLayoutData outData = new InputLayoutData();
            outData.NumElem = pLayout.NumElem;
            outData.InputSignatureSize = pLayout.InputSignatureSize;
            outData.InputSignature = new byte[pLayout.InputSignatureSize];
            outData.Elements = new Database.Liaisons.DX1x.Data.Element_Desc[pLayout.NumElem];
            for (int i = 0; i < pLayout.NumElem; ++i)
            {
                outData.Elements[i].AlignedByteOffset = pLayout.Elements[i].AlignedByteOffset;
                // Format and InputSlotClass are converted by numeric cast, so the DX10 and shared
                // enums must keep the same values.
                outData.Elements[i].Format = (DXGIPayloadLoader.DXGI_FORMAT)pLayout.Elements[i].Format;
                outData.Elements[i].InputSlot = pLayout.Elements[i].InputSlot;
                outData.Elements[i].InputSlotClass = (INPUT_CLASSIFICATION)pLayout.Elements[i].InputSlotClass;
                outData.Elements[i].InstanceDataStepRate = pLayout.Elements[i].InstanceDataStepRate;
                outData.Elements[i].SemanticIndex = pLayout.Elements[i].SemanticIndex;
                outData.Elements[i].SemanticName = pLayout.Elements[i].SemanticName;
            }

            // The signature is copied after the elements and sized by InputSignatureSize, not by
            // the source array's length.
            System.Buffer.BlockCopy(pLayout.InputSignature, 0, outData.InputSignature, 0, (int)pLayout.InputSignatureSize);
            return outData;
        }

        public override SurfaceBitmap ConvertToBitmap(Database.Liaisons.Resource resource, bool useCounterFormat, bool bAutoScale)
        {
            // An exact Texture2D match builds one bitmap from the whole description. Any other
            // payload goes to the collection builder, which throws for non-textures and otherwise
            // returns the first array slice at mip 0, or depth slice 0 for 3D.
            Database.Liaisons.DX10.Resource r = (Database.Liaisons.DX10.Resource)resource;
			System.Type rscType = r.ResourcePayload.GetType();
			if (rscType == typeof(DX10PayloadLoader.ID3D10Texture2DRsc))
			{
				DX10PayloadLoader.ID3D10Texture2DRsc rsc = (DX10PayloadLoader.ID3D10Texture2DRsc)r.ResourcePayload;
				DX10PayloadLoader.GenData data = (DX10PayloadLoader.GenData)GetPayloadData();
				DX10SurfaceBitmap surface = new DX10SurfaceBitmap(rsc.Desc, data.Data);
                if (useCounterFormat)
                {
                    // Only this path passes bAutoScale; the fallback through
                    // ConvertTextureToBitmapCollection always converts with auto-scale off.
                    surface.ConvertToCounterFormat(bAutoScale);
                }
				return surface;
			}
            SurfaceBitmap[][] bitmaps = ConvertTextureToBitmapCollection( resource, useCounterFormat );
            return bitmaps[0][0];
        }

        public override SurfaceBitmap ConvertToDepthStencilBitmap(Database.Liaisons.Resource resource, uint width, uint height)
        {
            // Each step uses as, so a non-DX10 resource, a non-depth-stencil view or non-GenData
            // pixels all reach the ManagedException below.
            Database.Liaisons.DX10.Resource r = resource as Database.Liaisons.DX10.Resource;
			if(r != null )
			{
                DX10PayloadLoader.ID3D10DepthStencilViewRsc rsc = r.ResourcePayload as DX10PayloadLoader.ID3D10DepthStencilViewRsc;
				if(rsc != null)
				{
                    DX10PayloadLoader.GenData data = GetPayloadData() as DX10PayloadLoader.GenData;
					if( data != null )
					{
                        // A depth-stencil view carries only a format, so a one-slice, one-mip 2D
                        // description is built from the caller's width and height. The remaining
                        // fields keep their default values.
                        DX10PayloadLoader.D3D10_TEXTURE2D_DESC depthStencilTexDesc = new DX10PayloadLoader.D3D10_TEXTURE2D_DESC();
                        depthStencilTexDesc.ArraySize = 1;
                        depthStencilTexDesc.MipLevels = 1;
                        depthStencilTexDesc.Width = width;
                        depthStencilTexDesc.Height = height;
                        depthStencilTexDesc.Format = rsc.ViewDesc.Format;

						SurfaceBitmap surface = new DX10SurfaceBitmap( depthStencilTexDesc, data.Data );
						return surface;
					}
				}
			}
			throw new ManagedException((MANAGED_ERROR_CLASS)11, (MANAGED_RETURN)8, "Did not get a depth/stencil resource.");
		}

		public override SurfaceBitmap[] ConvertToBitmapArray(Database.Liaisons.Resource resource, bool useCounterFormat)
		{
			return null;
		}

        /// <summary>
        /// Returns bitmaps indexed [array slice][mip]; for example, a 2D texture with ArraySize 2
        /// and MipLevels 3 gives two arrays of three, where [1][2] is slice 1, mip 2. The payload
        /// is cast to GenData before the resource type is checked.
        /// </summary>
        public override SurfaceBitmap[][] ConvertTextureToBitmapCollection(Database.Liaisons.Resource resource, bool useCounterFormat)
        {
            DX10PayloadLoader.GenData data = (DX10PayloadLoader.GenData)GetPayloadData();
            DX10PayloadLoader.ID3D10Texture2DRsc rsc = null;
            DX10PayloadLoader.ID3D10Texture1DRsc rsc1d = null;
            DX10PayloadLoader.ID3D10Texture3DRsc rsc3d = null;
            SurfaceBitmap[][] bitmaps;
            Database.Liaisons.DX10.Resource r = (Database.Liaisons.DX10.Resource)resource;
			System.Type rscType = r.ResourcePayload.GetType();
			// Type tests use exact GetType equality, so a subclass of a texture payload falls into
			// the unrecognized branch.
			if (rscType == typeof(DX10PayloadLoader.ID3D10Texture1DRsc))
			{
				rsc1d = (DX10PayloadLoader.ID3D10Texture1DRsc)r.ResourcePayload;
                bitmaps = new SurfaceBitmap[rsc1d.Desc.ArraySize][];
                for( uint a = 0; a < rsc1d.Desc.ArraySize; ++a )
                {
                    bitmaps[a] = new SurfaceBitmap[rsc1d.Desc.MipLevels];
                    for( uint m = 0; m < rsc1d.Desc.MipLevels; ++m )
                    {
                        bitmaps[a][m] = new DX10SurfaceBitmap( rsc1d.Desc, data.Data, a, m );
                    }
                }
			}
			else if (rscType == typeof(DX10PayloadLoader.ID3D10Texture2DRsc))
            {
                rsc = (DX10PayloadLoader.ID3D10Texture2DRsc)r.ResourcePayload;
                bitmaps = new SurfaceBitmap[rsc.Desc.ArraySize][];
                for( uint a = 0; a < rsc.Desc.ArraySize; ++a )
                {
                    bitmaps[a] = new SurfaceBitmap[rsc.Desc.MipLevels];
                    for( uint m = 0; m < rsc.Desc.MipLevels; ++m )
                    {
                        bitmaps[a][m] = new DX10SurfaceBitmap( rsc.Desc, data.Data, a, m );
                    }
                }
            }
			else if (rscType == typeof(DX10PayloadLoader.ID3D10Texture3DRsc))
            {
                rsc3d = (DX10PayloadLoader.ID3D10Texture3DRsc)r.ResourcePayload;
                // A 3D texture gets one bitmap per depth slice and only mip 0; the depth index is
                // passed where 1D and 2D pass the array index.
                bitmaps = new SurfaceBitmap[rsc3d.Desc.Depth][];
                for (uint d = 0; d < rsc3d.Desc.Depth; ++d)
                {
                    bitmaps[d] = new SurfaceBitmap[1];
                    bitmaps[d][0] = new DX10SurfaceBitmap(rsc3d.Desc, data.Data, d, 0);
                }
            }
            else
            {
                throw new ManagedException((MANAGED_ERROR_CLASS)11, (MANAGED_RETURN)8, "Unrecognized texture resource type");
            }
            // Counter-format conversion runs after every bitmap exists, and always with auto-scale
            // off.
            if (useCounterFormat)
            {
                foreach (SurfaceBitmap[] mipArray in bitmaps)
                {
                    foreach (SurfaceBitmap bmp in mipArray)
                    {
                        bmp.ConvertToCounterFormat(false);
                    }
                }
            }
            return bitmaps;
        }

        public override ShaderData ConvertToShaderData()
        {
            ShaderData outShaderData = null;
            // Exact type equality again, so only ID3D10ShaderData itself is accepted and anything
            // else throws.
            System.Type objectType = m_data.GetType();
            if (objectType == typeof(DX10PayloadLoader.ID3D10ShaderData))
            {
                DX10PayloadLoader.ID3D10ShaderData data = (DX10PayloadLoader.ID3D10ShaderData)m_data;
                DisplayableShaderData displayShader = new DisplayableShaderData(data);
                outShaderData = displayShader;
            }
            else
            {
                throw new ManagedException((MANAGED_ERROR_CLASS)11, (MANAGED_RETURN)8, "Attempted to convert non-shader data into shader data.");
            }

            return outShaderData;
        }

        public override EffectData ConvertToEffectData()
        {
            EffectData outEffectData = new EffectData();
            // Throws InvalidCastException if the payload is not effect data.
            DX10PayloadLoader.ID3D10EffectData pFxData = (DX10PayloadLoader.ID3D10EffectData)m_data;

            // If the code starts with DXBC, it is compiled bytecode rather than source.
            if (pFxData.SourceCodeSize >= 4 &&
                Convert.ToChar(pFxData.SourceCode[0]) == 'D' &&
                Convert.ToChar(pFxData.SourceCode[1]) == 'X' &&
                Convert.ToChar(pFxData.SourceCode[2]) == 'B' &&
                Convert.ToChar(pFxData.SourceCode[3]) == 'C')
            {
                outEffectData.SourceCodeSize = 0; // make it invalid
                outEffectData.SourceCode = "";
            }
            else // assume it's ASCII
            {
                outEffectData.SourceCodeSize = pFxData.SourceCodeSize;
                // GetString decodes the whole SourceCode array, not just SourceCodeSize bytes.
                outEffectData.SourceCode = Encoding.ASCII.GetString(pFxData.SourceCode);
            }

            outEffectData.NumDefines = pFxData.NumDefs;
            // The list capacity comes from NumDefs, which must fit in an int.
            outEffectData.DefineIds = new List<DBCommon.ID>((int)outEffectData.NumDefines);
            if (outEffectData.NumDefines > 0)
            {
                // The ID array length must equal the declared count; for example, NumDefs 3 with
                // two IDs throws instead of producing a partial list.
                if (pFxData.DefIDs.GetLength(0) != outEffectData.NumDefines)
                {
                    throw new ManagedException((MANAGED_ERROR_CLASS)11, (MANAGED_RETURN)8,
                        "inconsistency between num defines and actual counted defines in list");
                }

                for (int i = 0; i < outEffectData.NumDefines; ++i)
                {
                    // Each raw entry is cast to a DBCommon.ID in order, so define order follows
                    // the payload.
                    outEffectData.DefineIds.Add((DBCommon.ID)pFxData.DefIDs[i]);
                }
            }

            return outEffectData;
        }

        public override ShaderDefine ConvertToShaderDefine()
        {
            ShaderDefine outShaderDefine = new ShaderDefine();
            DX10PayloadLoader.ShaderDefinesData10 pShaderDefineData = (DX10PayloadLoader.ShaderDefinesData10)m_data;

            // The name is decoded from the entire Name array as ASCII.
            outShaderDefine.DefineName = ASCIIEncoding.ASCII.GetString(pShaderDefineData.Name);
            // A define with no value reads as "1", so a bare name such as FOO becomes FOO=1; a
            // DefSize of 0 is the only case that triggers this.
            if( pShaderDefineData.DefSize == 0 )
            {
                outShaderDefine.DefineValue = "1";
            }
            else
            {
                outShaderDefine.DefineValue = ASCIIEncoding.ASCII.GetString(pShaderDefineData.Define);
            }
            return outShaderDefine;
        }

        public override CaptureFileSystemInfo ConvertToCaptureFileSystemInfo()
        {
            CaptureFileSystemInfo captureInfo;

            // Both strings are stored as UTF-16 bytes. Converting them to UTF-8 and decoding again
            // gives the same text as decoding them as UTF-16 directly. The result is a value type
            // filled field by field.
            DX10PayloadLoader.GenCaptSysInfo info = (DX10PayloadLoader.GenCaptSysInfo)m_data;
            byte[] datestring = 
                System.Text.Encoding.Convert(System.Text.Encoding.Unicode, System.Text.Encoding.UTF8, info.Capture_Date);
            captureInfo.CaptureDate = System.Text.Encoding.UTF8.GetString(datestring, 0, datestring.Length);
            byte[] infostring = 
                System.Text.Encoding.Convert(System.Text.Encoding.Unicode, System.Text.Encoding.UTF8, info.Info_string);
            captureInfo.SystemInfo = System.Text.Encoding.UTF8.GetString(infostring, 0, infostring.Length);

            return captureInfo;
        }

        public override Viewport ConvertToViewportData()
        {
            // Only the first viewport is used, so an empty ViewPorts array throws.
            // Convert.ToUInt32 rounds fractional sizes instead of truncating them and throws
            // OverflowException for negatives.
            DX10PayloadLoader.ViewPortData10 viewportData = (DX10PayloadLoader.ViewPortData10)m_data;
            Viewport vp;
            vp.Width = Convert.ToUInt32(viewportData.ViewPorts[0].Width);
            vp.Height = Convert.ToUInt32(viewportData.ViewPorts[0].Height);
            return vp;
        }
    }
}

namespace Database.Liaisons.DX10
{
    /// <summary>
    /// Holds one decoded resource description and answers questions about it, such as dependencies,
    /// pixel format and surface size, based on its payload kind.
    /// </summary>
    public class Resource : Database.Liaisons.Resource
    {
        /// <summary>
        /// A parameterless callback that ToBuffer runs before encoding.
        /// </summary>
        public delegate void ToBufferPreFunc();

        DX10PayloadLoader.Resource m_resource = null;
        /// <summary>
        /// Callbacks are never removed; registering the same one twice makes it run twice on every
        /// encode.
        /// </summary>
        List<ToBufferPreFunc> m_preToBuffer = new List<ToBufferPreFunc>();

        public Resource(ID elementId) : base(elementId)
        {
        }

        public DX10PayloadLoader.Resource ResourcePayload { get { return m_resource; } }

        /// <summary>
        /// A shader lists its code block and then its effect; any other resource its own data block.
        /// </summary>
        override public List<ID> GetDataDependencies()
        {
            // Payload kinds not listed here, such as views, give an empty list, and so does a null
            // payload before FromBuffer. Type patterns also match subclasses.
            List<ID> d = new List<ID>();
            switch (m_resource)
            {
                case ID3D10VertexShaderRsc r: d.Add(r.DataID); d.Add(r.EffectID); break;
                case ID3D10GeometryShaderRsc r: d.Add(r.DataID); d.Add(r.EffectID); break;
                case ID3D10PixelShaderRsc r: d.Add(r.DataID); d.Add(r.EffectID); break;
                case ID3D10Texture1DRsc r: d.Add(r.DataID); break;
                case ID3D10Texture2DRsc r: d.Add(r.DataID); break;
                case ID3D10Texture3DRsc r: d.Add(r.DataID); break;
                case ID3D10BufferRsc r: d.Add(r.DataID); break;
                case ID3D10InputLayoutRsc r: d.Add(r.DataID); break;
                case ID3D10FrameBufferRsc r: d.Add(r.DataID); break;
                case ID3D10EffectRsc r: d.Add(r.DataID); break;
            }
            return d;
        }

        override public void FromBuffer(byte[] buffer, UInt16 subtype)
        {
            m_subtype = subtype;
            m_initializationBufferSize = buffer.Length;
            // Mirrors Data.FromBuffer: the subtype is kept so ToBuffer re-encodes with the same
            // RESINFO_TYPE.
            m_resource = LoadResource((RESINFO_TYPE)subtype, buffer);
        }

        /// <summary>
        /// Lets the editable components write their values into the payload before it is encoded.
        /// </summary>
        public void RegisterPreToBuffer(ToBufferPreFunc func)
        {
            // Callbacks are added in order, and ToBuffer runs them in that order.
            m_preToBuffer.Add(func);
        }

        override public byte[] ToBuffer()
        {
            // The callbacks run first so that pending edits are written into m_resource before it
            // is encoded; skipping them would encode stale values.
            foreach (ToBufferPreFunc func in m_preToBuffer)
                func();
            return EncodeResource((RESINFO_TYPE)m_subtype, m_resource);
        }

        override public ShaderResource ConvertToShaderResource()
        {
            ShaderResource shaderResource = new ShaderResource();
            // Only vertex, geometry and pixel shaders convert; every other kind, including null,
            // throws.
            switch (m_resource)
            {
                case ID3D10VertexShaderRsc r: shaderResource.shaderInfo = new Structures.DisplayableShaderResource(r); break;
                case ID3D10GeometryShaderRsc r: shaderResource.shaderInfo = new Structures.DisplayableShaderResource(r); break;
                case ID3D10PixelShaderRsc r: shaderResource.shaderInfo = new Structures.DisplayableShaderResource(r); break;
                default:
                    throw new GT.ManagedException(GT.MANAGED_ERROR_CLASS.INTERNAL_ERROR, GT.MANAGED_RETURN.UNEXPECTED, "Attempted to convert non-shader resource into shader resource.");
            }
            return shaderResource;
        }

        override public PixelConverter CreatePixelConverter()
        {
            switch (m_resource)
            {
                // The texture format is converted to DXGI_FORMAT by numeric cast, so the payload's
                // format value must already be a DXGI value.
                case ID3D10Texture1DRsc r: return new DX_Common.PixelConverterDX((DXGI.DXGIPayloadLoader.DXGI_FORMAT)r.Desc.Format);
                case ID3D10Texture2DRsc r: return new DX_Common.PixelConverterDX((DXGI.DXGIPayloadLoader.DXGI_FORMAT)r.Desc.Format);
                case ID3D10Texture3DRsc r: return new DX_Common.PixelConverterDX((DXGI.DXGIPayloadLoader.DXGI_FORMAT)r.Desc.Format);
            }
            throw new GT.ManagedException(GT.MANAGED_ERROR_CLASS.INTERNAL_ERROR, GT.MANAGED_RETURN.UNEXPECTED, "Attempted to create a pixel converter for something that doesn't have pixels.");
        }

        override public int[] GetSurfaceDimensions()
        {
            switch (m_resource)
            {
                // A 1D texture reports a height of 1, and a 3D texture reports only width and
                // height, leaving out depth.
                case ID3D10Texture1DRsc r: return new int[] { (int)r.Desc.Width, 1 };
                case ID3D10Texture2DRsc r: return new int[] { (int)r.Desc.Width, (int)r.Desc.Height };
                case ID3D10Texture3DRsc r: return new int[] { (int)r.Desc.Width, (int)r.Desc.Height };
            }
            throw new GT.ManagedException(GT.MANAGED_ERROR_CLASS.INTERNAL_ERROR, GT.MANAGED_RETURN.UNEXPECTED, "Attempted to query the dimensions for a resource that is not a surface type.");
        }

        public override uint GetClassLinkageID()
        {
            // Always 0 for DX10 resources.
            return 0;
        }

        /// <summary>
        /// A view depends on the resource it views; 0 means no parent.
        /// </summary>
        public override uint GetResourceDependencyID()
        {
            // Any payload other than these four view kinds returns 0, the same value as a view
            // with no parent.
            switch (m_resource)
            {
                case ID3D10ShaderResourceViewRsc r: return r.ResourceID;
                case ID3D10ShaderResourceView1Rsc r: return r.ResourceID;
                case ID3D10RenderTargetViewRsc r: return r.ResourceID;
                case ID3D10DepthStencilViewRsc r: return r.ResourceID;
            }
            return 0;
        }
    }
}
