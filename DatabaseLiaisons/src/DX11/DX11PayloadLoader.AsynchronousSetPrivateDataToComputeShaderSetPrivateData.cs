/*
 * Defines one record per logged Direct3D 11 interface call: its public fields hold the captured
 * arguments and result, and two further records describe blend-state and buffer resources. Each
 * record's EncodeSize getter adds up the byte widths its encoded form takes, term by term in field
 * order. The sum is recomputed on every read from fixed widths and, in some records, from flag,
 * length or string fields, so those fields must be filled before the getter is read. Fields held
 * as UInt32 for ids and out-pointers are counted at eight bytes and booleans at one. The #define
 * comes first because C# accepts symbol definitions only before any other code, and the symbol
 * applies to this file alone.
 */
#define USING_TO_BLOCKS

using System;
using System.Text;
using System.Windows.Forms;





#region Compiler Warnings
#pragma warning disable 169	// never used
#pragma warning disable 414	// assigned but never used
#endregion

namespace Database.Liaisons.DX11
{
    // Because this is a managed layer, naming is not "lowerCamelCaseLikeThis". 
    // C# standard for publicly accesible members is PascalCase, so we'll use that.

    public partial class DX11PayloadLoader : RenderPayloadLoader
    {
        #region DX11 ID3D11ASYNCHRONOUS Function Structures

        /// <summary>
        /// Record of a private-data set call. No field is optional, so EncodeSize is 8 + 8 for the
        /// two ids, GUID.EncodeSize for guid, 4 for DataSize, 8 for pData and 4 for Return, which
        /// is GUID.EncodeSize + 32 whatever the field values.
        /// </summary>
        public class ID3D11ASYNCHRONOUS_SETPRIVATEDATA : ApiLog
        {
            /// <summary>
            /// ParentId and ObjectId are stored as 32-bit values, but EncodeSize gives each eight
            /// bytes, so the size sum follows the encoded width and not the field type.
            /// </summary>
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public GUID guid;
            public UInt32 DataSize;
            /// <summary>
            /// pData is held as a 64-bit number and is sized at eight bytes no matter what DataSize
            /// says, so the encoded record carries the pointer value and never the bytes it points
            /// to.
            /// </summary>
            public UInt64 pData;
            public UInt32 Return;

