/*
 * Defines size-only models for records in a captured Direct3D 10 stream: logged API calls
 * (ApiLog), texture and vertex-shader resources (Resource), variable-length data blobs (Data) and
 * a full pipeline snapshot (StateBlock), all nested in the partial DX10PayloadLoader. Each class
 * pairs public fields with an EncodeSize getter that adds up a byte width per field, so a caller
 * can know how many bytes a record spans. Most totals are constants. The variable ones depend on a
 * string length, a boolean flag or a stored element count, and never on the real length of an
 * array field. No getter reads another object's state, so they can be called in any order.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace Database.Liaisons.DX10
{
    public partial class DX10PayloadLoader
    {
        /// <summary>
        /// Record for an end-region call that holds only the return value, so its EncodeSize is
        /// always the constant 4.
        /// </summary>
        public class IGPA_GT_ENDREGION : ApiLog
        {
            public uint Return;

            public uint EncodeSize
            {
                get
                {
                    uint retVal = 0;

                    retVal += 4;    // Return

                    return retVal;
                }
            }
        }

        /// <summary>
        /// Record for a begin-region call with a color and a name. Its size is 8 fixed bytes plus
        /// the encoded size of the name.
        /// </summary>
        public class IGPA_GT_BEGINREGION : ApiLog
        {
            public uint Return;

            public uint in_color;

            /// <summary>
            /// Must be non-null before EncodeSize is read, because Encoding.GetByteCount throws
            /// ArgumentNullException for a null string.
            /// </summary>
            public string in_name;

            public uint EncodeSize
            {
                get
                {
                    uint retVal = 0;

                    retVal += 4;    // Return
                    retVal += 4;    // in_color
                    // The name is measured in UTF-16 (Encoding.Unicode), two bytes per BMP
                    // character, plus a fixed 6 bytes. For in_name "Draw", GetByteCount gives 8,
                    // so this step adds 14 and the total is 4 + 4 + 14 = 22. An empty name still
                    // adds 6, giving 14.
                    retVal += (uint) (6 + System.Text.Encoding.Unicode.GetByteCount(in_name));

                    return retVal;
                }
            }
        }

        /// <summary>
        /// Set-marker record with the same fields and the same size rule as the begin-region
        /// record. For in_name "A" (2 UTF-16 bytes) the total is 4 + 4 + 6 + 2 = 16.
        /// </summary>
        public class IGPA_GT_SETMARKER : ApiLog
        {
            public uint Return;

            public uint in_color;

            public string in_name;

            public uint EncodeSize
            {
                get
                {
                    uint retVal = 0;

                    retVal += 4;    // Return
                    retVal += 4;    // in_color
                    // Same 6-plus-UTF-16 rule as for the region name. A null in_name makes
                    // GetByteCount throw, so the getter cannot produce a size for it.
                    retVal += (uint)(6 + System.Text.Encoding.Unicode.GetByteCount(in_name));

                    return retVal;
                }
            }
        }

        #region Classes
        /***************************
         * D3D10 Classes Defintions below here
         ********************/
        public class ID3D10Texture1DRsc : Resource
        {
            /// <summary>
            /// Counted as 8 bytes by EncodeSize, the full width of the ulong.
            /// </summary>
            public ulong Pointer;

            public uint ParentID;

            public D3D10_TEXTURE1D_DESC Desc;

            public uint DataID;

        

            /// <summary>
            /// Fixed part is 24 bytes: Pointer, ParentID and DataID at 8 each. The descriptor's
            /// size is added to that, so the total is 24 + D3D10_TEXTURE1D_DESC.EncodeSize.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint retVal = 0;

                    retVal += 8;        // Pointer
                    // ParentID adds 8 bytes here, as DataID does below, whatever width its
                    // declared type has in memory.
                    retVal += 8;        // ParentID

                    // Read through the type name rather than through Desc, so the descriptor adds
                    // a per-type constant and the getter works even while Desc is unset.
                    retVal += D3D10_TEXTURE1D_DESC.EncodeSize;                  // Desc
                    retVal += 8;        // DataID
    
                    return retVal;
                }
            }            
        }

        public class ID3D10Texture2DRsc : Resource
        {
            public ulong Pointer;

            public uint ParentID;

            public D3D10_TEXTURE2D_DESC Desc;

            public uint DataID;

        

            /// <summary>
            /// Same layout as the 1D resource, with the 2D descriptor. The total is 24 +
            /// D3D10_TEXTURE2D_DESC.EncodeSize.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint retVal = 0;

                    retVal += 8;        // Pointer
                    retVal += 8;        // ParentID

                    retVal += D3D10_TEXTURE2D_DESC.EncodeSize;                  // Desc
                    retVal += 8;        // DataID
    
                    return retVal;
                }
            }            
        }

        public class ID3D10Texture3DRsc : Resource
        {
            public ulong Pointer;

            public uint ParentID;

            public D3D10_TEXTURE3D_DESC Desc;

            public uint DataID;

        

            /// <summary>
            /// Same layout again, with the 3D descriptor. The total is 24 +
            /// D3D10_TEXTURE3D_DESC.EncodeSize.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint retVal = 0;

                    retVal += 8;        // Pointer
                    retVal += 8;        // ParentID

                    retVal += D3D10_TEXTURE3D_DESC.EncodeSize;                  // Desc
                    retVal += 8;        // DataID
    
                    return retVal;
                }
            }            
        }

        public class ID3D10TEXTURE3D_GETPRIVATEDATA : ApiLog
        {
            public uint ParentId;

            public uint ObjectId;

            public uint Return;

            public GUID guid;

            public ulong pDataSize;

            public ulong pData;

        

            /// <summary>
            /// ParentId, ObjectId and Return give 20 bytes, and pDataSize and pData add 16. The
            /// total is 36 + GUID.EncodeSize.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint retVal = 0;

                    retVal += 8;        // ParentId
                    retVal += 8;        // ObjectId
                    retVal += 4;        // Return

                    retVal += GUID.EncodeSize;                  // guid
                    retVal += 8;        // pDataSize
                    retVal += 8;        // pData
    
                    return retVal;
                }
            }            
        }

        /// <summary>
        /// Type-query record whose size depends on whether a result value was recorded, as
        /// signalled by brTypePtr.
        /// </summary>
        public class ID3D10TEXTURE3D_GETTYPE : ApiLog
        {
            public uint ParentId;

            public uint ObjectId;

            /// <summary>
            /// One-byte flag. When true, the 4-byte rType follows it in the count. When false,
            /// rType is not counted at all.
            /// </summary>
            public bool brTypePtr;

            public D3D10_RESOURCE_DIMENSION rType;

        

            public uint EncodeSize
            {
                get
                {
                    uint retVal = 0;

                    retVal += 8;        // ParentId
                    retVal += 8;        // ObjectId
                    retVal += 1;        // brTypePtr

                    // With brTypePtr true the total is 8 + 8 + 1 + 4 = 21. With it false, rType's
                    // value is ignored and the total stays 17.
                    if (brTypePtr == true)
                        retVal += 4;    // rType
                    return retVal;
                }
            }            
        }

        public class ID3D10TEXTURE3D_MAP : ApiLog
        {
            public uint ParentId;

            public uint ObjectId;

            public uint Return;

            public uint Subresource;

            public D3D10_MAP MapType;

            public uint MapFlags;

            public uint pMappedTex3D;

        

            /// <summary>
            /// Always 40 bytes: ParentId, ObjectId and pMappedTex3D at 8 each, plus four 4-byte
            /// fields (Return, Subresource, MapType, MapFlags).
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint retVal = 0;

                    retVal += 8;        // ParentId
                    retVal += 8;        // ObjectId
                    retVal += 4;        // Return
                    retVal += 4;        // Subresource
                    // MapType is an enum but is counted as a fixed 4 bytes.
                    retVal += 4;        // MapType
                    retVal += 4;        // MapFlags
                    retVal += 8;        // pMappedTex3D
    
                    return retVal;
                }
            }            
        }

        public class ID3D10TEXTURE3D_QUERYINTERFACE : ApiLog
        {
            public uint ParentId;

            public uint ObjectId;

            public uint Return;

            public GUID riid;

            public uint ppvObject;

        

            /// <summary>
            /// ParentId, ObjectId and Return make 20 bytes. riid and an 8-byte ppvObject follow, so
            /// the total is 28 + GUID.EncodeSize.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint retVal = 0;

                    retVal += 8;        // ParentId
                    retVal += 8;        // ObjectId
                    retVal += 4;        // Return

                    retVal += GUID.EncodeSize;                  // riid
                    retVal += 8;        // ppvObject
    
                    return retVal;
                }
            }            
        }

        public class ID3D10TEXTURE3D_RELEASE : ApiLog
        {
            public uint ParentId;

            public uint ObjectId;

            public uint Return;

        

            /// <summary>
            /// Always 20 bytes: the two 8-byte IDs and the 4-byte Return.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint retVal = 0;

                    retVal += 8;        // ParentId
                    retVal += 8;        // ObjectId
                    retVal += 4;        // Return
    
                    return retVal;
                }
            }            
        }

        public class ID3D10TEXTURE3D_SETEVICTIONPRIORITY : ApiLog
        {
            public uint ParentId;

            public uint ObjectId;

            public uint EvictionPriority;

        

            /// <summary>
            /// Always 20 bytes: the two 8-byte IDs and the 4-byte EvictionPriority. There is no
            /// Return field to count.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint retVal = 0;

                    retVal += 8;        // ParentId
                    retVal += 8;        // ObjectId
                    retVal += 4;        // EvictionPriority
    
                    return retVal;
                }
            }            
        }

        public class ID3D10TEXTURE3D_SETPRIVATEDATA : ApiLog
        {
            public uint ParentId;

            public uint ObjectId;

            public uint Return;

            public GUID guid;

            public uint DataSize;

            public ulong pData;

        

            /// <summary>
            /// Differs from the get-private-data record in that DataSize is a 4-byte value rather
            /// than an 8-byte pointer. The total is 20 + GUID.EncodeSize + 4 + 8 = 32 +
            /// GUID.EncodeSize.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint retVal = 0;

                    retVal += 8;        // ParentId
                    retVal += 8;        // ObjectId
                    retVal += 4;        // Return

                    retVal += GUID.EncodeSize;                  // guid
                    retVal += 4;        // DataSize
                    retVal += 8;        // pData
      
                    return retVal;
                }
            }            
        }

        public class ID3D10TEXTURE3D_SETPRIVATEDATAINTERFACE : ApiLog
        {
            public uint ParentId;

            public uint ObjectId;

            public uint Return;

            public GUID guid;

            public ulong pData;

        

            /// <summary>
            /// Same as the plain set-private-data record minus the 4-byte DataSize, so the total is
            /// 28 + GUID.EncodeSize.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint retVal = 0;

                    retVal += 8;        // ParentId
                    retVal += 8;        // ObjectId
                    retVal += 4;        // Return

                    retVal += GUID.EncodeSize;                  // guid
                    retVal += 8;            // pData
    
                    return retVal;
                }
            }            
        }

        public class ID3D10TEXTURE3D_UNMAP : ApiLog
        {
            public uint ParentId;

            public uint ObjectId;

            public uint Subresource;

        

            /// <summary>
            /// Always 20 bytes. Unlike the map record, it holds neither a Return value nor a map
            /// pointer.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint retVal = 0;

                    retVal += 8;        // ParentId
                    retVal += 8;        // ObjectId
                    retVal += 4;        // Subresource
    
                    return retVal;
                }
            }            
        }

        public class ID3D10VERTEXSHADER_ADDREF : ApiLog
        {
            public uint ParentId;

            public uint ObjectId;

            public uint Return;

        

            /// <summary>
            /// Always 20 bytes: ParentId, ObjectId and the 4-byte Return from the reference-count
            /// call.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint retVal = 0;

                    retVal += 8;        // ParentId
                    retVal += 8;        // ObjectId
                    retVal += 4;        // Return
    
                    return retVal;
                }
            }            
        }

        /// <summary>
        /// Vertex-shader resource with its compilation settings and the IDs of related data blobs.
        /// </summary>
        public class ID3D10VertexShaderRsc : Resource
        {
            public ulong Pointer;

            public uint ParentID;

            public uint FXCompilationFlags;

            public uint FXModel;

            public uint EffectID;

            public uint StreamOutDataID;

            public uint DataID;

        

            /// <summary>
            /// Always 48 bytes. Pointer, ParentID, EffectID, StreamOutDataID and DataID add 8 each
            /// (40), and FXCompilationFlags and FXModel add 4 each (8).
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint retVal = 0;

                    retVal += 8;        // Pointer
                    retVal += 8;        // ParentID
                    retVal += 4;        // FXCompilationFlags
                    retVal += 4;        // FXModel
                    retVal += 8;        // EffectID
                    retVal += 8;        // StreamOutDataID
                    retVal += 8;        // DataID
    
                    return retVal;
                }
            }            
        }

        public class ID3D10VERTEXSHADER_GETDEVICE : ApiLog
        {
            public uint ParentId;

            public uint ObjectId;

            public uint ppDevice;

        

            /// <summary>
            /// Always 24 bytes, because ppDevice is counted as 8 bytes like the two IDs.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint retVal = 0;

                    retVal += 8;        // ParentId
                    retVal += 8;        // ObjectId
                    retVal += 8;        // ppDevice
    
                    return retVal;
                }
            }            
        }

        public class ID3D10VERTEXSHADER_GETPRIVATEDATA : ApiLog
        {
            public uint ParentId;

            public uint ObjectId;

            public uint Return;

            public GUID guid;

            public ulong pDataSize;

            public ulong pData;

        

            /// <summary>
            /// Same layout as the Texture3D get-private-data record: 36 + GUID.EncodeSize.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint retVal = 0;

                    retVal += 8;        // ParentId
                    retVal += 8;        // ObjectId
                    retVal += 4;        // Return

                    retVal += GUID.EncodeSize;                  // guid
                    retVal += 8;        // pDataSize
                    retVal += 8;        // pData
    
                    return retVal;
                }
            }            
        }

        public class ID3D10VERTEXSHADER_QUERYINTERFACE : ApiLog
        {
            public uint ParentId;

            public uint ObjectId;

            public uint Return;

            public GUID riid;

            public uint ppvObject;

        

            /// <summary>
            /// Same layout as the Texture3D query-interface record: 28 + GUID.EncodeSize.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint retVal = 0;

                    retVal += 8;        // ParentId
                    retVal += 8;        // ObjectId
                    retVal += 4;        // Return

                    retVal += GUID.EncodeSize;                  // riid
                    retVal += 8;        // ppvObject
    
                    return retVal;
                }
            }            
        }

        public class ID3D10VERTEXSHADER_RELEASE : ApiLog
        {
            public uint ParentId;

            public uint ObjectId;

            public uint Return;

        

            /// <summary>
            /// Always 20 bytes, the same as the other release and add-ref records.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint retVal = 0;

                    retVal += 8;        // ParentId
                    retVal += 8;        // ObjectId
                    retVal += 4;        // Return
    
                    return retVal;
                }
            }            
        }

        public class ID3D10VERTEXSHADER_SETPRIVATEDATA : ApiLog
        {
            public uint ParentId;

            public uint ObjectId;

            public uint Return;

            public GUID guid;

            public uint DataSize;

            public ulong pData;

        

            /// <summary>
            /// Same layout as the Texture3D set-private-data record: 32 + GUID.EncodeSize.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint retVal = 0;

                    retVal += 8;        // ParentId
                    retVal += 8;        // ObjectId
                    retVal += 4;        // Return

                    retVal += GUID.EncodeSize;                  // guid
                    retVal += 4;        // DataSize
                    retVal += 8;        // pData
      
                    return retVal;
                }
            }            
        }

        public class ID3D10VERTEXSHADER_SETPRIVATEDATAINTERFACE : ApiLog
        {
            public uint ParentId;

            public uint ObjectId;

            public uint Return;

            public GUID guid;

            public ulong pData;

        

            /// <summary>
            /// Same layout as the Texture3D interface variant: 28 + GUID.EncodeSize.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint retVal = 0;

                    retVal += 8;        // ParentId
                    retVal += 8;        // ObjectId
                    retVal += 4;        // Return

                    retVal += GUID.EncodeSize;                  // guid
                    retVal += 8;            // pData
    
                    return retVal;
                }
            }            
        }

        #endregion Classes

        /// <summary>
        /// Data blob holding a count followed by that many scissor rectangles.
        /// </summary>
        public class ScissorRectData10 : Data
        {
            /// <summary>
            /// Drives EncodeSize on its own. It should match Rects.Length, because the getter never
            /// looks at the array.
            /// </summary>
            public UInt32 NumElems;
            public RECT[] Rects;

            public uint EncodeSize
            {
                get
                {
                    uint retVal = 0;
                    uint size = 0;

                    retVal += 4;                                        // NumElems
                    size = NumElems;
                    // Scales the per-rectangle size by the stored count. With NumElems = 3 the
                    // total is 4 + 3 × RECT.EncodeSize. With NumElems = 0 it is just the 4-byte
                    // count, even if Rects is null.
                    retVal += size * RECT.EncodeSize;                   // Rects     

                    return retVal;
                }
            }
        }

        /// <summary>
        /// Viewport blob that follows the same count-then-array rule as the scissor blob.
        /// </summary>
        public class ViewPortData10 : Data
        {
            public UInt32 NumElems;
            public D3D10_VIEWPORT[] ViewPorts;

            public uint EncodeSize
            {
                get
                {
                    uint retVal = 0;
                    uint size = 0;

                    retVal += 4;                                                    // NumElems
                    size = NumElems;
                    // With NumElems = 2 the total is 4 + 2 × D3D10_VIEWPORT.EncodeSize. The real
                    // length of ViewPorts is never checked.
                    retVal += size * D3D10_VIEWPORT.EncodeSize;                     // ViewPorts     

                    return retVal;
                }
            }
        }

        /// <summary>
        /// Blob holding two byte arrays, each preceded in the count by a 4-byte length.
        /// </summary>
        public class ShaderDefinesData10 : Data
        {
            /// <summary>
            /// NameSize and DefSize are treated as byte counts. EncodeSize adds them directly
            /// without reading Name or Define, so they must match those arrays' lengths for the
            /// size to be accurate.
            /// </summary>
            public UInt32 NameSize;
            public UInt32 DefSize;
            public byte[] Name;
            public byte[] Define;

            public uint EncodeSize
            {
                get
                {
                    uint retVal = 0;
                    uint size = 0;

                    retVal += 4;                    // Name size in bytes
                    retVal += 4;                    // Define size in bytes
                    size = NameSize;
                    // With NameSize = 5 and DefSize = 3 the total is 4 + 4 + 5 + 3 = 16. With both
                    // at zero it is 8.
                    retVal += size;                 // Name
                    size = DefSize;
                    retVal += size;                 // Define

                    return retVal;
                }
            }
        }

        /// <summary>
        /// Stream-output declaration blob: a count, that many declaration entries, and a trailing
        /// 4-byte stride.
        /// </summary>
        public class StreamOutputDeclData10 : Data
        {
            public UInt32 NumElems;
            public D3D10_SO_DECLARATION_ENTRY[] SODeclaration;
            public UInt32 OutputStreamStride;

            public uint EncodeSize
            {
                get
                {
                    uint retVal = 0;
                    uint size = 0;

                    retVal += 4;                                            // NumElems
                    size = NumElems;
                    // With NumElems = 4 the total is 4 + 4 × D3D10_SO_DECLARATION_ENTRY.EncodeSize
                    // + 4. The trailing stride is counted even when NumElems is 0, giving 8.
                    retVal += size * D3D10_SO_DECLARATION_ENTRY.EncodeSize; // SODeclaration  
                    retVal += 4;                                            // OutputStreamStride

                    return retVal;
                }
            }
        }

        /// <summary>
        /// Pipeline snapshot whose arrays are sized by constants in EncodeSize rather than by their
        /// own lengths. Filling them with other lengths does not change the reported size.
        /// </summary>
        public class StateBlockD3D10 : StateBlock
        {
            /// <summary>
            /// EncodeSize counts 16 four-byte entries for this array.
            /// </summary>
            public UInt32[] DirtyFlags;

            public UInt32 IndexBufferID;
            public UInt32 Format;
            public UInt32 Offset;

            /// <summary>
            /// Like the other single object IDs in this class (shaders, states, views,
            /// predication), it is counted as 8 bytes. Plain values such as Format, Offset and
            /// StencilRef are counted as 4.
            /// </summary>
            public UInt32 InputLayoutID;
            public UInt32 PrimitiveTopology;

            /// <summary>
            /// EncodeSize counts 16 slots at 8 bytes for the IDs, and 16 slots at 4 bytes each for
            /// strides and offsets, so the three arrays together take 256 bytes.
            /// </summary>
            public UInt32[] VertexBufferIDs;
            public UInt32[] VertexBufferStrides;
            public UInt32[] VertexBufferOffsets;

            /// <summary>
            /// The three shader stages share one fixed shape: 14 constant-buffer IDs, 16 sampler
            /// IDs, one shader ID and 128 resource IDs, all at 8 bytes. That makes 112 + 128 + 8 +
            /// 1024 = 1272 bytes per stage.
            /// </summary>
            public UInt32[] VertexShaderConstantBuffersIDs;
            public UInt32[] VertexSamplerStateIDs;
            public UInt32 VertexShaderID;
            public UInt32[] VertexShaderResourceIDs;

            public UInt32[] GeometryShaderConstantBuffersIDs;
            public UInt32[] GeometrySamplerStateIDs;
            public UInt32 GeometryShaderID;
            public UInt32[] GeometryShaderResourceIDs;

            /// <summary>
            /// Four stream-output targets: 4 × 8 bytes of IDs and 4 × 4 bytes of offsets, then two
            /// 4-byte counters, for 56 bytes in all.
            /// </summary>
            public UInt32[] SOTargetIDs;
            public UInt32[] SOTargetOffsets;
            public UInt32 SOPrimitiveCount;
            public UInt32 NumSOTargets;

            public UInt32 ScissorRectsID;
            public UInt32 RasterizerStateID;
            public UInt32 ViewPortsID;

            public UInt32[] PixelShaderConstantBuffersIDs;
            public UInt32[] PixelSamplerStateIDs;
            public UInt32 PixelShaderID;
            public UInt32[] PixelShaderResourceIDs;

            public UInt32 BlendStateID;
            /// <summary>
            /// Counted as four 4-byte floats, 16 bytes, whatever length the array has.
            /// </summary>
            public float[] BlendFactor;
            public UInt32 SampleMask;

            public UInt32 DepthStencilStateID;
            public UInt32 StencilRef;
            /// <summary>
            /// Counted as 8 IDs of 8 bytes each (64), however many views NumRTViews says are bound.
            /// </summary>
            public UInt32[] RenderTargetViews;
            public UInt32 DepthStencilViewID;
            public UInt32 NumRTViews;

            public UInt32 PredicationID;
            public UInt32 PredicateValue;

            public UInt32 ExceptionMode;

            public UInt32 ProcessingOptionsFlags;
            public uint EncodeSize
            {
                get
                {
                    uint retVal = 0;
                    uint size = 0;

                    // Each array adds a slot count times a slot width. Reassigning size before
                    // every multiply keeps a stale count from carrying into the next array.
                    size = 16;
                    retVal += size * 4;                 // DirtyFlags

                    retVal += 8;            // IndexBufferID
                    retVal += 4;            // Format
                    retVal += 4;            // Offset

                    retVal += 8;            // InputLayoutID
                    retVal += 4;            // PrimitiveTopology

                    size = 16;
                    retVal += size * 8;                 // VertexBufferIDs

                    size = 16;
                    retVal += size * 4;                 // VertexBufferStrides

                    size = 16;
                    retVal += size * 4;                 // VertexBufferOffsets

                    size = 14;
                    retVal += size * 8;                 // VertexShaderConstantBuffersIDs

                    size = 16;
                    retVal += size * 8;                 // VertexSamplerStateIDs
                    retVal += 8;                        // VertexShaderID

                    // The 128 resource slots alone add 1024 bytes, the largest single term. The
                    // geometry and pixel stages repeat it below.
                    size = 128;
                    retVal += size * 8;                 // VertexShaderResourceIDs

                    size = 14;
                    retVal += size * 8;                 // GeometryShaderConstantBuffersIDs

                    size = 16;
                    retVal += size * 8;                 // GeometrySamplerStateIDs
                    retVal += 8;                        // GeometryShaderID

                    size = 128;
                    retVal += size * 8;                 // GeometryShaderResourceIDs

                    size = 4;
                    retVal += size * 8;                 // SOTargetIDs

                    size = 4;
                    retVal += size * 4;                 // SOTargetOffsets
                    retVal += 4;                        // SOPrimitiveCount
                    retVal += 4;                        // NumSOTargets

                    retVal += 8;                        // ScissorRectsID
                    retVal += 8;                        // RasterizerStateID
                    retVal += 8;                        // ViewPortsID

                    size = 14;
                    retVal += size * 8;                 // PixelShaderConstantBuffersIDs

                    size = 16;
                    retVal += size * 8;                 // PixelSamplerStateIDs
                    retVal += 8;                        // PixelShaderID

                    size = 128;
                    retVal += size * 8;                 // PixelShaderResourceIDs

                    retVal += 8;                            // BlendStateID

                    size = 4;
                    // Floats are counted at 4 bytes each, the same as the UInt32 fields.
                    retVal += size * 4;                 // BlendFactor[4]

                    retVal += 4;                            // SampleMask
                    retVal += 8;                            // DepthStencilStateID
                    retVal += 4;                            // StencilRef

                    size = 8;
                    // Same slot scheme as the other ID arrays: 8 slots × 8 bytes = 64.
                    retVal += size * 8;                 // RenderTargetViewIDs

                    retVal += 8;                            // DepthStencilViewID
                    retVal += 4;                            // NumRTViews

                    retVal += 8;                            // PredicationID
                    retVal += 4;                            // PredicateValue

                    retVal += 4;                            // ExceptionMode
                    retVal += 4;                            // ProcessingOptionsFlags

                    // Every term is a constant, so this always returns 4380. The arrays account
                    // for 4240 bytes: dirty flags 64, vertex buffers 256, three shader stages 3 ×
                    // 1264, stream-output 48, blend factor 16 and render targets 64. The scalar
                    // fields account for 140.
                    return retVal;
                }
            }
        }
    }
}
