/*
 * Describes recorded calls and resource objects as plain field holders. Each one has an EncodeSize
 * property that adds up the byte length of that record's encoded form. Most call records count an
 * 8-byte MarkerUID, an 8-byte ThreadID and a 4-byte TimeStamp before their arguments; the GetDesc,
 * GetDevice, GetResource and CheckCounterInfo records leave out the TimeStamp, and resource
 * records have no such header. An optional argument costs a one-byte presence flag, plus its
 * payload only when the flag is true. Variable arrays are sized from a companion count field.
 * EncodeSize reads only its own instance's flags and counts, so set those first.
 */
using System;

namespace Database.Liaisons.DX11
{
    public partial class DX11PayloadLoader
    {
        /// <summary>
        /// EncodeSize is 28 bytes plus GUID.EncodeSize: the 20-byte header, then the guid, then
        /// pData counted as an 8-byte value. ParentId, ObjectId and Return are held on the object
        /// but add nothing to the count.
        /// </summary>
        public class ID3D11COMPUTESHADER_SETPRIVATEDATAINTERFACE : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            public GUID guid;
            /// <summary>
            /// Counted as one 64-bit value, so only this number adds to EncodeSize and never any
            /// bytes it may refer to.
            /// </summary>
            public UInt64 pData;
            public UInt32 EncodeSize
            {
                get
                {
                    // Every term below is a fixed width except GUID.EncodeSize, so the result
                    // never depends on this instance's field values.
                    UInt32 length = 0;
                    length += sizeof (UInt64); //C: MarkerUID
                    length += sizeof (UInt64); //C: ThreadID
                    length += sizeof (UInt32); //C: TimeStamp
                    length += GUID.EncodeSize; //X: guid
                    length += sizeof (UInt64); //P: pData.
                    return length;
                }
            }
        }

