/*
 * Defines size records for logged Direct3D 10 calls made on the asynchronous, blend-state, blob,
 * buffer, counter and debug objects, plus three resource records for blend states and buffers.
 * Each nested class derives from ApiLog or Resource and keeps a call's ids, arguments and return
 * value in public fields. Its EncodeSize getter adds up a fixed byte width for each slot in turn.
 * Every ApiLog record here starts with 8 bytes for ParentId and ObjectId and 8 for a timestamp. A
 * bool presence flag adds one byte, and the value it guards is counted only when the flag is true,
 * so flags must be assigned before EncodeSize is read.
 */
using System;
using System.Media;
using System.Windows.Forms;


namespace Database.Liaisons.DX10
{
    public partial class DX10PayloadLoader
    {
        public partial class ID3D10ASYNCHRONOUS_GETDATA : ApiLog
        {
            /// <summary>
            /// Totals the GetData record with a starting sum of zero, so the result is exactly the
            /// listed widths. Ids and timestamp give 16 bytes, Return 4, the bpDataPtr flag 1,
            /// DataSize 4 only when the flag is set, then GetDataFlags 4 and Result 4. With
            /// bpDataPtr false the total is 8 + 8 + 4 + 1 + 4 + 4 = 29; with it true the total is
            /// 33.
            /// </summary>
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    // Two 4-byte ids, matching their UInt32 fields. Every ApiLog record in this
                    // file opens with these 8 bytes followed by the 8-byte timestamp, a common
                    // 16-byte prefix.
                    size += 2 * 4; // ParentId + ObjectId
                    size += 8; // Timestamp
                    size += 4; // Return
                    // A flag costs one byte on its own. The flag is counted even when it is false,
                    // so an absent value still leaves a one-byte marker in the total.
                    size++; // bpDataPtr
                    // The only data-dependent slot in this record. If EncodeSize is read before
                    // bpDataPtr is assigned, the bool's default of false makes the getter report
                    // 29 rather than 33.
                    if (bpDataPtr)
                        size += 4; // DataSize
                    size += 4; // GetDataFlags
                    size += 4; // Result
                    return size;
                }
            }
        }
        /// <summary>
        /// Fixed-size record with no flags, so its size never depends on field values. Ids 8,
        /// timestamp 8 and the 4-byte Return give 20 bytes.
        /// </summary>
        public class ID3D10ASYNCHRONOUS_GETDATASIZE : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    size += 2 * 4; // ParentId + ObjectId
                    size += 8; // Timestamp
                    size += 4; // Return
                    return size;
                }
            }
        }
        /// <summary>
        /// Has no Return slot. The device pointer takes an 8-byte slot after the 16-byte prefix,
        /// for a fixed total of 8 + 8 + 8 = 24.
        /// </summary>
        public class ID3D10ASYNCHRONOUS_GETDEVICE : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 ppDevice;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    size += 2 * 4; // ParentId + ObjectId
                    size += 8; // Timestamp
                    size += 8; // *ppDevice
                    return size;
                }
            }
        }
        /// <summary>
        /// Both pDataSize and pData are UInt64 fields, each counted as 8 bytes. The total is 8 + 8
        /// + 4 + GUID.EncodeSize + 8 + 8 = 36 + GUID.EncodeSize, with no optional slots.
        /// </summary>
        public class ID3D10ASYNCHRONOUS_GETPRIVATEDATA : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            public GUID guid;
            public UInt64 pDataSize;
            public UInt64 pData;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    size += 2 * 4; // ParentId + ObjectId
                    size += 8; // Timestamp
                    size += 4; // Return
                    // GUID.EncodeSize is a static width taken from the GUID type. Any change to it
                    // changes the size of every GUID-bearing record in this file by the same
                    // amount.
                    size += GUID.EncodeSize; // guid
                    size += 8; // pDataSize
                    size += 8; // pData;
                    return size;
                }
            }
        }
        /// <summary>
        /// The interface id plus an 8-byte output-pointer slot. The total is 8 + 8 + 4 +
        /// GUID.EncodeSize + 8 = 28 + GUID.EncodeSize, the same formula as every QueryInterface
        /// record below except the blob one.
        /// </summary>
        public class ID3D10ASYNCHRONOUS_QUERYINTERFACE : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            public GUID riid;
            public UInt32 ppvObject;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    size += 2 * 4; // ParentId + ObjectId
                    size += 8; // Timestamp
                    size += 4; // Return
                    size += GUID.EncodeSize; // riid
                    size += 8; // *ppvObject
                    return size;
                }
            }
        }
        /// <summary>
        /// Same layout and size as the AddRef and GetDataSize records: 16-byte prefix plus a 4-byte
        /// Return, 20 bytes in all.
        /// </summary>
        public class ID3D10ASYNCHRONOUS_RELEASE : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    size += 2 * 4; // ParentId + ObjectId
                    size += 8; // Timestamp
                    size += 4; // Return
                    return size;
                }
            }
        }
        /// <summary>
        /// The 4-byte DataSize comes before the 8-byte pData slot. The total is 8 + 8 + 4 +
        /// GUID.EncodeSize + 4 + 8 = 32 + GUID.EncodeSize.
        /// </summary>
        public class ID3D10ASYNCHRONOUS_SETPRIVATEDATA : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            public GUID guid;
            public UInt32 DataSize;
            public UInt64 pData;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    size += 2 * 4; // ParentId + ObjectId
                    size += 8; // Timestamp
                    size += 4; // Return
                    size += GUID.EncodeSize; // guid
                    size += 4; // pDataSize
                    size += 8; // pData;
                    return size;
                }
            }
        }
        /// <summary>
        /// Like SetPrivateData but with no DataSize slot, so it is 4 bytes shorter: 28 +
        /// GUID.EncodeSize.
        /// </summary>
        public class ID3D10ASYNCHRONOUS_SETPRIVATEDATAINTERFACE : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            public GUID guid;
            public UInt64 pData;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    size += 2 * 4; // ParentId + ObjectId
                    size += 8; // Timestamp
                    size += 4; // Return
                    size += GUID.EncodeSize; // guid
                    size += 8; // pData;
                    return size;
                }
            }
        }
        /// <summary>
        /// Reference-count record with only the prefix and the 4-byte Return: 20 bytes.
        /// </summary>
        public class ID3D10BLENDSTATE1_ADDREF : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    size += 2 * 4; // ParentId + ObjectId
                    size += 8; // Timestamp
                    size += 4; // Return
                    return size;
                }
            }
        }
        /// <summary>
        /// The descriptor is counted only when bpDescPtr is true. Otherwise the record is the
        /// 16-byte prefix plus the one flag byte, 17 bytes, and whatever pDesc holds does not
        /// affect the size. With the flag set, the total is 17 + D3D10_BLEND_DESC.EncodeSize.
        /// </summary>
        public class ID3D10BLENDSTATE1_GETDESC : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public bool bpDescPtr;
            public D3D10_BLEND_DESC pDesc;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    size += 2 * 4; // ParentId + ObjectId
                    size += 8; // Timestamp
                    size++; // bpDescPtr;
                    if(bpDescPtr)
                        size += D3D10_BLEND_DESC.EncodeSize; // pDesc
                    return size;
                }
            }
        }
        /// <summary>
        /// Same shape as the GetDesc record above, but the optional slot takes the width of
        /// D3D10_BLEND_DESC1 instead of D3D10_BLEND_DESC. So the two records differ in size only
        /// when their flags are true.
        /// </summary>
        public class ID3D10BLENDSTATE1_GETDESC1 : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public bool bpDescPtr;
            public D3D10_BLEND_DESC1 pDesc;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    size += 2 * 4; // ParentId + ObjectId
                    size += 8; // Timestamp
                    size++; // bpDescPtr;
                    if (bpDescPtr)
                        size += D3D10_BLEND_DESC1.EncodeSize; // pDesc
                    return size;
                }
            }
        }
        /// <summary>
        /// Fixed 24 bytes: the 16-byte prefix and an 8-byte device-pointer slot.
        /// </summary>
        public class ID3D10BLENDSTATE1_GETDEVICE : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 ppDevice;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    size += 2 * 4; // ParentId + ObjectId
                    size += 8; // Timestamp
                    size += 8; // ppDevice
                    return size;
                }
            }
        }
        /// <summary>
        /// Carries two independent flags, giving four possible sizes. With both false the total is
        /// 8 + 8 + 4 + GUID.EncodeSize + 1 + 1 = 22 + GUID.EncodeSize. With exactly one true it is
        /// 26 + GUID.EncodeSize, and with both true it is 30 + GUID.EncodeSize.
        /// </summary>
        public class ID3D10BLENDSTATE1_GETPRIVATEDATA : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            public GUID guid;
            public bool bpDataSizePtr;
            public UInt32 pDataSize;
            public bool bpDataPtr;
            public UInt32 pData;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    size += 2 * 4; // ParentId + ObjectId
                    size += 8; // Timestamp
                    size += 4; // Return
                    size += GUID.EncodeSize; // guid
                    // The size flag and its 4-byte value are counted before the data flag and its
                    // value. Each guarded value sits right after its own flag byte in this running
                    // sum.
                    size++; // bpDataSizePtr
                    if (bpDataSizePtr)
                        size += 4; // pDataSize
                    size++; // bpDataPtr
                    // This record counts pData as 4 bytes when present, while the GetPrivateData
                    // records that always include pData count it as 8.
                    if (bpDataPtr)
                        size += 4; // pData
                    return size;
                }
            }
        }
        /// <summary>
        /// Identical sizing to the other QueryInterface records: 28 + GUID.EncodeSize bytes.
        /// </summary>
        public class ID3D10BLENDSTATE1_QUERYINTERFACE : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            public GUID riid;
            public UInt32 ppvObject;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    size += 2 * 4; // ParentId + ObjectId
                    size += 8; // Timestamp
                    size += 4; // Return
                    size += GUID.EncodeSize; // riid
                    size += 8; // *ppvObject
                    return size;
                }
            }
        }
        /// <summary>
        /// 20 bytes: the prefix plus Return.
        /// </summary>
        public class ID3D10BLENDSTATE1_RELEASE : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    size += 2 * 4; // ParentId + ObjectId
                    size += 8; // Timestamp
                    size += 4; // Return
                    return size;
                }
            }
        }
        /// <summary>
        /// DataSize is always counted, but pData only when bpDataPtr is set. The total is 8 + 8 + 4
        /// + GUID.EncodeSize + 4 + 1 = 25 + GUID.EncodeSize, or 29 + GUID.EncodeSize with the flag
        /// true.
        /// </summary>
        public class ID3D10BLENDSTATE1_SETPRIVATEDATA : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            public GUID guid;
            public UInt32 DataSize;
            public bool bpDataPtr;
            public UInt32 pData;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    size += 2 * 4; // ParentId + ObjectId
                    size += 8; // Timestamp
                    size += 4; // Return
                    size += GUID.EncodeSize; // guid
                    size += 4; // DataSize
                    size++; // bpDataPtr
                    if (bpDataPtr)
                        size += 4; // pData
                    return size;
                }
            }
        }
        /// <summary>
        /// No flag here, so pData always takes an 8-byte slot. The total is 8 + 8 + 4 +
        /// GUID.EncodeSize + 8 = 28 + GUID.EncodeSize.
        /// </summary>
        public class ID3D10BLENDSTATE1_SETPRIVATEDATAINTERFACE : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            public GUID guid;
            public UInt32 pData;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    size += 2 * 4; // ParentId + ObjectId
                    size += 8; // Timestamp
                    size += 4; // Return
                    size += GUID.EncodeSize; // guid
                    size += 8; // *pData
                    return size;
                }
            }
        }
        /// <summary>
        /// 20 bytes, matching every other AddRef record in this file.
        /// </summary>
        public class ID3D10BLENDSTATE_ADDREF : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    size += 2 * 4; // ParentId + ObjectId
                    size += 8; // Timestamp
                    size += 4; // Return
                    return size;
                }
            }
        }
        /// <summary>
        /// Same sizing as the blend-state GetDesc record: 17 bytes when bpDescPtr is false, or 17 +
        /// D3D10_BLEND_DESC.EncodeSize when it is true.
        /// </summary>
        public class ID3D10BLENDSTATE_GETDESC : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;

            public bool bpDescPtr;
            public D3D10_BLEND_DESC pDesc;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    size += 2 * 4; // ParentId + ObjectId
                    size += 8; // Timestamp
                    size++; //bpDescPtr
                    if (bpDescPtr)
                        size += D3D10_BLEND_DESC.EncodeSize; // pDesc
                    return size;
                }
            }
        }
        /// <summary>
        /// Fixed 24 bytes: the prefix plus an 8-byte device-pointer slot.
        /// </summary>
        public class ID3D10BLENDSTATE_GETDEVICE : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;

            public UInt32 ppDevice;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    size += 2 * 4; // ParentId + ObjectId
                    size += 8; // Timestamp
                    size += 8; // ppDevice
                    return size;
                }
            }
        }
        /// <summary>
        /// Both pointer-sized fields are always present here, giving a fixed 36 + GUID.EncodeSize.
        /// This contrasts with the flagged variant of the blend-state GetPrivateData record, which
        /// ranges from 22 to 30 + GUID.EncodeSize.
        /// </summary>
        public class ID3D10BLENDSTATE_GETPRIVATEDATA : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;

            public GUID guid;
            public UInt64 pDataSize;
            public UInt64 pData;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    size += 2 * 4; // ParentId + ObjectId
                    size += 8; // Timestamp
                    size += 4; // Return
                    size += GUID.EncodeSize; // guid
                    size += 8; // pDataSize
                    size += 8; // *pData
                    return size;
                }
            }
        }
        /// <summary>
        /// 28 + GUID.EncodeSize, the common QueryInterface size.
        /// </summary>
        public class ID3D10BLENDSTATE_QUERYINTERFACE : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;

            public GUID riid;
            public UInt32 ppvObject;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    size += 2 * 4; // ParentId + ObjectId
                    size += 8; // Timestamp
                    size += 4; // Return
                    size += GUID.EncodeSize; // riid
                    size += 8; // *ppvObject
                    return size;
                }
            }
        }
        /// <summary>
        /// 20 bytes: the prefix plus Return.
        /// </summary>
        public class ID3D10BLENDSTATE_RELEASE : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    size += 2 * 4; // ParentId + ObjectId
                    size += 8; // Timestamp
                    size += 4; // Return
                    return size;
                }
            }
        }
        /// <summary>
        /// 32 + GUID.EncodeSize: GUID, a 4-byte DataSize and an 8-byte pData after the 20-byte
        /// prefix-and-Return.
        /// </summary>
        public class ID3D10BLENDSTATE_SETPRIVATEDATA : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;

            public GUID guid;
            public UInt32 DataSize;
            public UInt64 pData;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    size += 2 * 4; // ParentId + ObjectId
                    size += 8; // Timestamp
                    size += 4; // Return
                    size += GUID.EncodeSize; // guid
                    size += 4; // DataSize
                    size += 8; // pData
                    return size;
                }
            }
        }
        /// <summary>
        /// 28 + GUID.EncodeSize: GUID and an 8-byte pData slot after the prefix and Return.
        /// </summary>
        public class ID3D10BLENDSTATE_SETPRIVATEDATAINTERFACE : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;

            public GUID guid;
            public UInt64 pData;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    size += 2 * 4; // ParentId + ObjectId
                    size += 8; // Timestamp
                    size += 4; // Return
                    size += GUID.EncodeSize; // guid
                    size += 8; // *pData
                    return size;
                }
            }
        }
        /// <summary>
        /// 20 bytes.
        /// </summary>
        public class ID3D10BLOB_ADDREF : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    size += 2 * 4; // ParentId + ObjectId
                    size += 8; // Timestamp
                    size += 4; // Return
                    return size;
                }
            }
        }
        /// <summary>
        /// Return is a UInt64 here, so its slot is 8 bytes rather than the usual 4. The record
        /// totals 8 + 8 + 8 = 24.
        /// </summary>
        public class ID3D10BLOB_GETBUFFERPOINTER : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt64 Return;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    size += 2 * 4; // ParentId + ObjectId
                    size += 8; // Timestamp
                    // An 8-byte Return slot matches the UInt64 field declared above.
                    size += 8; // Return
                    return size;
                }
            }
        }
        /// <summary>
        /// Same layout as GetBufferPointer: a 64-bit Return gives 24 bytes.
        /// </summary>
        public class ID3D10BLOB_GETBUFFERSIZE : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt64 Return;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    size += 2 * 4; // ParentId + ObjectId
                    size += 8; // Timestamp
                    size += 8; // Return
                    return size;
                }
            }
        }
        /// <summary>
        /// Unlike the other QueryInterface records, the output slot is guarded by bppvPtr. The
        /// total is 8 + 8 + 4 + GUID.EncodeSize + 1 = 21 + GUID.EncodeSize when the flag is false,
        /// or 29 + GUID.EncodeSize when it is true.
        /// </summary>
        public class ID3D10BLOB_QUERYINTERFACE : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            public GUID iid;
            public bool bppvPtr;
            public UInt64 ppv;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    size += 2 * 4; // ParentId + ObjectId
                    size += 8; // Timestamp
                    size += 4; // Return
                    size += GUID.EncodeSize; // iid
                    size++; // bppvPtr
                    // Only when bppvPtr is true does the 8-byte ppv slot count. A record built
                    // without setting the flag sizes as if no pointer were present.
                    if (bppvPtr)
                        size += 8; // ppv
                    return size;
                }
            }
        }
        /// <summary>
        /// 20 bytes.
        /// </summary>
        public class ID3D10BLOB_RELEASE : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    size += 2 * 4; // ParentId + ObjectId
                    size += 8; // Timestamp
                    size += 4; // Return
                    return size;
                }
            }
        }
        /// <summary>
        /// 20 bytes.
        /// </summary>
        public class ID3D10BUFFER_ADDREF : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    size += 2 * 4; // ParentId + ObjectId
                    size += 8; // Timestamp
                    size += 4; // Return
                    return size;
                }
            }
        }
        /// <summary>
        /// 17 bytes without a descriptor, or 17 + D3D10_BUFFER_DESC.EncodeSize when bpDescPtr is
        /// true.
        /// </summary>
        public class ID3D10BUFFER_GETDESC : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public bool bpDescPtr;
            public D3D10_BUFFER_DESC pDesc;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    size += 2 * 4; // ParentId + ObjectId
                    size += 8; // Timestamp
                    size++;    // bpDescPtr
                    if (bpDescPtr)
                        size += D3D10_BUFFER_DESC.EncodeSize; // pDesc
                    return size;
                }
            }
        }
        /// <summary>
        /// Fixed 24 bytes: the prefix and an 8-byte device slot.
        /// </summary>
        public class ID3D10BUFFER_GETDEVICE : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 ppDevice;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    size += 2 * 4; // ParentId + ObjectId
                    size += 8; // Timestamp
                    size += 8; // pDevice
                    return size;
                }
            }
        }
        /// <summary>
        /// 20 bytes: the prefix plus a 4-byte Return.
        /// </summary>
        public class ID3D10BUFFER_GETEVICTIONPRIORITY : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    size += 2 * 4; // ParentId + ObjectId
                    size += 8; // Timestamp
                    size += 4; // Return
                    return size;
                }
            }
        }
        /// <summary>
        /// Fixed 36 + GUID.EncodeSize: Return 4, GUID, and two 8-byte slots.
        /// </summary>
        public class ID3D10BUFFER_GETPRIVATEDATA : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;

            public GUID guid;
            public UInt64 pDataSize;
            public UInt64 pData;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    size += 2 * 4; // ParentId + ObjectId
                    size += 8; // Timestamp
                    size += 4; // Return
                    size += GUID.EncodeSize; // guid
                    size += 8; // pDataSize
                    size += 8; // *pData
                    return size;
                }
            }
        }
        /// <summary>
        /// The resource-dimension value is counted as 4 bytes and only when brTypePtr is true. That
        /// gives 17 bytes without it and 21 with it.
        /// </summary>
        public class ID3D10BUFFER_GETTYPE : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;

            public bool brTypePtr;
            public D3D10_RESOURCE_DIMENSION rType;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    size += 2 * 4; // ParentId + ObjectId
                    size += 8; // Timestamp
                    size++; // brTypePtr
                    if (brTypePtr)
                        size += 4; // rType
                    return size;
                }
            }
        }
        /// <summary>
        /// Every slot is fixed. The total is 8 + 8 for the prefix, 4 Return, 4 MapType, 4 MapFlags
        /// and 8 for the data pointer: 36 bytes.
        /// </summary>
        public class ID3D10BUFFER_MAP : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;

            public D3D10_MAP MapType;
            public UInt32 MapFlags;
            public UInt32 ppData;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    size += 2 * 4; // ParentId + ObjectId
                    size += 8; // Timestamp
                    size += 4; // Return
                    size += 4; // MapType
                    size += 4; // MapFlags
                    size += 8; // ppData;
                    return size;
                }
            }
        }
        /// <summary>
        /// 28 + GUID.EncodeSize.
        /// </summary>
        public class ID3D10BUFFER_QUERYINTERFACE : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;

            public GUID riid;
            public UInt32 ppvObject;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    size += 2 * 4; // ParentId + ObjectId
                    size += 8; // Timestamp
                    size += 4; // Return
                    size += GUID.EncodeSize; // riid
                    size += 8; // *ppvObject
                    return size;
                }
            }
        }
        /// <summary>
        /// 20 bytes.
        /// </summary>
        public class ID3D10BUFFER_RELEASE : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    size += 2 * 4; // ParentId + ObjectId
                    size += 8; // Timestamp
                    size += 4; // Return
                    return size;
                }
            }
        }
        /// <summary>
        /// No Return slot. The 4-byte EvictionPriority argument takes its place, so the total is
        /// still 8 + 8 + 4 = 20.
        /// </summary>
        public class ID3D10BUFFER_SETEVICTIONPRIORITY : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 EvictionPriority;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    size += 2 * 4; // ParentId + ObjectId
                    size += 8; // Timestamp
                    size += 4; // EvictionPriority
                    return size;
                }
            }
        }
        /// <summary>
        /// 32 + GUID.EncodeSize.
        /// </summary>
        public class ID3D10BUFFER_SETPRIVATEDATA : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;

            public GUID guid;
            public UInt32 DataSize;
            public UInt64 pData;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    size += 2 * 4; // ParentId + ObjectId
                    size += 8; // Timestamp
                    size += 4; // Return
                    size += GUID.EncodeSize; // guid
                    size += 4; // DataSize
                    size += 8; // pData
                    return size;
                }
            }
        }
        /// <summary>
        /// 28 + GUID.EncodeSize.
        /// </summary>
        public class ID3D10BUFFER_SETPRIVATEDATAINTERFACE : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;

            public GUID guid;
            public UInt64 pData;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    size += 2 * 4; // ParentId + ObjectId
                    size += 8; // Timestamp
                    size += 4; // Return
                    size += GUID.EncodeSize; // guid
                    size += 8; // *pData
                    return size;
                }
            }
        }
        /// <summary>
        /// The smallest record here: only ids and timestamp, 16 bytes.
        /// </summary>
        public class ID3D10BUFFER_UNMAP : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    size += 2 * 4; // ParentId + ObjectId
                    size += 8; // Timestamp
                    return size;
                }
            }
        }
        /// <summary>
        /// A Resource rather than an ApiLog, so there is no timestamp slot. The 8-byte Pointer and
        /// an 8-byte ParentId slot come before the descriptor, for a total of 16 +
        /// D3D10_BLEND_DESC1.EncodeSize.
        /// </summary>
        public class ID3D10BlendState1Rsc : Resource
        {
            public UInt64 Pointer;
            public UInt32 ParentID;
            public D3D10_BLEND_DESC1 ResDesc;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    size += 8; // Pointer
                    // ParentID takes an 8-byte slot here, while the ApiLog records above count
                    // their ParentId as 4.
                    size += 8; // ParentId
                    size += D3D10_BLEND_DESC1.EncodeSize; // ResDesc
                    return size;
                }
            }
        }
        /// <summary>
        /// Same layout as the blend-state-1 resource, but sized with D3D10_BLEND_DESC: 16 +
        /// D3D10_BLEND_DESC.EncodeSize.
        /// </summary>
        public class ID3D10BlendStateRsc : Resource
        {
            public UInt64 Pointer;
            public UInt32 ParentID;
            public D3D10_BLEND_DESC ResDesc;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    size += 8; // Pointer
                    size += 8; // ParentId
                    size += D3D10_BLEND_DESC.EncodeSize; // ResDesc
                    return size;
                }
            }
        }
        /// <summary>
        /// The buffer resource adds an 8-byte DataID slot after the descriptor. The total is 8 + 8
        /// + D3D10_BUFFER_DESC.EncodeSize + 8 = 24 + D3D10_BUFFER_DESC.EncodeSize.
        /// </summary>
        public class ID3D10BufferRsc : Resource
        {
            public UInt64 Pointer;
            public UInt32 ParentID;
            public D3D10_BUFFER_DESC Desc;
            public UInt32 DataID;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    size += 8; // Pointer
                    size += 8; // ParentId
                    size += D3D10_BUFFER_DESC.EncodeSize; // Desc
                    size += 8; // DataID
                    return size;
                }
            }
        }
        /// <summary>
        /// 20 bytes.
        /// </summary>
        public class ID3D10COUNTER_ADDREF : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    size += 2 * 4; // ParentId + ObjectId
                    size += 8; // Timestamp
                    size += 4; // Return
                    return size;
                }
            }
        }
        /// <summary>
        /// No arguments and no Return: only the 16-byte prefix.
        /// </summary>
        public class ID3D10COUNTER_BEGIN : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    size += 2 * 4; // ParentId + ObjectId
                    size += 8; // Timestamp
                    return size;
                }
            }
        }
        /// <summary>
        /// 16 bytes, the same as the Begin record.
        /// </summary>
        public class ID3D10COUNTER_END : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    size += 2 * 4; // ParentId + ObjectId
                    size += 8; // Timestamp
                    return size;
                }
            }
        }
        /// <summary>
        /// The optional 4-byte pData follows its flag, while DataSize and GetDataFlags are always
        /// counted. The total is 8 + 8 + 4 + 1 + 4 + 4 = 29 with bpDataPtr false, or 33 with it
        /// true. This matches the asynchronous GetData sums, though the slots are named
        /// differently.
        /// </summary>
        public class ID3D10COUNTER_GETDATA : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;

            public bool bpDataPtr;
            public UInt32 pData;

            public UInt32 DataSize;
            public UInt32 GetDataFlags;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    size += 2 * 4; // ParentId + ObjectId
                    size += 8; // Timestamp
                    size += 4; // Return
                    size++; // bpDataPtr
                    // Only the pData slot depends on the flag. The two fixed slots that follow are
                    // added whatever the flag says.
                    if (bpDataPtr)
                        size += 4; // pData

                    size += 4; // DataSize
                    size += 4; // GetDataFlags
                    return size;
                }
            }
        }
        /// <summary>
        /// 20 bytes.
        /// </summary>
        public class ID3D10COUNTER_GETDATASIZE : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    size += 2 * 4; // ParentId + ObjectId
                    size += 8; // Timestamp
                    size += 4; // Return
                    return size;
                }
            }
        }
        /// <summary>
        /// 17 bytes, or 17 + D3D10_COUNTER_DESC.EncodeSize when bpDescPtr is true.
        /// </summary>
        public class ID3D10COUNTER_GETDESC : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;

            public bool bpDescPtr;
            public D3D10_COUNTER_DESC pDesc;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    size += 2 * 4; // ParentId + ObjectId
                    size += 8; // Timestamp
                    size++; // bpDescPtr
                    if (bpDescPtr)
                        size += D3D10_COUNTER_DESC.EncodeSize; // pDesc
                    return size;
                }
            }
        }
        /// <summary>
        /// Fixed 24 bytes.
        /// </summary>
        public class ID3D10COUNTER_GETDEVICE : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;

            public UInt32 ppDevice;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    size += 2 * 4; // ParentId + ObjectId
                    size += 8; // Timestamp
                    size += 8; // ppDevice
                    return size;
                }
            }
        }
        /// <summary>
        /// Fixed 36 + GUID.EncodeSize.
        /// </summary>
        public class ID3D10COUNTER_GETPRIVATEDATA : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
                       
            public GUID guid;
            public UInt64 pDataSize;
            public UInt64 pData;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    size += 2 * 4; // ParentId + ObjectId
                    size += 8; // Timestamp
                    size += 4; // Return

                    size += GUID.EncodeSize; // guid
                    size += 8; // pDataSize
                    size += 8; // *pData

                    return size;
                }
            }
        }
        /// <summary>
        /// 28 + GUID.EncodeSize.
        /// </summary>
        public class ID3D10COUNTER_QUERYINTERFACE : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;

            public GUID riid;
            public UInt32 ppvObject;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    size += 2 * 4; // ParentId + ObjectId
                    size += 8; // Timestamp
                    size += 4; // Return
                    size += GUID.EncodeSize; // riid
                    size += 8; // ppvObject
                    return size;
                }
            }
        }
        /// <summary>
        /// 20 bytes.
        /// </summary>
        public class ID3D10COUNTER_RELEASE : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    size += 2 * 4; // ParentId + ObjectId
                    size += 8; // Timestamp
                    size += 4; // Return
                    return size;
                }
            }
        }
        /// <summary>
        /// 32 + GUID.EncodeSize.
        /// </summary>
        public class ID3D10COUNTER_SETPRIVATEDATA : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;

            public GUID guid;
            public UInt32 DataSize;
            public UInt64 pData;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    size += 2 * 4; // ParentId + ObjectId
                    size += 8; // Timestamp
                    size += 4; // Return

                    size += GUID.EncodeSize; // guid
                    size += 4; // DataSize
                    size += 8; // pData

                    return size;
                }
            }
        }
        /// <summary>
        /// 28 + GUID.EncodeSize.
        /// </summary>
        public class ID3D10COUNTER_SETPRIVATEDATAINTERFACE : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;

            public GUID guid;
            public UInt64 pData;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    size += 2 * 4; // ParentId + ObjectId
                    size += 8; // Timestamp
                    size += 4; // Return
                    size += GUID.EncodeSize; // guid
                    size += 8; // *pData
                    return size;
                }
            }
        }
        /// <summary>
        /// 20 bytes.
        /// </summary>
        public class ID3D10DEBUG_ADDREF : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    size += 2 * 4; // ParentId + ObjectId
                    size += 8; // Timestamp
                    size += 4; // Return
                    return size;
                }
            }
        }
        /// <summary>
        /// The feature mask comes back in the 4-byte Return, so the record is 20 bytes.
        /// </summary>
        public class ID3D10DEBUG_GETFEATUREMASK : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    size += 2 * 4; // ParentId + ObjectId
                    size += 8; // Timestamp
                    size += 4; // Return
                    return size;
                }
            }
        }
        /// <summary>
        /// The delay value likewise occupies the 4-byte Return, for 20 bytes.
        /// </summary>
        public class ID3D10DEBUG_GETPRESENTPERRENDEROPDELAY : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    size += 2 * 4; // ParentId + ObjectId
                    size += 8; // Timestamp
                    size += 4; // Return
                    return size;
                }
            }
        }
        /// <summary>
        /// The Return slot plus an 8-byte swap-chain pointer slot. The total is 8 + 8 + 4 + 8 = 28
        /// bytes.
        /// </summary>
        public class ID3D10DEBUG_GETSWAPCHAIN : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            public UInt32 ppSwapChain;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 size = 0;
                    size += 2 * 4; // ParentId + ObjectId
                    size += 8; // Timestamp
                    size += 4; // Return
                    size += 8; // **ppSwapChain
                    return size;
                }
            }
        }
        public partial class ID3D10DEBUG_QUERYINTERFACE : ApiLog
        {
            /// <summary>
            /// Same field set as the other QueryInterface records: two ids, Return, the interface
            /// id riid and the output pointer ppvObject.
            /// </summary>
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            public GUID riid;
            public UInt32 ppvObject;
        }
    }
}
