/*
 * Computes the encoded byte size of one record type for each of a series of DXGI-named calls on
 * outputs, resources, surfaces and swap chains. Each record is a nested ApiLog subclass whose
 * public fields hold the call's values, and whose read-only EncodeSize property adds up a byte
 * count from them. Every sum starts with the same 16-byte prefix of two ints and a long. Most
 * records then add four more bytes and one term per further value, in the order the fields are
 * declared. An optional value adds a one-byte flag that is always counted, and adds its payload
 * only when the matching flag field is true, so the size depends on the record's current flag
 * values.
 */
namespace Database.Liaisons.DXGI
{
    using System;

    public partial class DXGIPayloadLoader
    {
        public partial class IDXGIOUTPUT_GETGAMMACONTROLCAPABILITIES : ApiLog
        {
            /// <summary>
            /// Adds 21 bytes when bpGammaCapsPtr is false: 8 for two ints, 8 for a long, 4 more,
            /// and 1 for the flag. When the flag is true,
            /// DXGI_GAMMA_CONTROL_CAPABILITIES.EncodeSize is added on top of those 21.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    // A running total in bytes. The sums in this file stay far below the range of
                    // uint, so the additions cannot overflow.
                    uint encodesize = 0;

                    // This is the prefix shared by every EncodeSize in the file: two four-byte
                    // ints, then the eight-byte long on the next line, 16 bytes in all.
                    encodesize += sizeof(int)*2;
                    encodesize += sizeof(long);
                    // Every EncodeSize here except IDXGIOUTPUT_RELEASEOWNERSHIP adds these four
                    // bytes right after the prefix. Each class here that declares a Return field
                    // includes them.
                    encodesize += sizeof(int);
                    // The flag byte is counted whatever its value, because sizeof(bool) is 1 in
                    // C#. Only the payload that follows depends on the flag.
                    encodesize += sizeof(bool);

                    // The structure's size is read from its type, not from the field's contents.
                    // The value in the structure never changes the total; only the flag decides
                    // whether the structure's size is added at all.
                    if (bpGammaCapsPtr != false) {
                        encodesize += DXGI_GAMMA_CONTROL_CAPABILITIES.EncodeSize;
                    }