        /// <summary>
        /// Only the header is counted (8 + 8 + 4), so EncodeSize is always 20 whatever ParentId,
        /// ObjectId or Return hold.
        /// </summary>
        public class ID3D11COUNTER_ADDREF : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 length = 0;
                    length += sizeof (UInt64); //C: MarkerUID
                    length += sizeof (UInt64); //C: ThreadID
                    length += sizeof (UInt32); //C: TimeStamp
                    return length;
                }
            }
        }

        /// <summary>
        /// Return is not part of the counted size, so the record always sizes to the 20-byte header
        /// alone.
        /// </summary>
        public class ID3D11COUNTER_GETDATASIZE : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 length = 0;
                    length += sizeof (UInt64); //C: MarkerUID
                    length += sizeof (UInt64); //C: ThreadID
                    length += sizeof (UInt32); //C: TimeStamp
                    return length;
                }
            }
        }

        /// <summary>
        /// No TimeStamp is counted, so the header is 16 bytes. EncodeSize is 17 with bpDescPtr
        /// false and 17 + D3D11_COUNTER_DESC.EncodeSize with it true.
        /// </summary>
        public class ID3D11COUNTER_GETDESC : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            /// <summary>
            /// Costs one byte whether true or false. When it is false, pDesc contributes nothing
            /// even if it holds data.
            /// </summary>
            public bool bpDescPtr;
            public D3D11_COUNTER_DESC pDesc;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 length = 0;
                    length += sizeof (UInt64); //C: MarkerUID
                    length += sizeof (UInt64); //C: ThreadID
                    length += sizeof (Byte);//bpDescPtr
                    // The static D3D11_COUNTER_DESC.EncodeSize is used, so the contents of pDesc
                    // never change the result.
                    if (bpDescPtr)
                        length += D3D11_COUNTER_DESC.EncodeSize; //X: pDesc
                    return length;
                }
            }
        }

        /// <summary>
        /// Counts MarkerUID, ThreadID and ppDevice at 8 bytes each for a fixed 24 bytes, with no
        /// TimeStamp.
        /// </summary>
        public class ID3D11COUNTER_GETDEVICE : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            /// <summary>
            /// Declared as a 32-bit field but counted as 8 bytes in EncodeSize below.
            /// </summary>
            public UInt32 ppDevice;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 length = 0;
                    length += sizeof (UInt64); //C: MarkerUID
                    length += sizeof (UInt64); //C: ThreadID
                    length += sizeof (UInt64); //P: ppDevice.
                    return length;
                }
            }
        }

        /// <summary>
        /// Sizes to 29 + GUID.EncodeSize when bpDataSizePtr is false and to 33 + GUID.EncodeSize
        /// when it is true. That is 20 for the header, the guid, one flag byte, an optional 4-byte
        /// pDataSize and 8 for pData.
        /// </summary>
        public class ID3D11COUNTER_GETPRIVATEDATA : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            public GUID guid;
            /// <summary>
            /// Gates only pDataSize; pData is counted at 8 bytes whether this flag is set or not.
            /// </summary>
            public bool bpDataSizePtr;
            public UInt32 pDataSize;
            public UInt64 pData;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 length = 0;
                    length += sizeof (UInt64); //C: MarkerUID
                    length += sizeof (UInt64); //C: ThreadID
                    length += sizeof (UInt32); //C: TimeStamp
                    length += GUID.EncodeSize; //X: guid
                    length += sizeof (Byte);//bpDataSizePtr
                    if (bpDataSizePtr)
                        length += sizeof (UInt32); //X: pDataSize
                    length += sizeof (UInt64); //P: pData.
                    return length;
                }
            }
        }

        /// <summary>
        /// Fixed at 28 + GUID.EncodeSize: the 20-byte header, riid, and ppvObject counted as 8
        /// bytes although it is declared UInt32.
        /// </summary>
        public class ID3D11COUNTER_QUERYINTERFACE : ApiLog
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
                    UInt32 length = 0;
                    length += sizeof (UInt64); //C: MarkerUID
                    length += sizeof (UInt64); //C: ThreadID
                    length += sizeof (UInt32); //C: TimeStamp
                    length += GUID.EncodeSize; //X: riid
                    length += sizeof (UInt64); //P: ppvObject.
                    return length;
                }
            }
        }

        /// <summary>
        /// Same 20-byte, header-only size as the counter AddRef record.
        /// </summary>
        public class ID3D11COUNTER_RELEASE : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 length = 0;
                    length += sizeof (UInt64); //C: MarkerUID
                    length += sizeof (UInt64); //C: ThreadID
                    length += sizeof (UInt32); //C: TimeStamp
                    return length;
                }
            }
        }

        /// <summary>
        /// DataSize is counted as a 4-byte value and pData as an 8-byte value, giving 32 +
        /// GUID.EncodeSize. DataSize adds only its own 4 bytes and does not scale any buffer,
        /// unlike the count fields in the array records below.
        /// </summary>
        public class ID3D11COUNTER_SETPRIVATEDATA : ApiLog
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
                    UInt32 length = 0;
                    length += sizeof (UInt64); //C: MarkerUID
                    length += sizeof (UInt64); //C: ThreadID
                    length += sizeof (UInt32); //C: TimeStamp
                    length += GUID.EncodeSize; //X: guid
                    length += sizeof (UInt32); //X: DataSize
                    length += sizeof (UInt64); //P: pData.
                    return length;
                }
            }
        }

        /// <summary>
        /// Same layout as the compute-shader variant at the top: 28 + GUID.EncodeSize, with no size
        /// field because pData is counted only as an 8-byte value.
        /// </summary>
        public class ID3D11COUNTER_SETPRIVATEDATAINTERFACE : ApiLog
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
                    UInt32 length = 0;
                    length += sizeof (UInt64); //C: MarkerUID
                    length += sizeof (UInt64); //C: ThreadID
                    length += sizeof (UInt32); //C: TimeStamp
                    length += GUID.EncodeSize; //X: guid
                    length += sizeof (UInt64); //P: pData.
                    return length;
                }
            }
        }

        /// <summary>
        /// Resource records have no MarkerUID, ThreadID or TimeStamp. This one is 24 bytes for
        /// Pointer, ParentID and DataID, plus D3D11_CLASS_INSTANCE_DESC.EncodeSize.
        /// </summary>
        public class ID3D11ClassInstanceRsc : Resource
        {
            public UInt64 Pointer;
            /// <summary>
            /// Declared UInt32 but counted as 8 bytes, as DataID also is.
            /// </summary>
            public UInt32 ParentID;
            public D3D11_CLASS_INSTANCE_DESC ClassInstanceDesc;
            public UInt32 DataID;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 length = 0;
                    length += sizeof (UInt64);//U:Pointer
                    length += sizeof (UInt64);//U:ParentID
                    // The descriptor has no presence flag here, so its static size is always
                    // added.
                    length += D3D11_CLASS_INSTANCE_DESC.EncodeSize; //X: ClassInstanceDesc
                    length += sizeof (UInt64);//U:DataID
                    return length;
                }
            }
        }
        /// <summary>
        /// Fixed at 16 bytes: Pointer and ParentID at 8 each.
        /// </summary>
        public class ID3D11ClassLinkageRsc : Resource
        {
            public UInt64 Pointer;
            public UInt32 ParentID;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 length = 0;
                    length += sizeof (UInt64);//U:Pointer
                    length += sizeof (UInt64);//U:ParentID
                    return length;
                }
            }
        }
        /// <summary>
        /// Same fixed 16-byte size as the class linkage resource.
        /// </summary>
        public class ID3D11CommandListRsc : Resource
        {
            public UInt64 Pointer;
            public UInt32 ParentID;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 length = 0;
                    length += sizeof (UInt64);//U:Pointer
                    length += sizeof (UInt64);//U:ParentID
                    return length;
                }
            }
        }
        /// <summary>
        /// Fixed at 56 bytes. Pointer and ParentID take 8 each and FXCompilationFlags and FXModel
        /// take 4 each. EffectID, ClassLinkageID, StreamOutDataID and DataID take 8 each, although
        /// all four are declared UInt32.
        /// </summary>
        public class ID3D11ComputeShaderRsc : Resource
        {
            public UInt64 Pointer;
            public UInt32 ParentID;
            public UInt32 FXCompilationFlags;
            public UInt32 FXModel;
            public UInt32 EffectID;
            public UInt32 ClassLinkageID;
            public UInt32 StreamOutDataID;
            public UInt32 DataID;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 length = 0;
                    length += sizeof (UInt64);//U:Pointer
                    length += sizeof (UInt64);//U:ParentID
                    // Counted at their declared 4-byte width, unlike the ID fields around them.
                    length += sizeof (UInt32);//U:FXCompilationFlags
                    length += sizeof (UInt32);//U:FXModel
                    length += sizeof (UInt64);//U:EffectID
                    length += sizeof (UInt64);//U:ClassLinkageID
                    length += sizeof (UInt64);//U:StreamOutDataID
                    length += sizeof (UInt64);//U:DataID
                    return length;
                }
            }
        }

        /// <summary>
        /// Header only, so EncodeSize is always 20.
        /// </summary>
        public class ID3D11DEPTHSTENCILSTATE_ADDREF : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 length = 0;
                    length += sizeof (UInt64); //C: MarkerUID
                    length += sizeof (UInt64); //C: ThreadID
                    length += sizeof (UInt32); //C: TimeStamp
                    return length;
                }
            }
        }

        /// <summary>
        /// Uses the static D3D11_DEPTH_STENCIL_DESC.EncodeSize, so the result is either 17 or 17
        /// plus that size, with no dependence on pDesc's values.
        /// </summary>
        public class ID3D11DEPTHSTENCILSTATE_GETDESC : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public bool bpDescPtr;
            public D3D11_DEPTH_STENCIL_DESC pDesc;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 length = 0;
                    length += sizeof (UInt64); //C: MarkerUID
                    length += sizeof (UInt64); //C: ThreadID
                    length += sizeof (Byte);//bpDescPtr
                    if (bpDescPtr)
                        length += D3D11_DEPTH_STENCIL_DESC.EncodeSize; //X: pDesc
                    return length;
                }
            }
        }

        /// <summary>
        /// 16-byte header without TimeStamp plus ppDevice at 8 bytes: 24 in all.
        /// </summary>
        public class ID3D11DEPTHSTENCILSTATE_GETDEVICE : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 ppDevice;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 length = 0;
                    length += sizeof (UInt64); //C: MarkerUID
                    length += sizeof (UInt64); //C: ThreadID
                    length += sizeof (UInt64); //P: ppDevice.
                    return length;
                }
            }
        }

        /// <summary>
        /// 29 + GUID.EncodeSize, or 33 + GUID.EncodeSize when bpDataSizePtr adds the 4-byte
        /// pDataSize; pData is always counted.
        /// </summary>
        public class ID3D11DEPTHSTENCILSTATE_GETPRIVATEDATA : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            public GUID guid;
            public bool bpDataSizePtr;
            public UInt32 pDataSize;
            public UInt64 pData;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 length = 0;
                    length += sizeof (UInt64); //C: MarkerUID
                    length += sizeof (UInt64); //C: ThreadID
                    length += sizeof (UInt32); //C: TimeStamp
                    length += GUID.EncodeSize; //X: guid
                    length += sizeof (Byte);//bpDataSizePtr
                    if (bpDataSizePtr)
                        length += sizeof (UInt32); //X: pDataSize
                    length += sizeof (UInt64); //P: pData.
                    return length;
                }
            }
        }

        /// <summary>
        /// Fixed at 28 + GUID.EncodeSize; ppvObject counts as 8 bytes.
        /// </summary>
        public class ID3D11DEPTHSTENCILSTATE_QUERYINTERFACE : ApiLog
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
                    UInt32 length = 0;
                    length += sizeof (UInt64); //C: MarkerUID
                    length += sizeof (UInt64); //C: ThreadID
                    length += sizeof (UInt32); //C: TimeStamp
                    length += GUID.EncodeSize; //X: riid
                    length += sizeof (UInt64); //P: ppvObject.
                    return length;
                }
            }
        }

        /// <summary>
        /// Header-only record of 20 bytes.
        /// </summary>
        public class ID3D11DEPTHSTENCILSTATE_RELEASE : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 length = 0;
                    length += sizeof (UInt64); //C: MarkerUID
                    length += sizeof (UInt64); //C: ThreadID
                    length += sizeof (UInt32); //C: TimeStamp
                    return length;
                }
            }
        }

        /// <summary>
        /// 32 + GUID.EncodeSize: the header, guid, 4-byte DataSize and 8-byte pData.
        /// </summary>
        public class ID3D11DEPTHSTENCILSTATE_SETPRIVATEDATA : ApiLog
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
                    UInt32 length = 0;
                    length += sizeof (UInt64); //C: MarkerUID
                    length += sizeof (UInt64); //C: ThreadID
                    length += sizeof (UInt32); //C: TimeStamp
                    length += GUID.EncodeSize; //X: guid
                    length += sizeof (UInt32); //X: DataSize
                    length += sizeof (UInt64); //P: pData.
                    return length;
                }
            }
        }

        /// <summary>
        /// 28 + GUID.EncodeSize, with no separate size field.
        /// </summary>
        public class ID3D11DEPTHSTENCILSTATE_SETPRIVATEDATAINTERFACE : ApiLog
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
                    UInt32 length = 0;
                    length += sizeof (UInt64); //C: MarkerUID
                    length += sizeof (UInt64); //C: ThreadID
                    length += sizeof (UInt32); //C: TimeStamp
                    length += GUID.EncodeSize; //X: guid
                    length += sizeof (UInt64); //P: pData.
                    return length;
                }
            }
        }

        /// <summary>
        /// Header-only record; EncodeSize is always 20.
        /// </summary>
        public class ID3D11DEPTHSTENCILVIEW_ADDREF:ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 length = 0;
                    length += sizeof (UInt64); //C: MarkerUID
                    length += sizeof (UInt64); //C: ThreadID
                    length += sizeof (UInt32); //C: TimeStamp
                    return length;
                }
            }
        }

        /// <summary>
        /// Unlike the other GetDesc records, the descriptor size comes from the pDesc instance, so
        /// it can vary with the descriptor's contents. pDesc must be filled in before EncodeSize is
        /// read whenever bpDescPtr is true.
        /// </summary>
        public class ID3D11DEPTHSTENCILVIEW_GETDESC:ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public bool bpDescPtr;
            public D3D11_DEPTH_STENCIL_VIEW_DESC pDesc;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 length = 0;
                    length += sizeof (UInt64); //C: MarkerUID
                    length += sizeof (UInt64); //C: ThreadID
                    length += sizeof (Byte);//bpDescPtr
                    if (bpDescPtr)
                    {
                        // Read only under the flag, so pDesc is not consulted at all while
                        // bpDescPtr is false.
                        length += pDesc.EncodeSize; //X: pDesc
                    }
                    return length;
                }
            }
        }

        /// <summary>
        /// Fixed 24 bytes: MarkerUID, ThreadID and ppDevice, with no TimeStamp.
        /// </summary>
        public class ID3D11DEPTHSTENCILVIEW_GETDEVICE : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 ppDevice;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 length = 0;
                    length += sizeof (UInt64); //C: MarkerUID
                    length += sizeof (UInt64); //C: ThreadID
                    length += sizeof (UInt64); //P: ppDevice.
                    return length;
                }
            }
        }

        /// <summary>
        /// 29 or 33 bytes plus GUID.EncodeSize, depending on bpDataSizePtr.
        /// </summary>
        public class ID3D11DEPTHSTENCILVIEW_GETPRIVATEDATA:ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            public GUID guid;
            public bool bpDataSizePtr;
            public UInt32 pDataSize;
            public UInt64 pData;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 length = 0;
                    length += sizeof (UInt64); //C: MarkerUID
                    length += sizeof (UInt64); //C: ThreadID
                    length += sizeof (UInt32); //C: TimeStamp
                    length += GUID.EncodeSize; //X: guid
                    length += sizeof (Byte);//bpDataSizePtr
                    if (bpDataSizePtr)
                        length += sizeof (UInt32); //X: pDataSize
                    length += sizeof (UInt64); //P: pData.
                    return length;
                }
            }
        }

        /// <summary>
        /// Same shape as the GetDevice records: a 16-byte header without TimeStamp plus ppResource
        /// at 8 bytes, 24 in all.
        /// </summary>
        public class ID3D11DEPTHSTENCILVIEW_GETRESOURCE:ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 ppResource;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 length = 0;
                    length += sizeof (UInt64); //C: MarkerUID
                    length += sizeof (UInt64); //C: ThreadID
                    length += sizeof (UInt64); //P: ppResource.
                    return length;
                }
            }
        }

        /// <summary>
        /// Fixed at 28 + GUID.EncodeSize.
        /// </summary>
        public class ID3D11DEPTHSTENCILVIEW_QUERYINTERFACE:ApiLog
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
                    UInt32 length = 0;
                    length += sizeof (UInt64); //C: MarkerUID
                    length += sizeof (UInt64); //C: ThreadID
                    length += sizeof (UInt32); //C: TimeStamp
                    length += GUID.EncodeSize; //X: riid
                    length += sizeof (UInt64); //P: ppvObject.
                    return length;
                }
            }
        }

        /// <summary>
        /// Header-only record of 20 bytes.
        /// </summary>
        public class ID3D11DEPTHSTENCILVIEW_RELEASE:ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 length = 0;
                    length += sizeof (UInt64); //C: MarkerUID
                    length += sizeof (UInt64); //C: ThreadID
                    length += sizeof (UInt32); //C: TimeStamp
                    return length;
                }
            }
        }

        /// <summary>
        /// 32 + GUID.EncodeSize; DataSize adds only its own 4 bytes.
        /// </summary>
        public class ID3D11DEPTHSTENCILVIEW_SETPRIVATEDATA:ApiLog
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
                    UInt32 length = 0;
                    length += sizeof (UInt64); //C: MarkerUID
                    length += sizeof (UInt64); //C: ThreadID
                    length += sizeof (UInt32); //C: TimeStamp
                    length += GUID.EncodeSize; //X: guid
                    length += sizeof (UInt32); //X: DataSize
                    length += sizeof (UInt64); //P: pData.
                    return length;
                }
            }
        }

        /// <summary>
        /// 28 + GUID.EncodeSize.
        /// </summary>
        public class ID3D11DEPTHSTENCILVIEW_SETPRIVATEDATAINTERFACE:ApiLog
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
                    UInt32 length = 0;
                    length += sizeof (UInt64); //C: MarkerUID
                    length += sizeof (UInt64); //C: ThreadID
                    length += sizeof (UInt32); //C: TimeStamp
                    length += GUID.EncodeSize; //X: guid
                    length += sizeof (UInt64); //P: pData.
                    return length;
                }
            }
        }

        /// <summary>
        /// Header-only record of 20 bytes.
        /// </summary>
        public class ID3D11DEVICE1_ADDREF : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 length = 0;
                    length += sizeof (UInt64); //C: MarkerUID
                    length += sizeof (UInt64); //C: ThreadID
                    length += sizeof (UInt32); //C: TimeStamp
                    return length;
                }
            }

        }
        /// <summary>
        /// Each of the nine optional arguments adds a one-byte flag, so with every flag false
        /// EncodeSize is 20 + 9 = 29. Each string is sized from its companion length field, not
        /// from the char array that holds it.
        /// </summary>
        public class ID3D11DEVICE1_CHECKCOUNTER : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            public bool bpDescPtr;
            public D3D11_COUNTER_DESC pDesc;
            public bool bpTypePtr;
            public D3D11_COUNTER_TYPE pType;
            public bool bpActiveCountersPtr;
            public UInt32 pActiveCounters;
            public bool bpNameLengthPtr;
            public UInt32 pNameLength;
            public bool bszNamePtr;
            /// <summary>
            /// Its Length plays no part in EncodeSize; only pNameLength and the two flags decide
            /// how many bytes the name adds.
            /// </summary>
            public char[] szName;
            public bool bpUnitsLengthPtr;
            public UInt32 pUnitsLength;
            public bool bszUnitsPtr;
            public char[] szUnits;
            public bool bpDescriptionLengthPtr;
            public UInt32 pDescriptionLength;
            public bool bszDescriptionPtr;
            public char[] szDescription;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 length = 0;
                    // Reused for all three strings; each use reassigns it before adding, so one
                    // string's length never carries into the next.
                    UInt32 count = 0;
                    length += sizeof (UInt64); //C: MarkerUID
                    length += sizeof (UInt64); //C: ThreadID
                    length += sizeof (UInt32); //C: TimeStamp
                    length += sizeof (Byte);//bpDescPtr
                    if (bpDescPtr)
                        length += D3D11_COUNTER_DESC.EncodeSize; //X: pDesc
                    length += sizeof (Byte);//bpTypePtr
                    if (bpTypePtr)
                        length += sizeof (UInt32); //X: pType
                    length += sizeof (Byte);//bpActiveCountersPtr
                    if (bpActiveCountersPtr)
                        length += sizeof (UInt32); //X: pActiveCounters
                    length += sizeof (Byte);//bpNameLengthPtr
                    if (bpNameLengthPtr)
                        length += sizeof (UInt32); //X: pNameLength
                    length += sizeof (Byte);//bszNamePtr
                    if (bszNamePtr)
                    {
                        // The name's byte count comes from pNameLength only when bpNameLengthPtr
                        // is also set; with bszNamePtr true and bpNameLengthPtr false the name
                        // adds 0 bytes. Example: both flags true, pNameLength 10, all other flags
                        // false gives 29 + 4 + 10 = 43.
                        count = ((bpNameLengthPtr == true) ? this.pNameLength : 0)/sizeof(byte);
                        length += count * sizeof (byte); //A: szName
                    }
                    length += sizeof (Byte);//bpUnitsLengthPtr
                    if (bpUnitsLengthPtr)
                        length += sizeof (UInt32); //X: pUnitsLength
                    length += sizeof (Byte);//bszUnitsPtr
                    if (bszUnitsPtr)
                    {
                        // Same rule for the units string. Dividing by sizeof(byte) is division by
                        // 1, so the bytes added equal pUnitsLength, or 0 when bpUnitsLengthPtr is
                        // false.
                        count = ((bpUnitsLengthPtr == true) ? this.pUnitsLength : 0)/sizeof(byte);
                        length += count * sizeof (byte); //A: szUnits
                    }
                    length += sizeof (Byte);//bpDescriptionLengthPtr
                    if (bpDescriptionLengthPtr)
                        length += sizeof (UInt32); //X: pDescriptionLength
                    length += sizeof (Byte);//bszDescriptionPtr
                    if (bszDescriptionPtr)
                    {
                        // Same rule for the description, taking its byte count from
                        // pDescriptionLength.
                        count = ((bpDescriptionLengthPtr == true) ? this.pDescriptionLength : 0)/sizeof(byte);
                        length += count * sizeof (byte); //A: szDescription
                    }
                    return length;
                }
            }
        }
        /// <summary>
        /// No TimeStamp is counted, so the size is 17 without the info and 17 +
        /// D3D11_COUNTER_INFO.EncodeSize with it.
        /// </summary>
        public class ID3D11DEVICE1_CHECKCOUNTERINFO : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public bool bpCounterInfoPtr;
            public D3D11_COUNTER_INFO pCounterInfo;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 length = 0;
                    length += sizeof (UInt64); //C: MarkerUID
                    length += sizeof (UInt64); //C: ThreadID
                    length += sizeof (Byte);//bpCounterInfoPtr
                    if (bpCounterInfoPtr)
                        length += D3D11_COUNTER_INFO.EncodeSize; //X: pCounterInfo
                    return length;
                }
            }
        }
        /// <summary>
        /// The Feature enum is counted as 4 bytes. The fixed part is 20 + 4 + 4 + 1 = 29, and the
        /// data array is added only under its flag.
        /// </summary>
        public class ID3D11DEVICE1_CHECKFEATURESUPPORT : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            public D3D11_FEATURE Feature;
            public UInt32 FeatureSupportDataSize;
            public bool bpFeatureSupportDataPtr;
            public byte[] pFeatureSupportData;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 length = 0;
                    // Holds the byte count of the data array when the flag is set; otherwise it
                    // stays 0 and is unused.
                    UInt32 count = 0;
                    length += sizeof (UInt64); //C: MarkerUID
                    length += sizeof (UInt64); //C: ThreadID
                    length += sizeof (UInt32); //C: TimeStamp
                    length += sizeof (UInt32); //H: Feature
                    length += sizeof (UInt32); //X: FeatureSupportDataSize
                    length += sizeof (Byte);//bpFeatureSupportDataPtr
                    if (bpFeatureSupportDataPtr)
                    {
                        // The byte count is FeatureSupportDataSize, not
                        // pFeatureSupportData.Length, so the two must agree for the size to
                        // describe the array. Example: with the flag true and
                        // FeatureSupportDataSize 8 the size is 29 + 8 = 37; with the flag false it
                        // is 29 whatever the size field says.
                        count = FeatureSupportDataSize/sizeof(byte);
                        length += count * sizeof (byte); //A: pFeatureSupportData
                    }
                    return length;
                }
            }
        }
        /// <summary>
        /// The Format enum is counted as 4 bytes. The size is 25 when bpFormatSupportPtr is false
        /// and 29 when pFormatSupport is present.
        /// </summary>
        public class ID3D11DEVICE1_CHECKFORMATSUPPORT : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            public DXGI_FORMAT Format;
            public bool bpFormatSupportPtr;
            public UInt32 pFormatSupport;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 length = 0;
                    length += sizeof (UInt64); //C: MarkerUID
                    length += sizeof (UInt64); //C: ThreadID
                    length += sizeof (UInt32); //C: TimeStamp
                    length += sizeof (UInt32); //H: Format
                    length += sizeof (Byte);//bpFormatSupportPtr
                    if (bpFormatSupportPtr)
                        length += sizeof (UInt32); //X: pFormatSupport
                    return length;
                }
            }
        }
        /// <summary>
        /// Format and SampleCount take 4 bytes each. The size is 29 without pNumQualityLevels and
        /// 33 with it.
        /// </summary>
        public class ID3D11DEVICE1_CHECKMULTISAMPLEQUALITYLEVELS : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            public DXGI_FORMAT Format;
            public UInt32 SampleCount;
            public bool bpNumQualityLevelsPtr;
            public UInt32 pNumQualityLevels;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 length = 0;
                    length += sizeof (UInt64); //C: MarkerUID
                    length += sizeof (UInt64); //C: ThreadID
                    length += sizeof (UInt32); //C: TimeStamp
                    length += sizeof (UInt32); //H: Format
                    length += sizeof (UInt32); //X: SampleCount
                    length += sizeof (Byte);//bpNumQualityLevelsPtr
                    if (bpNumQualityLevelsPtr)
                        length += sizeof (UInt32); //X: pNumQualityLevels
                    return length;
                }
            }
        }
        /// <summary>
        /// Fixed part 20 + 1 + 8 = 29; ppBlendState is always counted at 8 bytes.
        /// D3D11_BLEND_DESC.EncodeSize is added only when the descriptor flag is set.
        /// </summary>
        public class ID3D11DEVICE1_CREATEBLENDSTATE : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            public bool bpBlendStateDescPtr;
            public D3D11_BLEND_DESC pBlendStateDesc;
            public UInt32 ppBlendState;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 length = 0;
                    length += sizeof (UInt64); //C: MarkerUID
                    length += sizeof (UInt64); //C: ThreadID
                    length += sizeof (UInt32); //C: TimeStamp
                    length += sizeof (Byte);//bpBlendStateDescPtr
                    if (bpBlendStateDescPtr)
                        length += D3D11_BLEND_DESC.EncodeSize; //X: pBlendStateDesc
                    length += sizeof (UInt64); //P: ppBlendState.
                    return length;
                }
            }
        }
        /// <summary>
        /// Same layout as the plain blend-state record, except that the optional descriptor adds
        /// D3D11_BLEND_DESC1.EncodeSize.
        /// </summary>
        public class ID3D11DEVICE1_CREATEBLENDSTATE1 : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            public bool bpBlendStateDescPtr;
            public D3D11_BLEND_DESC1 pBlendStateDesc;
            public UInt32 ppBlendState;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 length = 0;
                    length += sizeof (UInt64); //C: MarkerUID
                    length += sizeof (UInt64); //C: ThreadID
                    length += sizeof (UInt32); //C: TimeStamp
                    length += sizeof (Byte);//bpBlendStateDescPtr
                    if (bpBlendStateDescPtr)
                        length += D3D11_BLEND_DESC1.EncodeSize; //X: pBlendStateDesc
                    length += sizeof (UInt64); //P: ppBlendState.
                    return length;
                }
            }
        }

        /// <summary>
        /// Two independent optional descriptors, each with its own flag byte. The size is 20 + 1 +
        /// 1 + 8 = 30 with both absent, and each set flag adds that type's static EncodeSize.
        /// </summary>
        public class ID3D11DEVICE1_CREATEBUFFER : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            public bool bpDescPtr;
            public D3D11_BUFFER_DESC pDesc;
            public bool bpInitialDataPtr;
            public D3D11_SUBRESOURCE_DATA pInitialData;
            public UInt32 ppBuffer;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 length = 0;
                    length += sizeof (UInt64); //C: MarkerUID
                    length += sizeof (UInt64); //C: ThreadID
                    length += sizeof (UInt32); //C: TimeStamp
                    length += sizeof (Byte);//bpDescPtr
                    if (bpDescPtr)
                        length += D3D11_BUFFER_DESC.EncodeSize; //X: pDesc
                    length += sizeof (Byte);//bpInitialDataPtr
                    // Only D3D11_SUBRESOURCE_DATA.EncodeSize is added, a fixed amount that never
                    // depends on the values held in pInitialData.
                    if (bpInitialDataPtr)
                        length += D3D11_SUBRESOURCE_DATA.EncodeSize; //X: pInitialData
                    length += sizeof (UInt64); //P: ppBuffer.
                    return length;
                }
            }
        }

        /// <summary>
        /// Fixed at 28 bytes: the 20-byte header plus ppLinkage counted as 8.
        /// </summary>
        public class ID3D11DEVICE1_CREATECLASSLINKAGE : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            public UInt32 ppLinkage;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 length = 0;
                    length += sizeof (UInt64); //C: MarkerUID
                    length += sizeof (UInt64); //C: ThreadID
                    length += sizeof (UInt32); //C: TimeStamp
                    length += sizeof (UInt64); //P: ppLinkage.
                    return length;
                }
            }
        }

        /// <summary>
        /// The fixed part is 20 + 8 + 1 + 8 + 8 = 45 bytes. The bytecode is added only when
        /// bpShaderBytecodePtr is true.
        /// </summary>
        public class ID3D11DEVICE1_CREATECOMPUTESHADER : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            /// <summary>
            /// Counted as an 8-byte value itself and also supplies the bytecode byte count, so it
            /// must be set before EncodeSize is read.
            /// </summary>
            public UInt64 BytecodeLength;
            public bool bpShaderBytecodePtr;
            public byte[] pShaderBytecode;
            public UInt32 pClassLinkage;
            public UInt32 ppComputeShader;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 length = 0;
                    UInt32 count = 0;
                    length += sizeof (UInt64); //C: MarkerUID
                    length += sizeof (UInt64); //C: ThreadID
                    length += sizeof (UInt32); //C: TimeStamp
                    length += sizeof (UInt64); //X: BytecodeLength
                    length += sizeof (Byte);//bpShaderBytecodePtr
                    if (bpShaderBytecodePtr)
                    {
                        // Outside a checked context, the cast to uint keeps only the low 32 bits
                        // of BytecodeLength, and dividing by sizeof(byte) is division by 1.
                        // Example: a length of 1024 adds 1024 bytes, so EncodeSize is 45 + 1024 =
                        // 1069.
                        count = (uint)BytecodeLength/sizeof(byte);
                        length += count * sizeof (byte); //A: pShaderBytecode
                    }
                    length += sizeof (UInt64); //P: pClassLinkage.
                    length += sizeof (UInt64); //P: ppComputeShader.
                    return length;
                }
            }
        }

        /// <summary>
        /// 29 bytes fixed, plus D3D11_COUNTER_DESC.EncodeSize when bpCounterDescPtr is true.
        /// </summary>
        public class ID3D11DEVICE1_CREATECOUNTER : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            public bool bpCounterDescPtr;
            public D3D11_COUNTER_DESC pCounterDesc;
            public UInt32 ppCounter;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 length = 0;
                    length += sizeof (UInt64); //C: MarkerUID
                    length += sizeof (UInt64); //C: ThreadID
                    length += sizeof (UInt32); //C: TimeStamp
                    length += sizeof (Byte);//bpCounterDescPtr
                    if (bpCounterDescPtr)
                        length += D3D11_COUNTER_DESC.EncodeSize; //X: pCounterDesc
                    length += sizeof (UInt64); //P: ppCounter.
                    return length;
                }
            }
        }
        /// <summary>
        /// Fixed at 20 + 4 + 8 = 32 bytes: the header, ContextFlags and ppDeferredContext.
        /// </summary>
        public class ID3D11DEVICE1_CREATEDEFERREDCONTEXT : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            public UInt32 ContextFlags;
            public UInt32 ppDeferredContext;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 length = 0;
                    length += sizeof (UInt64); //C: MarkerUID
                    length += sizeof (UInt64); //C: ThreadID
                    length += sizeof (UInt32); //C: TimeStamp
                    length += sizeof (UInt32); //X: ContextFlags
                    length += sizeof (UInt64); //P: ppDeferredContext.
                    return length;
                }
            }
        }
        /// <summary>
        /// Same fixed 32-byte size as the non-suffixed deferred-context record.
        /// </summary>
        public class ID3D11DEVICE1_CREATEDEFERREDCONTEXT1 : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            public UInt32 ContextFlags;
            public UInt32 ppDeferredContext;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 length = 0;
                    length += sizeof (UInt64); //C: MarkerUID
                    length += sizeof (UInt64); //C: ThreadID
                    length += sizeof (UInt32); //C: TimeStamp
                    length += sizeof (UInt32); //X: ContextFlags
                    length += sizeof (UInt64); //P: ppDeferredContext.
                    return length;
                }
            }
        }
        /// <summary>
        /// 29 bytes fixed, plus the static D3D11_DEPTH_STENCIL_DESC.EncodeSize when the descriptor
        /// flag is set.
        /// </summary>
        public class ID3D11DEVICE1_CREATEDEPTHSTENCILSTATE : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            public bool bpDepthStencilDescPtr;
            public D3D11_DEPTH_STENCIL_DESC pDepthStencilDesc;
            public UInt32 ppDepthStencilState;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 length = 0;
                    length += sizeof (UInt64); //C: MarkerUID
                    length += sizeof (UInt64); //C: ThreadID
                    length += sizeof (UInt32); //C: TimeStamp
                    length += sizeof (Byte);//bpDepthStencilDescPtr
                    if (bpDepthStencilDescPtr)
                        length += D3D11_DEPTH_STENCIL_DESC.EncodeSize; //X: pDepthStencilDesc
                    length += sizeof (UInt64); //P: ppDepthStencilState.
                    return length;
                }
            }
        }
        /// <summary>
        /// Like the depth-stencil-view GetDesc record, it takes the descriptor size from the pDesc
        /// instance, so pDesc must be filled in when bpDescPtr is true. The fixed part is 20 + 8 +
        /// 1 + 8 = 37, with pResource counted at 8 bytes.
        /// </summary>
        public class ID3D11DEVICE1_CREATEDEPTHSTENCILVIEW : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            public UInt32 pResource;
            public bool bpDescPtr;
            public D3D11_DEPTH_STENCIL_VIEW_DESC pDesc;
            public UInt32 ppDepthStencilView;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 length = 0;
                    length += sizeof (UInt64); //C: MarkerUID
                    length += sizeof (UInt64); //C: ThreadID
                    length += sizeof (UInt32); //C: TimeStamp
                    length += sizeof (UInt64); //P: pResource.
                    length += sizeof (Byte);//bpDescPtr
                    if (bpDescPtr)
                    {
                        length += pDesc.EncodeSize; //X: pDesc
                    }
                    length += sizeof (UInt64); //P: ppDepthStencilView.
                    return length;
                }
            }
        }
        /// <summary>
        /// The fixed part is 20 + 4 + 4 + 1 + 4 + GUID.EncodeSize + 1 + 8 = 42 + GUID.EncodeSize.
        /// The feature-level array and the chosen level are added under their own flags.
        /// </summary>
        public class ID3D11DEVICE1_CREATEDEVICECONTEXTSTATE : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            public UInt32 Flags;
            public UInt32 FeatureLevels;
            public bool bpFeatureLevelsPtr;
            public D3D_FEATURE_LEVEL[] pFeatureLevels;
            public UInt32 SDKVersion;
            public GUID EmulatedInterface;
            public bool bpChosenFeatureLevelPtr;
            public D3D_FEATURE_LEVEL pChosenFeatureLevel;
            public UInt32 ppContextState;
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 length = 0;
                    // Holds the number of feature-level entries when bpFeatureLevelsPtr is set;
                    // otherwise it stays 0.
                    UInt32 count = 0;
                    length += sizeof (UInt64); //C: MarkerUID
                    length += sizeof (UInt64); //C: ThreadID
                    length += sizeof (UInt32); //C: TimeStamp
                    length += sizeof (UInt32); //X: Flags
                    length += sizeof (UInt32); //X: FeatureLevels
                    length += sizeof (Byte);//bpFeatureLevelsPtr
                    if (bpFeatureLevelsPtr)
                    {
                        // Multiplying by 4 and dividing by sizeof(UInt32) cancel, so count equals
                        // FeatureLevels and each level adds 4 bytes. The count comes from
                        // FeatureLevels, not pFeatureLevels.Length. Example: 3 levels with both
                        // flags true gives 42 + 12 + 4 = 58 + GUID.EncodeSize.
                        count = (FeatureLevels*4)/sizeof(UInt32);
                        length += count * sizeof (UInt32); //A: pFeatureLevels
                    }
                    length += sizeof (UInt32); //X: SDKVersion
                    // Always counted; unlike the feature-level arguments, it has no presence flag.
                    length += GUID.EncodeSize;    //X: EmulatedInterface
                    length += sizeof (Byte);//bpChosenFeatureLevelPtr
                    if (bpChosenFeatureLevelPtr)
                        length += sizeof (UInt32); //X: pChosenFeatureLevel
                    length += sizeof (UInt64); //P: ppContextState.
                    return length;
                }
            }
        }

        public partial class ID3D11DEVICE1_CREATEDOMAINSHADER:ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            /// <summary>
            /// Matches the field set of ID3D11DEVICE1_CREATECOMPUTESHADER, whose EncodeSize sizes
            /// the bytecode from BytecodeLength under bpShaderBytecodePtr rather than from the
            /// array's Length.
            /// </summary>
            public UInt64 BytecodeLength;
            public bool bpShaderBytecodePtr;
            public byte[] pShaderBytecode;
            /// <summary>
            /// Declared as 32-bit values; the matching pClassLinkage and shader-pointer fields in
            /// the compute-shader record are counted as 8 bytes each.
            /// </summary>
            public UInt32 pClassLinkage;
            public UInt32 ppDomainShader;
        }
    }
}
