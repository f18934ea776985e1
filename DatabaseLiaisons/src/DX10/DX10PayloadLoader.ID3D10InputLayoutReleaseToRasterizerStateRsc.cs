using System;
using System.Windows.Forms;

namespace Database.Liaisons.DX10
{
    public partial class DX10PayloadLoader
    {
        public partial class ID3D10INPUTLAYOUT_RELEASE : ApiLog
        {
            /// <summary>
            /// Each EncodeSize returns the byte count of the record in the trace format, which can
            /// differ from the in-memory field widths: IDs held as UInt32 here are written as 8
            /// bytes.
            /// </summary>
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 Size = 0;
                    Size += 8;//UInt64 ParentId;
                    Size += 8;//UInt64 ObjectId;
                    Size += 4;//UInt32 Return;
                    return Size;
                }
            }
        }
        /// <summary>
        /// Fixed 40-byte record plus GUID.EncodeSize: two 8-byte IDs, 4-byte Return, the GUID, a
        /// 4-byte DataSize and an 8-byte pData. Only the pointer is counted, not the DataSize bytes
        /// it refers to.
        /// </summary>
        public class ID3D10INPUTLAYOUT_SETPRIVATEDATA : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;

            public UInt32 Return;

            public GUID guid;
            public UInt32 DataSize;
            public UInt64 pData;

            /// <summary>
            /// ParentId and ObjectId are UInt32 fields but take 8 bytes each on disk, so the
            /// encoder must widen them; the order of the additions matches the field order in the
            /// record.
            /// </summary>
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 Size = 0;
                    Size += 8;//UInt64 ParentId;
                    Size += 8;//UInt64 ObjectId;

                    Size += 4;//UInt32 Return;

                    Size += GUID.EncodeSize;
                    Size += 4;//DataSize= UInt32 pData; // an Integer Pointer to a ulong

                    Size += 8;//pData= UInt64 pData; // an Integer Pointer to an Array of Bytes   Length in Bytes Stored in DataSize..
                    return Size;
                }
            }
        }
        /// <summary>
        /// Same header as SetPrivateData without DataSize: 28 bytes plus GUID.EncodeSize.
        /// </summary>
        public class ID3D10INPUTLAYOUT_SETPRIVATEDATAINTERFACE : ApiLog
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
                    UInt32 Size = 0;
                    Size += 8;//UInt64 ParentId;
                    Size += 8;//UInt64 ObjectId;

                    Size += 4;//UInt32 Return;

                    Size += GUID.EncodeSize;
                    Size += 8;//UInt64 pData;

                    return Size;
                }
            }
        }
        /// <summary>
        /// Variable-length payload for an input layout: a list of element descriptions followed by
        /// a raw signature blob, each preceded by its 32-bit count.
        /// </summary>
        public class ID3D10InputLayoutData : Data
        {
            public UInt32 NumElem;
            public D3D10_INPUT_ELEMENT_DESC[] Elements;

            public UInt32 InputSignatureSize;
            public Byte[] InputSignature;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 Size = 0;
                    UInt32 iSize = 0;


                    // Layout is element count, the elements, a 4-byte signature length, then the
                    // signature bytes. With NumElem = 3 and a 100-byte signature the total is 4 +
                    // 3*D3D10_INPUT_ELEMENT_DESC.EncodeSize + 4 + 100.
                    Size += 4; // Num ELements UInt32


                    // The count comes from NumElem, not Elements.Length, so the two must agree
                    // when the elements are written or the stored size will not match the bytes.
                    iSize = NumElem;
                    // The product is UInt32 arithmetic in an unchecked context, so an extreme
                    // NumElem wraps instead of throwing.
                    Size += iSize * D3D10_INPUT_ELEMENT_DESC.EncodeSize;
                    // Four bytes for the InputSignatureSize field itself, ahead of the signature
                    // bytes it describes.
                    Size +=  4; 

                    // The signature length is taken from InputSignatureSize, not
                    // InputSignature.Length; an empty or null signature still counts its 4-byte
                    // length field.
                    iSize = InputSignatureSize;

                    Size += iSize;

                    return Size;
                }
            }
        }
        /// <summary>
        /// Resource record of 24 bytes; ParentID and DataID are stored in 32 bits here but written
        /// as 64.
        /// </summary>
        public class ID3D10InputLayoutRsc : Resource
        {
            public UInt64 Pointer;

            public UInt32 ParentID;
            public UInt32 DataID;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 Size = 0;
                    Size += 8;//UInt64 Pointer;
                    Size += 8;//UInt64 ParentID;
                    Size += 8;//UInt64 DataID;
                    return Size;
                }
            }
        }
        /// <summary>
        /// The common three-field record shared by AddRef, Release and similar calls: two 8-byte
        /// IDs and a 4-byte Return, 20 bytes in all.
        /// </summary>
        public class ID3D10MULTITHREAD_ADDREF : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;

            public UInt32 Return;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 Size = 0;
                    Size += 8;//UInt64 ParentId;
                    Size += 8;//UInt64 ObjectId;

                    Size += 4;//UInt32 Return;

                    return Size;
                }
            }
        }
        /// <summary>
        /// Calls with no return value store only the two IDs, 16 bytes.
        /// </summary>
        public class ID3D10MULTITHREAD_ENTER : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 Size = 0;
                    Size += 8;//UInt64 ParentId;
                    Size += 8;//UInt64 ObjectId;

                    return Size;
                }
            }
        }
        public class ID3D10MULTITHREAD_GETMULTITHREADPROTECTED : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;

            public UInt32 Return;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 Size = 0;
                    Size += 8;//UInt64 ParentId;
                    Size += 8;//UInt64 ObjectId;

                    Size += 4;//UInt32 Return;

                    return Size;
                }
            }
        }
        public class ID3D10MULTITHREAD_LEAVE : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 Size = 0;
                    Size += 8;//UInt64 ParentId;
                    Size += 8;//UInt64 ObjectId;

                    return Size;
                }
            }
        }
        /// <summary>
        /// 28 bytes plus GUID.EncodeSize; ppvObject is a UInt32 in memory but written as 8 bytes.
        /// </summary>
        public class ID3D10MULTITHREAD_QUERYINTERFACE : ApiLog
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
                    UInt32 Size = 0;
                    Size += 8;//UInt64 ParentId;
                    Size += 8;//UInt64 ObjectId;

                    Size += 4;//UInt32 Return;

                    Size += GUID.EncodeSize;
                    Size += 8;//UInt64 ppvObject;      in inbts

                    return Size;
                }
            }
        }
        public class ID3D10MULTITHREAD_RELEASE : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;

            public UInt32 Return;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 Size = 0;
                    Size += 8;//UInt64 ParentId;
                    Size += 8;//UInt64 ObjectId;

                    Size += 4;//UInt32 Return;

                    return Size;
                }
            }
        }
        /// <summary>
        /// 24 bytes: the usual 20-byte header plus the flag held as a 4-byte value rather than a
        /// single byte.
        /// </summary>
        public class ID3D10MULTITHREAD_SETMULTITHREADPROTECTED : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;

            public UInt32 Return;

            public UInt32 bMTProtect;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 Size = 0;
                    Size += 8;//UInt64 ParentId;
                    Size += 8;//UInt64 ObjectId;

                    Size += 4;//UInt32 Return;

                    Size += 4;//UInt32 bMTProtect;;//BOOL aren't the right thing for 64-bit...
                    return Size;
                }
            }
        }
        public class ID3D10PIXELSHADER_ADDREF : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;

            public UInt32 Return;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 Size = 0;
                    Size += 8;//UInt64 ParentId;
                    Size += 8;//UInt64 ObjectId;

                    Size += 4;//UInt32 Return;

                    return Size;
                }
            }
        }
        /// <summary>
        /// 24 bytes: two IDs and the device pointer widened from 32 to 64 bits; there is no Return
        /// field.
        /// </summary>
        public class ID3D10PIXELSHADER_GETDEVICE : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;

            public UInt32 ppDevice;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 Size = 0;
                    Size += 8;//UInt64 ParentId;
                    Size += 8;//UInt64 ObjectId;

                    Size += 8;// UInt64 ppDevice;   in/out bits
                    return Size;
                }
            }
        }
        /// <summary>
        /// 36 bytes plus GUID.EncodeSize. Unlike SetPrivateData, both the size pointer and the data
        /// pointer are 8 bytes each.
        /// </summary>
        public class ID3D10PIXELSHADER_GETPRIVATEDATA : ApiLog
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
                    UInt32 Size = 0;
                    Size += 8;//UInt64 ParentId;
                    Size += 8;//UInt64 ObjectId;

                    Size += 4;//UInt32 Return;

                    Size += GUID.EncodeSize;
                    Size += 8;//pDataSize= UInt64 pData; //  an Integer Pointer to a ulong
                    Size += 8;//pData= UInt64 pData; //  an Integer Pointer to an Array of Bytes   Length in Bytes Stored in DataSize.. If = nullptr in PayLoad then Size = log messages = 0
                    return Size;
                }
            }
        }
        public class ID3D10PIXELSHADER_QUERYINTERFACE : ApiLog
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
                    UInt32 Size = 0;
                    Size += 8;//UInt64 ParentId;
                    Size += 8;//UInt64 ObjectId;

                    Size += 4;//UInt32 Return;

                    Size += GUID.EncodeSize;
                    Size += 8;//UInt64 ppvObject;      in inbts

                    return Size;
                }
            }
        }
        public class ID3D10PIXELSHADER_RELEASE : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;

            public UInt32 Return;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 Size = 0;
                    Size += 8;//UInt64 ParentId;
                    Size += 8;//UInt64 ObjectId;

                    Size += 4;//UInt32 Return;

                    return Size;
                }
            }
        }
        public class ID3D10PIXELSHADER_SETPRIVATEDATA : ApiLog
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
                    UInt32 Size = 0;
                    Size += 8;//UInt64 ParentId;
                    Size += 8;//UInt64 ObjectId;

                    Size += 4;//UInt32 Return;

                    Size += GUID.EncodeSize;
                    Size += 4;//DataSize= UInt32 pData; // an Integer Pointer to a ulong

                    Size += 8;//pData= UInt64 pData; // an Integer Pointer to an Array of Bytes   Length in Bytes Stored in DataSize..
                    return Size;
                }
            }
        }
        public class ID3D10PIXELSHADER_SETPRIVATEDATAINTERFACE : ApiLog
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
                    UInt32 Size = 0;
                    Size += 8;//UInt64 ParentId;
                    Size += 8;//UInt64 ObjectId;

                    Size += 4;//UInt32 Return;

                    Size += GUID.EncodeSize;
                    Size += 8;//UInt64 pData;
                    return Size;
                }
            }
        }
        public class ID3D10PREDICATE_ADDREF : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;

            public UInt32 Return;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 Size = 0;
                    Size += 8;//UInt64 ParentId;
                    Size += 8;//UInt64 ObjectId;

                    Size += 4;//UInt32 Return;

                    return Size;
                }
            }
        }
        public class ID3D10PREDICATE_BEGIN : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 Size = 0;
                    Size += 8;//UInt64 ParentId;
                    Size += 8;//UInt64 ObjectId;

                    return Size;
                }
            }
        }
        public class ID3D10PREDICATE_END : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 Size = 0;
                    Size += 8;//UInt64 ParentId;
                    Size += 8;//UInt64 ObjectId;

                    return Size;
                }
            }
        }
        /// <summary>
        /// Variable-length record: 20-byte header, 1-byte flag, optional 4-byte pointer, then
        /// DataSize and GetDataFlags.
        /// </summary>
        public class ID3D10PREDICATE_GETDATA : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;

            public UInt32 Return;

            public Boolean bpDataPtr; // True an address follows the bool, pData has no Data
            public UInt32 pData; // an interOp pointer to an Array of Bytes   Length in Bytes Stored in DataSize.... Only created if !nullptr
            public UInt32 DataSize;
            public UInt32 GetDataFlags;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 Size = 0;
                    Size += 8;//UInt64 ParentId;
                    Size += 8;//UInt64 ObjectId;

                    Size += 4;//UInt32 Return;

                    Size += 1;//Boolean bpDataPtr;
                    // The pointer slot is present only when bpDataPtr is true, so the record is 25
                    // bytes with it and 21 without; a reader must test the flag before reading on,
                    // or every later field shifts by four.
                    if (bpDataPtr)
                        Size += 4;//UInt32 pData;

                    Size += 4;//UInt32 DataSize;
                    Size += 4;//UInt32 GetDataFlags;
                    return Size;
                }
            }
        }
        public class ID3D10PREDICATE_GETDATASIZE : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;

            public UInt32 Return;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 Size = 0;
                    Size += 8;//UInt64 ParentId;
                    Size += 8;//UInt64 ObjectId;

                    Size += 4;//UInt32 Return;

                    return Size;
                }
            }
        }
        /// <summary>
        /// Variable-length record with no Return field; see the flag test below.
        /// </summary>
        public class ID3D10PREDICATE_GETDESC : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;

            public Boolean bpDescPtr;
            public D3D10_QUERY_DESC pDesc;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 Size = 0;
                    Size += 8;//UInt64 ParentId;
                    Size += 8;//UInt64 ObjectId;

                    Size += 1;//Boolean bpDescPtr;
                    // The description block is written only when the flag is set, so this record
                    // is either 17 bytes or 17 plus D3D10_QUERY_DESC.EncodeSize; the flag byte
                    // itself is always written.
                    if (bpDescPtr)
                        Size += D3D10_QUERY_DESC.EncodeSize;//D3D10_QUERY_DESC pDesc;  

                    return Size;
                }
            }
        }
        public class ID3D10PREDICATE_GETDEVICE : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;

            public UInt32 ppDevice;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 Size = 0;
                    Size += 8;//UInt64 ParentId;
                    Size += 8;//UInt64 ObjectId;

                    Size += 8;// UInt64 ppDevice;   in/out bits
                    return Size;
                }
            }
        }
        public class ID3D10PREDICATE_GETPRIVATEDATA : ApiLog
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
                    UInt32 Size = 0;
                    Size += 8;//UInt64 ParentId;
                    Size += 8;//UInt64 ObjectId;

                    Size += 4;//UInt32 Return;

                    Size += GUID.EncodeSize;
                    Size += 8;//pDataSize= UInt64 pData; //  an Integer Pointer to a ulong
                    Size += 8;//pData= UInt64 pData; //  an Integer Pointer to an Array of Bytes   Length in Bytes Stored in DataSize.. If = nullptr in PayLoad then Size = log messages = 0
                    return Size;
                }
            }
        }
        public class ID3D10PREDICATE_QUERYINTERFACE : ApiLog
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
                    UInt32 Size = 0;
                    Size += 8;//UInt64 ParentId;
                    Size += 8;//UInt64 ObjectId;

                    Size += 4;//UInt32 Return;

                    Size += GUID.EncodeSize;
                    Size += 8;//UInt64 ppvObject;      in inbts

                    return Size;
                }
            }
        }
        public class ID3D10PREDICATE_RELEASE : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;

            public UInt32 Return;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 Size = 0;
                    Size += 8;//UInt64 ParentId;
                    Size += 8;//UInt64 ObjectId;

                    Size += 4;//UInt32 Return;

                    return Size;
                }
            }
        }
        public class ID3D10PREDICATE_SETPRIVATEDATA : ApiLog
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
                    UInt32 Size = 0;
                    Size += 8;//UInt64 ParentId;
                    Size += 8;//UInt64 ObjectId;

                    Size += 4;//UInt32 Return;

                    Size += GUID.EncodeSize;
                    Size += 4;//DataSize= UInt32 pData; // an Integer Pointer to a ulong

                    Size += 8;//pData= UInt64 pData; // an Integer Pointer to an Array of Bytes   Length in Bytes Stored in DataSize..
                    return Size;
                }
            }
        }
        public class ID3D10PREDICATE_SETPRIVATEDATAINTERFACE : ApiLog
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
                    UInt32 Size = 0;
                    Size += 8;//UInt64 ParentId;
                    Size += 8;//UInt64 ObjectId;

                    Size += 4;//UInt32 Return;

                    Size += GUID.EncodeSize;
                    Size += 8;//UInt64 pData;
                    return Size;
                }
            }
        }
        /// <summary>
        /// Fixed 48 bytes: Pointer, ParentID, two 4-byte compile values and three IDs. ParentID,
        /// EffectID, StreamOutDataID and DataID are UInt32 fields written as 8 bytes each.
        /// </summary>
        public class ID3D10PixelShaderRsc : Resource
        {
            public UInt64 Pointer;

            public UInt32 ParentID;
            public UInt32 FXCompilationFlags;
            public UInt32 FXModel;
            public UInt32 EffectID;

            public UInt32 StreamOutDataID;
            public UInt32 DataID;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 Size = 0;
                    Size += 8;//UInt64 Pointer;
                    Size += 8;//UInt64 ParentID;
                    Size += 4;//UInt32 FXCompilationFlags;
                    Size += 4;//UInt32 FXModel;
                    Size += 8;//UInt64 EffectID;
                    Size += 8;//UInt64 StreamOutDataID;
                    Size += 8;//UInt64 DataID;
                    return Size;
                }
            }
        }
        /// <summary>
        /// 16 bytes for Pointer and ParentID, then the embedded query description at its own
        /// encoded size.
        /// </summary>
        public class ID3D10PredicateRsc : Resource
        {
            public UInt64 Pointer;

            public UInt32 ParentID;

            public D3D10_QUERY_DESC QueryDesc;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 Size = 0;
                    Size += 8;//UInt64 Pointer;
                    Size += 8;//UInt64 ParentID;
                    Size += D3D10_QUERY_DESC.EncodeSize;
                    return Size;
                }
            }
        }
        public class ID3D10QUERY_ADDREF : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;

            public UInt32 Return;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 Size = 0;
                    Size += 8;//UInt64 ParentId;
                    Size += 8;//UInt64 ObjectId;

                    Size += 4;//UInt32 Return;

                    return Size;
                }
            }
        }
        public class ID3D10QUERY_BEGIN : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 Size = 0;
                    Size += 8;//UInt64 ParentId;
                    Size += 8;//UInt64 ObjectId;

                    return Size;
                }
            }
        }
        public class ID3D10QUERY_END : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 Size = 0;
                    Size += 8;//UInt64 ParentId;
                    Size += 8;//UInt64 ObjectId;

                    return Size;
                }
            }
        }
        public class ID3D10QUERY_GETDATA : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;

            public UInt32 Return;

            public Boolean bpDataPtr; // True an address follows the bool, pData has no Data
            public UInt32 pData; // an interOp pointer to an Array of Bytes   Length in Bytes Stored in DataSize.... Only created if !nullptr
            public UInt32 DataSize;
            public UInt32 GetDataFlags;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 Size = 0;
                    Size += 8;//UInt64 ParentId;
                    Size += 8;//UInt64 ObjectId;

                    Size += 4;//UInt32 Return;

                    Size += 1;//Boolean bpDataPtr;
                    // Same conditional layout as the predicate record: 1-byte flag, then a 4-byte
                    // pointer only when the flag is set, then DataSize and GetDataFlags. Without
                    // the pointer the total is 8+8+4+1+4+4 = 29, with it 33.
                    if (bpDataPtr)
                        Size += 4;//UInt32 pData;

                    Size += 4;//UInt32 DataSize;
                    Size += 4;//UInt32 GetDataFlags;
                    return Size;
                }
            }
        }
        public class ID3D10QUERY_GETDATASIZE : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;

            public UInt32 Return;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 Size = 0;
                    Size += 8;//UInt64 ParentId;
                    Size += 8;//UInt64 ObjectId;

                    Size += 4;//UInt32 Return;

                    return Size;
                }
            }
        }
        public class ID3D10QUERY_GETDESC : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;

            public Boolean bpDescPtr;
            public D3D10_QUERY_DESC pDesc;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 Size = 0;
                    Size += 8;//UInt64 ParentId;
                    Size += 8;//UInt64 ObjectId;

                    Size += 1;//Boolean bpDescPtr;
                    // Conditional like the predicate GetDesc: 17 bytes when bpDescPtr is false,
                    // otherwise 17 plus the query description size.
                    if (bpDescPtr)
                        Size += D3D10_QUERY_DESC.EncodeSize;//D3D10_QUERY_DESC pDesc;  

                    return Size;
                }
            }
        }
        public class ID3D10QUERY_GETDEVICE : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;

            public UInt32 ppDevice;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 Size = 0;
                    Size += 8;//UInt64 ParentId;
                    Size += 8;//UInt64 ObjectId;

                    Size += 8;// UInt64 ppDevice;   in/out bits
                    return Size;
                }
            }
        }
        public class ID3D10QUERY_GETPRIVATEDATA : ApiLog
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
                    UInt32 Size = 0;
                    Size += 8;//UInt64 ParentId;
                    Size += 8;//UInt64 ObjectId;

                    Size += 4;//UInt32 Return;

                    Size += GUID.EncodeSize;
                    Size += 8;//pDataSize= UInt64 pData; //  an Integer Pointer to a ulong
                    Size += 8;//pData= UInt64 pData; //  an Integer Pointer to an Array of Bytes   Length in Bytes Stored in DataSize.. If = nullptr in PayLoad then Size = log messages = 0
                    return Size;
                }
            }
        }
        public class ID3D10QUERY_QUERYINTERFACE : ApiLog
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
                    UInt32 Size = 0;
                    Size += 8;//UInt64 ParentId;
                    Size += 8;//UInt64 ObjectId;

                    Size += 4;//UInt32 Return;

                    Size += GUID.EncodeSize;
                    Size += 8;//UInt64 ppvObject;      in inbts

                    return Size;
                }
            }
        }
        public class ID3D10QUERY_RELEASE : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;

            public UInt32 Return;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 Size = 0;
                    Size += 8;//UInt64 ParentId;
                    Size += 8;//UInt64 ObjectId;

                    Size += 4;//UInt32 Return;

                    return Size;
                }
            }
        }
        public class ID3D10QUERY_SETPRIVATEDATA : ApiLog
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
                    UInt32 Size = 0;
                    Size += 8;//UInt64 ParentId;
                    Size += 8;//UInt64 ObjectId;

                    Size += 4;//UInt32 Return;

                    Size += GUID.EncodeSize;
                    Size += 4;//DataSize= UInt32 pData; // an Integer Pointer to a ulong

                    Size += 8;//pData= UInt64 pData; // an Integer Pointer to an Array of Bytes   Length in Bytes Stored in DataSize..
                    return Size;
                }
            }
        }
        public class ID3D10QUERY_SETPRIVATEDATAINTERFACE : ApiLog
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
                    UInt32 Size = 0;
                    Size += 8;//UInt64 ParentId;
                    Size += 8;//UInt64 ObjectId;

                    Size += 4;//UInt32 Return;

                    Size += GUID.EncodeSize;
                    Size += 8;//UInt64 pData;
                    return Size;
                }
            }
        }
        public class ID3D10RASTERIZERSTATE_ADDREF : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;

            public UInt32 Return;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 Size = 0;
                    Size += 8;//UInt64 ParentId;
                    Size += 8;//UInt64 ObjectId;

                    Size += 4;//UInt32 Return;

                    return Size;
                }
            }
        }
        public class ID3D10RASTERIZERSTATE_GETDESC : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;

            public Boolean bpDescPtr;
            public D3D10_RASTERIZER_DESC pDesc;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 Size = 0;
                    Size += 8;//UInt64 ParentId;
                    Size += 8;//UInt64 ObjectId;

                    Size += 1;//Boolean bpDescPtr;
                    // When bpDescPtr is false only the 17 header and flag bytes are counted; the
                    // rasterizer description follows only when the flag is set.
                    if (bpDescPtr)
                        Size += D3D10_RASTERIZER_DESC.EncodeSize;//D3D10_RASTERIZER_DESC pDesc;  

                    return Size;
                }
            }
        }
        public class ID3D10RASTERIZERSTATE_GETDEVICE : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;

            public UInt32 ppDevice;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 Size = 0;
                    Size += 8;//UInt64 ParentId;
                    Size += 8;//UInt64 ObjectId;

                    Size += 8;// UInt64 ppDevice;   in/out bits
                    return Size;
                }
            }
        }
        public class ID3D10RASTERIZERSTATE_GETPRIVATEDATA : ApiLog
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
                    UInt32 Size = 0;
                    Size += 8;//UInt64 ParentId;
                    Size += 8;//UInt64 ObjectId;

                    Size += 4;//UInt32 Return;

                    Size += GUID.EncodeSize;
                    Size += 8;//pDataSize= UInt64 pData; //  an Integer Pointer to a ulong
                    Size += 8;//pData= UInt64 pData; //  an Integer Pointer to an Array of Bytes   Length in Bytes Stored in DataSize.. If = nullptr in PayLoad then Size = log messages = 0
                    return Size;
                }
            }
        }
        public class ID3D10RASTERIZERSTATE_QUERYINTERFACE : ApiLog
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
                    UInt32 Size = 0;
                    Size += 8;//UInt64 ParentId;
                    Size += 8;//UInt64 ObjectId;

                    Size += 4;//UInt32 Return;

                    Size += GUID.EncodeSize;
                    Size += 8;//UInt64 ppvObject;      in inbts

                    return Size;
                }
            }
        }
        public class ID3D10RASTERIZERSTATE_RELEASE : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;

            public UInt32 Return;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 Size = 0;
                    Size += 8;//UInt64 ParentId;
                    Size += 8;//UInt64 ObjectId;

                    Size += 4;//UInt32 Return;

                    return Size;
                }
            }
        }
        public class ID3D10RASTERIZERSTATE_SETPRIVATEDATA : ApiLog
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
                    UInt32 Size = 0;
                    Size += 8;//UInt64 ParentId;
                    Size += 8;//UInt64 ObjectId;

                    Size += 4;//UInt32 Return;

                    Size += GUID.EncodeSize;
                    Size += 4;//DataSize= UInt32 pData; // an Integer Pointer to a ulong

                    Size += 8;//pData= UInt64 pData; // an Integer Pointer to an Array of Bytes   Length in Bytes Stored in DataSize..
                    return Size;
                }
            }
        }
        public class ID3D10RASTERIZERSTATE_SETPRIVATEDATAINTERFACE : ApiLog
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
                    UInt32 Size = 0;
                    Size += 8;//UInt64 ParentId;
                    Size += 8;//UInt64 ObjectId;

                    Size += 4;//UInt32 Return;

                    Size += GUID.EncodeSize;
                    Size += 8;//UInt64 pData;

                    return Size;
                }
            }
        }
        public class ID3D10RENDERTARGETVIEW_ADDREF : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;

            public UInt32 Return;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 Size = 0;
                    Size += 8;//UInt64 ParentId;
                    Size += 8;//UInt64 ObjectId;

                    Size += 4;//UInt32 Return;

                    return Size;
                }
            }
        }
        /// <summary>
        /// Variable-length record: 17 bytes, plus the render target view description when bpDescPtr
        /// is set.
        /// </summary>
        public class ID3D10RENDERTARGETVIEW_GETDESC : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;

            public Boolean bpDescPtr;
            public D3D10_RENDER_TARGET_VIEW_DESC pDesc;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 Size = 0;
                    Size += 8;//UInt64 ParentId;
                    Size += 8;//UInt64 ObjectId;

                    Size += 1;//Boolean bpDescPtr;
                    // The description size here is read from an instance rather than a static
                    // member, so a fresh default object is built just to ask its size; the size
                    // therefore must not depend on the pDesc field's contents.
                    if (bpDescPtr)
                    {
                        D3D10_RENDER_TARGET_VIEW_DESC Desc = new D3D10_RENDER_TARGET_VIEW_DESC();
                        Size += Desc.EncodeSize;//D3D10_RENDER_TARGET_VIEW_DESC pDesc;  
                    }

                    return Size;
                }
            }
        }
        public class ID3D10RENDERTARGETVIEW_GETDEVICE : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;

            public UInt32 ppDevice;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 Size = 0;
                    Size += 8;//UInt64 ParentId;
                    Size += 8;//UInt64 ObjectId;

                    Size += 8;// UInt64 ppDevice;   in/out bits
                    return Size;
                }
            }
        }
        public class ID3D10RENDERTARGETVIEW_GETPRIVATEDATA : ApiLog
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
                    UInt32 Size = 0;
                    Size += 8;//UInt64 ParentId;
                    Size += 8;//UInt64 ObjectId;

                    Size += 4;//UInt32 Return;

                    Size += GUID.EncodeSize;
                    Size += 8;//pDataSize= UInt64 pData; //  an Integer Pointer to a ulong
                    Size += 8;//pData= UInt64 pData; //  an Integer Pointer to an Array of Bytes   Length in Bytes Stored in DataSize.. If = nullptr in PayLoad then Size = log messages = 0
                    return Size;
                }
            }
        }
        /// <summary>
        /// 24 bytes: two IDs and the resource pointer widened to 8 bytes; no Return is recorded.
        /// </summary>
        public class ID3D10RENDERTARGETVIEW_GETRESOURCE : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;

            public UInt32 ppResource;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 Size = 0;
                    Size += 8;//UInt64 ParentId;
                    Size += 8;//UInt64 ObjectId;

                    Size += 8;//ppResource;Pointer to outbut resource     in/out bits
                    return Size;
                }
            }
        }
        public class ID3D10RENDERTARGETVIEW_QUERYINTERFACE : ApiLog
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
                    UInt32 Size = 0;
                    Size += 8;//UInt64 ParentId;
                    Size += 8;//UInt64 ObjectId;

                    Size += 4;//UInt32 Return;

                    Size += GUID.EncodeSize;
                    Size += 8;//UInt64 ppvObject;      in inbts

                    return Size;
                }
            }
        }
        public class ID3D10RENDERTARGETVIEW_RELEASE : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;

            public UInt32 Return;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 Size = 0;
                    Size += 8;//UInt64 ParentId;
                    Size += 8;//UInt64 ObjectId;

                    Size += 4;//UInt32 Return;

                    return Size;
                }
            }
        }
        public class ID3D10RENDERTARGETVIEW_SETPRIVATEDATA : ApiLog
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
                    UInt32 Size = 0;
                    Size += 8;//UInt64 ParentId;
                    Size += 8;//UInt64 ObjectId;

                    Size += 4;//UInt32 Return;

                    Size += GUID.EncodeSize;
                    Size += 4;//DataSize= UInt32 pData; // an Integer Pointer to a ulong

                    Size += 8;//pData= UInt64 pData; // an Integer Pointer to an Array of Bytes   Length in Bytes Stored in DataSize..
                    return Size;
                }
            }
        }
        public class ID3D10RENDERTARGETVIEW_SETPRIVATEDATAINTERFACE : ApiLog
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
                    UInt32 Size = 0;
                    Size += 8;//UInt64 ParentId;
                    Size += 8;//UInt64 ObjectId;

                    Size += 4;//UInt32 Return;

                    Size += GUID.EncodeSize;
                    Size += 8;//UInt64 pData;

                    return Size;
                }
            }
        }
        public partial class ID3D10RasterizerStateRsc : Resource
        {
            public UInt64 Pointer;
            public UInt32 ParentID;
            public D3D10_RASTERIZER_DESC ResDesc;
        }
    }
}