                    return encodesize;
                }
            }
        }

        /// <summary>
        /// This record has no optional parts, so its size is fixed. It is the 20-byte start (prefix
        /// plus four bytes), GUID.EncodeSize for riid, and 8 for ppParent: 28 plus GUID.EncodeSize.
        /// </summary>
        public class IDXGIOUTPUT_GETPARENT : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public GUID riid;
            /// <summary>
            /// ppParent is reserved eight bytes in EncodeSize.
            /// </summary>
            public uint ppParent;
            public uint EncodeSize
            {
                get
                {
                    // Terms are added in the same order as the fields above: the prefix, Return,
                    // riid, then ppParent. Addition does not depend on order, but keeping the
                    // order makes each term easy to match to its field.
                    uint encodesize = 0;

                    encodesize += sizeof(int)*2;
                    encodesize += sizeof(long);
                    encodesize += sizeof(int);
                    // GUID.EncodeSize is read through the type, so the value of riid never changes
                    // the total.
                    encodesize += GUID.EncodeSize;
                    encodesize += sizeof(long);

                    return encodesize;
                }
            }
        }

        /// <summary>
        /// Two independent optional parts give three distinct sizes. The size is 22 plus
        /// GUID.EncodeSize with neither flag set, 26 with either one set, and 30 with both set.
        /// </summary>
        public class IDXGIOUTPUT_GETPRIVATEDATA : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public GUID Name;
            /// <summary>
            /// When this flag is true, pDataSize adds four bytes to EncodeSize. When it is false,
            /// pDataSize is left out of the count, although the field still holds whatever value it
            /// was given.
            /// </summary>
            public bool bpDataSizePtr;
            public uint pDataSize;
            /// <summary>
            /// This flag decides whether pData's four bytes are counted. It is checked
            /// independently of bpDataSizePtr.
            /// </summary>
            public bool bpDataPtr;
            public uint pData;
            public uint EncodeSize
            {
                get
                {
                    uint encodesize = 0;

                    encodesize += sizeof(int)*2;
                    encodesize += sizeof(long);
                    encodesize += sizeof(int);
                    encodesize += GUID.EncodeSize;
                    // This is the flag byte for pDataSize. It is counted even when that flag is
                    // false.
                    encodesize += sizeof(bool);

                    if (bpDataSizePtr != false) {
                        encodesize += sizeof(int);
                    }

                    // This second flag byte is for pData. It follows the optional pDataSize term,
                    // and both flag bytes are always present whichever payloads are counted.
                    encodesize += sizeof(bool);

                    if (bpDataPtr != false) {
                        encodesize += sizeof(int);
                    }

                    return encodesize;
                }
            }
        }

        /// <summary>
        /// The layout is the same as IDXGIOUTPUT_GETPARENT: 28 bytes plus GUID.EncodeSize, with
        /// ppvObject taking the final eight.
        /// </summary>
        public class IDXGIOUTPUT_QUERYINTERFACE : ApiLog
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
                    uint encodesize = 0;

                    encodesize += sizeof(int)*2;
                    encodesize += sizeof(long);
                    encodesize += sizeof(int);
                    encodesize += GUID.EncodeSize;
                    encodesize += sizeof(long);

                    return encodesize;
                }
            }
        }

        /// <summary>
        /// The record holds only the prefix and the four bytes after it, so its size is a constant
        /// 20.
        /// </summary>
        public class IDXGIOUTPUT_RELEASE : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public uint EncodeSize
            {
                get
                {
                    uint encodesize = 0;

                    encodesize += sizeof(int)*2;
                    encodesize += sizeof(long);
                    encodesize += sizeof(int);

                    return encodesize;
                }
            }
        }

        /// <summary>
        /// This is the only EncodeSize in the file that stops at the 16-byte prefix. It declares no
        /// Return field and adds no further terms, so its size is a constant 16.
        /// </summary>
        public class IDXGIOUTPUT_RELEASEOWNERSHIP : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint EncodeSize
            {
                get
                {
                    uint encodesize = 0;

                    encodesize += sizeof(int)*2;
                    encodesize += sizeof(long);

                    return encodesize;
                }
            }
        }

        /// <summary>
        /// The size is a fixed 28 bytes: the 20-byte start plus eight for pScanoutSurface, which
        /// has no flag.
        /// </summary>
        public class IDXGIOUTPUT_SETDISPLAYSURFACE : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public uint pScanoutSurface;
            public uint EncodeSize
            {
                get
                {
                    uint encodesize = 0;

                    encodesize += sizeof(int)*2;
                    encodesize += sizeof(long);
                    encodesize += sizeof(int);
                    encodesize += sizeof(long);

                    return encodesize;
                }
            }
        }

        /// <summary>
        /// The arithmetic matches the gamma capabilities record. The size is 21 bytes when
        /// bpArrayPtr is false, and 21 plus DXGI_GAMMA_CONTROL.EncodeSize when it is true.
        /// </summary>
        public class IDXGIOUTPUT_SETGAMMACONTROL : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            /// <summary>
            /// This flag decides whether pArray's encoded size is included. The pArray field exists
            /// in the record either way; clearing this flag only drops it from the count.
            /// </summary>
            public bool bpArrayPtr;
            public DXGI_GAMMA_CONTROL pArray;
            public uint EncodeSize
            {
                get
                {
                    uint encodesize = 0;

                    encodesize += sizeof(int)*2;
                    encodesize += sizeof(long);
                    encodesize += sizeof(int);
                    // The flag byte is counted before the optional structure. That is why the
                    // false case is 21 bytes rather than 20.
                    encodesize += sizeof(bool);

                    if (bpArrayPtr != false) {
                        encodesize += DXGI_GAMMA_CONTROL.EncodeSize;
                    }

                    return encodesize;
                }
            }
        }

        /// <summary>
        /// DataSize always adds four bytes, while pData adds four only when bpDataPtr is true. The
        /// size is 25 plus GUID.EncodeSize with the flag false, and 29 plus GUID.EncodeSize with it
        /// true.
        /// </summary>
        public class IDXGIOUTPUT_SETPRIVATEDATA : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public GUID Name;
            /// <summary>
            /// DataSize is sized without regard to bpDataPtr. A record with a nonzero DataSize and
            /// the flag false still gets the 25-plus-GUID size.
            /// </summary>
            public uint DataSize;
            public bool bpDataPtr;
            public uint pData;
            public uint EncodeSize
            {
                get
                {
                    uint encodesize = 0;

                    encodesize += sizeof(int)*2;
                    encodesize += sizeof(long);
                    encodesize += sizeof(int);
                    encodesize += GUID.EncodeSize;
                    // These four bytes are for DataSize and are counted unconditionally, ahead of
                    // the flag byte on the next line.
                    encodesize += sizeof(int);
                    encodesize += sizeof(bool);

                    if (bpDataPtr != false) {
                        encodesize += sizeof(int);
                    }

                    return encodesize;
                }
            }
        }

        /// <summary>
        /// The size is fixed at 28 plus GUID.EncodeSize. pUnknown has no flag and always takes
        /// eight bytes, so a zero pUnknown is sized the same as any other value.
        /// </summary>
        public class IDXGIOUTPUT_SETPRIVATEDATAINTERFACE : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public GUID Name;
            public uint pUnknown;
            public uint EncodeSize
            {
                get
                {
                    uint encodesize = 0;

                    encodesize += sizeof(int)*2;
                    encodesize += sizeof(long);
                    encodesize += sizeof(int);
                    encodesize += GUID.EncodeSize;
                    encodesize += sizeof(long);

                    return encodesize;
                }
            }
        }

        /// <summary>
        /// The size is a fixed 32 bytes: the 20-byte start, eight for pDevice and four for
        /// Exclusive. Neither of those has a flag.
        /// </summary>
        public class IDXGIOUTPUT_TAKEOWNERSHIP : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public uint pDevice;
            public uint Exclusive;
            public uint EncodeSize
            {
                get
                {
                    uint encodesize = 0;

                    encodesize += sizeof(int)*2;
                    encodesize += sizeof(long);
                    encodesize += sizeof(int);
                    encodesize += sizeof(long);
                    encodesize += sizeof(int);

                    return encodesize;
                }
            }
        }

        /// <summary>
        /// The record carries nothing beyond the four bytes after the prefix, so its size is a
        /// constant 20, like the Release and AddRef records.
        /// </summary>
        public class IDXGIOUTPUT_WAITFORVBLANK : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public uint EncodeSize
            {
                get
                {
                    uint encodesize = 0;

                    encodesize += sizeof(int)*2;
                    encodesize += sizeof(long);
                    encodesize += sizeof(int);

                    return encodesize;
                }
            }
        }

        /// <summary>
        /// The size is a constant 20 bytes, using the same arithmetic as IDXGIOUTPUT_WAITFORVBLANK.
        /// </summary>
        public class IDXGIRESOURCE_ADDREF : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public uint EncodeSize
            {
                get
                {
                    uint encodesize = 0;

                    encodesize += sizeof(int)*2;
                    encodesize += sizeof(long);
                    encodesize += sizeof(int);

                    return encodesize;
                }
            }
        }

        /// <summary>
        /// The size is fixed at 28 plus GUID.EncodeSize, with ppDevice in the last eight bytes.
        /// </summary>
        public class IDXGIRESOURCE_GETDEVICE : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public GUID riid;
            public uint ppDevice;
            public uint EncodeSize
            {
                get
                {
                    uint encodesize = 0;

                    encodesize += sizeof(int)*2;
                    encodesize += sizeof(long);
                    encodesize += sizeof(int);
                    encodesize += GUID.EncodeSize;
                    encodesize += sizeof(long);

                    return encodesize;
                }
            }
        }

        /// <summary>
        /// The size is 21 bytes when bpEvictionPriorityPtr is false and 25 when it is true, because
        /// pEvictionPriority is counted as four bytes.
        /// </summary>
        public class IDXGIRESOURCE_GETEVICTIONPRIORITY : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            /// <summary>
            /// When this flag is false, pEvictionPriority is left out of the size regardless of its
            /// value.
            /// </summary>
            public bool bpEvictionPriorityPtr;
            public uint pEvictionPriority;
            public uint EncodeSize
            {
                get
                {
                    uint encodesize = 0;

                    encodesize += sizeof(int)*2;
                    encodesize += sizeof(long);
                    encodesize += sizeof(int);
                    encodesize += sizeof(bool);

                    if (bpEvictionPriorityPtr != false) {
                        encodesize += sizeof(int);
                    }

                    return encodesize;
                }
            }
        }

        /// <summary>
        /// The layout is identical to IDXGIOUTPUT_GETPARENT. The two sizes come from separate
        /// copies of the same sum, so they agree only while both copies are edited together.
        /// </summary>
        public class IDXGIRESOURCE_GETPARENT : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public GUID riid;
            public uint ppParent;
            public uint EncodeSize
            {
                get
                {
                    uint encodesize = 0;

                    encodesize += sizeof(int)*2;
                    encodesize += sizeof(long);
                    encodesize += sizeof(int);
                    encodesize += GUID.EncodeSize;
                    encodesize += sizeof(long);

                    return encodesize;
                }
            }
        }

        /// <summary>
        /// The two-flag arithmetic matches IDXGIOUTPUT_GETPRIVATEDATA. For example, bpDataSizePtr
        /// true and bpDataPtr false gives 20 + 1 + 4 + 1 = 26, plus GUID.EncodeSize.
        /// </summary>
        public class IDXGIRESOURCE_GETPRIVATEDATA : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public GUID Name;
            public bool bpDataSizePtr;
            public uint pDataSize;
            public bool bpDataPtr;
            public uint pData;
            public uint EncodeSize
            {
                get
                {
                    uint encodesize = 0;

                    encodesize += sizeof(int)*2;
                    encodesize += sizeof(long);
                    encodesize += sizeof(int);
                    encodesize += GUID.EncodeSize;
                    encodesize += sizeof(bool);

                    if (bpDataSizePtr != false) {
                        encodesize += sizeof(int);
                    }

                    encodesize += sizeof(bool);

                    if (bpDataPtr != false) {
                        encodesize += sizeof(int);
                    }

                    return encodesize;
                }
            }
        }

        /// <summary>
        /// The handle payload is counted as eight bytes, so the size is 21 without it and 29 with
        /// it.
        /// </summary>
        public class IDXGIRESOURCE_GETSHAREDHANDLE : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public bool bpSharedHandlePtr;
            /// <summary>
            /// This is a ulong, and its term in EncodeSize is sizeof(long). It is one of only two
            /// optional payloads in this file sized at eight bytes; the other is the hwnd record's.
            /// </summary>
            public ulong pSharedHandle;
            public uint EncodeSize
            {
                get
                {
                    uint encodesize = 0;

                    encodesize += sizeof(int)*2;
                    encodesize += sizeof(long);
                    encodesize += sizeof(int);
                    encodesize += sizeof(bool);

                    if (bpSharedHandlePtr != false) {
                        // This term is added only under the flag. A cleared bpSharedHandlePtr
                        // drops these eight bytes even when pSharedHandle is nonzero.
                        encodesize += sizeof(long);
                    }

                    return encodesize;
                }
            }
        }

        /// <summary>
        /// The size is 21 or 25 bytes depending on bpUsagePtr, with pUsage counted as four bytes.
        /// </summary>
        public class IDXGIRESOURCE_GETUSAGE : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public bool bpUsagePtr;
            public uint pUsage;
            public uint EncodeSize
            {
                get
                {
                    uint encodesize = 0;

                    encodesize += sizeof(int)*2;
                    encodesize += sizeof(long);
                    encodesize += sizeof(int);
                    encodesize += sizeof(bool);

                    if (bpUsagePtr != false) {
                        encodesize += sizeof(int);
                    }

                    return encodesize;
                }
            }
        }

        /// <summary>
        /// The size is fixed at 28 plus GUID.EncodeSize, the same as the other QueryInterface
        /// records.
        /// </summary>
        public class IDXGIRESOURCE_QUERYINTERFACE : ApiLog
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
                    uint encodesize = 0;

                    encodesize += sizeof(int)*2;
                    encodesize += sizeof(long);
                    encodesize += sizeof(int);
                    encodesize += GUID.EncodeSize;
                    encodesize += sizeof(long);

                    return encodesize;
                }
            }
        }

        /// <summary>
        /// The size is a constant 20 bytes.
        /// </summary>
        public class IDXGIRESOURCE_RELEASE : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public uint EncodeSize
            {
                get
                {
                    uint encodesize = 0;

                    encodesize += sizeof(int)*2;
                    encodesize += sizeof(long);
                    encodesize += sizeof(int);

                    return encodesize;
                }
            }
        }

        /// <summary>
        /// EvictionPriority has no companion flag, so it is always counted, and the size is a
        /// constant 24: 8 + 8 + 4 + 4.
        /// </summary>
        public class IDXGIRESOURCE_SETEVICTIONPRIORITY : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public uint EvictionPriority;
            public uint EncodeSize
            {
                get
                {
                    uint encodesize = 0;

                    encodesize += sizeof(int)*2;
                    encodesize += sizeof(long);
                    encodesize += sizeof(int);
                    encodesize += sizeof(int);

                    return encodesize;
                }
            }
        }

        /// <summary>
        /// The arithmetic matches the output version: 25 plus GUID.EncodeSize when bpDataPtr is
        /// false, and 29 plus GUID.EncodeSize when it is true.
        /// </summary>
        public class IDXGIRESOURCE_SETPRIVATEDATA : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public GUID Name;
            public uint DataSize;
            public bool bpDataPtr;
            public uint pData;
            public uint EncodeSize
            {
                get
                {
                    uint encodesize = 0;

                    encodesize += sizeof(int)*2;
                    encodesize += sizeof(long);
                    encodesize += sizeof(int);
                    encodesize += GUID.EncodeSize;
                    encodesize += sizeof(int);
                    encodesize += sizeof(bool);

                    if (bpDataPtr != false) {
                        encodesize += sizeof(int);
                    }

                    return encodesize;
                }
            }
        }

        /// <summary>
        /// The size is fixed at 28 plus GUID.EncodeSize, with pUnknown always taking eight bytes.
        /// </summary>
        public class IDXGIRESOURCE_SETPRIVATEDATAINTERFACE : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public GUID Name;
            public uint pUnknown;
            public uint EncodeSize
            {
                get
                {
                    uint encodesize = 0;

                    encodesize += sizeof(int)*2;
                    encodesize += sizeof(long);
                    encodesize += sizeof(int);
                    encodesize += GUID.EncodeSize;
                    encodesize += sizeof(long);

                    return encodesize;
                }
            }
        }

        /// <summary>
        /// The size is a constant 20 bytes.
        /// </summary>
        public class IDXGISURFACE_ADDREF : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public uint EncodeSize
            {
                get
                {
                    uint encodesize = 0;

                    encodesize += sizeof(int)*2;
                    encodesize += sizeof(long);
                    encodesize += sizeof(int);

                    return encodesize;
                }
            }
        }

        /// <summary>
        /// The size is 21 bytes without the description, and 21 plus DXGI_SURFACE_DESC.EncodeSize
        /// with it, as chosen by bpDescPtr.
        /// </summary>
        public class IDXGISURFACE_GETDESC : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public bool bpDescPtr;
            public DXGI_SURFACE_DESC pDesc;
            public uint EncodeSize
            {
                get
                {
                    uint encodesize = 0;

                    encodesize += sizeof(int)*2;
                    encodesize += sizeof(long);
                    encodesize += sizeof(int);
                    encodesize += sizeof(bool);

                    if (bpDescPtr != false) {
                        encodesize += DXGI_SURFACE_DESC.EncodeSize;
                    }

                    return encodesize;
                }
            }
        }

        /// <summary>
        /// The size is fixed at 28 plus GUID.EncodeSize.
        /// </summary>
        public class IDXGISURFACE_GETDEVICE : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public GUID riid;
            public uint ppDevice;
            public uint EncodeSize
            {
                get
                {
                    uint encodesize = 0;

                    encodesize += sizeof(int)*2;
                    encodesize += sizeof(long);
                    encodesize += sizeof(int);
                    encodesize += GUID.EncodeSize;
                    encodesize += sizeof(long);

                    return encodesize;
                }
            }
        }

        /// <summary>
        /// The size is fixed at 28 plus GUID.EncodeSize, the same as the other GetParent records.
        /// </summary>
        public class IDXGISURFACE_GETPARENT : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public GUID riid;
            public uint ppParent;
            public uint EncodeSize
            {
                get
                {
                    uint encodesize = 0;

                    encodesize += sizeof(int)*2;
                    encodesize += sizeof(long);
                    encodesize += sizeof(int);
                    encodesize += GUID.EncodeSize;
                    encodesize += sizeof(long);

                    return encodesize;
                }
            }
        }

        /// <summary>
        /// The two-flag arithmetic gives 22, 26 or 30 bytes, plus GUID.EncodeSize. For example,
        /// with both flags set: 20 + 1 + 4 + 1 + 4 = 30.
        /// </summary>
        public class IDXGISURFACE_GETPRIVATEDATA : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public GUID Name;
            public bool bpDataSizePtr;
            public uint pDataSize;
            public bool bpDataPtr;
            public uint pData;
            public uint EncodeSize
            {
                get
                {
                    uint encodesize = 0;

                    encodesize += sizeof(int)*2;
                    encodesize += sizeof(long);
                    encodesize += sizeof(int);
                    encodesize += GUID.EncodeSize;
                    encodesize += sizeof(bool);

                    if (bpDataSizePtr != false) {
                        encodesize += sizeof(int);
                    }

                    encodesize += sizeof(bool);

                    if (bpDataPtr != false) {
                        encodesize += sizeof(int);
                    }

                    return encodesize;
                }
            }
        }

        /// <summary>
        /// This is the only record here where a fixed term follows an optional structure. The size
        /// is 25 bytes without the rectangle and 25 plus DXGI_MAPPED_RECT.EncodeSize with it.
        /// </summary>
        public class IDXGISURFACE_MAP : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            /// <summary>
            /// This flag decides only whether pLockedRect's size is counted. MapFlags after it is
            /// sized either way.
            /// </summary>
            public bool bpLockedRectPtr;
            public DXGI_MAPPED_RECT pLockedRect;
            public uint MapFlags;
            public uint EncodeSize
            {
                get
                {
                    uint encodesize = 0;

                    encodesize += sizeof(int)*2;
                    encodesize += sizeof(long);
                    encodesize += sizeof(int);
                    encodesize += sizeof(bool);

                    if (bpLockedRectPtr != false) {
                        encodesize += DXGI_MAPPED_RECT.EncodeSize;
                    }

                    // These four bytes are for MapFlags and are counted unconditionally, after the
                    // optional rectangle. That is why the no-rectangle case is 25 bytes, not 21.
                    encodesize += sizeof(int);

                    return encodesize;
                }
            }
        }

        /// <summary>
        /// The size is fixed at 28 plus GUID.EncodeSize, with ppvObject in the last eight bytes.
        /// </summary>
        public class IDXGISURFACE_QUERYINTERFACE : ApiLog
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
                    uint encodesize = 0;

                    encodesize += sizeof(int)*2;
                    encodesize += sizeof(long);
                    encodesize += sizeof(int);
                    encodesize += GUID.EncodeSize;
                    encodesize += sizeof(long);

                    return encodesize;
                }
            }
        }

        /// <summary>
        /// The size is a constant 20 bytes.
        /// </summary>
        public class IDXGISURFACE_RELEASE : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public uint EncodeSize
            {
                get
                {
                    uint encodesize = 0;

                    encodesize += sizeof(int)*2;
                    encodesize += sizeof(long);
                    encodesize += sizeof(int);

                    return encodesize;
                }
            }
        }

        /// <summary>
        /// The size is 25 or 29 bytes, plus GUID.EncodeSize, depending on bpDataPtr. DataSize is
        /// always counted.
        /// </summary>
        public class IDXGISURFACE_SETPRIVATEDATA : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public GUID Name;
            public uint DataSize;
            public bool bpDataPtr;
            public uint pData;
            public uint EncodeSize
            {
                get
                {
                    uint encodesize = 0;

                    encodesize += sizeof(int)*2;
                    encodesize += sizeof(long);
                    encodesize += sizeof(int);
                    encodesize += GUID.EncodeSize;
                    encodesize += sizeof(int);
                    encodesize += sizeof(bool);

                    if (bpDataPtr != false) {
                        encodesize += sizeof(int);
                    }

                    return encodesize;
                }
            }
        }

        /// <summary>
        /// The size is fixed at 28 plus GUID.EncodeSize.
        /// </summary>
        public class IDXGISURFACE_SETPRIVATEDATAINTERFACE : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public GUID Name;
            public uint pUnknown;
            public uint EncodeSize
            {
                get
                {
                    uint encodesize = 0;

                    encodesize += sizeof(int)*2;
                    encodesize += sizeof(long);
                    encodesize += sizeof(int);
                    encodesize += GUID.EncodeSize;
                    encodesize += sizeof(long);

                    return encodesize;
                }
            }
        }

        /// <summary>
        /// The size is a constant 20 bytes; the record has no fields beyond the prefix and Return.
        /// </summary>
        public class IDXGISURFACE_UNMAP : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public uint EncodeSize
            {
                get
                {
                    uint encodesize = 0;

                    encodesize += sizeof(int)*2;
                    encodesize += sizeof(long);
                    encodesize += sizeof(int);

                    return encodesize;
                }
            }
        }

        /// <summary>
        /// The size is a constant 20 bytes.
        /// </summary>
        public class IDXGISWAPCHAIN1_ADDREF : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public uint EncodeSize
            {
                get
                {
                    uint encodesize = 0;

                    encodesize += sizeof(int)*2;
                    encodesize += sizeof(long);
                    encodesize += sizeof(int);

                    return encodesize;
                }
            }
        }

        /// <summary>
        /// pColor has no flag, so D3DCOLORVALUE.EncodeSize is always included. The total is 20 plus
        /// that size.
        /// </summary>
        public class IDXGISWAPCHAIN1_GETBACKGROUNDCOLOR : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public D3DCOLORVALUE pColor;
            public uint EncodeSize
            {
                get
                {
                    uint encodesize = 0;

                    encodesize += sizeof(int)*2;
                    encodesize += sizeof(long);
                    encodesize += sizeof(int);
                    encodesize += D3DCOLORVALUE.EncodeSize;

                    return encodesize;
                }
            }
        }

        /// <summary>
        /// Buffer adds four bytes before riid. The total is therefore 32 plus GUID.EncodeSize, four
        /// more than the other GUID-and-pointer records.
        /// </summary>
        public class IDXGISWAPCHAIN1_GETBUFFER : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public uint Buffer;
            public GUID riid;
            public uint ppSurface;
            public uint EncodeSize
            {
                get
                {
                    uint encodesize = 0;

                    encodesize += sizeof(int)*2;
                    encodesize += sizeof(long);
                    encodesize += sizeof(int);
                    // These four bytes are for Buffer. They come between Return and riid, matching
                    // the field order.
                    encodesize += sizeof(int);
                    encodesize += GUID.EncodeSize;
                    encodesize += sizeof(long);

                    return encodesize;
                }
            }
        }

        /// <summary>
        /// The size is fixed at 28 bytes, with ppOutput always taking eight.
        /// </summary>
        public class IDXGISWAPCHAIN1_GETCONTAININGOUTPUT : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public uint ppOutput;
            public uint EncodeSize
            {
                get
                {
                    uint encodesize = 0;

                    encodesize += sizeof(int)*2;
                    encodesize += sizeof(long);
                    encodesize += sizeof(int);
                    encodesize += sizeof(long);

                    return encodesize;
                }
            }
        }

        /// <summary>
        /// The size is fixed at 28 plus GUID.EncodeSize. The GUID term is for refiid and the final
        /// eight bytes are for ppUnk.
        /// </summary>
        public class IDXGISWAPCHAIN1_GETCOREWINDOW : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public GUID refiid;
            public uint ppUnk;
            public uint EncodeSize
            {
                get
                {
                    uint encodesize = 0;

                    encodesize += sizeof(int)*2;
                    encodesize += sizeof(long);
                    encodesize += sizeof(int);
                    encodesize += GUID.EncodeSize;
                    encodesize += sizeof(long);

                    return encodesize;
                }
            }
        }

        /// <summary>
        /// The size is 21 bytes when bpDescPtr is false, and 21 plus
        /// DXGI_SWAP_CHAIN_DESC.EncodeSize when it is true.
        /// </summary>
        public class IDXGISWAPCHAIN1_GETDESC : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public bool bpDescPtr;
            public DXGI_SWAP_CHAIN_DESC pDesc;
            public uint EncodeSize
            {
                get
                {
                    uint encodesize = 0;

                    encodesize += sizeof(int)*2;
                    encodesize += sizeof(long);
                    encodesize += sizeof(int);
                    encodesize += sizeof(bool);

                    if (bpDescPtr != false) {
                        encodesize += DXGI_SWAP_CHAIN_DESC.EncodeSize;
                    }

                    return encodesize;
                }
            }
        }

        /// <summary>
        /// Unlike IDXGISWAPCHAIN1_GETDESC, pDesc here has no flag. DXGI_SWAP_CHAIN_DESC1.EncodeSize
        /// is always added to the 20-byte start.
        /// </summary>
        public class IDXGISWAPCHAIN1_GETDESC1 : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public DXGI_SWAP_CHAIN_DESC1 pDesc;
            public uint EncodeSize
            {
                get
                {
                    uint encodesize = 0;

                    encodesize += sizeof(int)*2;
                    encodesize += sizeof(long);
                    encodesize += sizeof(int);
                    encodesize += DXGI_SWAP_CHAIN_DESC1.EncodeSize;

                    return encodesize;
                }
            }
        }

        /// <summary>
        /// The size is fixed at 28 plus GUID.EncodeSize.
        /// </summary>
        public class IDXGISWAPCHAIN1_GETDEVICE : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public GUID riid;
            public uint ppDevice;
            public uint EncodeSize
            {
                get
                {
                    uint encodesize = 0;

                    encodesize += sizeof(int)*2;
                    encodesize += sizeof(long);
                    encodesize += sizeof(int);
                    encodesize += GUID.EncodeSize;
                    encodesize += sizeof(long);

                    return encodesize;
                }
            }
        }

        /// <summary>
        /// The size is 21 bytes when bpStatsPtr is false, and 21 plus
        /// DXGI_FRAME_STATISTICS.EncodeSize when it is true.
        /// </summary>
        public class IDXGISWAPCHAIN1_GETFRAMESTATISTICS : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public bool bpStatsPtr;
            public DXGI_FRAME_STATISTICS pStats;
            public uint EncodeSize
            {
                get
                {
                    uint encodesize = 0;

                    encodesize += sizeof(int)*2;
                    encodesize += sizeof(long);
                    encodesize += sizeof(int);
                    encodesize += sizeof(bool);

                    if (bpStatsPtr != false) {
                        encodesize += DXGI_FRAME_STATISTICS.EncodeSize;
                    }

                    return encodesize;
                }
            }
        }

        /// <summary>
        /// pDesc has no flag, so the size is always 20 plus
        /// DXGI_SWAP_CHAIN_FULLSCREEN_DESC.EncodeSize.
        /// </summary>
        public class IDXGISWAPCHAIN1_GETFULLSCREENDESC : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public DXGI_SWAP_CHAIN_FULLSCREEN_DESC pDesc;
            public uint EncodeSize
            {
                get
                {
                    uint encodesize = 0;

                    encodesize += sizeof(int)*2;
                    encodesize += sizeof(long);
                    encodesize += sizeof(int);
                    encodesize += DXGI_SWAP_CHAIN_FULLSCREEN_DESC.EncodeSize;

                    return encodesize;
                }
            }
        }

        /// <summary>
        /// pFullscreen is optional but ppTarget is not. The size is 29 bytes with bpFullscreenPtr
        /// false, and 33 with it true: 8 + 8 + 4 + 1 + 4 + 8.
        /// </summary>
        public class IDXGISWAPCHAIN1_GETFULLSCREENSTATE : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public bool bpFullscreenPtr;
            public uint pFullscreen;
            public uint ppTarget;
            public uint EncodeSize
            {
                get
                {
                    uint encodesize = 0;

                    encodesize += sizeof(int)*2;
                    encodesize += sizeof(long);
                    encodesize += sizeof(int);
                    encodesize += sizeof(bool);

                    if (bpFullscreenPtr != false) {
                        encodesize += sizeof(int);
                    }

                    // These eight bytes are for ppTarget. They are counted after the optional term
                    // whatever the flag's value.
                    encodesize += sizeof(long);

                    return encodesize;
                }
            }
        }

        /// <summary>
        /// The size is 21 bytes without the window value and 29 with it, because pHwnd is counted
        /// as eight bytes.
        /// </summary>
        public class IDXGISWAPCHAIN1_GETHWND : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public bool bpHwndPtr;
            public ulong pHwnd;
            public uint EncodeSize
            {
                get
                {
                    uint encodesize = 0;

                    encodesize += sizeof(int)*2;
                    encodesize += sizeof(long);
                    encodesize += sizeof(int);
                    encodesize += sizeof(bool);

                    if (bpHwndPtr != false) {
                        encodesize += sizeof(long);
                    }

                    return encodesize;
                }
            }
        }

        /// <summary>
        /// The size is 21 or 25 bytes depending on bpLastPresentCountPtr.
        /// </summary>
        public class IDXGISWAPCHAIN1_GETLASTPRESENTCOUNT : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public bool bpLastPresentCountPtr;
            public uint pLastPresentCount;
            public uint EncodeSize
            {
                get
                {
                    uint encodesize = 0;

                    encodesize += sizeof(int)*2;
                    encodesize += sizeof(long);
                    encodesize += sizeof(int);
                    encodesize += sizeof(bool);

                    if (bpLastPresentCountPtr != false) {
                        encodesize += sizeof(int);
                    }

                    return encodesize;
                }
            }
        }

        /// <summary>
        /// The size is fixed at 28 plus GUID.EncodeSize.
        /// </summary>
        public class IDXGISWAPCHAIN1_GETPARENT : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public GUID riid;
            public uint ppParent;
            public uint EncodeSize
            {
                get
                {
                    uint encodesize = 0;

                    encodesize += sizeof(int)*2;
                    encodesize += sizeof(long);
                    encodesize += sizeof(int);
                    encodesize += GUID.EncodeSize;
                    encodesize += sizeof(long);

                    return encodesize;
                }
            }
        }

        /// <summary>
        /// The two-flag arithmetic gives 22, 26 or 30 bytes, plus GUID.EncodeSize.
        /// </summary>
        public class IDXGISWAPCHAIN1_GETPRIVATEDATA : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public GUID Name;
            public bool bpDataSizePtr;
            public uint pDataSize;
            public bool bpDataPtr;
            public uint pData;
            public uint EncodeSize
            {
                get
                {
                    uint encodesize = 0;

                    encodesize += sizeof(int)*2;
                    encodesize += sizeof(long);
                    encodesize += sizeof(int);
                    encodesize += GUID.EncodeSize;
                    encodesize += sizeof(bool);

                    if (bpDataSizePtr != false) {
                        encodesize += sizeof(int);
                    }

                    encodesize += sizeof(bool);

                    if (bpDataPtr != false) {
                        encodesize += sizeof(int);
                    }

                    return encodesize;
                }
            }
        }

        /// <summary>
        /// The size is a fixed 28 bytes, with ppRestrictToOutput always taking eight.
        /// </summary>
        public class IDXGISWAPCHAIN1_GETRESTRICTTOOUTPUT : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public uint ppRestrictToOutput;
            public uint EncodeSize
            {
                get
                {
                    uint encodesize = 0;

                    encodesize += sizeof(int)*2;
                    encodesize += sizeof(long);
                    encodesize += sizeof(int);
                    encodesize += sizeof(long);

                    return encodesize;
                }
            }
        }

        /// <summary>
        /// pRotation is counted as a four-byte int in EncodeSize, so the size is a constant 24.
        /// </summary>
        public class IDXGISWAPCHAIN1_GETROTATION : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public DXGI_MODE_ROTATION pRotation;
            public uint EncodeSize
            {
                get
                {
                    uint encodesize = 0;

                    encodesize += sizeof(int)*2;
                    encodesize += sizeof(long);
                    encodesize += sizeof(int);
                    encodesize += sizeof(int);

                    return encodesize;
                }
            }
        }

        /// <summary>
        /// The size is a constant 20 bytes.
        /// </summary>
        public class IDXGISWAPCHAIN1_ISTEMPORARYMONOSUPPORTED : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public uint EncodeSize
            {
                get
                {
                    uint encodesize = 0;

                    encodesize += sizeof(int)*2;
                    encodesize += sizeof(long);
                    encodesize += sizeof(int);

                    return encodesize;
                }
            }
        }

        /// <summary>
        /// This sum is written as a single expression instead of a running total. The result is
        /// still a fixed value: 8 + 8 + 4 + 4 + 4 = 28.
        /// </summary>
        public class IDXGISWAPCHAIN1_PRESENT : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public uint SyncInterval;
            public uint Flags;
            public uint EncodeSize
            {
                get
                {
                    // The terms follow the fields: the prefix, then Return, SyncInterval and Flags
                    // at four bytes each.
                    return sizeof(int)*2 + sizeof(long) + sizeof(int) + sizeof(int) + sizeof(int);
                }
            }
        }

        /// <summary>
        /// The size is a fixed 36 bytes: the 20-byte start, four each for SyncInterval and
        /// PresentFlags, and eight for pPresentParameters. pPresentParameters has no flag, so it is
        /// always counted.
        /// </summary>
        public class IDXGISWAPCHAIN1_PRESENT1 : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public uint SyncInterval;
            public uint PresentFlags;
            public ulong pPresentParameters;
            public uint EncodeSize
            {
                get
                {
                    uint encodesize = 0;

                    encodesize += sizeof(int)*2;
                    encodesize += sizeof(long);
                    encodesize += sizeof(int);
                    encodesize += sizeof(int);
                    encodesize += sizeof(int);
                    // These eight bytes are for pPresentParameters. They match its ulong field and
                    // are added even when its value is zero.
                    encodesize += sizeof(long);

                    return encodesize;
                }
            }
        }
    }
}
