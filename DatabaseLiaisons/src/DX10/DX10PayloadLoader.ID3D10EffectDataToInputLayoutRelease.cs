/*
 * Declares record classes nested in DX10PayloadLoader that describe logged DirectX 10 calls and
 * resources (effects, frame buffers, geometry shaders, include handlers, the info queue and input
 * layouts), and works out how many bytes each takes in its encoded form. Every class except
 * ID3D10INPUTLAYOUT_RELEASE declares a read-only EncodeSize that adds up fixed widths: 8 bytes for
 * IDs and pointer-like fields (also when the field is held as a uint), 4 for 32-bit values and
 * enums, one byte per presence flag, and a nested struct's static EncodeSize. Strings add five
 * bytes plus their ASCII byte count. Optional blocks count only when their flag is true, and their
 * entry counts come from other fields rather than array lengths. The getters share no state: each
 * reads only its own instance's fields and static sizes, so they can be called in any order and as
 * often as needed.
 */
namespace Database.Liaisons.DX10
{
    public partial class DX10PayloadLoader
    {
        /// <summary>
        /// Holds effect source bytes and a list of definition IDs. EncodeSize adds a 4-byte length,
        /// the source bytes, a 4-byte count and 8 bytes per ID, so SourceCodeSize 100 with NumDefs
        /// 3 gives 4 + 100 + 4 + 24 = 132.
        /// </summary>
        public class ID3D10EffectData
            : DX10PayloadLoader.Data
        {
            /// <summary>
            /// Byte count for SourceCode as the record states it. EncodeSize reads this value and
            /// never reads SourceCode.Length.
            /// </summary>
            public uint SourceCodeSize;
            public byte[] SourceCode;
            /// <summary>
            /// Number of entries in DefIDs. EncodeSize counts 8 bytes per entry, even though each
            /// entry is held as a uint.
            /// </summary>
            public uint NumDefs;
            public uint[] DefIDs;
            public uint EncodeSize
            {
                get
                {
                    uint encode_size = 0x00;
                    uint count = 0x00;
                    encode_size += (uint)sizeof(uint); // SourceCodeSize
                    // count is reused: first it holds the source length, then the definition
                    // count.
                    count = this.SourceCodeSize;
                    encode_size += count; // SourceCode
                    encode_size += (uint)sizeof(uint); // NumDefs
                    count = this.NumDefs;
                    // DefIDs adds 8 bytes per definition. With NumDefs 0 this adds nothing, so the
                    // total is 8 plus SourceCodeSize.
                    encode_size += (count * (uint)sizeof(ulong));

                    return encode_size;
                }
            }
        }

        /// <summary>
        /// Effect resource record with a fixed encoded size of 8 + 8 + 4 + 4 + 4 + 8 = 36 bytes,
        /// whatever the field values are.
        /// </summary>
        public class ID3D10EffectRsc
            : DX10PayloadLoader.Resource
        {
            public ulong Pointer;
            public uint ParentID;
            public uint HLSLCompilationFlags;
            public uint FXCompilationFlags;
            public uint FXModel;
            public uint DataID;
            public uint EncodeSize
            {
                get
                {
                    uint encode_size = 0x00;

                    encode_size += (uint)sizeof(ulong); // Pointer
                    // ParentID and DataID are held as uint, yet each takes 8 bytes in the encoded
                    // layout, the same as Pointer.
                    encode_size += (uint)sizeof(ulong); // ParentID
                    encode_size += (uint)sizeof(uint); // HLSLCompilationFlags
                    encode_size += (uint)sizeof(uint); // FXCompilationFlags
                    encode_size += (uint)sizeof(uint); // FXModel
                    encode_size += (uint)sizeof(ulong); // DataID

                    return encode_size;
                }
            }
        }

        /// <summary>
        /// Frame buffer resource. Pointer, ParentID and DataID take 8 bytes each (24 in all), plus
        /// the static encoded size of D3D10_TEXTURE2D_DESC.
        /// </summary>
        public class ID3D10FrameBufferRsc
            : DX10PayloadLoader.Resource
        {
            public ulong Pointer;
            public uint ParentID;
            public DX10PayloadLoader.D3D10_TEXTURE2D_DESC Desc;
            public uint DataID;
            public uint EncodeSize
            {
                get
                {
                    uint encode_size = 0x00;

                    encode_size += (uint)sizeof(ulong); // Pointer
                    encode_size += (uint)sizeof(ulong); // ParentID
                    // The texture description's size comes from the type's static EncodeSize, so
                    // the contents of the Desc instance never change the total.
                    encode_size += DX10PayloadLoader.D3D10_TEXTURE2D_DESC.EncodeSize;
                    encode_size += (uint)sizeof(ulong); // DataID

                    return encode_size;
                }
            }
        }

        /// <summary>
        /// Record of an AddRef call on a geometry shader: two 8-byte IDs and a 4-byte return, 8 + 8
        /// + 4 = 20 bytes in every case.
        /// </summary>
        public class ID3D10GEOMETRYSHADER_ADDREF
            : DX10PayloadLoader.ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public uint EncodeSize
            {
                get
                {
                    uint encode_size = 0x00;

                    encode_size += (uint)sizeof(ulong); // ParentId
                    encode_size += (uint)sizeof(ulong); // ObjectId
                    encode_size += (uint)sizeof(uint); // Return

                    return encode_size;
                }
            }
        }

