using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace Database.Liaisons.DX11
{
    public partial class DX11PayloadLoader
    {
        #region Mapping Resources

        /// <summary>
        /// Record of a captured Map call. Its size is fixed: 8 + 8 + 4 + 8 + 4 + 4 + 4 + 8 = 48
        /// bytes.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_MAP : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            public UInt32 pResource;
            public UInt32 Subresource;
            /// <summary>
            /// The D3D11_MAP enum is counted as 4 bytes in the encoding.
            /// </summary>
            public D3D11_MAP MapType;
            public UInt32 MapFlags;
            public UInt32 pMappedResource;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 encodeSize = 0;
                    encodeSize += sizeof(UInt64); // Parent
                    encodeSize += sizeof(UInt64); // Object
                    encodeSize += sizeof(UInt32); // HRESULT
                    // Resource and mapped-resource handles are held as UInt32 but take 8 bytes
                    // each, while the other scalars take 4.
                    encodeSize += sizeof(UInt64); // pResource
                    encodeSize += sizeof(UInt32); // Subresource
                    encodeSize += sizeof(UInt32); // Map type
                    encodeSize += sizeof(UInt32); // MapFlags
                    encodeSize += sizeof(UInt64); // pMappedResource

                    return encodeSize;
                }
            }
        }

        #endregion

        #region GetData
        
        /* Returns data from a (still)pending asynchronous request. */

        public class ID3D11DEVICECONTEXT1_GETDATA : ApiLog
        {
            /// <summary>
            /// Record of a captured GetData call. pData is counted only when bpDataPtr is set, so
            /// the size is 37 or 41 bytes.
            /// </summary>
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            public UInt32 pAsync;
            public Boolean bpDataPtr;
            public UInt32 pData; // Data filled with the query's results. Can be null if we only want to get the status of the GetData operation
            public UInt32 DataSize;
            public UInt32 GetDataFlags; // Optional flags. Can be 0 or D3D11_ASYNC_GETDATA_DONOTFLUSH

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 encodeSize = 0;
                    encodeSize += sizeof(UInt64); // Parent
                    encodeSize += sizeof(UInt64); // Object
                    encodeSize += sizeof(UInt32); // HRESULT
                    encodeSize += sizeof(UInt64); // pAsync param
                    // This presence byte must stay ahead of the optional pData slot, and bpDataPtr
                    // must agree with whether pData was captured.
                    encodeSize += sizeof(Boolean);

                    // If we want to query the data itself (can be NULL)
                    if (bpDataPtr)
                        encodeSize += sizeof(UInt32);

                    // DataSize and GetDataFlags are always counted, even when pData is absent.
                    // Example: 29 + 8 = 37 bytes without pData, 41 bytes with it.
                    encodeSize += sizeof(UInt32); // DataSize
                    encodeSize += sizeof(UInt32); // GetDataFlags

                    return encodeSize;
                }
            }
        }

        #endregion
       
        #region Set/Get Predication

        public class ID3D11DEVICECONTEXT1_GETPREDICATION : ApiLog // GetPredication
        {
            /// <summary>
            /// Record of a captured GetPredication call. Its size is 25 bytes, or 29 when a
            /// predicate value was captured.
            /// </summary>
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 ppPredicate; // Address of a pointer to a predication query interface.
            public Boolean bpPredicateValuePtr;
            public UInt32 pPredicateValue; // Pointer to a variable that receives the predicate value. This can be NULL

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 encodeSize = 0;
                    encodeSize += sizeof(UInt64); // Parent
                    encodeSize += sizeof(UInt64); // Object
                    encodeSize += sizeof(UInt64); // Memory address of IQuery
                    encodeSize += sizeof(Boolean);

                    // The presence byte above is always counted. The 4-byte value follows only
                    // when the flag is set.
                    if (bpPredicateValuePtr)
                        encodeSize += sizeof(UInt32); // PredicateValue
                    return encodeSize;
                }
            }
        }

        #endregion

        #region Private Data

        public class ID3D11DEVICECONTEXT1_GETPRIVATEDATA : ApiLog
        {
            /// <summary>
            /// Record of a captured GetPrivateData call. Its size depends on GUID.EncodeSize and on
            /// whether a data-size value was captured.
            /// </summary>
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            public GUID guid; // The GUID associated with the data.
            public Boolean bpDataSizePtr;
            public UInt32 pDataSize; // On Input: The size of the buffer that pData points to. / On output: The size of the data (in bytes) that pData points to. 
            public UInt64 pData; // The caller-allocated memory block. If the buffer is too small, an invalid arg error is returned. 

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 encodeSize = 0;
                    encodeSize += sizeof(UInt64); // Parent
                    encodeSize += sizeof(UInt64); // Object
                    encodeSize += sizeof(UInt32); // HRESULT
                    // The GUID contributes its own encoded length rather than a fixed 16 bytes, so
                    // this record tracks any change to GUID.EncodeSize.
                    encodeSize += GUID.EncodeSize;
                    encodeSize += sizeof(Boolean);

                    // The 4-byte data size is present only when bpDataSizePtr is set. pData is
                    // always counted as 8 bytes after it.
                    if (bpDataSizePtr)
                        encodeSize += sizeof(UInt32);

                    encodeSize += sizeof(UInt64); // pData
                    return encodeSize;
                }
            }
        }

        #endregion

        #region Miscellaneous

        #region Properties

        /// <summary>
        /// Record of a captured GetDevice call. Its size is fixed at 24 bytes, with the device
        /// handle counted as 8.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_GETDEVICE : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 ppDevice; // Returns the device.

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 encodeSize = 0;
                    encodeSize += sizeof(UInt64); // Parent
                    encodeSize += sizeof(UInt64); // Object
                    encodeSize += sizeof(UInt64); // Memory address of our Device object
                    return encodeSize;
                }
            }
        }

        // Gets the type of the device context.
        public class ID3D11DEVICECONTEXT1_GETTYPE : ApiLog
        {
            /// <summary>
            /// Record of a captured GetType call. The context-type enum is counted as 4 bytes, for
            /// 20 bytes in all.
            /// </summary>
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public D3D11_DEVICE_CONTEXT_TYPE Return;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 encodeSize = 0;
                    encodeSize += sizeof(UInt64); // Parent
                    encodeSize += sizeof(UInt64); // Object
                    encodeSize += sizeof(UInt32); // Return value
                    return encodeSize;
                }
            }
        }

        public class ID3D11DEVICECONTEXT1_GETRESOURCEMINLOD : ApiLog
        {
            /// <summary>
            /// Record of a captured GetResourceMinLOD call: 8 + 8 + 4 (float) + 8 = 28 bytes.
            /// </summary>
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public float Return; // Type: FLOAT<br/>The amount of clamping that is performed on the level of detail (LOD) in preparation for resource sampling. 
            public UInt32 pResource; // Type: ID3D11Resource*<br/>The resource for which to get LOD clamping information. This parameter must be of type ID3D11Texture1D, ID3D11Texture2D, or ID3D11Texture3D.

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 encodeSize = 0;
                    encodeSize += sizeof(UInt64); // Parent
                    encodeSize += sizeof(UInt64); // Object
                    // The float return is counted at 4 bytes, ahead of the resource handle, which
                    // is 8.
                    encodeSize += sizeof(float); // Return value
                    encodeSize += sizeof(UInt64); // Memory address of our resource
                    return encodeSize;
                }
            }
        }

        #endregion

        #region Misc

        public class ID3D11DEVICECONTEXT1_GENERATEMIPS : ApiLog
        {
            /// <summary>
            /// Record of a captured GenerateMips call. Its size is fixed at 24 bytes.
            /// </summary>
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 pShaderResourceView; // Type: ID3D11ShaderResourceView*<br/>Pointer to the shader-resource view, generate mipmaps for this view.

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 encodeSize = 0;
                    encodeSize += sizeof(UInt64); // Parent
                    encodeSize += sizeof(UInt64); // Object
                    encodeSize += sizeof(UInt64); // Pointer to the shader-resource view, generate mipmaps for this view
                    return encodeSize;
                }
            }
        }

        #endregion

        #region Device State

        public class ID3D11DEVICECONTEXT1_GETCONTEXTFLAGS : ApiLog
        {
            /// <summary>
            /// Record of a captured GetContextFlags call. Its size is fixed at 20 bytes.
            /// </summary>
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 encodeSize = 0;
                    encodeSize += sizeof(UInt64); // Parent
                    encodeSize += sizeof(UInt64); // Object
                    encodeSize += sizeof(UInt32); // Return value
                    return encodeSize;
                }
            }
        }

        #endregion

        #endregion
    }
}
