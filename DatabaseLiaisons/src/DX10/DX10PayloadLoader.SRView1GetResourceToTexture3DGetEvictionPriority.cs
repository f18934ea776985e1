using System;
using Database;

namespace Database.Liaisons.DX10
{
    public partial class DX10PayloadLoader
    {
        /// <summary>
        /// Creates a shader resource view object that can access a resource. This function is called with return type HRESULT.
        /// </summary>
        public partial class ID3D10SHADERRESOURCEVIEW1_GETRESOURCE : ApiLog
        {
            /// <summary>
            /// A fixed 24 bytes: three 8-byte slots.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint iRsize = 0;
                    iRsize += 8; // parentId
                    iRsize += 8; // objectId
                    iRsize += 8; // Resource

                    return iRsize;
                }
            }
        }

        /// <summary>
        /// Returns a pointer to another interface implemented by this object. This function is called with return type HRESULT.
        /// </summary>
        public class ID3D10SHADERRESOURCEVIEW1_QUERYINTERFACE : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public GUID riid;
            public uint ppvObject;
            /// <summary>
            /// 8 + 8 + 4 + GUID.EncodeSize + 8 bytes. ppvObject takes an 8-byte slot although the
            /// field is a uint.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint iRsize = 0;
                    iRsize += 8; // parentId
                    iRsize += 8; // objectId
                    iRsize += 4; // Return
                    iRsize += GUID.EncodeSize; // riid
                    iRsize += 8; // ppvObject

                    return iRsize;
                }
            }
        }

        /// <summary>
        /// Decrements the reference count for an interface on a resource. This function is called with return type ULONG.
        /// </summary>
        public class ID3D10SHADERRESOURCEVIEW1_RELEASE : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            /// <summary>
            /// A fixed 20 bytes: two 8-byte ids and a 4-byte return value.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint iRsize = 0;
                    iRsize += 8; // parentId
                    iRsize += 8; // objectId
                    iRsize += 4; // Return

                    return iRsize;
                }
            }
        }

        /// <summary>
        /// Sets data to this object and associates that data with a guid. This function is called with return type HRESULT.
        /// </summary>
        public class ID3D10SHADERRESOURCEVIEW1_SETPRIVATEDATA : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public GUID guid;
            public uint DataSize;
            public bool bpDataPtr;
            public uint pData;
            public uint EncodeSize
            {
                get
                {
                    uint iRsize = 0;
                    iRsize += 8; // parentId
                    iRsize += 8; // objectId
                    iRsize += 4; // Return
                    iRsize += GUID.EncodeSize; // guid
                    iRsize += 4; // DataSize
                    iRsize += 1; // bpDataPtr
                    // pData's 4 bytes are present only when the flag is set. With the flag false
                    // the record is 8 + 8 + 4 + GUID.EncodeSize + 4 + 1 bytes.
                    if (bpDataPtr)
                    {
                        iRsize += 4; // pData
                    }

                    return iRsize;
                }
            }
        }

        /// <summary>
        /// Associates an IUnknown-derived interface with this object and associates that interface with a guid. This function is called with return type HRESULT.
        /// </summary>
        public class ID3D10SHADERRESOURCEVIEW1_SETPRIVATEDATAINTERFACE : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public GUID guid;
            public uint pData;
            /// <summary>
            /// pData is counted as 8 bytes although the field is a uint.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint iRsize = 0;
                    iRsize += 8; // parentId
                    iRsize += 8; // objectId
                    iRsize += 4; // Return
                    iRsize += GUID.EncodeSize; // guid
                    iRsize += 8; // pData

                    return iRsize;
                }
            }
        }



        /// <summary>
        /// Increments the reference count for an interface on a resource. This function is called with return type ULONG.
        /// </summary>
        public class ID3D10SHADERRESOURCEVIEW_ADDREF : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public uint EncodeSize
            {
                get
                {
                    uint iRsize = 0;
                    iRsize += 8; // parentId
                    iRsize += 8; // objectId
                    iRsize += 4; // Return

                    return iRsize;
                }
            }
        }

        /// <summary>
        /// Get the shader resource view's properties. This function is called with return type void.
        /// </summary>
        public class ID3D10SHADERRESOURCEVIEW_GETDESC : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public bool bpDescPtr;
            public D3D10_SHADER_RESOURCE_VIEW_DESC pDesc;
            public uint EncodeSize
            {
                get
                {
                    uint iRsize = 0;
                    iRsize += 8; // parentId
                    iRsize += 8; // objectId
                    iRsize += 1; // bpDescPtr

                    // The descriptor is counted only when the pointer flag is set. The flag byte
                    // itself is always counted.
                    if (bpDescPtr)
                    {
                        // A default-constructed descriptor is used only to read its encoded size.
                        // This means the size never depends on the contents of pDesc, and it is
                        // counted the same way even when pDesc holds real data.
                        D3D10_SHADER_RESOURCE_VIEW_DESC dummyD3D10_SHADER_RESOURCE_VIEW_DESC = new D3D10_SHADER_RESOURCE_VIEW_DESC();
                        iRsize += dummyD3D10_SHADER_RESOURCE_VIEW_DESC.EncodeSize;
                    }

                    return iRsize;
                }
            }
        }

        /// <summary>
        /// Gets the device that created a shader resource view that is associated with the device. This function is called with return type void.
        /// </summary>
        public class ID3D10SHADERRESOURCEVIEW_GETDEVICE : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            /// <summary>
            /// ppDevice is counted as 8 bytes although the field is a uint.
            /// </summary>
            public uint ppDevice;
            public uint EncodeSize
            {
                get
                {
                    uint iRsize = 0;
                    iRsize += 8; // parentId
                    iRsize += 8; // objectId
                    iRsize += 8; // ppDevice

                    return iRsize;
                }
            }
        }

        /// <summary>
        /// Get an array of data from the device. This function is called with return type HRESULT.
        /// </summary>
        public class ID3D10SHADERRESOURCEVIEW_GETPRIVATEDATA : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public GUID guid;
            public ulong pDataSize;
            public ulong pData;
            /// <summary>
            /// Both pDataSize and pData are counted as 8 bytes each, and no data bytes follow them.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint iRsize = 0;
                    iRsize += 8; // parentId
                    iRsize += 8; // objectId
                    iRsize += 4; // Return
                    iRsize += GUID.EncodeSize; // guid
                    iRsize += 8; // pDataSize
                    iRsize += 8; // pData

                    return iRsize;
                }
            }
        }

        /// <summary>
        /// Creates a shader resource view object that can access a resource. This function is called with return type void.
        /// </summary>
        public class ID3D10SHADERRESOURCEVIEW_GETRESOURCE : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint ppResource;
            public uint EncodeSize
            {
                get
                {
                    uint iRsize = 0;
                    iRsize += 8; // parentId
                    iRsize += 8; // objectId
                    iRsize += 8; // ppResource

                    return iRsize;
                }
            }
        }

        /// <summary>
        /// Returns a pointer to another interface implemented by this object. This function is called with return type HRESULT.
        /// </summary>
        public class ID3D10SHADERRESOURCEVIEW_QUERYINTERFACE : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public GUID riid;
            public uint ppvObject;
            public uint EncodeSize
            {
                get
                {
                    uint iRsize = 0;
                    iRsize += 8; // parentId
                    iRsize += 8; // objectId
                    iRsize += 4; // Return
                    iRsize += GUID.EncodeSize; // riid
                    iRsize += 8; // ppvObject

                    return iRsize;
                }
            }
        }

        /// <summary>
        /// Decrements the reference count for an interface on a resource. This function is called with return type ULONG.
        /// </summary>
        public class ID3D10SHADERRESOURCEVIEW_RELEASE : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public uint EncodeSize
            {
                get
                {
                    uint iRsize = 0;
                    iRsize += 8; // parentId
                    iRsize += 8; // objectId
                    iRsize += 4; // Return

                    return iRsize;
                }
            }
        }

        /// <summary>
        /// Sets data to this object and associates that data with a guid. This function is called with return type HRESULT.
        /// </summary>
        public class ID3D10SHADERRESOURCEVIEW_SETPRIVATEDATA : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public GUID guid;
            public uint DataSize;
            /// <summary>
            /// pData is always counted here, and there is no pointer flag. The DataSize bytes
            /// themselves are not included.
            /// </summary>
            public ulong pData;
            public uint EncodeSize
            {
                get
                {
                    uint iRsize = 0;
                    iRsize += 8; // parentId
                    iRsize += 8; // objectId
                    iRsize += 4; // Return
                    iRsize += GUID.EncodeSize; // guid
                    iRsize += 4; // DataSize
                    iRsize += 8; // pData

                    return iRsize;
                }
            }
        }

        /// <summary>
        /// Associates an IUnknown-derived interface with this object and associates that interface with a guid. This function is called with return type HRESULT.
        /// </summary>
        public class ID3D10SHADERRESOURCEVIEW_SETPRIVATEDATAINTERFACE : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public GUID guid;
            public ulong pData;
            public uint EncodeSize
            {
                get
                {
                    uint iRsize = 0;
                    iRsize += 8; // parentId
                    iRsize += 8; // objectId
                    iRsize += 4; // Return
                    iRsize += GUID.EncodeSize; // guid
                    iRsize += 8; // pData

                    return iRsize;
                }
            }
        }

        /// <summary>
        /// Increments the reference count for an interface on a resource. This function is called with return type ULONG.
        /// </summary>
        public class ID3D10STATEBLOCK_ADDREF : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public uint EncodeSize
            {
                get
                {
                    uint iRsize = 0;
                    iRsize += 8; // parentId
                    iRsize += 8; // objectId
                    iRsize += 4; // Return

                    return iRsize;
                }
            }
        }

        /// <summary>
        /// Sends all of the state that is saved in a state block to the device. This function is called with return type HRESULT.
        /// </summary>
        public class ID3D10STATEBLOCK_APPLY : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public uint EncodeSize
            {
                get
                {
                    uint iRsize = 0;
                    iRsize += 8; // parentId
                    iRsize += 8; // objectId
                    iRsize += 4; // Return

                    return iRsize;
                }
            }
        }

        /// <summary>
        /// Sets the mask of what will be saved with the next capture. This function is called with return type HRESULT.
        /// </summary>
        public class ID3D10STATEBLOCK_CAPTURE : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public uint EncodeSize
            {
                get
                {
                    uint iRsize = 0;
                    iRsize += 8; // parentId
                    iRsize += 8; // objectId
                    iRsize += 4; // Return

                    return iRsize;
                }
            }
        }

        /// <summary>
        /// Gets the device that the state block uses. This function is called with return type HRESULT.
        /// </summary>
        public class ID3D10STATEBLOCK_GETDEVICE : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public uint ppDevice;
            public uint EncodeSize
            {
                get
                {
                    uint iRsize = 0;
                    iRsize += 8; // parentId
                    iRsize += 8; // objectId
                    iRsize += 4; // Return
                    // ppDevice adds 8 bytes after the 4-byte return value, for a total of 28.
                    iRsize += 8; // ppDevice

                    return iRsize;
                }
            }
        }

        /// <summary>
        /// Returns a pointer to another interface implemented by this object. This function is called with return type HRESULT.
        /// </summary>
        public class ID3D10STATEBLOCK_QUERYINTERFACE : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public GUID iid;
            public bool bppvPtr;
            public ulong ppv;
            public uint EncodeSize
            {
                get
                {
                    uint iRsize = 0;
                    iRsize += 8; // parentId
                    iRsize += 8; // objectId
                    iRsize += 4; // Return
                    iRsize += GUID.EncodeSize; // iid
                    iRsize += 1; // bppvPtr
                    // ppv takes 8 bytes only when bppvPtr is true. The 1-byte flag is counted
                    // either way, so the size differs by 8 between the two cases.
                    if (bppvPtr)
                    {
                        iRsize += 8; // ppv
                    }

                    return iRsize;
                }
            }
        }

        /// <summary>
        /// Decrements the reference count for an interface on a resource. This function is called with return type ULONG.
        /// </summary>
        public class ID3D10STATEBLOCK_RELEASE : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public uint EncodeSize
            {
                get
                {
                    uint iRsize = 0;
                    iRsize += 8; // parentId
                    iRsize += 8; // objectId
                    iRsize += 4; // Return

                    return iRsize;
                }
            }
        }

        /// <summary>
        /// Clears the reference to the device. This function is called with return type HRESULT.
        /// </summary>
        public class ID3D10STATEBLOCK_RELEASEALLDEVICEOBJECTS : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public uint EncodeSize
            {
                get
                {
                    uint iRsize = 0;
                    iRsize += 8; // parentId
                    iRsize += 8; // objectId
                    iRsize += 4; // Return

                    return iRsize;
                }
            }
        }



        /// <summary>
        /// Increments the reference count for an interface on a resource. This function is called with return type ULONG.
        /// </summary>
        public class ID3D10SWITCHTOREF_ADDREF : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public uint EncodeSize
            {
                get
                {
                    uint iRsize = 0;
                    iRsize += 8; // parentId
                    iRsize += 8; // objectId
                    iRsize += 4; // Return

                    return iRsize;
                }
            }
        }

        /// <summary>
        /// Gets the current use reference device. This function is called with return type HRESULT.
        /// </summary>
        public class ID3D10SWITCHTOREF_GETUSEREF : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public uint EncodeSize
            {
                get
                {
                    uint iRsize = 0;
                    iRsize += 8; // parentId
                    iRsize += 8; // objectId
                    iRsize += 4; // Return

                    return iRsize;
                }
            }
        }

        /// <summary>
        /// Returns a pointer to another interface implemented by this object. This function is called with return type HRESULT.
        /// </summary>
        public class ID3D10SWITCHTOREF_QUERYINTERFACE : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public GUID riid;
            public uint ppvObject;
            public uint EncodeSize
            {
                get
                {
                    uint iRsize = 0;
                    iRsize += 8; // parentId
                    iRsize += 8; // objectId
                    iRsize += 4; // Return
                    iRsize += GUID.EncodeSize; // riid
                    iRsize += 8; // ppvObject

                    return iRsize;
                }
            }
        }

        /// <summary>
        /// Decrements the reference count for an interface on a resource. This function is called with return type ULONG.
        /// </summary>
        public class ID3D10SWITCHTOREF_RELEASE : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public uint EncodeSize
            {
                get
                {
                    uint iRsize = 0;
                    iRsize += 8; // parentId
                    iRsize += 8; // objectId
                    iRsize += 4; // Return

                    return iRsize;
                }
            }
        }

        /// <summary>
        /// Sets the current use reference device. This function is called with return type HRESULT.
        /// </summary>
        public class ID3D10SWITCHTOREF_SETUSEREF : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            /// <summary>
            /// UseRef is counted as 4 bytes, for a total of 24.
            /// </summary>
            public uint UseRef;
            public uint EncodeSize
            {
                get
                {
                    uint iRsize = 0;
                    iRsize += 8; // parentId
                    iRsize += 8; // objectId
                    iRsize += 4; // Return
                    iRsize += 4; // UseRef

                    return iRsize;
                }
            }
        }

        /// <summary>
        /// A sampler-state interface controls how texture samplers work. This class does NOT represent a dumped resource , but rather the creation of an ID3D10SamplerState  object  using the ID3D10DEVICE_CREATEID3D10SAMPLERSTATE function.
        /// </summary>
        public class ID3D10SamplerStateRsc : Resource
        {
            /// <summary>
            /// Pointer and ParentID both take 8 bytes in the encoding, even though ParentID is a
            /// UInt32.
            /// </summary>
            public ulong Pointer;
            public UInt32 ParentID;
            public D3D10_SAMPLER_DESC ResDesc;
            public UInt32 EncodeSize
            {
                get
                {
                    uint iRSize = 0;
                    iRSize += 8;// Pointer;
                    iRSize += 8;// ParentID
                    // The descriptor adds a size read from the type itself, not from ResDesc's
                    // contents.
                    iRSize += D3D10_SAMPLER_DESC.EncodeSize;
                    return iRSize;
                }
            }
        }

        /// <summary>
        /// Represents the compiled HLSL code that a CShader object  will encapsulate. This struct tracks CreateShader function calls which includes dump effects, D3DXCompileShader functions, and direct CreateVertexShader/GeometryShader/PixelShader functions. 
        /// </summary>
        public class ID3D10ShaderData : Data
        {
            public UInt32 BinaryCodeSize;
            public UInt32 SourceCodeSize;
            public byte[] BinaryCode;
            public byte[] SourceCode;
            public UInt32 ShaderFunctionNameSize;
            public byte[] ShaderFunctionName;
            public UInt32 NumDefs;
            public uint[] DefIDs;
            /// <summary>
            /// Total is 4 + 4 + BinaryCodeSize + SourceCodeSize + 4 + ShaderFunctionNameSize + 4 +
            /// NumDefs * 8. For example, 100 code bytes, 50 source bytes, a 5-byte name and 2 defs
            /// give 16 + 155 + 16 = 187 bytes.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint iRSize = 0;
                    UInt32 dummyArraySize;
                    // This 4-byte slot and the next one hold the two code-size counters.
                    iRSize += 4;
                    iRSize += 4;
                    // The size fields are counted, not BinaryCode.Length, so each size field must
                    // match the length of its array. The arithmetic is unchecked uint, so a total
                    // above uint.MaxValue wraps around instead of throwing.
                    dummyArraySize = BinaryCodeSize;
                    iRSize += dummyArraySize;
                    dummyArraySize = SourceCodeSize;
                    iRSize += dummyArraySize;
                    // This 4-byte slot holds the function name's length.
                    iRSize += 4;
                    dummyArraySize = ShaderFunctionNameSize;
                    iRSize += dummyArraySize;
                    // This 4-byte slot holds the def count, and the ids follow it.
                    iRSize += 4;

                    dummyArraySize = NumDefs;
                    // Each def id is counted as 8 bytes even though DefIDs holds uints. NumDefs =
                    // 3 adds 24 bytes.
                    iRSize += (dummyArraySize * 8);
                    return iRSize;
                }
            }
        }

        /// <summary>
        /// Represents a view of a shader resource. This class does NOT represent a dumped resource, but rather the creation of an ID3D10ShaderResourceView  object using the ID3D10DEVICE_CREATESHADERRESOURCEVIEW function.
        /// </summary>
        public class ID3D10ShaderResourceView1Rsc : Resource
        {
            /// <summary>
            /// Pointer, ParentID and ResourceID each take 8 bytes in the encoding.
            /// </summary>
            public ulong Pointer;
            public uint ParentID;
            public uint ResourceID;
            public D3D10_SHADER_RESOURCE_VIEW_DESC1 ViewDesc;
            public uint EncodeSize
            {
                get
                {
                    uint iRSize = 0;
                    iRSize += 8;// Pointer;
                    iRSize += 8;// Parent ID;
                    iRSize += 8;// Resource ID;
                    // The size comes from a fresh descriptor, not from ViewDesc, so the descriptor
                    // must encode to a fixed size for this total to be right.
                    D3D10_SHADER_RESOURCE_VIEW_DESC1 dummyD3D10_SHADER_RESOURCE_VIEW_DESC1 = new D3D10_SHADER_RESOURCE_VIEW_DESC1();
                    iRSize += dummyD3D10_SHADER_RESOURCE_VIEW_DESC1.EncodeSize;
                    return iRSize;
                }
            }
        }

        /// <summary>
        /// The layout matches ID3D10ShaderResourceView1Rsc except that it uses the non-1 view
        /// descriptor, so the two totals differ only by the sizes of their descriptors.
        /// </summary>
        public class ID3D10ShaderResourceViewRsc : Resource
        {
            /// <summary>
            /// Pointer, ParentID and ResourceID each take 8 bytes in the encoding.
            /// </summary>
            public ulong Pointer;
            public uint ParentID;
            public uint ResourceID;
            public D3D10_SHADER_RESOURCE_VIEW_DESC ViewDesc;
            public uint EncodeSize
            {
                get
                {
                    uint iRSize = 0;
                    iRSize += 8;// Pointer;
                    iRSize += 8;// Parent ID;
                    iRSize += 8;// Resource ID;
                    // The size comes from a fresh descriptor, not from ViewDesc, so the descriptor
                    // must encode to a fixed size for this total to be right.
                    D3D10_SHADER_RESOURCE_VIEW_DESC dummyD3D10_SHADER_RESOURCE_VIEW_DESC = new D3D10_SHADER_RESOURCE_VIEW_DESC();
                    iRSize += dummyD3D10_SHADER_RESOURCE_VIEW_DESC.EncodeSize;
                    return iRSize;
                }
            }
        }

        /// <summary>
        /// Increments the reference count for an interface on a resource. This function is called with return type ULONG.
        /// </summary>
        public class ID3D10TEXTURE1D_ADDREF : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public uint EncodeSize
            {
                get
                {
                    uint iRsize = 0;
                    iRsize += 8; // parentId
                    iRsize += 8; // objectId
                    iRsize += 4; // Return

                    return iRsize;
                }
            }
        }

        /// <summary>
        /// Get the properties of the resource.
        /// </summary>
        public class ID3D10TEXTURE1D_GETDESC : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public bool bpDescPtr;
            public D3D10_TEXTURE1D_DESC pDesc;
            public uint EncodeSize
            {
                get
                {
                    uint iRsize = 0;
                    iRsize += 8; // parentId
                    iRsize += 8; // objectId
                    iRsize += 1; // bpDescPtr
                    // The flag byte is always counted. The descriptor's size is added only when
                    // the flag is set.
                    if (bpDescPtr)
                    {
                        iRsize += D3D10_TEXTURE1D_DESC.EncodeSize; // bpDescPtr
                    }

                    return iRsize;
                }
            }
        }

        /// <summary>
        /// Get the device.
        /// </summary>
        public class ID3D10TEXTURE1D_GETDEVICE : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint ppDevice;
            public uint EncodeSize
            {
                get
                {
                    uint iRsize = 0;
                    iRsize += 8; // parentId
                    iRsize += 8; // objectId
                    iRsize += 8; // ppDevice

                    return iRsize;
                }
            }
        }

        /// <summary>
        /// Get the eviction priority . This function is called with return type UINT.
        /// </summary>
        public class ID3D10TEXTURE1D_GETEVICTIONPRIORITY : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public uint EncodeSize
            {
                get
                {
                    uint iRsize = 0;
                    iRsize += 8; // parentId
                    iRsize += 8; // objectId
                    iRsize += 4; // Return

                    return iRsize;
                }
            }
        }

        /// <summary>
        /// Get an array of data from the device. This function is called with return type HRESULT.
        /// </summary>
        public class ID3D10TEXTURE1D_GETPRIVATEDATA : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public GUID guid;
            public ulong pDataSize;
            public ulong pData;
            public uint EncodeSize
            {
                get
                {
                    uint iRsize = 0;
                    iRsize += 8; // parentId
                    iRsize += 8; // objectId
                    iRsize += 4; // Return
                    iRsize += GUID.EncodeSize; // guid
                    iRsize += 8; // pDataSize
                    iRsize += 8; // pData

                    return iRsize;
                }
            }
        }

        /// <summary>
        /// Get the type of this resource. This function is called with return type void .
        /// </summary>
        public class ID3D10TEXTURE1D_GETTYPE : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public bool brTypePtr;
            public D3D10_RESOURCE_DIMENSION rType;
            public uint EncodeSize
            {
                get
                {
                    uint iRsize = 0;
                    iRsize += 8; // parentId
                    iRsize += 8; // objectId
                    iRsize += 1; // brTypePtr
                    // rType is counted as 4 bytes only when brTypePtr is set. Otherwise the record
                    // is 17 bytes.
                    if (brTypePtr)
                    {
                        iRsize += 4; // rType
                    }

                    return iRsize;
                }
            }
        }

        /// <summary>
        /// Get a pointer to the data contained in the resource (and tells the GPU not to access the resource). This function is called with return type HRESULT .
        /// </summary>
        public class ID3D10TEXTURE1D_MAP : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public uint Subresource;
            public D3D10_MAP MapType;
            public uint MapFlags;
            public uint ppData;
            /// <summary>
            /// 8 + 8 + 4 + 4 + 4 + 4 + 8 = 40 bytes. ppData is given an 8-byte slot.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint iRsize = 0;
                    iRsize += 8; // parentId
                    iRsize += 8; // objectId
                    iRsize += 4; // Return
                    iRsize += 4; // Subresource
                    iRsize += 4; // MapType
                    iRsize += 4; // MapFlags
                    iRsize += 8; // ppData

                    return iRsize;
                }
            }
        }

        /// <summary>
        /// Returns a pointer to another interface implemented by this object. This function is called with return type HRESULT.
        /// </summary>
        public class ID3D10TEXTURE1D_QUERYINTERFACE : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public GUID riid;
            public uint ppvObject;
            public uint EncodeSize
            {
                get
                {
                    uint iRsize = 0;
                    iRsize += 8; // parentId
                    iRsize += 8; // objectId
                    iRsize += 4; // Return
                    iRsize += GUID.EncodeSize; // riid
                    iRsize += 8; // ppvObject

                    return iRsize;
                }
            }
        }

        /// <summary>
        /// Decrements the reference count for an interface on a resource. This function is called with return type ULONG.
        /// </summary>
        public class ID3D10TEXTURE1D_RELEASE : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public uint EncodeSize
            {
                get
                {
                    uint iRsize = 0;
                    iRsize += 8; // parentId
                    iRsize += 8; // objectId
                    iRsize += 4; // Return

                    return iRsize;
                }
            }
        }

        /// <summary>
        /// Set the eviction priority .
        /// </summary>
        public class ID3D10TEXTURE1D_SETEVICTIONPRIORITY : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint EvictionPriority;
            /// <summary>
            /// No return value is counted, so the total is 8 + 8 + 4 = 20 bytes.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint iRsize = 0;
                    iRsize += 8; // parentId
                    iRsize += 8; // objectId
                    iRsize += 4; // EvictionPriority

                    return iRsize;
                }
            }
        }

        /// <summary>
        /// Sets data to this object and associates that data with a guid. This function is called with return type HRESULT.
        /// </summary>
        public class ID3D10TEXTURE1D_SETPRIVATEDATA : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public GUID guid;
            public uint DataSize;
            public ulong pData;
            /// <summary>
            /// pData is always counted as 8 bytes, with no flag. The DataSize bytes of payload are
            /// not part of this total.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint iRsize = 0;
                    iRsize += 8; // parentId
                    iRsize += 8; // objectId
                    iRsize += 4; // Return
                    iRsize += GUID.EncodeSize; // guid
                    iRsize += 4; // DataSize
                    iRsize += 8; // pData


                    return iRsize;
                }
            }
        }

        /// <summary>
        /// Associates an IUnknown-derived interface with this object and associates that interface with a guid. This function is called with return type HRESULT.
        /// </summary>
        public class ID3D10TEXTURE1D_SETPRIVATEDATAINTERFACE : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public GUID guid;
            public ulong pData;
            public uint EncodeSize
            {
                get
                {
                    uint iRsize = 0;
                    iRsize += 8; // parentId
                    iRsize += 8; // objectId
                    iRsize += 4; // Return
                    iRsize += GUID.EncodeSize; // guid
                    iRsize += 8; // pData


                    return iRsize;
                }
            }
        }

        /// <summary>
        /// Invalidate the pointer to a resource and reenable the GPU's access to that resource .
        /// </summary>
        public class ID3D10TEXTURE1D_UNMAP : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Subresource;
            /// <summary>
            /// No return value is counted, so the total is 8 + 8 + 4 = 20 bytes.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint iRsize = 0;
                    iRsize += 8; // parentId
                    iRsize += 8; // objectId
                    iRsize += 4; // Subresource

                    return iRsize;
                }
            }
        }

        /// <summary>
        /// Increments the reference count for an interface on a resource. This function is called with return type ULONG.
        /// </summary>
        public class ID3D10TEXTURE2D_ADDREF : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public uint EncodeSize
            {
                get
                {
                    uint iRsize = 0;
                    iRsize += 8; // parentId
                    iRsize += 8; // objectId
                    iRsize += 4; // Return

                    return iRsize;
                }
            }
        }

        /// <summary>
        /// Get the properties of the resource.
        /// </summary>
        public class ID3D10TEXTURE2D_GETDESC : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public bool bpDescPtr;
            public D3D10_TEXTURE2D_DESC pDesc;
            public uint EncodeSize
            {
                get
                {
                    uint iRsize = 0;
                    iRsize += 8; // parentId
                    iRsize += 8; // objectId
                    iRsize += 1; // bpDescPtr
                    // The flag byte is always counted. The descriptor's size is added only when
                    // the flag is set.
                    if (bpDescPtr)
                    {
                        iRsize += D3D10_TEXTURE2D_DESC.EncodeSize; // bpDescPtr
                    }

                    return iRsize;
                }
            }
        }

        /// <summary>
        /// Get the device.
        /// </summary>
        public class ID3D10TEXTURE2D_GETDEVICE : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint ppDevice;
            public uint EncodeSize
            {
                get
                {
                    uint iRsize = 0;
                    iRsize += 8; // parentId
                    iRsize += 8; // objectId
                    iRsize += 8; // ppDevice

                    return iRsize;
                }
            }
        }

        /// <summary>
        /// Get the eviction priority . This function is called with return type UINT.
        /// </summary>
        public class ID3D10TEXTURE2D_GETEVICTIONPRIORITY : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public uint EncodeSize
            {
                get
                {
                    uint iRsize = 0;
                    iRsize += 8; // parentId
                    iRsize += 8; // objectId
                    iRsize += 4; // Return

                    return iRsize;
                }
            }
        }

        /// <summary>
        /// Get an array of data from the device. This function is called with return type HRESULT.
        /// </summary>
        public class ID3D10TEXTURE2D_GETPRIVATEDATA : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public GUID guid;
            public ulong pDataSize;
            public ulong pData;
            public uint EncodeSize
            {
                get
                {
                    uint iRsize = 0;
                    iRsize += 8; // parentId
                    iRsize += 8; // objectId
                    iRsize += 4; // Return
                    iRsize += GUID.EncodeSize; // guid
                    iRsize += 8; // pDataSize
                    iRsize += 8; // pData

                    return iRsize;
                }
            }
        }

        /// <summary>
        /// Get the type of this resource. This function is called with return type void .
        /// </summary>
        public class ID3D10TEXTURE2D_GETTYPE : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public bool brTypePtr;
            public D3D10_RESOURCE_DIMENSION rType;
            public uint EncodeSize
            {
                get
                {
                    uint iRsize = 0;
                    iRsize += 8; // parentId
                    iRsize += 8; // objectId
                    iRsize += 1; // brTypePtr
                    // rType is counted as 4 bytes only when brTypePtr is set. Otherwise the record
                    // is 17 bytes.
                    if (brTypePtr)
                    {
                        iRsize += 4; // rType
                    }

                    return iRsize;
                }
            }
        }

        /// <summary>
        /// Get a pointer to the data contained in the resource (and tells the GPU not to access the resource) . This function is called with return type HRESULT.
        /// </summary>
        public class ID3D10TEXTURE2D_MAP : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public uint Subresource;
            public D3D10_MAP MapType;
            public uint MapFlags;
            public uint pMappedTex2D;
            /// <summary>
            /// 8 + 8 + 4 + 4 + 4 + 4 + 8 = 40 bytes. pMappedTex2D is given an 8-byte slot.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint iRsize = 0;
                    iRsize += 8; // parentId
                    iRsize += 8; // objectId
                    iRsize += 4; // Return
                    iRsize += 4; // Subresource
                    iRsize += 4; // MapType
                    iRsize += 4; // MapFlags
                    iRsize += 8; // pMappedTex2D

                    return iRsize;
                }
            }
        }

        /// <summary>
        /// Returns a pointer to another interface implemented by this object. This function is called with return type HRESULT.
        /// </summary>
        public class ID3D10TEXTURE2D_QUERYINTERFACE : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public GUID riid;
            public uint ppvObject;
            public uint EncodeSize
            {
                get
                {
                    uint iRsize = 0;
                    iRsize += 8; // parentId
                    iRsize += 8; // objectId
                    iRsize += 4; // Return
                    iRsize += GUID.EncodeSize; // riid
                    iRsize += 8; // ppvObject

                    return iRsize;
                }
            }
        }

        /// <summary>
        /// Decrements the reference count for an interface on a resource. This function is called with return type ULONG.
        /// </summary>
        public class ID3D10TEXTURE2D_RELEASE : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public uint EncodeSize
            {
                get
                {
                    uint iRsize = 0;
                    iRsize += 8; // parentId
                    iRsize += 8; // objectId
                    iRsize += 4; // Return

                    return iRsize;
                }
            }
        }

        /// <summary>
        /// Set the eviction priority .
        /// </summary>
        public class ID3D10TEXTURE2D_SETEVICTIONPRIORITY : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint EvictionPriority;
            /// <summary>
            /// No return value is counted, so the total is 8 + 8 + 4 = 20 bytes.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint iRsize = 0;
                    iRsize += 8; // parentId
                    iRsize += 8; // objectId
                    iRsize += 4; // EvictionPriority

                    return iRsize;
                }
            }
        }

        /// <summary>
        /// Sets data to this object and associates that data with a guid. This function is called with return type HRESULT.
        /// </summary>
        public class ID3D10TEXTURE2D_SETPRIVATEDATA : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public GUID guid;
            public uint DataSize;
            public ulong pData;
            /// <summary>
            /// pData is always counted as 8 bytes, with no flag. The DataSize bytes of payload are
            /// not part of this total.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint iRsize = 0;
                    iRsize += 8; // parentId
                    iRsize += 8; // objectId
                    iRsize += 4; // Return
                    iRsize += GUID.EncodeSize; // guid
                    iRsize += 4; // DataSize
                    iRsize += 8; // pData


                    return iRsize;
                }
            }
        }

        /// <summary>
        /// Associates an IUnknown-derived interface with this object and associates that interface with a guid. This function is called with return type HRESULT.
        /// </summary>
        public class ID3D10TEXTURE2D_SETPRIVATEDATAINTERFACE : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public GUID guid;
            public ulong pData;
            public uint EncodeSize
            {
                get
                {
                    uint iRsize = 0;
                    iRsize += 8; // parentId
                    iRsize += 8; // objectId
                    iRsize += 4; // Return
                    iRsize += GUID.EncodeSize; // guid
                    iRsize += 8; // pData


                    return iRsize;
                }
            }
        }

        /// <summary>
        /// Invalidate the pointer to a resource and reenable the GPU's access to that resource . This function is called with return type void.
        /// </summary>
        public class ID3D10TEXTURE2D_UNMAP : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Subresource;
            /// <summary>
            /// No return value is counted, so the total is 8 + 8 + 4 = 20 bytes.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint iRsize = 0;
                    iRsize += 8; // parentId
                    iRsize += 8; // objectId
                    iRsize += 4; // Subresource

                    return iRsize;
                }
            }
        }



        /// <summary>
        /// Increments the reference count for an interface on a resource. This function is called with return type ULONG.
        /// </summary>
        public class ID3D10TEXTURE3D_ADDREF : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public uint EncodeSize
            {
                get
                {
                    uint iRsize = 0;
                    iRsize += 8; // parentId
                    iRsize += 8; // objectId
                    iRsize += 4; // Return

                    return iRsize;
                }
            }
        }

        /// <summary>
        /// Get the properties of the resource.
        /// </summary>
        public class ID3D10TEXTURE3D_GETDESC : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public bool bpDescPtr;
            public D3D10_TEXTURE3D_DESC pDesc;
            public uint EncodeSize
            {
                get
                {
                    uint iRsize = 0;
                    iRsize += 8; // parentId
                    iRsize += 8; // objectId
                    iRsize += 1; // bpDescPtr
                    // The flag byte is always counted. The descriptor's size is added only when
                    // the flag is set.
                    if (bpDescPtr)
                    {
                        iRsize += D3D10_TEXTURE3D_DESC.EncodeSize; // bpDescPtr
                    }

                    return iRsize;
                }
            }
        }

        /// <summary>
        /// Get the device.
        /// </summary>
        public class ID3D10TEXTURE3D_GETDEVICE : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint ppDevice;
            public uint EncodeSize
            {
                get
                {
                    uint iRsize = 0;
                    iRsize += 8; // parentId
                    iRsize += 8; // objectId
                    iRsize += 8; // ppDevice

                    return iRsize;
                }
            }
        }

        /// <summary>
        /// Get the eviction priority . This function is called with return type UINT.
        /// </summary>
        public class ID3D10TEXTURE3D_GETEVICTIONPRIORITY : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public uint EncodeSize
            {
                get
                {
                    uint iRsize = 0;
                    iRsize += 8; // parentId
                    iRsize += 8; // objectId
                    iRsize += 4; // Return

                    return iRsize;
                }
            }
        }
    }
}