            /// <summary>
            /// Nothing is cached: each read adds the terms again, and since no term depends on
            /// field contents, every instance reports the same value.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint size = 0;
                    // These first two eight-byte terms are ParentId and ObjectId, widened from
                    // their UInt32 fields; the same pair opens every size sum in this file.
                    size += sizeof(UInt64);
                    size += sizeof(UInt64);
                    size += GUID.EncodeSize;
                    size += sizeof(UInt32);
                    size += sizeof(UInt64);
                    size += sizeof(UInt32);
                    return size;
                }
            }
        } //ID3D11ASYNCHRONOUS_SETPRIVATEDATA

        /// <summary>
        /// Interface variant of the private-data set record. It has no DataSize, so the sum is 8 +
        /// 8 + GUID.EncodeSize + 8 + 4, which is GUID.EncodeSize + 28, four bytes less than the
        /// plain set record.
        /// </summary>
        public class ID3D11ASYNCHRONOUS_SETPRIVATEDATAINTERFACE : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public GUID guid;
            public UInt64 pData;
            public UInt32 Return;

            public uint EncodeSize
            {
                get
                {
                    uint size = 0;
                    size += sizeof(UInt64);
                    size += sizeof(UInt64);
                    size += GUID.EncodeSize;
                    size += sizeof(UInt64);
                    size += sizeof(UInt32);
                    return size;
                }
            }
        } //ID3D11ASYNCHRONOUS_SETPRIVATEDATAINTERFACE

        #endregion
        #region DX11 ID3D11BLENDSTATE Function Structures

        /// <summary>
        /// Record of a reference-count increment on a blend state: two eight-byte ids and a
        /// four-byte Return, 20 bytes in all, with no field that changes the size.
        /// </summary>
        public class ID3D11BLENDSTATE_ADDREF : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;

            public uint EncodeSize
            {
                get
                {
                    uint size = 0;
                    size += sizeof(UInt64);
                    size += sizeof(UInt64);
                    size += sizeof(UInt32);
                    return size;
                }
            }
        } //ID3D11BLENDSTATE_ADDREF

        /// <summary>
        /// Description query on a blend state. bpDescPtr decides whether pDesc is encoded: with the
        /// flag false the record is 8 + 8 + 1 = 17 bytes, and with it true it is 17 +
        /// D3D11_BLEND_DESC.EncodeSize.
        /// </summary>
        public class ID3D11BLENDSTATE_GETDESC : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            /// <summary>
            /// The flag is counted as one byte and must be set before EncodeSize is read, because
            /// the getter uses it to choose whether the description term is added.
            /// </summary>
            public Boolean bpDescPtr;
            public D3D11_BLEND_DESC pDesc;

            public uint EncodeSize
            {
                get
                {
                    uint size = 0;

                    /// UInt32 ID3D11BLENDSTATE_GETDESC.ParentId
                    size += sizeof(UInt64);

                    /// UInt32 ID3D11BLENDSTATE_GETDESC.ObjectId
                    size += sizeof(UInt64);

                    /// Boolean ID3D11BLENDSTATE_GETDESC.bpDescPtr
                    size += sizeof(Byte);

                    // Only the flag is tested, so when it is false, a pDesc object that is present
                    // adds nothing, and when it is true the static description size is added even
                    // if pDesc was never filled.
                    if (bpDescPtr)
                        /// D3D11_BLEND_DESC ID3D11BLENDSTATE_GETDESC.pDesc
                        size += D3D11_BLEND_DESC.EncodeSize;

                    return size;
                }
            }
        } //ID3D11BLENDSTATE_GETDESC

        /// <summary>
        /// Device query on a blend state: two ids and the ppDevice slot at eight bytes each give a
        /// constant 24 bytes.
        /// </summary>
        public class ID3D11BLENDSTATE_GETDEVICE : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            /// since we don't log the value we won't decode it, but always return 0
            public UInt32 ppDevice;

            public uint EncodeSize
            {
                get
                {
                    uint size = 0;
                    size += sizeof(UInt64);
                    size += sizeof(UInt64);
                    // This third eight-byte term stands for ppDevice, which is widened from its
                    // UInt32 field like the ids.
                    size += sizeof(UInt64);
                    return size;
                }
            }
        } //ID3D11BLENDSTATE_GETDEVICE

        /// <summary>
        /// Private-data read on a blend state. The size pointer is optional: with bpDataSizePtr
        /// true the sum is 8 + 8 + GUID.EncodeSize + 1 + 4 + 8 + 4 = GUID.EncodeSize + 33, and with
        /// it false the four-byte pDataSize term drops out, leaving GUID.EncodeSize + 29.
        /// </summary>
        public class ID3D11BLENDSTATE_GETPRIVATEDATA : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public GUID guid;
            /// <summary>
            /// Set this flag before reading EncodeSize. It is always one byte, and it alone decides
            /// whether pDataSize is counted.
            /// </summary>
            public Boolean bpDataSizePtr;
            public UInt32 pDataSize;
            public UInt64 pData;
            public UInt32 Return;

            public uint EncodeSize
            {
                get
                {
                    uint size = 0;

                    /// UInt32 ID3D11BLENDSTATE_GETPRIVATEDATA.ParentId
                    size += sizeof(UInt64);

                    /// UInt32 ID3D11BLENDSTATE_GETPRIVATEDATA.ObjectId
                    size += sizeof(UInt64);

                    /// GUID ID3D11BLENDSTATE_GETPRIVATEDATA.guid
                    size += GUID.EncodeSize;

                    /// Boolean ID3D11BLENDSTATE_GETPRIVATEDATA.bpDataSizePtr
                    size += sizeof(Byte);

                    // Only pDataSize is gated; pData and Return that follow are counted whatever
                    // the flag is.
                    if (bpDataSizePtr)
                        /// UInt32 ID3D11BLENDSTATE_GETPRIVATEDATA.pDataSize
                        size += sizeof(UInt32);

                    /// UInt64 ID3D11BLENDSTATE_GETPRIVATEDATA.pData
                    size += sizeof(UInt64);

                    /// UInt32 ID3D11BLENDSTATE_GETPRIVATEDATA.Return
                    size += sizeof(UInt32);
                    return size;
                }
            }
        } //ID3D11BLENDSTATE_GETPRIVATEDATA

        /// <summary>
        /// Interface query on a blend state: ids, riid, an eight-byte ppvObject slot and a
        /// four-byte Return give GUID.EncodeSize + 28, the same total as the interface private-data
        /// set record even though the fields differ.
        /// </summary>
        public class ID3D11BLENDSTATE_QUERYINTERFACE : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public GUID riid;
            /// since we don't log the value we won't decode it, but always return 0
            public UInt32 ppvObject;
            public UInt32 Return;

            public uint EncodeSize
            {
                get
                {
                    uint size = 0;
                    size += sizeof(UInt64);
                    size += sizeof(UInt64);
                    size += GUID.EncodeSize;
                    size += sizeof(UInt64);
                    size += sizeof(UInt32);
                    return size;
                }
            }
        } //ID3D11BLENDSTATE_QUERYINTERFACE

        /// <summary>
        /// Reference-count decrement on a blend state, laid out like the increment record: 8 + 8 +
        /// 4 = 20 bytes.
        /// </summary>
        public class ID3D11BLENDSTATE_RELEASE : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;

            public uint EncodeSize
            {
                get
                {
                    uint size = 0;
                    size += sizeof(UInt64);
                    size += sizeof(UInt64);
                    size += sizeof(UInt32);
                    return size;
                }
            }
        } //ID3D11BLENDSTATE_RELEASE

        /// <summary>
        /// Private-data set on a blend state, with the same constant layout as the other set
        /// records: GUID.EncodeSize + 32 bytes, DataSize not affecting the size.
        /// </summary>
        public class ID3D11BLENDSTATE_SETPRIVATEDATA : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public GUID guid;
            public UInt32 DataSize;
            public UInt64 pData;
            public UInt32 Return;

            public uint EncodeSize
            {
                get
                {
                    uint size = 0;
                    size += sizeof(UInt64);
                    size += sizeof(UInt64);
                    size += GUID.EncodeSize;
                    size += sizeof(UInt32);
                    size += sizeof(UInt64);
                    size += sizeof(UInt32);
                    return size;
                }
            }
        } //ID3D11BLENDSTATE_SETPRIVATEDATA

        /// <summary>
        /// Interface private-data set on a blend state: GUID.EncodeSize + 28 bytes, with no
        /// optional or variable field.
        /// </summary>
        public class ID3D11BLENDSTATE_SETPRIVATEDATAINTERFACE : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public GUID guid;
            public UInt64 pData;
            public UInt32 Return;

            public uint EncodeSize
            {
                get
                {
                    uint size = 0;
                    size += sizeof(UInt64);
                    size += sizeof(UInt64);
                    size += GUID.EncodeSize;
                    size += sizeof(UInt64);
                    size += sizeof(UInt32);
                    return size;
                }
            }
        } //ID3D11BLENDSTATE_SETPRIVATEDATAINTERFACE

        #endregion
        #region DX11 ID3D11BUFFER Function Structures

        /// <summary>
        /// Reference-count increment on a buffer: two eight-byte ids plus four bytes for Return, 20
        /// bytes.
        /// </summary>
        public class ID3D11BUFFER_ADDREF : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;

            public uint EncodeSize
            {
                get
                {
                    uint size = 0;
                    size += sizeof(UInt64);
                    size += sizeof(UInt64);
                    size += sizeof(UInt32);
                    return size;
                }
            }
        } //ID3D11BUFFER_ADDREF

        /// <summary>
        /// Description query on a buffer. As in the blend-state case the flag gates the
        /// description: 17 bytes without it, 17 + D3D11_BUFFER_DESC.EncodeSize with it.
        /// </summary>
        public class ID3D11BUFFER_GETDESC : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public Boolean bpDescPtr;
            public D3D11_BUFFER_DESC pDesc;

            public uint EncodeSize
            {
                get
                {
                    uint size = 0;

                    /// UInt32 ID3D11BUFFER_GETDESC.ParentId
                    size += sizeof(UInt64);

                    /// UInt32 ID3D11BUFFER_GETDESC.ObjectId
                    size += sizeof(UInt64);

                    /// Boolean ID3D11BUFFER_GETDESC.bpDescPtr
                    size += sizeof(Byte);

                    // The buffer description term comes from a static size, so it is the same for
                    // every buffer description that is recorded.
                    if (bpDescPtr)
                        /// D3D11_BUFFER_DESC ID3D11BUFFER_GETDESC.pDesc
                        size += D3D11_BUFFER_DESC.EncodeSize;

                    return size;
                }
            }
        } //ID3D11BUFFER_GETDESC

        /// <summary>
        /// Device query on a buffer: a constant 24 bytes, with ppDevice widened to eight bytes.
        /// </summary>
        public class ID3D11BUFFER_GETDEVICE : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            /// since we don't log the value we won't decode it, but always return 0
            public UInt32 ppDevice;

            public uint EncodeSize
            {
                get
                {
                    uint size = 0;
                    size += sizeof(UInt64);
                    size += sizeof(UInt64);
                    size += sizeof(UInt64);
                    return size;
                }
            }
        } //ID3D11BUFFER_GETDEVICE

        /// <summary>
        /// Eviction-priority query on a buffer. It has only ids and the four-byte Return, so it is
        /// 20 bytes.
        /// </summary>
        public class ID3D11BUFFER_GETEVICTIONPRIORITY : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;

            public uint EncodeSize
            {
                get
                {
                    uint size = 0;
                    size += sizeof(UInt64);
                    size += sizeof(UInt64);
                    size += sizeof(UInt32);
                    return size;
                }
            }
        } //ID3D11BUFFER_GETEVICTIONPRIORITY

        /// <summary>
        /// Private-data read on a buffer: GUID.EncodeSize + 33 bytes when bpDataSizePtr is true,
        /// GUID.EncodeSize + 29 when it is false.
        /// </summary>
        public class ID3D11BUFFER_GETPRIVATEDATA : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public GUID guid;
            public Boolean bpDataSizePtr;
            public UInt32 pDataSize;
            public UInt64 pData;
            public UInt32 Return;

            public uint EncodeSize
            {
                get
                {
                    uint size = 0;

                    /// UInt32 ID3D11BUFFER_GETPRIVATEDATA.ParentId
                    size += sizeof(UInt64);

                    /// UInt32 ID3D11BUFFER_GETPRIVATEDATA.ObjectId
                    size += sizeof(UInt64);

                    /// GUID ID3D11BUFFER_GETPRIVATEDATA.guid
                    size += GUID.EncodeSize;

                    /// Boolean ID3D11BUFFER_GETPRIVATEDATA.bpDataSizePtr
                    size += sizeof(Byte);

                    // If the flag is false, pDataSize is left out of the count even when it holds
                    // a nonzero value.
                    if (bpDataSizePtr)
                        /// UInt32 ID3D11BUFFER_GETPRIVATEDATA.pDataSize
                        size += sizeof(UInt32);

                    /// UInt64 ID3D11BUFFER_GETPRIVATEDATA.pData
                    size += sizeof(UInt64);

                    /// UInt32 ID3D11BUFFER_GETPRIVATEDATA.Return
                    size += sizeof(UInt32);
                    return size;
                }
            }
        } //ID3D11BUFFER_GETPRIVATEDATA

        /// <summary>
        /// Resource-type query on a buffer. The dimension value is optional: with
        /// bpResourceDimensionPtr false the record is 8 + 8 + 1 = 17 bytes, and with it true it is
        /// 21.
        /// </summary>
        public class ID3D11BUFFER_GETTYPE : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public Boolean bpResourceDimensionPtr;
            public D3D11_RESOURCE_DIMENSION pResourceDimension;

            public uint EncodeSize
            {
                get
                {
                    uint size = 0;

                    /// UInt32 ID3D11BUFFER_GETTYPE.ParentId
                    size += sizeof(UInt64);

                    /// UInt32 ID3D11BUFFER_GETTYPE.ObjectId
                    size += sizeof(UInt64);

                    /// Boolean ID3D11BUFFER_GETTYPE.bpResourceDimensionPtr
                    size += sizeof(Byte);

                    // The dimension enum is counted as a fixed four bytes, whatever
                    // D3D11_RESOURCE_DIMENSION's underlying type is.
                    if (bpResourceDimensionPtr)
                        /// D3D11_RESOURCE_DIMENSION ID3D11BUFFER_GETTYPE.pResourceDimension
                        size += sizeof(UInt32);

                    return size;
                }
            }
        } //ID3D11BUFFER_GETTYPE

        /// <summary>
        /// Interface query on a buffer: riid, the eight-byte ppvObject slot and Return give
        /// GUID.EncodeSize + 28 bytes.
        /// </summary>
        public class ID3D11BUFFER_QUERYINTERFACE : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public GUID riid;
            /// since we don't log the value we won't decode it, but always return 0
            public UInt32 ppvObject;
            public UInt32 Return;

            public uint EncodeSize
            {
                get
                {
                    uint size = 0;
                    size += sizeof(UInt64);
                    size += sizeof(UInt64);
                    size += GUID.EncodeSize;
                    size += sizeof(UInt64);
                    size += sizeof(UInt32);
                    return size;
                }
            }
        } //ID3D11BUFFER_QUERYINTERFACE

        /// <summary>
        /// Reference-count decrement on a buffer: 20 bytes with no variable part.
        /// </summary>
        public class ID3D11BUFFER_RELEASE : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;

            public uint EncodeSize
            {
                get
                {
                    uint size = 0;
                    size += sizeof(UInt64);
                    size += sizeof(UInt64);
                    size += sizeof(UInt32);
                    return size;
                }
            }
        } //ID3D11BUFFER_RELEASE

        /// <summary>
        /// Eviction-priority set on a buffer. This record has no Return field, and its third
        /// four-byte term is EvictionPriority, so the total is 20 bytes, the same as the query.
        /// </summary>
        public class ID3D11BUFFER_SETEVICTIONPRIORITY : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 EvictionPriority;

            public uint EncodeSize
            {
                get
                {
                    uint size = 0;
                    size += sizeof(UInt64);
                    size += sizeof(UInt64);
                    size += sizeof(UInt32);
                    return size;
                }
            }
        } //ID3D11BUFFER_SETEVICTIONPRIORITY

        /// <summary>
        /// Private-data set on a buffer: GUID.EncodeSize + 32 bytes, where pData is counted as an
        /// eight-byte value whatever DataSize is.
        /// </summary>
        public class ID3D11BUFFER_SETPRIVATEDATA : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public GUID guid;
            public UInt32 DataSize;
            public UInt64 pData;
            public UInt32 Return;

            public uint EncodeSize
            {
                get
                {
                    uint size = 0;
                    size += sizeof(UInt64);
                    size += sizeof(UInt64);
                    size += GUID.EncodeSize;
                    size += sizeof(UInt32);
                    size += sizeof(UInt64);
                    size += sizeof(UInt32);
                    return size;
                }
            }
        } //ID3D11BUFFER_SETPRIVATEDATA

        /// <summary>
        /// Interface private-data set on a buffer: GUID.EncodeSize + 28 bytes.
        /// </summary>
        public class ID3D11BUFFER_SETPRIVATEDATAINTERFACE : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public GUID guid;
            public UInt64 pData;
            public UInt32 Return;

            public uint EncodeSize
            {
                get
                {
                    uint size = 0;
                    size += sizeof(UInt64);
                    size += sizeof(UInt64);
                    size += GUID.EncodeSize;
                    size += sizeof(UInt64);
                    size += sizeof(UInt32);
                    return size;
                }
            }
        } //ID3D11BUFFER_SETPRIVATEDATAINTERFACE

        #endregion
        #region DX11 ID3D11BlendState Resource Structures

        /// <summary>
        /// Resource record for a blend state, derived from Resource rather than ApiLog. Its size is
        /// 8 for Pointer, 8 for ParentID and D3D11_BLEND_DESC.EncodeSize for ResDesc; the
        /// description is always counted because there is no presence flag.
        /// </summary>
        public class ID3D11BlendStateRsc : Resource
        {
            public UInt64 Pointer;
            /// <summary>
            /// ParentID is a UInt32 field but, like the ids in the call records, it is given eight
            /// bytes in the size sum.
            /// </summary>
            public UInt32 ParentID;
            public D3D11_BLEND_DESC ResDesc;

            /// <summary>
            /// Declared with new, so this hides Resource's EncodeSize instead of overriding it:
            /// code that holds this object through a Resource-typed reference calls the base member
            /// and does not get this sum.
            /// </summary>
            new public uint EncodeSize
            {
                get
                {
                    uint size = 0;
                    size += sizeof(UInt64);
                    size += sizeof(UInt64);
                    size += D3D11_BLEND_DESC.EncodeSize;
                    return size;
                }
            }

        } //ID3D11BlendStateRsc

        #endregion
        #region DX11 ID3D11Buffer Resource Structures

        /// <summary>
        /// Resource record for a buffer: Pointer, ParentID, the buffer description and DataID give
        /// 8 + 8 + D3D11_BUFFER_DESC.EncodeSize + 8 bytes, that is, 24 more than the description
        /// size.
        /// </summary>
        public class ID3D11BufferRsc : Resource
        {
            public UInt64 Pointer;
            public UInt32 ParentID;
            public D3D11_BUFFER_DESC Desc;
            /// <summary>
            /// DataID is stored in 32 bits, but the last term of the size sum gives it eight bytes.
            /// </summary>
            public UInt32 DataID;

            /// <summary>
            /// Like the blend-state resource, this hides the base member with new, so the sum
            /// applies only when it is called through a DX11PayloadLoader.ID3D11BufferRsc
            /// reference.
            /// </summary>
            new public uint EncodeSize
            {
                get
                {
                    uint size = 0;
                    size += sizeof(UInt64);
                    size += sizeof(UInt64);
                    size += D3D11_BUFFER_DESC.EncodeSize;
                    size += sizeof(UInt64);
                    return size;
                }
            }
        } //ID3D11BufferRsc

        #endregion
        #region DX11 ID3D11CLASSINSTANCE Function Structures

        /// <summary>
        /// Reference-count increment on a class instance: 8 + 8 + 4 = 20 bytes.
        /// </summary>
        public class ID3D11CLASSINSTANCE_ADDREF : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;

            public uint EncodeSize
            {
                get
                {
                    uint size = 0;
                    size += sizeof(UInt64);
                    size += sizeof(UInt64);
                    size += sizeof(UInt32);
                    return size;
                }
            }
        } //ID3D11CLASSINSTANCE_ADDREF

        /// <summary>
        /// Class-linkage query on a class instance: the ppLinkage slot is widened to eight bytes
        /// next to the two ids, so the record is a constant 24 bytes.
        /// </summary>
        public class ID3D11CLASSINSTANCE_GETCLASSLINKAGE : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            /// since we don't log the value we won't decode it, but always return 0
            public UInt32 ppLinkage;

            public uint EncodeSize
            {
                get
                {
                    uint size = 0;
                    size += sizeof(UInt64);
                    size += sizeof(UInt64);
                    size += sizeof(UInt64);
                    return size;
                }
            }
        } //ID3D11CLASSINSTANCE_GETCLASSLINKAGE

        /// <summary>
        /// Description query on a class instance: 17 bytes without the description, 17 +
        /// D3D11_CLASS_INSTANCE_DESC.EncodeSize with bpDescPtr set.
        /// </summary>
        public class ID3D11CLASSINSTANCE_GETDESC : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public Boolean bpDescPtr;
            public D3D11_CLASS_INSTANCE_DESC pDesc;

            public uint EncodeSize
            {
                get
                {
                    uint size = 0;

                    /// UInt32 ID3D11CLASSINSTANCE_GETDESC.ParentId
                    size += sizeof(UInt64);

                    /// UInt32 ID3D11CLASSINSTANCE_GETDESC.ObjectId
                    size += sizeof(UInt64);

                    /// Boolean ID3D11CLASSINSTANCE_GETDESC.bpDescPtr
                    size += sizeof(Byte);

                    // Like the other description records, this tests only the flag, so bpDescPtr
                    // must match whether pDesc is to be encoded.
                    if (bpDescPtr)
                        /// D3D11_CLASS_INSTANCE_DESC ID3D11CLASSINSTANCE_GETDESC.pDesc
                        size += D3D11_CLASS_INSTANCE_DESC.EncodeSize;

                    return size;
                }
            }
        } //ID3D11CLASSINSTANCE_GETDESC

        public class ID3D11CLASSINSTANCE_GETDEVICE : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            /// since we don't log the value we won't decode it, but always return 0
            public UInt32 ppDevice;

            public uint EncodeSize
            {
                get
                {
                    uint size = 0;
                    size += sizeof(UInt64);
                    size += sizeof(UInt64);
                    size += sizeof(UInt64);
                    return size;
                }
            }
        } //ID3D11CLASSINSTANCE_GETDEVICE

        /// <summary>
        /// Instance-name query, with two independent flags. Worked example: with both flags true
        /// and pBufferLength 12, the size is 8 + 8 + 1 + 8 + 1 + 12 = 38; with only the name flag
        /// true it is 8 + 8 + 1 + 1 + 0 = 18, because the name's length comes from pBufferLength
        /// alone.
        /// </summary>
        public class ID3D11CLASSINSTANCE_GETINSTANCENAME : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public Boolean bpBufferLengthPtr;
            /// <summary>
            /// pBufferLength is a 64-bit count that sizes the name array as well as being encoded
            /// itself when its flag is set.
            /// </summary>
            public UInt64 pBufferLength;
            public Boolean bpInstanceNamePtr;
            /// <summary>
            /// EncodeSize never reads pInstanceName's own Length; each of its characters is counted
            /// as one byte, as many as pBufferLength gives.
            /// </summary>
            public Char[] pInstanceName;

            public uint EncodeSize
            {
                get
                {
                    uint size = 0;

                    /// UInt32 ID3D11CLASSINSTANCE_GETINSTANCENAME.ParentId
                    size += sizeof(UInt64);

                    /// UInt32 ID3D11CLASSINSTANCE_GETINSTANCENAME.ObjectId
                    size += sizeof(UInt64);

                    /// Boolean ID3D11CLASSINSTANCE_GETINSTANCENAME.bpBufferLengthPtr
                    size += sizeof(Byte);

                    // The length value takes eight bytes only when its presence flag is set.
                    if (bpBufferLengthPtr)
                        /// UInt64 ID3D11CLASSINSTANCE_GETINSTANCENAME.pBufferLength
                        size += sizeof(UInt64);

                    /// Boolean ID3D11CLASSINSTANCE_GETINSTANCENAME.bpInstanceNamePtr
                    size += sizeof(Byte);

                    // The name's presence flag is counted before the name, and the name term is
                    // added only when that flag is true.
                    if (bpInstanceNamePtr)
                    {
                        // A name with no recorded length counts as zero bytes, so the name only
                        // adds to the size when both flags are true; the 64-bit length is then
                        // narrowed to UInt32 before it is added.
                        ulong BufferLength = bpBufferLengthPtr ? pBufferLength : 0;
                        /// Char ID3D11CLASSINSTANCE_GETINSTANCENAME.pInstanceName[BufferLength]
                        size += (UInt32)BufferLength;
                    }

                    return size;
                }
            }
        } //ID3D11CLASSINSTANCE_GETINSTANCENAME

        /// <summary>
        /// Private-data read on a class instance: GUID.EncodeSize + 33 bytes when the size pointer
        /// flag is set, GUID.EncodeSize + 29 when it is not.
        /// </summary>
        public class ID3D11CLASSINSTANCE_GETPRIVATEDATA : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public GUID guid;
            public Boolean bpDataSizePtr;
            public UInt32 pDataSize;
            public UInt64 pData;
            public UInt32 Return;

            public uint EncodeSize
            {
                get
                {
                    uint size = 0;

                    /// UInt32 ID3D11CLASSINSTANCE_GETPRIVATEDATA.ParentId
                    size += sizeof(UInt64);

                    /// UInt32 ID3D11CLASSINSTANCE_GETPRIVATEDATA.ObjectId
                    size += sizeof(UInt64);

                    /// GUID ID3D11CLASSINSTANCE_GETPRIVATEDATA.guid
                    size += GUID.EncodeSize;

                    /// Boolean ID3D11CLASSINSTANCE_GETPRIVATEDATA.bpDataSizePtr
                    size += sizeof(Byte);

                    // The four-byte pDataSize term depends on the flag above, while the pData and
                    // Return terms after it do not.
                    if (bpDataSizePtr)
                        /// UInt32 ID3D11CLASSINSTANCE_GETPRIVATEDATA.pDataSize
                        size += sizeof(UInt32);

                    /// UInt64 ID3D11CLASSINSTANCE_GETPRIVATEDATA.pData
                    size += sizeof(UInt64);

                    /// UInt32 ID3D11CLASSINSTANCE_GETPRIVATEDATA.Return
                    size += sizeof(UInt32);
                    return size;
                }
            }
        } //ID3D11CLASSINSTANCE_GETPRIVATEDATA

        /// <summary>
        /// Type-name query on a class instance, sized like the instance-name record: 18 bytes of
        /// fixed terms, plus 8 for the length and one byte per name character when both flags are
        /// set. For example, pBufferLength 7 with both flags true gives 18 + 8 + 7 = 33.
        /// </summary>
        public class ID3D11CLASSINSTANCE_GETTYPENAME : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public Boolean bpBufferLengthPtr;
            public UInt64 pBufferLength;
            public Boolean bpTypeNamePtr;
            public Char[] pTypeName;

            public uint EncodeSize
            {
                get
                {
                    uint size = 0;

                    /// UInt32 ID3D11CLASSINSTANCE_GETTYPENAME.ParentId
                    size += sizeof(UInt64);

                    /// UInt32 ID3D11CLASSINSTANCE_GETTYPENAME.ObjectId
                    size += sizeof(UInt64);

                    /// Boolean ID3D11CLASSINSTANCE_GETTYPENAME.bpBufferLengthPtr
                    size += sizeof(Byte);

                    if (bpBufferLengthPtr)
                        /// UInt64 ID3D11CLASSINSTANCE_GETTYPENAME.pBufferLength
                        size += sizeof(UInt64);

                    /// Boolean ID3D11CLASSINSTANCE_GETTYPENAME.bpTypeNamePtr
                    size += sizeof(Byte);

                    // If bpTypeNamePtr is false, pTypeName adds nothing, whatever pBufferLength
                    // holds.
                    if (bpTypeNamePtr)
                    {
                        // A present type name without a length flag is sized at zero characters;
                        // the length is taken only when its own flag says it was recorded.
                        ulong BufferLength = bpBufferLengthPtr ? pBufferLength : 0;
                        /// Char ID3D11CLASSINSTANCE_GETTYPENAME.pTypeName[BufferLength]
                        size += (UInt32)BufferLength;
                    }

                    return size;
                }
            }
        } //ID3D11CLASSINSTANCE_GETTYPENAME

        /// <summary>
        /// Interface query on a class instance: GUID.EncodeSize + 28 bytes.
        /// </summary>
        public class ID3D11CLASSINSTANCE_QUERYINTERFACE : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public GUID riid;
            /// since we don't log the value we won't decode it, but always return 0
            public UInt32 ppvObject;
            public UInt32 Return;

            public uint EncodeSize
            {
                get
                {
                    uint size = 0;
                    size += sizeof(UInt64);
                    size += sizeof(UInt64);
                    size += GUID.EncodeSize;
                    size += sizeof(UInt64);
                    size += sizeof(UInt32);
                    return size;
                }
            }
        } //ID3D11CLASSINSTANCE_QUERYINTERFACE

        /// <summary>
        /// Reference-count decrement on a class instance: 20 bytes.
        /// </summary>
        public class ID3D11CLASSINSTANCE_RELEASE : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;

            public uint EncodeSize
            {
                get
                {
                    uint size = 0;
                    size += sizeof(UInt64);
                    size += sizeof(UInt64);
                    size += sizeof(UInt32);
                    return size;
                }
            }
        } //ID3D11CLASSINSTANCE_RELEASE

        /// <summary>
        /// Private-data set on a class instance: GUID.EncodeSize + 32 bytes, independent of
        /// DataSize.
        /// </summary>
        public class ID3D11CLASSINSTANCE_SETPRIVATEDATA : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public GUID guid;
            public UInt32 DataSize;
            public UInt64 pData;
            public UInt32 Return;

            public uint EncodeSize
            {
                get
                {
                    uint size = 0;
                    size += sizeof(UInt64);
                    size += sizeof(UInt64);
                    size += GUID.EncodeSize;
                    size += sizeof(UInt32);
                    size += sizeof(UInt64);
                    size += sizeof(UInt32);
                    return size;
                }
            }
        } //ID3D11CLASSINSTANCE_SETPRIVATEDATA

        /// <summary>
        /// Interface private-data set on a class instance: GUID.EncodeSize + 28 bytes.
        /// </summary>
        public class ID3D11CLASSINSTANCE_SETPRIVATEDATAINTERFACE : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public GUID guid;
            public UInt64 pData;
            public UInt32 Return;

            public uint EncodeSize
            {
                get
                {
                    uint size = 0;
                    size += sizeof(UInt64);
                    size += sizeof(UInt64);
                    size += GUID.EncodeSize;
                    size += sizeof(UInt64);
                    size += sizeof(UInt32);
                    return size;
                }
            }
        } //ID3D11CLASSINSTANCE_SETPRIVATEDATAINTERFACE

        #endregion
        #region DX11 ID3D11CLASSLINKAGE Function Structures

        /// <summary>
        /// Reference-count increment on a class linkage: 20 bytes.
        /// </summary>
        public class ID3D11CLASSLINKAGE_ADDREF : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;

            public uint EncodeSize
            {
                get
                {
                    uint size = 0;
                    size += sizeof(UInt64);
                    size += sizeof(UInt64);
                    size += sizeof(UInt32);
                    return size;
                }
            }
        } //ID3D11CLASSLINKAGE_ADDREF

        /// <summary>
        /// Class-instance creation call whose size grows with the type name. The terms are 8 + 8 +
        /// 4, then 5 plus the name's ASCII byte count, then four four-byte terms and an eight-byte
        /// term, so the total is 49 + the byte count; for a three-character name it is 52.
        /// </summary>
        public class ID3D11CLASSLINKAGE_CREATECLASSINSTANCE : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            /// <summary>
            /// pClassTypeName must be non-null before EncodeSize is read, because
            /// Encoding.GetByteCount throws ArgumentNullException for a null string.
            /// </summary>
            public String pClassTypeName;
            public UInt32 ConstantBufferOffset;
            public UInt32 ConstantVectorOffset;
            public UInt32 TextureOffset;
            public UInt32 SamplerOffset;
            /// since we don't log the value we won't decode it, but always return 0
            public UInt32 ppInstance;
            public UInt32 Return;

            public uint EncodeSize
            {
                get
                {
                    uint size = 0;
                    size += sizeof(UInt64);
                    size += sizeof(UInt64);
                    size += sizeof(UInt32);
                    // The string term is its ASCII byte count plus a fixed 5 bytes, so an empty
                    // name still adds 5 bytes and a name of 10 ASCII characters adds 15.
                    size += (UInt32)(5 + ASCIIEncoding.ASCII.GetByteCount(pClassTypeName));
                    size += sizeof(UInt32);
                    size += sizeof(UInt32);
                    size += sizeof(UInt32);
                    size += sizeof(UInt32);
                    // This final eight-byte term comes after the four offset-sized terms, and the
                    // ppInstance slot is likewise held in a UInt32 field.
                    size += sizeof(UInt64);
                    return size;
                }
            }
        } //ID3D11CLASSLINKAGE_CREATECLASSINSTANCE

        /// <summary>
        /// Class-instance lookup by name on a class linkage. The sum is 8 + 8 + 4 + (5 + name
        /// bytes) + 4 + 8, that is, 37 + the ASCII byte count of pClassInstanceName; a
        /// four-character name gives 41.
        /// </summary>
        public class ID3D11CLASSLINKAGE_GETCLASSINSTANCE : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            /// <summary>
            /// Like the creation record's type name, this string must be set and non-null before
            /// EncodeSize is read, since its ASCII byte count is part of the size.
            /// </summary>
            public String pClassInstanceName;
            public UInt32 InstanceIndex;
            /// since we don't log the value we won't decode it, but always return 0
            public UInt32 ppInstance;
            public UInt32 Return;

            public uint EncodeSize
            {
                get
                {
                    uint size = 0;
                    size += sizeof(UInt64);
                    size += sizeof(UInt64);
                    size += sizeof(UInt32);
                    // The same 5-byte allowance on top of the ASCII byte count is used for every
                    // string term in this file.
                    size += (UInt32)(5 + ASCIIEncoding.ASCII.GetByteCount(pClassInstanceName));
                    size += sizeof(UInt32);
                    size += sizeof(UInt64);
                    return size;
                }
            }
        } //ID3D11CLASSLINKAGE_GETCLASSINSTANCE

        /// <summary>
        /// Device query on a class linkage: a constant 24 bytes, with ppDevice counted at eight.
        /// </summary>
        public class ID3D11CLASSLINKAGE_GETDEVICE : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            /// since we don't log the value we won't decode it, but always return 0
            public UInt32 ppDevice;

            public uint EncodeSize
            {
                get
                {
                    uint size = 0;
                    size += sizeof(UInt64);
                    size += sizeof(UInt64);
                    size += sizeof(UInt64);
                    return size;
                }
            }
        } //ID3D11CLASSLINKAGE_GETDEVICE

        /// <summary>
        /// Private-data read on a class linkage: GUID.EncodeSize + 33 bytes with bpDataSizePtr
        /// true, 29 + GUID.EncodeSize without.
        /// </summary>
        public class ID3D11CLASSLINKAGE_GETPRIVATEDATA : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public GUID guid;
            public Boolean bpDataSizePtr;
            public UInt32 pDataSize;
            public UInt64 pData;
            public UInt32 Return;

            public uint EncodeSize
            {
                get
                {
                    uint size = 0;

                    /// UInt32 ID3D11CLASSLINKAGE_GETPRIVATEDATA.ParentId
                    size += sizeof(UInt64);

                    /// UInt32 ID3D11CLASSLINKAGE_GETPRIVATEDATA.ObjectId
                    size += sizeof(UInt64);

                    /// GUID ID3D11CLASSLINKAGE_GETPRIVATEDATA.guid
                    size += GUID.EncodeSize;

                    /// Boolean ID3D11CLASSLINKAGE_GETPRIVATEDATA.bpDataSizePtr
                    size += sizeof(Byte);

                    // As in the other read records, this flag gates the size value only, not the
                    // pointer that follows.
                    if (bpDataSizePtr)
                        /// UInt32 ID3D11CLASSLINKAGE_GETPRIVATEDATA.pDataSize
                        size += sizeof(UInt32);

                    /// UInt64 ID3D11CLASSLINKAGE_GETPRIVATEDATA.pData
                    size += sizeof(UInt64);

                    /// UInt32 ID3D11CLASSLINKAGE_GETPRIVATEDATA.Return
                    size += sizeof(UInt32);
                    return size;
                }
            }
        } //ID3D11CLASSLINKAGE_GETPRIVATEDATA

        /// <summary>
        /// Interface query on a class linkage: GUID.EncodeSize + 28 bytes, with no field that
        /// changes the size.
        /// </summary>
        public class ID3D11CLASSLINKAGE_QUERYINTERFACE : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public GUID riid;
            /// since we don't log the value we won't decode it, but always return 0
            public UInt32 ppvObject;
            public UInt32 Return;

            public uint EncodeSize
            {
                get
                {
                    uint size = 0;
                    size += sizeof(UInt64);
                    size += sizeof(UInt64);
                    size += GUID.EncodeSize;
                    size += sizeof(UInt64);
                    size += sizeof(UInt32);
                    return size;
                }
            }
        } //ID3D11CLASSLINKAGE_QUERYINTERFACE

        /// <summary>
        /// Reference-count decrement on a class linkage: 20 bytes.
        /// </summary>
        public class ID3D11CLASSLINKAGE_RELEASE : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;

            public uint EncodeSize
            {
                get
                {
                    uint size = 0;
                    size += sizeof(UInt64);
                    size += sizeof(UInt64);
                    size += sizeof(UInt32);
                    return size;
                }
            }
        } //ID3D11CLASSLINKAGE_RELEASE

        /// <summary>
        /// Private-data set on a class linkage: GUID.EncodeSize + 32 bytes.
        /// </summary>
        public class ID3D11CLASSLINKAGE_SETPRIVATEDATA : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public GUID guid;
            public UInt32 DataSize;
            public UInt64 pData;
            public UInt32 Return;

            public uint EncodeSize
            {
                get
                {
                    uint size = 0;
                    size += sizeof(UInt64);
                    size += sizeof(UInt64);
                    size += GUID.EncodeSize;
                    size += sizeof(UInt32);
                    size += sizeof(UInt64);
                    size += sizeof(UInt32);
                    return size;
                }
            }
        } //ID3D11CLASSLINKAGE_SETPRIVATEDATA

        /// <summary>
        /// Interface private-data set on a class linkage: GUID.EncodeSize + 28 bytes.
        /// </summary>
        public class ID3D11CLASSLINKAGE_SETPRIVATEDATAINTERFACE : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public GUID guid;
            public UInt64 pData;
            public UInt32 Return;

            public uint EncodeSize
            {
                get
                {
                    uint size = 0;
                    size += sizeof(UInt64);
                    size += sizeof(UInt64);
                    size += GUID.EncodeSize;
                    size += sizeof(UInt64);
                    size += sizeof(UInt32);
                    return size;
                }
            }
        } //ID3D11CLASSLINKAGE_SETPRIVATEDATAINTERFACE

        #endregion
        #region DX11 ID3D11COMMANDLIST Function Structures

        /// <summary>
        /// Reference-count increment on a command list: 8 + 8 + 4 = 20 bytes.
        /// </summary>
        public class ID3D11COMMANDLIST_ADDREF : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;

            public uint EncodeSize
            {
                get
                {
                    uint size = 0;
                    size += sizeof(UInt64);
                    size += sizeof(UInt64);
                    size += sizeof(UInt32);
                    return size;
                }
            }
        } //ID3D11COMMANDLIST_ADDREF

        /// <summary>
        /// Context-flags query on a command list. It carries only the two ids and a four-byte
        /// Return, so it has the same 20-byte size as the reference-count records.
        /// </summary>
        public class ID3D11COMMANDLIST_GETCONTEXTFLAGS : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;

            public uint EncodeSize
            {
                get
                {
                    uint size = 0;
                    size += sizeof(UInt64);
                    size += sizeof(UInt64);
                    size += sizeof(UInt32);
                    return size;
                }
            }
        } //ID3D11COMMANDLIST_GETCONTEXTFLAGS

        /// <summary>
        /// Device query on a command list: a constant 24 bytes.
        /// </summary>
        public class ID3D11COMMANDLIST_GETDEVICE : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            /// since we don't log the value we won't decode it, but always return 0
            public UInt32 ppDevice;

            public uint EncodeSize
            {
                get
                {
                    uint size = 0;
                    size += sizeof(UInt64);
                    size += sizeof(UInt64);
                    size += sizeof(UInt64);
                    return size;
                }
            }
        } //ID3D11COMMANDLIST_GETDEVICE

        /// <summary>
        /// Private-data read on a command list: GUID.EncodeSize + 33 or + 29 bytes, depending on
        /// bpDataSizePtr.
        /// </summary>
        public class ID3D11COMMANDLIST_GETPRIVATEDATA : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public GUID guid;
            public Boolean bpDataSizePtr;
            public UInt32 pDataSize;
            public UInt64 pData;
            public UInt32 Return;

            public uint EncodeSize
            {
                get
                {
                    uint size = 0;

                    /// UInt32 ID3D11COMMANDLIST_GETPRIVATEDATA.ParentId
                    size += sizeof(UInt64);

                    /// UInt32 ID3D11COMMANDLIST_GETPRIVATEDATA.ObjectId
                    size += sizeof(UInt64);

                    /// GUID ID3D11COMMANDLIST_GETPRIVATEDATA.guid
                    size += GUID.EncodeSize;

                    /// Boolean ID3D11COMMANDLIST_GETPRIVATEDATA.bpDataSizePtr
                    size += sizeof(Byte);

                    // The size value is counted only when its flag records that a size pointer was
                    // passed.
                    if (bpDataSizePtr)
                        /// UInt32 ID3D11COMMANDLIST_GETPRIVATEDATA.pDataSize
                        size += sizeof(UInt32);

                    /// UInt64 ID3D11COMMANDLIST_GETPRIVATEDATA.pData
                    size += sizeof(UInt64);

                    /// UInt32 ID3D11COMMANDLIST_GETPRIVATEDATA.Return
                    size += sizeof(UInt32);
                    return size;
                }
            }
        } //ID3D11COMMANDLIST_GETPRIVATEDATA

        /// <summary>
        /// Interface query on a command list: GUID.EncodeSize + 28 bytes.
        /// </summary>
        public class ID3D11COMMANDLIST_QUERYINTERFACE : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public GUID riid;
            /// since we don't log the value we won't decode it, but always return 0
            public UInt32 ppvObject;
            public UInt32 Return;

            public uint EncodeSize
            {
                get
                {
                    uint size = 0;
                    size += sizeof(UInt64);
                    size += sizeof(UInt64);
                    size += GUID.EncodeSize;
                    size += sizeof(UInt64);
                    size += sizeof(UInt32);
                    return size;
                }
            }
        } //ID3D11COMMANDLIST_QUERYINTERFACE

        /// <summary>
        /// Reference-count decrement on a command list: 20 bytes.
        /// </summary>
        public class ID3D11COMMANDLIST_RELEASE : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;

            public uint EncodeSize
            {
                get
                {
                    uint size = 0;
                    size += sizeof(UInt64);
                    size += sizeof(UInt64);
                    size += sizeof(UInt32);
                    return size;
                }
            }
        } //ID3D11COMMANDLIST_RELEASE

        /// <summary>
        /// Private-data set on a command list: GUID.EncodeSize + 32 bytes.
        /// </summary>
        public class ID3D11COMMANDLIST_SETPRIVATEDATA : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public GUID guid;
            public UInt32 DataSize;
            public UInt64 pData;
            public UInt32 Return;

            public uint EncodeSize
            {
                get
                {
                    uint size = 0;
                    size += sizeof(UInt64);
                    size += sizeof(UInt64);
                    size += GUID.EncodeSize;
                    size += sizeof(UInt32);
                    size += sizeof(UInt64);
                    size += sizeof(UInt32);
                    return size;
                }
            }
        } //ID3D11COMMANDLIST_SETPRIVATEDATA

        /// <summary>
        /// Interface private-data set on a command list: GUID.EncodeSize + 28 bytes.
        /// </summary>
        public class ID3D11COMMANDLIST_SETPRIVATEDATAINTERFACE : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public GUID guid;
            public UInt64 pData;
            public UInt32 Return;

            public uint EncodeSize
            {
                get
                {
                    uint size = 0;
                    size += sizeof(UInt64);
                    size += sizeof(UInt64);
                    size += GUID.EncodeSize;
                    size += sizeof(UInt64);
                    size += sizeof(UInt32);
                    return size;
                }
            }
        } //ID3D11COMMANDLIST_SETPRIVATEDATAINTERFACE

        #endregion
        #region DX11 ID3D11COMPUTESHADER Function Structures

        /// <summary>
        /// Reference-count increment on a compute shader: 20 bytes, with no optional part.
        /// </summary>
        public class ID3D11COMPUTESHADER_ADDREF : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;

            public uint EncodeSize
            {
                get
                {
                    uint size = 0;
                    size += sizeof(UInt64);
                    size += sizeof(UInt64);
                    size += sizeof(UInt32);
                    return size;
                }
            }
        } //ID3D11COMPUTESHADER_ADDREF

        /// <summary>
        /// Device query on a compute shader: two ids and the widened ppDevice slot, 24 bytes.
        /// </summary>
        public class ID3D11COMPUTESHADER_GETDEVICE : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            /// since we don't log the value we won't decode it, but always return 0
            public UInt32 ppDevice;

            public uint EncodeSize
            {
                get
                {
                    uint size = 0;
                    size += sizeof(UInt64);
                    size += sizeof(UInt64);
                    size += sizeof(UInt64);
                    return size;
                }
            }
        } //ID3D11COMPUTESHADER_GETDEVICE

        /// <summary>
        /// Private-data read on a compute shader. With bpDataSizePtr true the sum is
        /// GUID.EncodeSize + 33; with it false it is GUID.EncodeSize + 29.
        /// </summary>
        public class ID3D11COMPUTESHADER_GETPRIVATEDATA : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public GUID guid;
            public Boolean bpDataSizePtr;
            public UInt32 pDataSize;
            public UInt64 pData;
            public UInt32 Return;

            public uint EncodeSize
            {
                get
                {
                    uint size = 0;

                    /// UInt32 ID3D11COMPUTESHADER_GETPRIVATEDATA.ParentId
                    size += sizeof(UInt64);

                    /// UInt32 ID3D11COMPUTESHADER_GETPRIVATEDATA.ObjectId
                    size += sizeof(UInt64);

                    /// GUID ID3D11COMPUTESHADER_GETPRIVATEDATA.guid
                    size += GUID.EncodeSize;

                    /// Boolean ID3D11COMPUTESHADER_GETPRIVATEDATA.bpDataSizePtr
                    size += sizeof(Byte);

                    // Only this term depends on the record's contents; every other term in the sum
                    // is constant.
                    if (bpDataSizePtr)
                        /// UInt32 ID3D11COMPUTESHADER_GETPRIVATEDATA.pDataSize
                        size += sizeof(UInt32);

                    /// UInt64 ID3D11COMPUTESHADER_GETPRIVATEDATA.pData
                    size += sizeof(UInt64);

                    /// UInt32 ID3D11COMPUTESHADER_GETPRIVATEDATA.Return
                    size += sizeof(UInt32);
                    return size;
                }
            }
        } //ID3D11COMPUTESHADER_GETPRIVATEDATA

        /// <summary>
        /// Interface query on a compute shader: GUID.EncodeSize + 28 bytes.
        /// </summary>
        public class ID3D11COMPUTESHADER_QUERYINTERFACE : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public GUID riid;
            /// since we don't log the value we won't decode it, but always return 0
            public UInt32 ppvObject;
            public UInt32 Return;

            public uint EncodeSize
            {
                get
                {
                    uint size = 0;
                    size += sizeof(UInt64);
                    size += sizeof(UInt64);
                    size += GUID.EncodeSize;
                    size += sizeof(UInt64);
                    size += sizeof(UInt32);
                    return size;
                }
            }
        } //ID3D11COMPUTESHADER_QUERYINTERFACE

        /// <summary>
        /// Reference-count decrement on a compute shader: 20 bytes.
        /// </summary>
        public class ID3D11COMPUTESHADER_RELEASE : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;

            public uint EncodeSize
            {
                get
                {
                    uint size = 0;
                    size += sizeof(UInt64);
                    size += sizeof(UInt64);
                    size += sizeof(UInt32);
                    return size;
                }
            }
        } //ID3D11COMPUTESHADER_RELEASE

        /// <summary>
        /// Private-data set on a compute shader: 8 + 8 + GUID.EncodeSize + 4 + 8 + 4, which is
        /// GUID.EncodeSize + 32 bytes for every instance.
        /// </summary>
        public class ID3D11COMPUTESHADER_SETPRIVATEDATA : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public GUID guid;
            public UInt32 DataSize;
            public UInt64 pData;
            public UInt32 Return;

            public uint EncodeSize
            {
                get
                {
                    uint size = 0;
                    size += sizeof(UInt64);
                    size += sizeof(UInt64);
                    size += GUID.EncodeSize;
                    size += sizeof(UInt32);
                    size += sizeof(UInt64);
                    size += sizeof(UInt32);
                    return size;
                }
            }
        } //ID3D11COMPUTESHADER_SETPRIVATEDATA

        #endregion
    }
}