        /// <summary>
        /// GetDevice record of 24 bytes. ppDevice is a uint field but is counted as 8 bytes, like
        /// the IDs. This record has no Return field.
        /// </summary>
        public class ID3D10GEOMETRYSHADER_GETDEVICE
            : DX10PayloadLoader.ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint ppDevice;
            public uint EncodeSize
            {
                get
                {
                    uint encode_size = 0x00;

                    encode_size += (uint)sizeof(ulong); // ParentId
                    encode_size += (uint)sizeof(ulong); // ObjectId
                    encode_size += (uint)sizeof(ulong); // ppDevice

                    return encode_size;
                }
            }
        }

        /// <summary>
        /// GetPrivateData record: 20 bytes of IDs and return, the GUID's static size, then 16 bytes
        /// for pDataSize and pData. Only the two pointer-sized values are counted, never the data
        /// they describe.
        /// </summary>
        public class ID3D10GEOMETRYSHADER_GETPRIVATEDATA
            : DX10PayloadLoader.ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public DX10PayloadLoader.GUID guid;
            public ulong pDataSize;
            public ulong pData;
            public uint EncodeSize
            {
                get
                {
                    uint encode_size = 0x00;

                    encode_size += (uint)sizeof(ulong); // ParentId
                    encode_size += (uint)sizeof(ulong); // ObjectId
                    encode_size += (uint)sizeof(uint); // Return
                    encode_size += DX10PayloadLoader.GUID.EncodeSize;
                    encode_size += (uint)sizeof(ulong); // pDataSize
                    encode_size += (uint)sizeof(ulong); // pData

                    return encode_size;
                }
            }
        }

        /// <summary>
        /// QueryInterface record: 20 bytes of IDs and return, the GUID size, then 8 bytes for
        /// ppvObject, which is held as a uint.
        /// </summary>
        public class ID3D10GEOMETRYSHADER_QUERYINTERFACE
            : DX10PayloadLoader.ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public DX10PayloadLoader.GUID riid;
            public uint ppvObject;
            public uint EncodeSize
            {
                get
                {
                    uint encode_size = 0x00;

                    encode_size += (uint)sizeof(ulong); // ParentId
                    encode_size += (uint)sizeof(ulong); // ObjectId
                    encode_size += (uint)sizeof(uint); // Return
                    encode_size += DX10PayloadLoader.GUID.EncodeSize;
                    encode_size += (uint)sizeof(ulong); // ppvObject

                    return encode_size;
                }
            }
        }

        /// <summary>
        /// Release record with the same 20-byte layout as the AddRef record above.
        /// </summary>
        public class ID3D10GEOMETRYSHADER_RELEASE
            : DX10PayloadLoader.ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public uint EncodeSize
            {
                get
                {
                    uint encode_size = 0x00;

                    encode_size += (uint)sizeof(ulong); // ParentId
                    encode_size += (uint)sizeof(ulong); // ObjectId
                    encode_size += (uint)sizeof(uint); // Return

                    return encode_size;
                }
            }
        }

        /// <summary>
        /// SetPrivateData record: 20 + GUID + 4 for DataSize + 8 for pData. DataSize is counted
        /// only as a 4-byte number and adds no payload of that length.
        /// </summary>
        public class ID3D10GEOMETRYSHADER_SETPRIVATEDATA
            : DX10PayloadLoader.ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public DX10PayloadLoader.GUID guid;
            public uint DataSize;
            public ulong pData;
            public uint EncodeSize
            {
                get
                {
                    uint encode_size = 0x00;

                    encode_size += (uint)sizeof(ulong); // ParentId
                    encode_size += (uint)sizeof(ulong); // ObjectId
                    encode_size += (uint)sizeof(uint); // Return
                    encode_size += DX10PayloadLoader.GUID.EncodeSize;
                    encode_size += (uint)sizeof(uint); // DataSize
                    encode_size += (uint)sizeof(ulong); // pData

                    return encode_size;
                }
            }
        }

        /// <summary>
        /// SetPrivateDataInterface record with the SetPrivateData layout minus DataSize: 20 + GUID
        /// + 8 bytes.
        /// </summary>
        public class ID3D10GEOMETRYSHADER_SETPRIVATEDATAINTERFACE
            : DX10PayloadLoader.ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public DX10PayloadLoader.GUID guid;
            public ulong pData;
            public uint EncodeSize
            {
                get
                {
                    uint encode_size = 0x00;

                    encode_size += (uint)sizeof(ulong); // ParentId
                    encode_size += (uint)sizeof(ulong); // ObjectId
                    encode_size += (uint)sizeof(uint); // Return
                    encode_size += DX10PayloadLoader.GUID.EncodeSize;
                    encode_size += (uint)sizeof(ulong); // pData

                    return encode_size;
                }
            }
        }

        /// <summary>
        /// Geometry shader resource with a fixed 48 bytes: Pointer and the four uint IDs take 8
        /// bytes each (40), plus the two 4-byte compilation fields.
        /// </summary>
        public class ID3D10GeometryShaderRsc
            : DX10PayloadLoader.Resource
        {
            public ulong Pointer;
            public uint ParentID;
            public uint FXCompilationFlags;
            public uint FXModel;
            public uint EffectID;
            public uint StreamOutDataID;
            public uint DataID;
            public uint EncodeSize
            {
                get
                {
                    uint encode_size = 0x00;

                    encode_size += (uint)sizeof(ulong); // Pointer
                    encode_size += (uint)sizeof(ulong); // ParentID
                    encode_size += (uint)sizeof(uint); // FXCompilationFlags
                    encode_size += (uint)sizeof(uint); // FXModel
                    // EffectID, StreamOutDataID and DataID are held as uint but are widened to 8
                    // bytes each here, like the other IDs in this file.
                    encode_size += (uint)sizeof(ulong); // EffectID
                    encode_size += (uint)sizeof(ulong); // StreamOutDataID
                    encode_size += (uint)sizeof(ulong); // DataID

                    return encode_size;
                }
            }
        }

        /// <summary>
        /// Include Close record: 20 bytes of IDs and return plus 8 for pData, 28 bytes in total.
        /// </summary>
        public class ID3D10INCLUDE_CLOSE
            : DX10PayloadLoader.ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public ulong pData;
            public uint EncodeSize
            {
                get
                {
                    uint encode_size = 0x00;

                    encode_size += (uint)sizeof(ulong); // ParentId
                    encode_size += (uint)sizeof(ulong); // ObjectId
                    encode_size += (uint)sizeof(uint); // Return
                    encode_size += (uint)sizeof(ulong); // pData

                    return encode_size;
                }
            }
        }

        /// <summary>
        /// Include Open record, whose size depends on the file name and two flags. Example: name
        /// "a.fx", bpBytesPtr true with pBytes 20, bppDataPtr true gives 8+8+4+4+9+8+1+4+1+16 = 63
        /// bytes.
        /// </summary>
        public class ID3D10INCLUDE_OPEN
            : DX10PayloadLoader.ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public DX10PayloadLoader.D3D_INCLUDE_TYPE IncludeType;
            /// <summary>
            /// Must be non-null when EncodeSize is read, because Encoding.GetByteCount(string)
            /// throws ArgumentNullException on null.
            /// </summary>
            public string pFileName;
            public ulong pParentData;
            /// <summary>
            /// Presence flag: when true, the 4-byte pBytes value is part of the encoded record.
            /// </summary>
            public bool bpBytesPtr;
            public uint pBytes;
            /// <summary>
            /// Presence flag for ppData. The number of ppData entries counted comes from pBytes,
            /// not from ppData.Length.
            /// </summary>
            public bool bppDataPtr;
            public ulong[] ppData;
            public uint EncodeSize
            {
                get
                {
                    uint encode_size = 0x00;
                    uint count = 0x00;

                    encode_size += (uint)sizeof(ulong); // ParentId
                    encode_size += (uint)sizeof(ulong); // ObjectId
                    encode_size += (uint)sizeof(uint); // Return
                    encode_size += (uint)sizeof(uint); // IncludeType
                    // A string takes 5 bytes plus its ASCII byte count, so "a.fx" adds 9 and an
                    // empty string adds 5.
                    encode_size += (uint)(5 + System.Text.Encoding.ASCII.GetByteCount(this.pFileName)); // pFileName
                    encode_size += (uint)sizeof(ulong); // pParentData
                    // Each bool flag is counted as a single byte, whatever its value.
                    encode_size += (uint)sizeof(byte); // bpBytesPtr
                    if (this.bpBytesPtr == true)
                    {
                        encode_size += (uint)sizeof(uint); // pBytes
                    }
                    // One byte for the bppDataPtr flag, counted whether the flag is set or not.
                    encode_size += (uint)sizeof(byte);
                    if (this.bppDataPtr == true)
                    {
                        // pBytes is divided by 8 with truncation: pBytes 20 gives 2 entries (16
                        // bytes) and pBytes 7 gives none. This read of pBytes does not check
                        // bpBytesPtr.
                        count = this.pBytes/8;
                        encode_size += (count * (uint)sizeof(ulong));
                    }

                    return encode_size;
                }
            }
        }

        /// <summary>
        /// AddApplicationMessage record: 24 fixed bytes (IDs, return, severity enum) plus the
        /// string, so the description "error" gives 24 + 10 = 34.
        /// </summary>
        public class ID3D10INFOQUEUE_ADDAPPLICATIONMESSAGE
            : DX10PayloadLoader.ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public DX10PayloadLoader.D3D10_MESSAGE_SEVERITY Severity;
            public string pDescription;
            public uint EncodeSize
            {
                get
                {
                    uint encode_size = 0x00;

                    encode_size += (uint)sizeof(ulong); // ParentId
                    encode_size += (uint)sizeof(ulong); // ObjectId
                    encode_size += (uint)sizeof(uint); // Return
                    encode_size += (uint)sizeof(uint); // Severity
                    encode_size += (uint)(5 + System.Text.Encoding.ASCII.GetByteCount(this.pDescription)); // pDescription

                    return encode_size;
                }
            }
        }

        /// <summary>
        /// AddMessage record: three 4-byte enums after the 20-byte header give 32, then the
        /// description string, so a 3-character description gives 32 + 8 = 40.
        /// </summary>
        public class ID3D10INFOQUEUE_ADDMESSAGE
            : DX10PayloadLoader.ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public DX10PayloadLoader.D3D10_MESSAGE_CATEGORY Category;
            public DX10PayloadLoader.D3D10_MESSAGE_SEVERITY Severity;
            public DX10PayloadLoader.D3D10_MESSAGE_ID ID;
            public string pDescription;
            public uint EncodeSize
            {
                get
                {
                    uint encode_size = 0x00;

                    encode_size += (uint)sizeof(ulong); // ParentId
                    encode_size += (uint)sizeof(ulong); // ObjectId
                    encode_size += (uint)sizeof(uint); // Return
                    encode_size += (uint)sizeof(uint); // Category
                    encode_size += (uint)sizeof(uint); // Severity
                    encode_size += (uint)sizeof(uint); // ID
                    encode_size += (uint)(5 + System.Text.Encoding.ASCII.GetByteCount(this.pDescription)); // pDescription

                    return encode_size;
                }
            }
        }

        /// <summary>
        /// Info queue AddRef record: 20 bytes of two 8-byte IDs and a 4-byte return.
        /// </summary>
        public class ID3D10INFOQUEUE_ADDREF
            : DX10PayloadLoader.ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public uint EncodeSize
            {
                get
                {
                    uint encode_size = 0x00;

                    encode_size += (uint)sizeof(ulong); // ParentId
                    encode_size += (uint)sizeof(ulong); // ObjectId
                    encode_size += (uint)sizeof(uint); // Return

                    return encode_size;
                }
            }
        }

        /// <summary>
        /// 21 bytes (IDs, return, flag byte), plus one static-size D3D10_INFO_QUEUE_FILTER when
        /// bpFilterPtr is true. The pFilter contents never affect the count.
        /// </summary>
        public class ID3D10INFOQUEUE_ADDRETRIEVALFILTERENTRIES
            : DX10PayloadLoader.ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public bool bpFilterPtr;
            public DX10PayloadLoader.D3D10_INFO_QUEUE_FILTER pFilter;
            public uint EncodeSize
            {
                get
                {
                    uint encode_size = 0x00;

                    encode_size += (uint)sizeof(ulong); // ParentId
                    encode_size += (uint)sizeof(ulong); // ObjectId
                    encode_size += (uint)sizeof(uint); // Return
                    encode_size += (uint)sizeof(byte); // bpFilterPtr
                    if (this.bpFilterPtr == true)
                    {
                        encode_size += DX10PayloadLoader.D3D10_INFO_QUEUE_FILTER.EncodeSize;
                    }

                    return encode_size;
                }
            }
        }

        /// <summary>
        /// Same layout as the retrieval-filter entries record: 21 bytes, plus one filter's static
        /// size when bpFilterPtr is set.
        /// </summary>
        public class ID3D10INFOQUEUE_ADDSTORAGEFILTERENTRIES
            : DX10PayloadLoader.ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public bool bpFilterPtr;
            public DX10PayloadLoader.D3D10_INFO_QUEUE_FILTER pFilter;
            public uint EncodeSize
            {
                get
                {
                    uint encode_size = 0x00;

                    encode_size += (uint)sizeof(ulong); // ParentId
                    encode_size += (uint)sizeof(ulong); // ObjectId
                    encode_size += (uint)sizeof(uint); // Return
                    encode_size += (uint)sizeof(byte); // bpFilterPtr
                    if (this.bpFilterPtr == true)
                    {
                        encode_size += DX10PayloadLoader.D3D10_INFO_QUEUE_FILTER.EncodeSize;
                    }

                    return encode_size;
                }
            }
        }

        /// <summary>
        /// Holds only the two IDs, 16 bytes, because this record has no Return field.
        /// </summary>
        public class ID3D10INFOQUEUE_CLEARRETRIEVALFILTER
            : DX10PayloadLoader.ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint EncodeSize
            {
                get
                {
                    uint encode_size = 0x00;

                    encode_size += (uint)sizeof(ulong); // ParentId
                    encode_size += (uint)sizeof(ulong); // ObjectId

                    return encode_size;
                }
            }
        }

        /// <summary>
        /// Two 8-byte IDs only, 16 bytes, with no return value.
        /// </summary>
        public class ID3D10INFOQUEUE_CLEARSTORAGEFILTER
            : DX10PayloadLoader.ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint EncodeSize
            {
                get
                {
                    uint encode_size = 0x00;

                    encode_size += (uint)sizeof(ulong); // ParentId
                    encode_size += (uint)sizeof(ulong); // ObjectId

                    return encode_size;
                }
            }
        }

        /// <summary>
        /// Two 8-byte IDs only, 16 bytes, with no return value.
        /// </summary>
        public class ID3D10INFOQUEUE_CLEARSTOREDMESSAGES
            : DX10PayloadLoader.ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint EncodeSize
            {
                get
                {
                    uint encode_size = 0x00;

                    encode_size += (uint)sizeof(ulong); // ParentId
                    encode_size += (uint)sizeof(ulong); // ObjectId

                    return encode_size;
                }
            }
        }

        /// <summary>
        /// 24 bytes: the 20-byte header plus the 4-byte category enum.
        /// </summary>
        public class ID3D10INFOQUEUE_GETBREAKONCATEGORY
            : DX10PayloadLoader.ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public DX10PayloadLoader.D3D10_MESSAGE_CATEGORY Category;
            public uint EncodeSize
            {
                get
                {
                    uint encode_size = 0x00;

                    encode_size += (uint)sizeof(ulong); // ParentId
                    encode_size += (uint)sizeof(ulong); // ObjectId
                    encode_size += (uint)sizeof(uint); // Return
                    encode_size += (uint)sizeof(uint); // Category

                    return encode_size;
                }
            }
        }

        /// <summary>
        /// 24 bytes: the 20-byte header plus the 4-byte message ID enum.
        /// </summary>
        public class ID3D10INFOQUEUE_GETBREAKONID
            : DX10PayloadLoader.ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public DX10PayloadLoader.D3D10_MESSAGE_ID ID;
            public uint EncodeSize
            {
                get
                {
                    uint encode_size = 0x00;

                    encode_size += (uint)sizeof(ulong); // ParentId
                    encode_size += (uint)sizeof(ulong); // ObjectId
                    encode_size += (uint)sizeof(uint); // Return
                    encode_size += (uint)sizeof(uint); // ID

                    return encode_size;
                }
            }
        }

        /// <summary>
        /// 24 bytes: the 20-byte header plus the 4-byte severity enum.
        /// </summary>
        public class ID3D10INFOQUEUE_GETBREAKONSEVERITY
            : DX10PayloadLoader.ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public DX10PayloadLoader.D3D10_MESSAGE_SEVERITY Severity;
            public uint EncodeSize
            {
                get
                {
                    uint encode_size = 0x00;

                    encode_size += (uint)sizeof(ulong); // ParentId
                    encode_size += (uint)sizeof(ulong); // ObjectId
                    encode_size += (uint)sizeof(uint); // Return
                    encode_size += (uint)sizeof(uint); // Severity

                    return encode_size;
                }
            }
        }

        /// <summary>
        /// GetMessage record with two optional parts: an 8-byte length when bpMessageByteLengthPtr
        /// is set, and message entries when bpMessagePtr is set. The number of entries comes from
        /// pMessageByteLength, not from pMessage.Length.
        /// </summary>
        public class ID3D10INFOQUEUE_GETMESSAGE
            : DX10PayloadLoader.ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public ulong MessageIndex;
            public bool bpMessageByteLengthPtr;
            public ulong pMessageByteLength;
            public bool bpMessagePtr;
            public DX10PayloadLoader.D3D10_MESSAGE[] pMessage;
            public uint EncodeSize
            {
                get
                {
                    uint encode_size = 0x00;
                    uint count = 0x00;

                    encode_size += (uint)sizeof(ulong); // ParentId
                    encode_size += (uint)sizeof(ulong); // ObjectId
                    encode_size += (uint)sizeof(uint); // Return
                    // MessageIndex is a ulong and takes 8 bytes, so the fixed part before the
                    // flags is 28 bytes.
                    encode_size += (uint)sizeof(ulong); // MessageIndex
                    encode_size += (uint)sizeof(byte); // bpMessageByteLengthPtr
                    if (this.bpMessageByteLengthPtr == true)
                    {
                        encode_size += (uint)sizeof(ulong); // pMessageByteLength
                    }
                    // Flag byte for bpMessagePtr, always counted.
                    encode_size += (uint)sizeof(byte);
                    if (this.bpMessagePtr == true)
                    {
                        // Multiplying by the message size and dividing again leaves
                        // pMessageByteLength itself as the count. The product is cast to uint
                        // before the division, so this holds only while it fits in 32 bits. When
                        // bpMessageByteLengthPtr is false the count is 0, so a set bpMessagePtr
                        // adds only its flag byte.
                        count = (uint)((this.bpMessageByteLengthPtr==true)?this.pMessageByteLength*DX10PayloadLoader.D3D10_MESSAGE.EncodeSize:0x00)/(uint)DX10PayloadLoader.D3D10_MESSAGE.EncodeSize;
                        // Example: both flags set and pMessageByteLength 2 gives 28 + 1 + 8 + 1 =
                        // 38, plus 2 times D3D10_MESSAGE.EncodeSize.
                        encode_size += (count * DX10PayloadLoader.D3D10_MESSAGE.EncodeSize);
                    }

                    return encode_size;
                }
            }
        }

        /// <summary>
        /// Return is a ulong in this record, so the size is 8 + 8 + 8 = 24 bytes.
        /// </summary>
        public class ID3D10INFOQUEUE_GETMESSAGECOUNTLIMIT
            : DX10PayloadLoader.ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public ulong Return;
            public uint EncodeSize
            {
                get
                {
                    uint encode_size = 0x00;

                    encode_size += (uint)sizeof(ulong); // ParentId
                    encode_size += (uint)sizeof(ulong); // ObjectId
                    encode_size += (uint)sizeof(ulong); // Return

                    return encode_size;
                }
            }
        }

        /// <summary>
        /// 20 bytes: two IDs and the 4-byte return.
        /// </summary>
        public class ID3D10INFOQUEUE_GETMUTEDEBUGOUTPUT
            : DX10PayloadLoader.ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public uint EncodeSize
            {
                get
                {
                    uint encode_size = 0x00;

                    encode_size += (uint)sizeof(ulong); // ParentId
                    encode_size += (uint)sizeof(ulong); // ObjectId
                    encode_size += (uint)sizeof(uint); // Return

                    return encode_size;
                }
            }
        }

        /// <summary>
        /// 24 bytes, because Return is held and counted as a ulong.
        /// </summary>
        public class ID3D10INFOQUEUE_GETNUMMESSAGESALLOWEDBYSTORAGEFILTER
            : DX10PayloadLoader.ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public ulong Return;
            public uint EncodeSize
            {
                get
                {
                    uint encode_size = 0x00;

                    encode_size += (uint)sizeof(ulong); // ParentId
                    encode_size += (uint)sizeof(ulong); // ObjectId
                    encode_size += (uint)sizeof(ulong); // Return

                    return encode_size;
                }
            }
        }

        /// <summary>
        /// 24 bytes: two IDs and an 8-byte ulong return.
        /// </summary>
        public class ID3D10INFOQUEUE_GETNUMMESSAGESDENIEDBYSTORAGEFILTER
            : DX10PayloadLoader.ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public ulong Return;
            public uint EncodeSize
            {
                get
                {
                    uint encode_size = 0x00;

                    encode_size += (uint)sizeof(ulong); // ParentId
                    encode_size += (uint)sizeof(ulong); // ObjectId
                    encode_size += (uint)sizeof(ulong); // Return

                    return encode_size;
                }
            }
        }

        /// <summary>
        /// 24 bytes: two IDs and an 8-byte ulong return.
        /// </summary>
        public class ID3D10INFOQUEUE_GETNUMMESSAGESDISCARDEDBYMESSAGECOUNTLIMIT
            : DX10PayloadLoader.ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public ulong Return;
            public uint EncodeSize
            {
                get
                {
                    uint encode_size = 0x00;

                    encode_size += (uint)sizeof(ulong); // ParentId
                    encode_size += (uint)sizeof(ulong); // ObjectId
                    encode_size += (uint)sizeof(ulong); // Return

                    return encode_size;
                }
            }
        }

        /// <summary>
        /// 24 bytes: two IDs and an 8-byte ulong return.
        /// </summary>
        public class ID3D10INFOQUEUE_GETNUMSTOREDMESSAGES
            : DX10PayloadLoader.ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public ulong Return;
            public uint EncodeSize
            {
                get
                {
                    uint encode_size = 0x00;

                    encode_size += (uint)sizeof(ulong); // ParentId
                    encode_size += (uint)sizeof(ulong); // ObjectId
                    encode_size += (uint)sizeof(ulong); // Return

                    return encode_size;
                }
            }
        }

        /// <summary>
        /// 24 bytes: two IDs and an 8-byte ulong return.
        /// </summary>
        public class ID3D10INFOQUEUE_GETNUMSTOREDMESSAGESALLOWEDBYRETRIEVALFILTER
            : DX10PayloadLoader.ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public ulong Return;
            public uint EncodeSize
            {
                get
                {
                    uint encode_size = 0x00;

                    encode_size += (uint)sizeof(ulong); // ParentId
                    encode_size += (uint)sizeof(ulong); // ObjectId
                    encode_size += (uint)sizeof(ulong); // Return

                    return encode_size;
                }
            }
        }

        /// <summary>
        /// Uses the GetMessage sizing scheme, with filters instead of messages. The fixed part is
        /// 21 bytes, plus 8 when the length flag is set, plus a second flag byte. Filter entries
        /// count only when both flags are true.
        /// </summary>
        public class ID3D10INFOQUEUE_GETRETRIEVALFILTER
            : DX10PayloadLoader.ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public bool bpFilterByteLengthPtr;
            public ulong pFilterByteLength;
            public bool bpFilterPtr;
            public DX10PayloadLoader.D3D10_INFO_QUEUE_FILTER[] pFilter;
            public uint EncodeSize
            {
                get
                {
                    uint encode_size = 0x00;
                    uint count = 0x00;

                    encode_size += (uint)sizeof(ulong); // ParentId
                    encode_size += (uint)sizeof(ulong); // ObjectId
                    encode_size += (uint)sizeof(uint); // Return
                    encode_size += (uint)sizeof(byte); // bpFilterByteLengthPtr
                    if (this.bpFilterByteLengthPtr == true)
                    {
                        encode_size += (uint)sizeof(ulong); // pFilterByteLength
                    }
                    // Flag byte for bpFilterPtr, always counted.
                    encode_size += (uint)sizeof(byte);
                    if (this.bpFilterPtr == true)
                    {
                        // The count equals pFilterByteLength as long as its product with the
                        // filter size fits in 32 bits. Without the length flag the count is 0.
                        count = (uint)((this.bpFilterByteLengthPtr==true)?this.pFilterByteLength*DX10PayloadLoader.D3D10_INFO_QUEUE_FILTER.EncodeSize:0x00)/(uint)DX10PayloadLoader.D3D10_INFO_QUEUE_FILTER.EncodeSize;
                        // Example: both flags set and pFilterByteLength 3 gives 30 bytes, plus 3
                        // times D3D10_INFO_QUEUE_FILTER.EncodeSize.
                        encode_size += (count * DX10PayloadLoader.D3D10_INFO_QUEUE_FILTER.EncodeSize);
                    }

                    return encode_size;
                }
            }
        }

        /// <summary>
        /// 20 bytes: two IDs and the 4-byte return.
        /// </summary>
        public class ID3D10INFOQUEUE_GETRETRIEVALFILTERSTACKSIZE
            : DX10PayloadLoader.ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public uint EncodeSize
            {
                get
                {
                    uint encode_size = 0x00;

                    encode_size += (uint)sizeof(ulong); // ParentId
                    encode_size += (uint)sizeof(ulong); // ObjectId
                    encode_size += (uint)sizeof(uint); // Return

                    return encode_size;
                }
            }
        }

        /// <summary>
        /// Same sizing as the retrieval-filter getter above: 21 fixed bytes, the optional 8-byte
        /// length, a second flag byte, and filter entries only when both flags are set.
        /// </summary>
        public class ID3D10INFOQUEUE_GETSTORAGEFILTER
            : DX10PayloadLoader.ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public bool bpFilterByteLengthPtr;
            public ulong pFilterByteLength;
            public bool bpFilterPtr;
            public DX10PayloadLoader.D3D10_INFO_QUEUE_FILTER[] pFilter;
            public uint EncodeSize
            {
                get
                {
                    uint encode_size = 0x00;
                    uint count = 0x00;

                    encode_size += (uint)sizeof(ulong); // ParentId
                    encode_size += (uint)sizeof(ulong); // ObjectId
                    encode_size += (uint)sizeof(uint); // Return
                    encode_size += (uint)sizeof(byte); // bpFilterByteLengthPtr
                    if (this.bpFilterByteLengthPtr == true)
                    {
                        encode_size += (uint)sizeof(ulong); // pFilterByteLength
                    }
                    // Flag byte for bpFilterPtr, always counted.
                    encode_size += (uint)sizeof(byte);
                    if (this.bpFilterPtr == true)
                    {
                        // The count equals pFilterByteLength while the product fits in a uint. It
                        // is 0 when bpFilterByteLengthPtr is false, even if bpFilterPtr is true.
                        count = (uint)((this.bpFilterByteLengthPtr==true)?this.pFilterByteLength*DX10PayloadLoader.D3D10_INFO_QUEUE_FILTER.EncodeSize:0x00)/(uint)DX10PayloadLoader.D3D10_INFO_QUEUE_FILTER.EncodeSize;
                        encode_size += (count * DX10PayloadLoader.D3D10_INFO_QUEUE_FILTER.EncodeSize);
                    }

                    return encode_size;
                }
            }
        }

        /// <summary>
        /// 20 bytes: two IDs and the 4-byte return.
        /// </summary>
        public class ID3D10INFOQUEUE_GETSTORAGEFILTERSTACKSIZE
            : DX10PayloadLoader.ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public uint EncodeSize
            {
                get
                {
                    uint encode_size = 0x00;

                    encode_size += (uint)sizeof(ulong); // ParentId
                    encode_size += (uint)sizeof(ulong); // ObjectId
                    encode_size += (uint)sizeof(uint); // Return

                    return encode_size;
                }
            }
        }

        /// <summary>
        /// Two 8-byte IDs only, 16 bytes.
        /// </summary>
        public class ID3D10INFOQUEUE_POPRETRIEVALFILTER
            : DX10PayloadLoader.ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint EncodeSize
            {
                get
                {
                    uint encode_size = 0x00;

                    encode_size += (uint)sizeof(ulong); // ParentId
                    encode_size += (uint)sizeof(ulong); // ObjectId

                    return encode_size;
                }
            }
        }

        /// <summary>
        /// Two 8-byte IDs only, 16 bytes.
        /// </summary>
        public class ID3D10INFOQUEUE_POPSTORAGEFILTER
            : DX10PayloadLoader.ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint EncodeSize
            {
                get
                {
                    uint encode_size = 0x00;

                    encode_size += (uint)sizeof(ulong); // ParentId
                    encode_size += (uint)sizeof(ulong); // ObjectId

                    return encode_size;
                }
            }
        }

        /// <summary>
        /// 20 bytes: two IDs and the 4-byte return.
        /// </summary>
        public class ID3D10INFOQUEUE_PUSHCOPYOFRETRIEVALFILTER
            : DX10PayloadLoader.ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public uint EncodeSize
            {
                get
                {
                    uint encode_size = 0x00;

                    encode_size += (uint)sizeof(ulong); // ParentId
                    encode_size += (uint)sizeof(ulong); // ObjectId
                    encode_size += (uint)sizeof(uint); // Return

                    return encode_size;
                }
            }
        }

        /// <summary>
        /// 20 bytes: two IDs and the 4-byte return.
        /// </summary>
        public class ID3D10INFOQUEUE_PUSHCOPYOFSTORAGEFILTER
            : DX10PayloadLoader.ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public uint EncodeSize
            {
                get
                {
                    uint encode_size = 0x00;

                    encode_size += (uint)sizeof(ulong); // ParentId
                    encode_size += (uint)sizeof(ulong); // ObjectId
                    encode_size += (uint)sizeof(uint); // Return

                    return encode_size;
                }
            }
        }

        /// <summary>
        /// 20 bytes: two IDs and the 4-byte return.
        /// </summary>
        public class ID3D10INFOQUEUE_PUSHEMPTYRETRIEVALFILTER
            : DX10PayloadLoader.ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public uint EncodeSize
            {
                get
                {
                    uint encode_size = 0x00;

                    encode_size += (uint)sizeof(ulong); // ParentId
                    encode_size += (uint)sizeof(ulong); // ObjectId
                    encode_size += (uint)sizeof(uint); // Return

                    return encode_size;
                }
            }
        }

        /// <summary>
        /// 20 bytes: two IDs and the 4-byte return.
        /// </summary>
        public class ID3D10INFOQUEUE_PUSHEMPTYSTORAGEFILTER
            : DX10PayloadLoader.ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public uint EncodeSize
            {
                get
                {
                    uint encode_size = 0x00;

                    encode_size += (uint)sizeof(ulong); // ParentId
                    encode_size += (uint)sizeof(ulong); // ObjectId
                    encode_size += (uint)sizeof(uint); // Return

                    return encode_size;
                }
            }
        }

        /// <summary>
        /// 21 bytes, plus one static-size D3D10_INFO_QUEUE_FILTER when bpFilterPtr is true,
        /// whatever pFilter holds.
        /// </summary>
        public class ID3D10INFOQUEUE_PUSHRETRIEVALFILTER
            : DX10PayloadLoader.ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public bool bpFilterPtr;
            public DX10PayloadLoader.D3D10_INFO_QUEUE_FILTER pFilter;
            public uint EncodeSize
            {
                get
                {
                    uint encode_size = 0x00;

                    encode_size += (uint)sizeof(ulong); // ParentId
                    encode_size += (uint)sizeof(ulong); // ObjectId
                    encode_size += (uint)sizeof(uint); // Return
                    encode_size += (uint)sizeof(byte); // bpFilterPtr
                    if (this.bpFilterPtr == true)
                    {
                        encode_size += DX10PayloadLoader.D3D10_INFO_QUEUE_FILTER.EncodeSize;
                    }

                    return encode_size;
                }
            }
        }

        /// <summary>
        /// 21 bytes, plus one filter's static size when bpFilterPtr is true.
        /// </summary>
        public class ID3D10INFOQUEUE_PUSHSTORAGEFILTER
            : DX10PayloadLoader.ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public bool bpFilterPtr;
            public DX10PayloadLoader.D3D10_INFO_QUEUE_FILTER pFilter;
            public uint EncodeSize
            {
                get
                {
                    uint encode_size = 0x00;

                    encode_size += (uint)sizeof(ulong); // ParentId
                    encode_size += (uint)sizeof(ulong); // ObjectId
                    encode_size += (uint)sizeof(uint); // Return
                    encode_size += (uint)sizeof(byte); // bpFilterPtr
                    if (this.bpFilterPtr == true)
                    {
                        encode_size += DX10PayloadLoader.D3D10_INFO_QUEUE_FILTER.EncodeSize;
                    }

                    return encode_size;
                }
            }
        }

        /// <summary>
        /// QueryInterface on the info queue: 20 + GUID static size + 8 for ppvObject, which is held
        /// as a uint.
        /// </summary>
        public class ID3D10INFOQUEUE_QUERYINTERFACE
            : DX10PayloadLoader.ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public DX10PayloadLoader.GUID riid;
            public uint ppvObject;
            public uint EncodeSize
            {
                get
                {
                    uint encode_size = 0x00;

                    encode_size += (uint)sizeof(ulong); // ParentId
                    encode_size += (uint)sizeof(ulong); // ObjectId
                    encode_size += (uint)sizeof(uint); // Return
                    encode_size += DX10PayloadLoader.GUID.EncodeSize;
                    encode_size += (uint)sizeof(ulong); // ppvObject

                    return encode_size;
                }
            }
        }

        /// <summary>
        /// 20 bytes: two IDs and the 4-byte return.
        /// </summary>
        public class ID3D10INFOQUEUE_RELEASE
            : DX10PayloadLoader.ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public uint EncodeSize
            {
                get
                {
                    uint encode_size = 0x00;

                    encode_size += (uint)sizeof(ulong); // ParentId
                    encode_size += (uint)sizeof(ulong); // ObjectId
                    encode_size += (uint)sizeof(uint); // Return

                    return encode_size;
                }
            }
        }

        /// <summary>
        /// 28 bytes: the 20-byte header, the 4-byte category enum and the 4-byte bEnable.
        /// </summary>
        public class ID3D10INFOQUEUE_SETBREAKONCATEGORY
            : DX10PayloadLoader.ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public DX10PayloadLoader.D3D10_MESSAGE_CATEGORY Category;
            /// <summary>
            /// Held as a 32-bit number rather than a bool, so it takes 4 bytes, not the one byte
            /// used for presence flags.
            /// </summary>
            public uint bEnable;
            public uint EncodeSize
            {
                get
                {
                    uint encode_size = 0x00;

                    encode_size += (uint)sizeof(ulong); // ParentId
                    encode_size += (uint)sizeof(ulong); // ObjectId
                    encode_size += (uint)sizeof(uint); // Return
                    encode_size += (uint)sizeof(uint); // Category
                    encode_size += (uint)sizeof(uint); // bEnable

                    return encode_size;
                }
            }
        }

        /// <summary>
        /// 28 bytes: the 20-byte header, the 4-byte message ID and the 4-byte bEnable.
        /// </summary>
        public class ID3D10INFOQUEUE_SETBREAKONID
            : DX10PayloadLoader.ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public DX10PayloadLoader.D3D10_MESSAGE_ID ID;
            public uint bEnable;
            public uint EncodeSize
            {
                get
                {
                    uint encode_size = 0x00;

                    encode_size += (uint)sizeof(ulong); // ParentId
                    encode_size += (uint)sizeof(ulong); // ObjectId
                    encode_size += (uint)sizeof(uint); // Return
                    encode_size += (uint)sizeof(uint); // ID
                    encode_size += (uint)sizeof(uint); // bEnable

                    return encode_size;
                }
            }
        }

        /// <summary>
        /// 28 bytes: the 20-byte header, the 4-byte severity and the 4-byte bEnable.
        /// </summary>
        public class ID3D10INFOQUEUE_SETBREAKONSEVERITY
            : DX10PayloadLoader.ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public DX10PayloadLoader.D3D10_MESSAGE_SEVERITY Severity;
            public uint bEnable;
            public uint EncodeSize
            {
                get
                {
                    uint encode_size = 0x00;

                    encode_size += (uint)sizeof(ulong); // ParentId
                    encode_size += (uint)sizeof(ulong); // ObjectId
                    encode_size += (uint)sizeof(uint); // Return
                    encode_size += (uint)sizeof(uint); // Severity
                    encode_size += (uint)sizeof(uint); // bEnable

                    return encode_size;
                }
            }
        }

        /// <summary>
        /// 28 bytes: the 20-byte header plus 8 for the ulong MessageCountLimit.
        /// </summary>
        public class ID3D10INFOQUEUE_SETMESSAGECOUNTLIMIT
            : DX10PayloadLoader.ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public ulong MessageCountLimit;
            public uint EncodeSize
            {
                get
                {
                    uint encode_size = 0x00;

                    encode_size += (uint)sizeof(ulong); // ParentId
                    encode_size += (uint)sizeof(ulong); // ObjectId
                    encode_size += (uint)sizeof(uint); // Return
                    encode_size += (uint)sizeof(ulong); // MessageCountLimit

                    return encode_size;
                }
            }
        }

        /// <summary>
        /// 20 bytes: two IDs and the 4-byte bMute. This record has no Return field, so bMute takes
        /// the place the return has elsewhere.
        /// </summary>
        public class ID3D10INFOQUEUE_SETMUTEDEBUGOUTPUT
            : DX10PayloadLoader.ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint bMute;
            public uint EncodeSize
            {
                get
                {
                    uint encode_size = 0x00;

                    encode_size += (uint)sizeof(ulong); // ParentId
                    encode_size += (uint)sizeof(ulong); // ObjectId
                    encode_size += (uint)sizeof(uint); // bMute

                    return encode_size;
                }
            }
        }

        /// <summary>
        /// Input layout AddRef record: 20 bytes of two IDs and the 4-byte return.
        /// </summary>
        public class ID3D10INPUTLAYOUT_ADDREF
            : DX10PayloadLoader.ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public uint EncodeSize
            {
                get
                {
                    uint encode_size = 0x00;

                    encode_size += (uint)sizeof(ulong); // ParentId
                    encode_size += (uint)sizeof(ulong); // ObjectId
                    encode_size += (uint)sizeof(uint); // Return

                    return encode_size;
                }
            }
        }

        /// <summary>
        /// 24 bytes: two IDs and ppDevice, which is held as a uint but counted as 8 bytes. There is
        /// no Return field.
        /// </summary>
        public class ID3D10INPUTLAYOUT_GETDEVICE
            : DX10PayloadLoader.ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint ppDevice;
            public uint EncodeSize
            {
                get
                {
                    uint encode_size = 0x00;

                    encode_size += (uint)sizeof(ulong); // ParentId
                    encode_size += (uint)sizeof(ulong); // ObjectId
                    encode_size += (uint)sizeof(ulong); // ppDevice

                    return encode_size;
                }
            }
        }

        /// <summary>
        /// 20 bytes of IDs and return, the GUID static size, then 16 bytes for the pDataSize and
        /// pData values.
        /// </summary>
        public class ID3D10INPUTLAYOUT_GETPRIVATEDATA
            : DX10PayloadLoader.ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public DX10PayloadLoader.GUID guid;
            public ulong pDataSize;
            public ulong pData;
            public uint EncodeSize
            {
                get
                {
                    uint encode_size = 0x00;

                    encode_size += (uint)sizeof(ulong); // ParentId
                    encode_size += (uint)sizeof(ulong); // ObjectId
                    encode_size += (uint)sizeof(uint); // Return
                    encode_size += DX10PayloadLoader.GUID.EncodeSize;
                    encode_size += (uint)sizeof(ulong); // pDataSize
                    encode_size += (uint)sizeof(ulong); // pData

                    return encode_size;
                }
            }
        }

        /// <summary>
        /// 20 + GUID static size + 8 for ppvObject, which is held as a uint.
        /// </summary>
        public class ID3D10INPUTLAYOUT_QUERYINTERFACE
            : DX10PayloadLoader.ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public DX10PayloadLoader.GUID riid;
            public uint ppvObject;
            public uint EncodeSize
            {
                get
                {
                    uint encode_size = 0x00;

                    encode_size += (uint)sizeof(ulong); // ParentId
                    encode_size += (uint)sizeof(ulong); // ObjectId
                    encode_size += (uint)sizeof(uint); // Return
                    encode_size += DX10PayloadLoader.GUID.EncodeSize;
                    encode_size += (uint)sizeof(ulong); // ppvObject

                    return encode_size;
                }
            }
        }

        public partial class ID3D10INPUTLAYOUT_RELEASE
            : DX10PayloadLoader.ApiLog
        {
            /// <summary>
            /// Holds the parent and object IDs and the 32-bit result of an input layout release
            /// call. These are the same fields as the other release records, but this class
            /// declares no EncodeSize getter here.
            /// </summary>
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
        }
    }
}
