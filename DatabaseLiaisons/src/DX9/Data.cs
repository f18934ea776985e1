/*
 * Wraps one captured DX9 data element: FromBuffer decodes a byte buffer into a payload object
 * chosen by subtype, ToBuffer encodes it back, and the ConvertTo methods reinterpret that payload
 * as display structures such as matrices, palettes, clip planes, lights, shaders, effects, bitmaps
 * and vertex elements. FromBuffer must run before anything else, because every other member reads
 * the decoded payload it stores. Most converters pick their path by the payload's exact runtime
 * type or cast it directly, so a mismatched payload throws. Fixed-stride records are read from raw
 * byte arrays with BitConverter at a running offset, and bitmaps pair the resource's surface
 * description with this element's pixel data.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DBCommon;
using Database.Liaisons;
using Database.Liaisons.DXGI;
using D3DLIGHT9 = DX9PayloadLoader.D3DLIGHT9;

namespace Database.Liaisons.DX9
{
    // ====================================
    // Data
    // =================================
    // A simple map of the payload file to the payload class, so that we
    // can access whilst in managed code.  Uses the Fluorine yaxes
    // sequencing.  To get a Data payload, call Payloads.LoadPayload()
    // located in the DX9PayloadLoader project.
    //
    public class Data : Database.Liaisons.Data
    {
        /// <summary>
        /// Decoded payload set by FromBuffer; GetDataDependencies, ToBuffer and every converter
        /// read it, so it must be set before any of them is called.
        /// </summary>
        private DX9PayloadLoader.Data m_data;

        /// <summary>
        /// Only forwards the element id to the base class; no payload is loaded here, so the object
        /// cannot be converted until FromBuffer runs.
        /// </summary>
        public Data(ID elementId)
            : base(elementId)
        {
        }

        // --------------------------------
        // GetDataDependencies()
        //
        public override List<ID> GetDataDependencies()
        {
            // The list starts empty and stays empty for any payload that is not exactly a DX9
            // texture, so callers get an empty list rather than null when there are no
            // dependencies.
            List<ID> dataIDs = new List<ID>();

            Type dataType      = m_data.GetType();
            // The comparison uses the exact runtime type, so a type derived from the texture data
            // class would not match. Calling this before FromBuffer throws, because m_data is
            // still null.
            if (dataType == typeof(DX9PayloadLoader.IDirect3DTexture9Data) )
            {
                DX9PayloadLoader.IDirect3DTexture9Data texture9Data = (DX9PayloadLoader.IDirect3DTexture9Data)m_data;
                // Each surface id number becomes one ID in the result, in the same order; for
                // example surface ids 7 and 9 yield two IDs with values 7 and 9.
                foreach (uint dataValue in texture9Data.SurfIDs)
                {
                    ID dataID = new ID();
                    dataID.value = dataValue;
                    dataIDs.Add(dataID);
                }
            }

            return dataIDs;
        }

        // ----------------------------------------------------------------
        // FromBuffer()
        //
        // Creates a DX9 Payload built from the DX9PayloadLoader library from the specified bytes
        //
        // Parameters:
        //   buffer               Buffer containing payload data
        //   subtype              Subtype of the payload data to be loadded
        //
        // Return value:
        //   None
        //
        // Throws:
        //   All exceptions thrown come as a result of having problems loading
        //   the chunk buffer, which were already further filtered and layered by
        //   the lower tier code in Configuration BooksOfChange and Database ReliquaryInspector DLLs.
        //
        public override void FromBuffer(byte[] buffer, UInt16 subtype)
        {
            // Store server specific data
            m_subtype                  = subtype;
            // Records the raw encoded length, for example 1024 for a 1024-byte buffer, not the
            // size of the decoded payload.
            m_initializationBufferSize = buffer.Length;

            // The subtype number is cast to DATA_TYPE and chooses which payload class the loader
            // builds; ToBuffer later reuses the stored m_subtype, so both directions use the same
            // payload type.
            m_data = DX9PayloadLoader.LoadData((DX9PayloadLoader.DATA_TYPE)subtype, buffer);
        }

        // ----------------------------------------------------------------
        // ToBuffer()
        //
        // Creates an encoded byte array from a DX9 payload
        //
        // Parameters:
        //   None
        //
        // Return value:
        //   Encoded payload
        //
        // Throws:
        //   All exceptions thrown come as a result of having problems encoding
        //   the payload buffer, which were already further filtered and layered by
        //   the lower tier code in Configuration BooksOfChange and Database ReliquaryInspector DLLs.
        //
        public override byte[] ToBuffer()
        {
            // Encodes with the subtype saved by FromBuffer, so a FromBuffer then ToBuffer round
            // trip stays within one payload type.
            return DX9PayloadLoader.EncodeData((DX9PayloadLoader.DATA_TYPE)m_subtype, m_data);
        }

        /// <summary>
        /// Used by the converters below and open to outside callers; it returns whatever m_data
        /// holds, including null before FromBuffer.
        /// </summary>
        public DX9PayloadLoader.Data GetPayloadData()
        {
            return m_data;
        }

        //
        // Display Managed Methods
        // Convert to DataClass extension functions for display purposes

        // ----------------------------------------------------------------
        // ConvertToConstantRegisterData()
        //
        public override ConstantRegisterData ConvertToConstantRegisterData()
        {
            // The whole conversion is handed to the ConstantSet helper, which receives the raw
            // payload.
            return Structures.ConstantSet.ConvertPayloadToConstantRegisterData(m_data);
        }

        // ----------------------------------------------------------------
        // ConvertToConstantRegisterChunkData()
        //
        public override ConstantRegisterChunkData ConvertToConstantRegisterChunkData(Type type)
        {
            // Same hand-off as above, with the requested chunk type passed through unchanged.
            return Structures.ConstantSet.ConvertPayloadToConstantRegisterChunkData(m_data, type);
        }

        // ----------------------------------------------------------------
        // ConvertToConstantBufferData()
        //
        public override ConstantBufferData ConvertToConstantBufferData()
        {
            // If the payload is none of the four types below, this object is returned with its
            // data field not assigned here.
            ConstantBufferData destData = new ConstantBufferData();

            DX9PayloadLoader.Data data = this.GetPayloadData();

            Type dataType = data.GetType();
            // Each of the four branches copies exactly DataSize bytes from the payload's Data
            // array into a new array; a vertex buffer with DataSize 48 yields a 48-byte array.
            // Buffer.BlockCopy throws if Data holds fewer than DataSize bytes.
            if (dataType == typeof(DX9PayloadLoader.IDirect3DVertexBuffer9Data))
            {
                DX9PayloadLoader.IDirect3DVertexBuffer9Data dx9Data = (DX9PayloadLoader.IDirect3DVertexBuffer9Data)data;
                destData.data = new byte[dx9Data.DataSize];

                Buffer.BlockCopy(dx9Data.Data, 0, destData.data, 0, (int)dx9Data.DataSize);
            }
            else if (dataType == typeof(DX9PayloadLoader.IDirect3DIndexBuffer9Data))
            {
                DX9PayloadLoader.IDirect3DIndexBuffer9Data dx9Data = (DX9PayloadLoader.IDirect3DIndexBuffer9Data)data;
                destData.data = new byte[dx9Data.DataSize];

                Buffer.BlockCopy(dx9Data.Data, 0, destData.data, 0, (int)dx9Data.DataSize);
            }
            else if (dataType == typeof(DX9PayloadLoader.PrimUpData))
            {
                DX9PayloadLoader.PrimUpData dx9Data = (DX9PayloadLoader.PrimUpData)data;
                destData.data = new byte[dx9Data.DataSize];

                Buffer.BlockCopy(dx9Data.Data, 0, destData.data, 0, (int)dx9Data.DataSize);
            }
            else if (dataType == typeof(DX9PayloadLoader.GenData))
            {
                DX9PayloadLoader.GenData dx9Data = (DX9PayloadLoader.GenData)data;
                destData.data = new byte[dx9Data.DataSize];

                Buffer.BlockCopy(dx9Data.Data, 0, destData.data, 0, (int)dx9Data.DataSize);
            }

            return destData;
        }

        public override List<PatchPiece> ConvertToPatches()
        {
            DX9PayloadLoader.Data data = this.GetPayloadData();

            // A full generic payload becomes a single piece holding the entire Data array at
            // offset zero.
            DX9PayloadLoader.GenData fullDataPayload = data as DX9PayloadLoader.GenData;
            if (fullDataPayload != null)
            {
                uint chunkOffset = 0;   // does not matter, so passing in the zero.  one we are in there.

                List<PatchPiece> pieces = new List<PatchPiece>()
                { new PatchPiece(fullDataPayload.Data, (int)chunkOffset) };
                return pieces;
            }

            // A difference payload is split into pieces by the base-class helper, which is given
            // the chunk headers and the data bytes.
            DX9PayloadLoader.GenDataDiff diffPayload = data as DX9PayloadLoader.GenDataDiff;
            if (diffPayload != null)
            {
                return ExtractPiecesFromGenDataDiff(diffPayload.ChunkHeadersData, diffPayload.Data);
            }

            // Any other payload type yields null rather than an empty list, so callers must check
            // for null.
            return null;
        }

        // ----------------------------------------------------------------
        // ConvertToMatrixSet()
        //
        public override MatrixSet ConvertToMatrixSet()
        {
            // Direct cast: a payload that is not transform data throws InvalidCastException.
            DX9PayloadLoader.TransformData transformPayload = (DX9PayloadLoader.TransformData)m_data;

            MatrixSet matrixSet = new MatrixSet();

            // Each transform record is 68 bytes: a 4-byte index followed by sixteen 4-byte floats
            // in row order. With two transforms the second index is read at offset 68 and its last
            // float at offset 132.
            matrixSet.matrices = new Matrix[transformPayload.NumTransforms];
            int offset = 0;
            for (UInt32 ii = 0; ii < transformPayload.NumTransforms; ii++)
            {
                // BitConverter reads in the machine's byte order, and the offset moves by 4 after
                // every value, so records are read back to back with no padding.
                matrixSet.matrices[ii].index     = BitConverter.ToInt32(transformPayload.Data, offset);
                offset += 4;

                matrixSet.matrices[ii].data = new float[4][];
                for (int y = 0; y < 4; y++)
                {
                    matrixSet.matrices[ii].data[y] = new float[4];
                    for (int x = 0; x < 4; x++)
                    {
                        float value = BitConverter.ToSingle(transformPayload.Data, offset);

                        matrixSet.matrices[ii].data[y][x] = value;
                        offset += 4;
                    }
                }
            }

            return matrixSet;
        }

        // ----------------------------------------------------------------
        // ConvertToPaletteData()
        //
        public override PaletteData ConvertToPaletteData()
        {
            // Direct cast: a payload that is not palette data throws InvalidCastException.
            DX9PayloadLoader.PaletteData inputData = (DX9PayloadLoader.PaletteData)m_data;
            PaletteData outputData = new PaletteData();

            // Each palette record is 1028 bytes: a 4-byte index followed by 256 four-byte colour
            // entries. With three palettes the third index sits at offset 2056.
            outputData.palettes = new PaletteData.Palette[inputData.NumPalettes];
            int offset = 0;
            for (UInt32 ii = 0; ii < inputData.NumPalettes; ii++)
            {
                outputData.palettes[ii]       = new PaletteData.Palette();
                outputData.palettes[ii].index = BitConverter.ToInt32(inputData.Data, offset);
                offset += 4;

                // Every palette gets exactly 256 entries whatever the payload holds; if Data is
                // too short, BitConverter throws.
                outputData.palettes[ii].colors = new uint[256];
                for (int x = 0; x < 256; x++)
                {
                    outputData.palettes[ii].colors[x] = BitConverter.ToUInt32(inputData.Data, offset);
                    offset += 4;
                }
            }

            return outputData;
        }

        // ----------------------------------------------------------------
        //  ConvertToClipPlaneData()
        //
        public override ClipPlaneData ConvertToClipPlaneData()
        {
            // Direct cast: a payload that is not clip-plane data throws InvalidCastException.
            DX9PayloadLoader.ClipPlaneData inputData = (DX9PayloadLoader.ClipPlaneData)m_data;
            ClipPlaneData outputData = new ClipPlaneData();

            // Each clip-plane record is 20 bytes: a 4-byte index then four floats, so the third
            // plane's index is read at offset 40.
            outputData.planes = new ClipPlaneData.ClipPlane[inputData.NumClipPlanes];
            int offset = 0;
            for (UInt32 ii = 0; ii < inputData.NumClipPlanes; ii++)
            {
                outputData.planes[ii]       = new ClipPlaneData.ClipPlane();
                outputData.planes[ii].index = BitConverter.ToInt32(inputData.Data, offset);
                offset += 4;

                outputData.planes[ii].plane = new float[4];
                for (int x = 0; x < 4; x++)
                {
                    outputData.planes[ii].plane[x] = BitConverter.ToSingle(inputData.Data, offset);
                    offset += 4;
                }
            }

            return outputData;
        }

        // ----------------------------------------------------------------
        //  ConvertToLights()
        //
        public override LightData ConvertToLights()
        {
            // Direct cast: a payload that is not light data throws InvalidCastException.
            DX9PayloadLoader.LightData inputData = (DX9PayloadLoader.LightData)m_data;
            LightData outputData = new LightData();

            // Each light record is 8 + EncodeSize bytes: a 4-byte index, a 4-byte enabled flag,
            // then an encoded D3DLIGHT9 block, so the second light starts at offset 8 +
            // EncodeSize.
            outputData.lights = new LightData.Light[inputData.NumLights];
            int offset = 0;
            for (UInt32 ii = 0; ii < inputData.NumLights; ii++)
            {
                outputData.lights[ii]         = new LightData.Light();
                outputData.lights[ii].index   = BitConverter.ToInt32(inputData.Data, offset);
                offset += 4;

                int enabled = BitConverter.ToInt32(inputData.Data, offset);
                offset += 4;

                // Any nonzero flag counts as enabled, so both 1 and -1 give true.
                outputData.lights[ii].enabled = ( enabled != 0 );

                // The stream covers exactly EncodeSize bytes from the current offset, so
                // LoadD3DLIGHT9 cannot read past this record into the next one.
                MemoryStream stream = new MemoryStream(inputData.Data, offset, (int)DX9PayloadLoader.D3DLIGHT9.EncodeSize);
                BinaryReader reader = new BinaryReader(stream);
                DX9PayloadLoader.D3DLIGHT9 d3dlight = DX9PayloadLoader.LoadD3DLIGHT9(reader);

                // The offset moves by the fixed EncodeSize, not by what the reader consumed, which
                // keeps every record at the fixed stride.
                offset += (int)D3DLIGHT9.EncodeSize;
                outputData.lights[ii].lightInfo = new Liaisons.DX9.Structures.DisplayableD3DLIGHT9(d3dlight);
            }

            return outputData;
        }

        // ----------------------------------------------------------------
        // Convert to counter format conversion utility
        //
        public override SurfaceBitmap ConvertToBitmap(Liaisons.Resource resource, bool useCounterFormat, bool bAutoScale)
        {
            // The payload must be surface data or the cast throws; the description comes from the
            // resource and the pixels from this element.
            DX9SurfaceBitmap retval = ConvertToBitmap(resource, (DX9PayloadLoader.IDirect3DSurface9Data)m_data );

            // When requested, the returned bitmap object is converted to counter format, with
            // bAutoScale passed through.
            if (useCounterFormat)
            {
                retval.ConvertToCounterFormat(bAutoScale);
            }

            return retval;
        }

        // ----------------------------------------------------------------
        // Convert to a depth stencil bitmap of the given size
        //
        public override SurfaceBitmap ConvertToDepthStencilBitmap(Liaisons.Resource resource, uint width, uint height)
        {
            // Width and height replace the resource's surface size only when both are nonzero;
            // passing 0 for either keeps the resource's own size.
            DX9SurfaceBitmap retval = ConvertToBitmap(resource, (DX9PayloadLoader.IDirect3DSurface9Data)m_data, width, height );

            return retval;
        }

        // ------------------------------------------------------------------
        // ConvertToBitmapWithoutData()
        //
        // Convert a resource into a suitably filled out bitmap object EXCLUDING any captured
        // pixel data. This is useful if we need to create a data-less bitmap that simply matches
        // some existing resource
        //
        public static SurfaceBitmap ConvertToBitmapWithoutData(Liaisons.Resource resource)
        {
            // Sending in a null IDirect3DSurface9Data will create a bitmap without any pixels
            DX9SurfaceBitmap retval = ConvertToBitmap(resource, null);
            return retval;
        }

        // -------------------------------------------------------------------
        // Internal utility function.
        //
        private static DX9SurfaceBitmap ConvertToBitmap(Liaisons.Resource resource, DX9PayloadLoader.IDirect3DSurface9Data data, uint width = 0, uint height = 0 )
        {
            // The resource must be this namespace's DX9 Resource type; any other type throws
            // InvalidCastException.
            Resource myResource = (Resource)resource;

            DX9PayloadLoader.D3DSURFACE_DESC description;
            Type payloadType = myResource.ResourcePayload.GetType();
            // The payload's exact type must be either the surface or the extended surface resource
            // type, both of which expose a D3DSURFACE_DESC; anything else throws a managed
            // exception.
            if (payloadType == typeof(DX9PayloadLoader.IDirect3DSurface9Rsc))
            {
                // D3DSURFACE_DESC from a DX9 surface
                DX9PayloadLoader.IDirect3DSurface9Rsc surfaceRsc = (DX9PayloadLoader.IDirect3DSurface9Rsc)myResource.ResourcePayload;
                description = surfaceRsc.Description;
            }
            else if (payloadType == typeof(DX9PayloadLoader.IDirect3DSurface9ExRsc))
            {
                    // D3DSURFACE_DESC from a DX9Ex surface
                    DX9PayloadLoader.IDirect3DSurface9ExRsc surfaceRsc = (DX9PayloadLoader.IDirect3DSurface9ExRsc)myResource.ResourcePayload;
                    description = surfaceRsc.Description;
            }
            else
            {
                throw new GT.ManagedException(GT.MANAGED_ERROR_CLASS.GTLS_MANAGED_CLASS_GPA_FILE_SYSTEM,
                                              GT.MANAGED_RETURN.GT_MANAGED_INTERNAL_ERROR,
                                              "Unrecognized surface resource type");
            }

            // For example width 640 with height 0 leaves the description's width and height as
            // they were.
            if (width != 0 && height != 0 )
            {
                description.Width = width;
                description.Height = height;
            }

            // A null data argument gives a bitmap that carries only the description, which is how
            // ConvertToBitmapWithoutData works.
            DX9SurfaceBitmap retval = new DX9SurfaceBitmap(description, data);
            return retval;
        }

        // ----------------------------------------------------------------
        //  ConvertToBitmapArray()
        //
        public override SurfaceBitmap[] ConvertToBitmapArray(Liaisons.Resource resource, bool useCounterFormat)
        {
            // Counter format is refused for arrays before the resource is even inspected.
            if (useCounterFormat)
            {
                throw new GT.ManagedException(GT.MANAGED_ERROR_CLASS.GTLS_MANAGED_CLASS_GPA_FILE_SYSTEM,
                                              GT.MANAGED_RETURN.GT_MANAGED_INTERNAL_ERROR,
                                              "Counter format overrides not currently supported with arrays");
            }

            Resource myResource = (Resource)resource;
            // Only the exact volume resource type is accepted; anything else throws a managed
            // exception.
            if (myResource.ResourcePayload.GetType() != typeof(DX9PayloadLoader.IDirect3DVolume9Rsc))
            {
                throw new GT.ManagedException(GT.MANAGED_ERROR_CLASS.GTLS_MANAGED_CLASS_GPA_FILE_SYSTEM,
                                              GT.MANAGED_RETURN.GT_MANAGED_INTERNAL_ERROR,
                                              "Unrecognized volume resource type");
            }

            DX9PayloadLoader.IDirect3DVolume9Rsc volumeRsc = (DX9PayloadLoader.IDirect3DVolume9Rsc)myResource.ResourcePayload;
            DX9PayloadLoader.D3DVOLUME_DESC description     = volumeRsc.Description;

            // Direct cast: this element's payload must be volume data to go with the volume
            // resource.
            DX9PayloadLoader.IDirect3DVolume9Data volumeData = (DX9PayloadLoader.IDirect3DVolume9Data)m_data;
            // One bitmap is built per depth slice, each given its slice index; Depth 4 gives
            // slices 0 through 3, and Depth 0 gives an empty array.
            uint numFaces = description.Depth;
            DX9SurfaceBitmap[] retval = new DX9SurfaceBitmap[numFaces];
            for (uint i = 0; i < numFaces; i++)
            {
                retval[i] = new DX9SurfaceBitmap(description, volumeData, i );
            }

            return retval;
        }

        // ----------------------------------------------------------------------------
        // ConvertTextureToBitmapCollection()
        //
        // Convert a texture resource to a bitmap, potentially across multiple mips
        // and all array faces if it is multi faced
        //
        // Parameters:
        //     resource               Resource to convert
        //     useCounterFormat       Re-interpret the data as a counter?
        //
        // Return value:
        //     A bitmap converted from the resource and raw data.
        //
        public override SurfaceBitmap[][] ConvertTextureToBitmapCollection(Liaisons.Resource resource, bool useCounterFormat)
        {
            // This function should never be called in DX9
            throw new GT.ManagedException(GT.MANAGED_ERROR_CLASS.GTLS_MANAGED_CLASS_GPA_FILE_SYSTEM,
                GT.MANAGED_RETURN.GT_MANAGED_INTERNAL_ERROR, "Function should not be used in DX9");
        }

        // ----------------------------------------------------------------
        // ConvertToShaderData()
        //
        public override ShaderData ConvertToShaderData()
        {
            // Null only until one of the two branches assigns it; the else branch throws, so null
            // is never returned.
            ShaderData retVal = null;

            // The exact type selects the vertex or the pixel shader branch; both wrap the payload
            // in the same displayable type.
            Type dataType = m_data.GetType();
            if (dataType == typeof(DX9PayloadLoader.IDirect3DVertexShader9Data))
            {
                DX9PayloadLoader.IDirect3DVertexShader9Data shaderData = (DX9PayloadLoader.IDirect3DVertexShader9Data)m_data;

                Structures.DisplayableShaderData realData = new Structures.DisplayableShaderData(shaderData);
                retVal = realData;
            }
            else if (dataType == typeof(DX9PayloadLoader.IDirect3DPixelShader9Data))
            {
                DX9PayloadLoader.IDirect3DPixelShader9Data shaderData = (DX9PayloadLoader.IDirect3DPixelShader9Data)m_data;

                Structures.DisplayableShaderData realData = new Structures.DisplayableShaderData(shaderData);
                retVal = realData;
            }
            else
            {
                throw new GT.ManagedException(GT.MANAGED_ERROR_CLASS.GTLS_MANAGED_CLASS_GPA_FILE_SYSTEM,
                                              GT.MANAGED_RETURN.GT_MANAGED_INTERNAL_ERROR,
                                              "Attempted to convert non-shader data into shader data.");
            }

            return retVal;
        }

        // ----------------------------------------------------------------
        // ConvertToEffectData()
        //
        public override EffectData ConvertToEffectData()
        {
            DX9PayloadLoader.ID3DXEffectData inputData = (DX9PayloadLoader.ID3DXEffectData)m_data;

            EffectData outputData = new EffectData();
            // When the source buffer is at least four bytes long and starts with exactly these
            // four bytes, the effect is reported as having no source; the length test runs first,
            // so shorter buffers are never indexed out of range.
            if (inputData.SourceCodeSize >= 4 &&
                (inputData.SourceCode[0] == 1) && (inputData.SourceCode[1] == 9) && (inputData.SourceCode[2] == 255) && (inputData.SourceCode[3] == 254))
            {
                // We think the field is empty if it starts with a four byte dword indicating shader version number, the escape character '\255'
                // followed by shader type character (here 1 for pixel shaders)
                outputData.SourceCodeSize = 0;
                outputData.SourceCode     = "";
            }
            else
            {
                outputData.SourceCodeSize = inputData.SourceCodeSize;

                ASCIIEncoding ascii       = new ASCIIEncoding();

                // ASCIIEncoding turns every byte above 127 into a question mark, so non-ASCII
                // source text does not come through unchanged.
                outputData.SourceCode     = ascii.GetString(inputData.SourceCode);
            }

            outputData.NumDefines         = inputData.NumDefs;
            // Capacity is preset to the define count; when that count is zero the id array is
            // never looked at.
            outputData.DefineIds          = new List<ID>((int)outputData.NumDefines);
            if (outputData.NumDefines > 0)
            {
                // The declared count must equal the id array's length, otherwise a managed
                // exception is thrown instead of copying a short or overlong list.
                if (inputData.DefIDs.GetLength(0) != outputData.NumDefines)
                {
                    throw new GT.ManagedException(GT.MANAGED_ERROR_CLASS.GTLS_MANAGED_CLASS_GPA_FILE_SYSTEM,
                                                  GT.MANAGED_RETURN.GT_MANAGED_INTERNAL_ERROR,
                                                  "inconsistency between num defines and actual counted defines in list");
                }

                for (int i = 0; i < outputData.NumDefines; i++)
                {
                    // Each raw id is cast to ID and kept in payload order.
                    outputData.DefineIds.Add((ID)inputData.DefIDs[i]);
                }
            }

            return outputData;
        }

        // ----------------------------------------------------------------
        // ConvertToShaderDefine()
        //
        public override ShaderDefine ConvertToShaderDefine()
        {
            DX9PayloadLoader.ShaderDefinesData inputData = (DX9PayloadLoader.ShaderDefinesData)m_data;

            ShaderDefine outputData = new ShaderDefine();

            ASCIIEncoding ascii = new ASCIIEncoding();
            // The name bytes are decoded as ASCII with no trimming, so zero bytes in the payload,
            // if present, stay in the string.
            outputData.DefineName  = ascii.GetString(inputData.Name);

            // When DefSize is zero the Define bytes are never read.
            if (inputData.DefSize == 0)
            {
                // conveniance: if no define, give them a 1
                outputData.DefineValue = "1";
            }
            else
            {
                outputData.DefineValue = ascii.GetString(inputData.Define);
            }

            return outputData;
        }

        // ----------------------------------------------------------------
        // ConvertToCaptureFileSystemInfo()
        //
        public override CaptureFileSystemInfo ConvertToCaptureFileSystemInfo()
        {
            CaptureFileSystemInfo systemInfoData = new CaptureFileSystemInfo();

            // Direct cast: a payload that is not capture system info throws InvalidCastException.
            DX9PayloadLoader.GenCaptSysInfo captureData = (DX9PayloadLoader.GenCaptSysInfo)m_data;

            // Copy date
            // Convert from UCS-2 (no BOM) to UTF-8
            byte[] utfDate       = Encoding.Convert(Encoding.Unicode, Encoding.UTF8, captureData.Capture_Date);
            // The raw bytes are read as UTF-16 little-endian, re-encoded as UTF-8, and then
            // decoded into a .NET string; the system info string below goes through the same
            // steps.
            systemInfoData.CaptureDate = Encoding.UTF8.GetString(utfDate, 0, utfDate.Length);

            // Copy system info
            // Convert from UCS-2 (no BOM) to UTF-8
            byte[] utfInfo         = Encoding.Convert(Encoding.Unicode, Encoding.UTF8, captureData.Info_string);
            systemInfoData.SystemInfo  = Encoding.UTF8.GetString(utfInfo, 0, utfInfo.Length);

            return systemInfoData;
        }

        // ----------------------------------------------------------------
        // ConvertToViewportData()
        //
        public override Viewport ConvertToViewportData()
        {
            // Hop off: Viewports are now obsolete in DX9 too.
            Viewport vp;
            // The payload is ignored, so every call returns zero width and zero height.
            vp.Width  = 0;
            vp.Height = 0;

            return vp;
        }

        // ------------------------------
        // ElementTypeAsD3DFormat()
        //
        // Converts between D3D filex data types and graphics interface types (for example, DX9 to DXGI)
        //
        // Parameters:
        //    elementType    Input element type, one of the D3DDECLTYPE_ formats
        //
        // Return value:
        //    The equivalent DXGI_FORMAT, or DXGI_FORMAT_UNKNOWN if the input element type
        //    is not currently recognized.
        //
        private DXGIPayloadLoader.DXGI_FORMAT ElementTypeAsD3DFormat(DX9PayloadLoader.D3DDECLTYPE elementType)
        {
            switch (elementType)
            {
                // Float formats
                case DX9PayloadLoader.D3DDECLTYPE.D3DDECLTYPE_FLOAT1:
                    // Each case keeps the component count and component type of the declaration
                    // type; for example FLOAT3, three 32-bit floats, maps to the three-channel
                    // 32-bit float format.
                    return DXGIPayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R32_FLOAT;

                case DX9PayloadLoader.D3DDECLTYPE.D3DDECLTYPE_FLOAT2:
                    return DXGIPayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R32G32_FLOAT;

                case DX9PayloadLoader.D3DDECLTYPE.D3DDECLTYPE_FLOAT3:
                    return DXGIPayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R32G32B32_FLOAT;

                case DX9PayloadLoader.D3DDECLTYPE.D3DDECLTYPE_FLOAT4:
                    return DXGIPayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R32G32B32A32_FLOAT;

                // Byte formats
                case DX9PayloadLoader.D3DDECLTYPE.D3DDECLTYPE_D3DCOLOR:
                    // This is a packed format stored as R8G8B8A8 unsigned normalized.
                    return DXGIPayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R8G8B8A8_UNORM;

                case DX9PayloadLoader.D3DDECLTYPE.D3DDECLTYPE_UBYTE4:
                    // UBYTE4 maps to an integer format, unlike UBYTE4N below, which maps to a
                    // normalized one.
                    return DXGIPayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R8G8B8A8_UINT;

                // Short and normalized packed shorts
                case DX9PayloadLoader.D3DDECLTYPE.D3DDECLTYPE_SHORT2:
                    return DXGIPayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R16G16_SINT;

                case DX9PayloadLoader.D3DDECLTYPE.D3DDECLTYPE_SHORT4:
                    return DXGIPayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R16G16B16A16_SINT;

                case DX9PayloadLoader.D3DDECLTYPE.D3DDECLTYPE_UBYTE4N:
                    // D3DCOLOR and UBYTE4N both map to R8G8B8A8_UNORM, so two input types give the
                    // same output format.
                    return DXGIPayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R8G8B8A8_UNORM;

                case DX9PayloadLoader.D3DDECLTYPE.D3DDECLTYPE_SHORT2N:
                    return DXGIPayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R16G16_SNORM;

                case DX9PayloadLoader.D3DDECLTYPE.D3DDECLTYPE_SHORT4N:
                    return DXGIPayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R16G16B16A16_SNORM;

                case DX9PayloadLoader.D3DDECLTYPE.D3DDECLTYPE_USHORT2N:
                    return DXGIPayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R16G16_UNORM;

                case DX9PayloadLoader.D3DDECLTYPE.D3DDECLTYPE_USHORT4N:
                    return DXGIPayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R16G16B16A16_UNORM;

                // 10-bit payload and 2-bit normalized format
                case DX9PayloadLoader.D3DDECLTYPE.D3DDECLTYPE_UDEC3:
                    return DXGIPayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R10G10B10A2_UINT;

                case DX9PayloadLoader.D3DDECLTYPE.D3DDECLTYPE_DEC3N:
                    return DXGIPayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R10G10B10A2_UNORM;

                // Float-16 formats
                case DX9PayloadLoader.D3DDECLTYPE.D3DDECLTYPE_FLOAT16_2:
                    return DXGIPayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R16G16_FLOAT;

                case DX9PayloadLoader.D3DDECLTYPE.D3DDECLTYPE_FLOAT16_4:
                    return DXGIPayloadLoader.DXGI_FORMAT.DXGI_FORMAT_R16G16B16A16_FLOAT;

                // Unknown must be last
                case DX9PayloadLoader.D3DDECLTYPE.D3DDECLTYPE_UNUSED:
                default:
                    // UNUSED and every value not listed above fall through to DXGI_FORMAT_UNKNOWN
                    // instead of throwing.
                    return DXGIPayloadLoader.DXGI_FORMAT.DXGI_FORMAT_UNKNOWN;
            }
        }

        // ----------------------------------------------------------------
        // ConvertAndGetVertexElements()
        //
        public override List<Data.VertexElementDesc> ConvertAndGetVertexElements()
        {
            var retElements = new List<Data.VertexElementDesc>();

            // The payload must be a vertex declaration; otherwise the as cast yields null and
            // reading Data.Length throws.
            DX9PayloadLoader.IDirect3DVertexDeclaration9Data declDataElement = this.GetPayloadData() as DX9PayloadLoader.IDirect3DVertexDeclaration9Data;
            for (int i = 0; i < declDataElement.Data.Length; ++i)
            {
                DX9PayloadLoader.D3DVERTEXELEMENT9 element = declDataElement.Data[i];
                // The loop stops at the first element whose Stream is 0xFF, so that element and
                // any after it are never returned.
                if (element.Stream == 0xFF)
                {
                    // Do not count the placeholder end element.
                    break;
                }

                var convElement = new Data.VertexElementDesc();
                // Type is cast to D3DDECLTYPE and mapped; an element with an unrecognised type is
                // kept, with an UNKNOWN format, rather than dropped.
                convElement.Format = ElementTypeAsD3DFormat((DX9PayloadLoader.D3DDECLTYPE)element.Type);
                // Stream and Offset carry over unchanged as input slot and byte offset; no other
                // field of the element is copied.
                convElement.InputSlot = element.Stream;
                convElement.AlignedByteOffset = element.Offset;

                retElements.Add(convElement);
            }

            return retElements;
        }
    }
} //namespace Database.Liaisons.DX9
