/*
 * Defines plain data records for DXGI structures and for logged calls on adapters, devices and
 * factories, and gives each one a property that reports how many bytes its encoded form takes. The
 * structure classes have a static EncodeSize built from fixed field widths and fixed array
 * lengths. Larger structures add the EncodeSize of the smaller ones they contain, so a change to
 * one nested size reaches every container. The call records derive from ApiLog and have an
 * instance EncodeSize, because each optional pointer argument always adds a one-byte presence
 * marker but adds its payload only when the matching bool flag is set. The properties only count
 * bytes; none of them reads or writes any.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.Win32;
using Database;
using Database.Liaisons.DXGI;

using System;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.Win32;
using Database;

namespace Database.Liaisons.DXGI
{
    public partial class DXGIPayloadLoader
    {
        /// <summary>
        /// Parameterless constructor for the loader. This part holds no loader state, and every
        /// type below is a nested class that can be created without a loader instance.
        /// </summary>
        public DXGIPayloadLoader() { }
        /// <summary>
        /// Empty common base type. In this part only ApiLog has subclasses, and every call record
        /// further down derives from it. The structure classes such as DXGI_RGB or RECT do not
        /// derive from PayloadObject at all.
        /// </summary>
        public class PayloadObject
        {
            public PayloadObject() { }
        }

        /// <summary>
        /// Resource, ApiLog, Data and StateBlock add no members to PayloadObject, so they act only
        /// as category types that a record can be tested against.
        /// </summary>
        public class Resource : PayloadObject
        {
            public Resource() { }
        }

        public class ApiLog : PayloadObject
        {
            public ApiLog() { }
        }

        public class Data : PayloadObject
        {
            public Data() { }
        }

        public class StateBlock : PayloadObject
        {
            public StateBlock() { }
        }

        /// <summary>
        /// Four floats of 4 bytes each, so EncodeSize is 16. The property is static because the
        /// count never depends on field values.
        /// </summary>
        public class D3DCOLORVALUE
        {
            public float r;
            public float g;
            public float b;
            public float a;

            public static uint EncodeSize
            {
                get
                {
                    uint size = 0;
                    size += 4; // r
                    size += 4; // g
                    size += 4; // b
                    size += 4; // a
                    return size;
                }
            }
            public D3DCOLORVALUE() { }
        }

        /// <summary>
        /// Adapter description record. Its static EncodeSize is fixed at 304 bytes for every
        /// instance, whatever its fields hold.
        /// </summary>
        public class DXGI_ADAPTER_DESC
        {
            /// <summary>
            /// EncodeSize always counts exactly 128 two-byte elements for this field. The result is
            /// the same whatever length the array actually has, and also when the field is null.
            /// </summary>
            public Int16[] Description;
            public uint VendorId;
            public uint DeviceId;
            public uint SubSysId;
            public uint Revision;
            public ulong DedicatedVideoMemory;
            public ulong DedicatedSystemMemory;
            public ulong SharedSystemMemory;
            /// <summary>
            /// Contributes LUID.EncodeSize, which is currently 8. Any change to LUID's layout
            /// therefore changes both adapter description sizes and every call record that embeds
            /// them.
            /// </summary>
            public LUID AdapterLuid;

            /// <summary>
            /// Worked total: 128 × 2 = 256 for Description, 4 × 4 = 16 for the four uints, 3 × 8 =
            /// 24 for the three ulongs, and 8 for the LUID, giving 304.
            /// </summary>
            public static uint EncodeSize
            {
                get
                {
                    uint size = 0;
                    uint ArraySize = 0;
                    // The array length is the constant 128 rather than Description.Length. This
                    // keeps the size identical for every instance and avoids touching a possibly
                    // null array.
                    ArraySize = 128;
                    size += ArraySize * 2;
                    size += 4; // VendorId
                    size += 4; // DeviceId
                    size += 4; // SubSysId
                    size += 4; // Revision
                    size += 8; // DedicatedVideoMemory
                    size += 8; // DedicatedSystemMemory
                    size += 8; // SharedSystemMemory
                    size += LUID.EncodeSize; // sAdapterLuid
                    return size;
                }
            }
            public DXGI_ADAPTER_DESC() { }
        }

        /// <summary>
        /// Same field layout as DXGI_ADAPTER_DESC with a trailing Flags field, so EncodeSize is 304
        /// + 4 = 308.
        /// </summary>
        public class DXGI_ADAPTER_DESC1
        {
            public Int16[] Description;
            public uint VendorId;
            public uint DeviceId;
            public uint SubSysId;
            public uint Revision;
            public ulong DedicatedVideoMemory;
            public ulong DedicatedSystemMemory;
            public ulong SharedSystemMemory;
            public LUID AdapterLuid;
            /// <summary>
            /// These trailing 4 bytes come after the LUID and are the only difference in size from
            /// DXGI_ADAPTER_DESC.
            /// </summary>
            public uint Flags;

            /// <summary>
            /// Repeats the DXGI_ADAPTER_DESC sum term by term instead of calling it. An edit to one
            /// of the two properties is not picked up by the other.
            /// </summary>
            public static uint EncodeSize
            {
                get
                {
                    uint size = 0;
                    uint ArraySize = 0;
                    ArraySize = 128;
                    size += ArraySize * 2;
                    size += 4; // VendorId
                    size += 4; // DeviceId
                    size += 4; // SubSysId
                    size += 4; // Revision
                    size += 8; // DedicatedVideoMemory
                    size += 8; // DedicatedSystemMemory
                    size += 8; // SharedSystemMemory
                    size += LUID.EncodeSize; // sAdapterLuid
                    size += 4; // Flags
                    return size;
                }
            }

            public DXGI_ADAPTER_DESC1() { }

        }

        /// <summary>
        /// Three 4-byte counters followed by two 8-byte signed values give 12 + 16 = 28 bytes.
        /// </summary>
        public class DXGI_FRAME_STATISTICS
        {
            public uint PresentCount;
            public uint PresentRefreshCount;
            public uint SyncRefreshCount;
            public long SyncQPCTime;
            public long SyncGPUTime;


            public static uint EncodeSize
            {
                get
                {
                    uint size = 0;
                    size += 4; // PresentCount
                    size += 4; // PresentRefreshCount
                    size += 4; // SyncRefreshCount
                    size += 8; // SyncQPCTime
                    size += 8; // SyncGPUTime
                    return size;
                }
            }
            public DXGI_FRAME_STATISTICS() { }
        }

        /// <summary>
        /// Gamma ramp record. Its size is 12 for Scale, plus 12 for Offset, plus 1025 × 12 = 12300
        /// for the curve, which totals 12324.
        /// </summary>
        public class DXGI_GAMMA_CONTROL
        {
            public DXGI_RGB Scale;
            public DXGI_RGB Offset;
            /// <summary>
            /// EncodeSize counts this field as exactly 1025 DXGI_RGB entries, whatever the array's
            /// real length, and even when it is null.
            /// </summary>
            public DXGI_RGB[] GammaCurve;

            public static uint EncodeSize
            {
                get
                {
                    uint size = 0;
                    uint ArraySize = 0;
                    size += DXGI_RGB.EncodeSize; // sScale
                    size += DXGI_RGB.EncodeSize; // sOffset
                    ArraySize = 1025;
                    // The array term is DXGI_RGB.EncodeSize multiplied by 1025. Adding one float
                    // to DXGI_RGB would therefore grow this structure by 1025 × 4 + 2 × 4 = 4108
                    // bytes.
                    size += ArraySize * DXGI_RGB.EncodeSize;
                    return size;
                }
            }
        
             public DXGI_GAMMA_CONTROL () { }
        
        }

        /// <summary>
        /// Four 4-byte scalars (16 bytes) plus 1025 floats (4100 bytes) give a fixed 4116 bytes.
        /// </summary>
        public class DXGI_GAMMA_CONTROL_CAPABILITIES
        {
            public uint ScaleAndOffsetSupported;
            public float MaxConvertedValue;
            public float MinConvertedValue;
            /// <summary>
            /// The count in this field has no effect on EncodeSize. All 1025 float slots of
            /// ControlPointPositions are reserved even if NumGammaControlPoints is smaller.
            /// </summary>
            public uint NumGammaControlPoints;
            public float[] ControlPointPositions;

            public static uint EncodeSize
            {
                get
                {
                    uint size = 0;
                    uint ArraySize = 0;
                    size += 4; // ScaleAndOffsetSupported
                    size += 4; // MaxConvertedValue
                    size += 4; // MinConvertedValue
                    size += 4; // NumGammaControlPoints
                    // Fixed length, independent of both the array and NumGammaControlPoints. A
                    // null ControlPointPositions still yields 4116.
                    ArraySize = 1025;
                    size += ArraySize * 4;
                    return size;
                }
            }
            public DXGI_GAMMA_CONTROL_CAPABILITIES() { }
        }

        /// <summary>
        /// Pitch and Align take 4 bytes each and pBits takes 8, for 16 in total. Going by the order
        /// of the sum, the 8-byte pBits starts at offset 8.
        /// </summary>
        public class DXGI_MAPPED_RECT
        {
            public int Pitch;
            public uint Align;
            /// <summary>
            /// Kept as a 64-bit integer, so it is counted as 8 bytes whatever the platform's
            /// pointer width.
            /// </summary>
            public ulong pBits;

            public static uint EncodeSize
            {
                get
                {
                    uint size = 0;
                    size += 4; // Pitch
                    size += 4; // Align
                    size += 8; // pBits
                    return size;
                }
            }
            public DXGI_MAPPED_RECT() { }
        }

        /// <summary>
        /// Width and Height (8 bytes), the nested DXGI_RATIONAL (8) and three enum fields (12) give
        /// 28 bytes.
        /// </summary>
        public class DXGI_MODE_DESC
        {
            public uint Width;
            public uint Height;
            public DXGI_RATIONAL RefreshRate;
            /// <summary>
            /// Each enum-typed field is counted with a hard-coded 4. The size does not follow the
            /// enum type, so changing an enum's underlying type does not change this count.
            /// </summary>
            public DXGI_FORMAT Format;
            public DXGI_MODE_SCANLINE_ORDER ScanlineOrdering;
            public DXGI_MODE_SCALING Scaling;

            public static uint EncodeSize
            {
                get
                {
                    uint size = 0;
                    size += 4; // Width
                    size += 4; // Height
                    size += DXGI_RATIONAL.EncodeSize; // sRefreshRate
                    size += 4; // Format
                    size += 4; // ScanlineOrdering
                    size += 4; // Scaling
                                return size;
                }
            }
            public DXGI_MODE_DESC() { }
        }

        /// <summary>
        /// A nested POINT of 8 bytes plus the 4-byte Visible field give 12.
        /// </summary>
        public class DXGI_OUTDUPL_POINTER_POSITION
        {
            public POINT Position;
            public uint Visible;

            public static uint EncodeSize
            {
                get
                {
                    uint size = 0;
                    size += POINT.EncodeSize; // sPosition
                    size += 4; // Visible
                    return size;
                }
            }
            public DXGI_OUTDUPL_POINTER_POSITION() { }
        }

        /// <summary>
        /// Thirty-two two-byte characters (64 bytes), a 16-byte RECT, two 4-byte fields and the
        /// 8-byte Monitor give 96 bytes.
        /// </summary>
        public class DXGI_OUTPUT_DESC
        {
            /// <summary>
            /// Always counted as 32 elements of 2 bytes each, regardless of the array's actual
            /// length or a null value.
            /// </summary>
            public Int16[] DeviceName;
            public RECT DesktopCoordinates;
            public uint AttachedToDesktop;
            public DXGI_MODE_ROTATION Rotation;
            /// <summary>
            /// Held as a 64-bit integer and counted as 8 bytes.
            /// </summary>
            public ulong Monitor;

            public static uint EncodeSize
            {
                get
                {
                    uint size = 0;
                    uint ArraySize = 0;
                    ArraySize = 32;
                    size += ArraySize * 2;
                    size += RECT.EncodeSize; // sDesktopCoordinates
                    size += 4; // AttachedToDesktop
                    size += 4; // Rotation
                    size += 8; // Monitor
                    return size;
                }
            }
            public DXGI_OUTPUT_DESC() { }

        }

        /// <summary>
        /// Two 4-byte values, 8 in total. This record is nested in DXGI_MODE_DESC and
        /// DXGI_SWAP_CHAIN_FULLSCREEN_DESC, so both of those sizes depend on it.
        /// </summary>
        public class DXGI_RATIONAL
        {
            public uint Numerator;
            public uint Denominator;

            public static uint EncodeSize
            {
                get
                {
                    uint size = 0;
                    size += 4; // Numerator
                    size += 4; // Denominator
                    return size;
                }
            }
            public DXGI_RATIONAL() { }
        }

        /// <summary>
        /// Three floats, 12 bytes. DXGI_GAMMA_CONTROL uses this size 1027 times (Scale, Offset and
        /// 1025 curve entries), so it dominates that record's 12324-byte total.
        /// </summary>
        public class DXGI_RGB
        {
            public float Red;
            public float Green;
            public float Blue;

            public static uint EncodeSize
            {
                get
                {
                    uint size = 0;
                    size += 4; // Red
                    size += 4; // Green
                    size += 4; // Blue
                    return size;
                }
            }
            public DXGI_RGB() { }
        }

        /// <summary>
        /// Two 4-byte values, 8 in total. It is nested in DXGI_SURFACE_DESC, DXGI_SWAP_CHAIN_DESC1
        /// and DXGI_SWAP_CHAIN_DESC.
        /// </summary>
        public class DXGI_SAMPLE_DESC
        {
            public uint Count;
            public uint Quality;

            public static uint EncodeSize
            {
                get
                {
                    uint size = 0;
                    size += 4; // Count
                    size += 4; // Quality
                    return size;
                }
            }
            public DXGI_SAMPLE_DESC() { }
        }
        /// <summary>
        /// A single 8-byte handle value. IDXGIDEVICE_CREATESURFACE adds it only when
        /// bpSharedResourcePtr is set.
        /// </summary>
        public class DXGI_SHARED_RESOURCE
        {
            public ulong Handle;


            public static uint EncodeSize
            {
                get
                {
                    uint size = 0;
                    size += 8; // Handle
                    return size;
                }
            }
            public DXGI_SHARED_RESOURCE() { }
        }

        /// <summary>
        /// Width, Height and Format (4 bytes each) plus an 8-byte DXGI_SAMPLE_DESC give 20 bytes.
        /// </summary>
        public class DXGI_SURFACE_DESC
        {
            public uint Width;
            public uint Height;
            public DXGI_FORMAT Format;
            public DXGI_SAMPLE_DESC SampleDesc;

            public static uint EncodeSize
            {
                get
                {
                    uint size = 0;
                    size += 4; // Width
                    size += 4; // Height
                    size += 4; // Format
                    size += DXGI_SAMPLE_DESC.EncodeSize; // sSampleDesc
                    return size;
                }
            }
            public DXGI_SURFACE_DESC() { }
        }

        /// <summary>
        /// Four 4-byte fields (16), the nested sample description (8) and six more 4-byte fields
        /// (24) give 48 bytes.
        /// </summary>
        public class DXGI_SWAP_CHAIN_DESC1
        {
            public uint Width;
            public uint Height;
            public DXGI_FORMAT Format;
            public uint Stereo;
            public DXGI_SAMPLE_DESC SampleDesc;
            public uint BufferUsage;
            public uint BufferCount;
            public DXGI_SCALING Scaling;
            public DXGI_SWAP_EFFECT SwapEffect;
            public DXGI_ALPHA_MODE AlphaMode;
            public uint Flags;


            public static uint EncodeSize
            {
                get
                {
                    uint size = 0;
                    size += 4; // Width
                    size += 4; // Height
                    size += 4; // Format
                    size += 4; // Stereo
                    size += DXGI_SAMPLE_DESC.EncodeSize; // sSampleDesc
                    size += 4; // BufferUsage
                    size += 4; // BufferCount
                    size += 4; // Scaling
                    size += 4; // SwapEffect
                    size += 4; // AlphaMode
                    size += 4; // Flags
                    return size;
                }
            }
            public DXGI_SWAP_CHAIN_DESC1() { }
        }

        /// <summary>
        /// Worked total: DXGI_MODE_DESC 28 + DXGI_SAMPLE_DESC 8 = 36. BufferUsage, BufferCount and
        /// Align bring it to 48, OutputWindow to 56, and Windowed, SwapEffect, Flags and Align2 to
        /// 72.
        /// </summary>
        public class DXGI_SWAP_CHAIN_DESC
        {
            public DXGI_MODE_DESC BufferDesc;
            public DXGI_SAMPLE_DESC SampleDesc;
            public uint BufferUsage;
            public uint BufferCount;
            /// <summary>
            /// Align and Align2 are counted like any other 4-byte field. With them, the 8-byte
            /// OutputWindow begins at offset 48 and the total of 72 is a multiple of 8.
            /// </summary>
            public uint Align;
            /// <summary>
            /// Held as a 64-bit integer and counted as 8 bytes.
            /// </summary>
            public ulong OutputWindow;
            public uint Windowed;
            public DXGI_SWAP_EFFECT SwapEffect;
            public uint Flags;
            public uint Align2;

            public static uint EncodeSize
            {
                get
                {
                    uint size = 0;
                    size += DXGI_MODE_DESC.EncodeSize; // sBufferDesc
                    size += DXGI_SAMPLE_DESC.EncodeSize; // sSampleDesc
                    size += 4; // BufferUsage
                    size += 4; // BufferCount
                    size += 4; // Align
                    size += 8; // OutputWindow
                    size += 4; // Windowed
                    size += 4; // SwapEffect
                    size += 4; // Flags
                    size += 4; // Align2
                    return size;
                }
            }
            public DXGI_SWAP_CHAIN_DESC () { }
        }

        /// <summary>
        /// The nested DXGI_RATIONAL (8) plus three 4-byte fields give 20 bytes.
        /// </summary>
        public class DXGI_SWAP_CHAIN_FULLSCREEN_DESC
        {
            public DXGI_RATIONAL RefreshRate;
            public DXGI_MODE_SCANLINE_ORDER ScanlineOrdering;
            public DXGI_MODE_SCALING Scaling;
            public uint Windowed;

            public static uint EncodeSize
            {
                get
                {
                    uint size = 0;
                    size += DXGI_RATIONAL.EncodeSize; // sRefreshRate
                    size += 4; // ScanlineOrdering
                    size += 4; // Scaling
                    size += 4; // Windowed
                    return size;
                }
            }
            public DXGI_SWAP_CHAIN_FULLSCREEN_DESC () { }
        }

        /// <summary>
        /// 4 + 2 + 2 for the three scalars plus 8 bytes for Data4 give 16. Many call records below
        /// add this size once.
        /// </summary>
        public class GUID
        {
            public uint Data1;
            public ushort Data2;
            public ushort Data3;
            /// <summary>
            /// EncodeSize always counts exactly 8 single-byte elements, independent of this array's
            /// length or a null value.
            /// </summary>
            public byte[] Data4;

            public static uint EncodeSize
            {
                get
                {
                    uint size = 0;
                    uint ArraySize = 0;
                    size += 4; // Data1
                    size += 2; // Data2
                    size += 2; // Data3
                    ArraySize = 8;
                    size += ArraySize;
                    return size;
                }
            }
            public GUID () { }
        }

        /// <summary>
        /// Two 4-byte halves, 8 bytes. The only user in this part is the two adapter description
        /// records.
        /// </summary>
        public class LUID
        {
            public uint LowPart;
            public int HighPart;

            public static uint EncodeSize
            {
                get
                {
                    uint size = 0;
                    size += 4; // LowPart
                    size += 4; // HighPart
                    return size;
                }
            }
            public LUID () { }
        }

        /// <summary>
        /// Two 4-byte coordinates, 8 bytes. It is nested in DXGI_OUTDUPL_POINTER_POSITION.
        /// </summary>
        public class POINT
        {
            public int x;
            public int y;

            public static uint EncodeSize
            {
                get
                {
                    uint size = 0;
                    size += 4; // x
                    size += 4; // y
                    return size;
                }
            }
            public POINT () { }
        }

        /// <summary>
        /// Four 4-byte edges, 16 bytes. It is nested in DXGI_OUTPUT_DESC and RGNDATAHEADER.
        /// </summary>
        public class RECT
        {
            public int left;
            public int top;
            public int right;
            public int bottom;

            
            public static uint EncodeSize
            {
                get
                {
                    uint size = 0;
                    size += 4; // left
                    size += 4; // top
                    size += 4; // right
                    size += 4; // bottom
                    return size;
                }
            }
            public RECT () { }
        }

        /// <summary>
        /// Four 4-byte header fields plus a 16-byte bounding RECT give 32 bytes.
        /// </summary>
        public class RGNDATAHEADER
        {
            public uint dwSize;
            public uint iType;
            public uint nCount;
            public uint nRgnSize;
            public RECT rcBound;

            public static uint EncodeSize
            {
                get
                {
                    uint size = 0;
                    size += 4; // dwSize
                    size += 4; // iType
                    size += 4; // nCount
                    size += 4; // nRgnSize
                    size += RECT.EncodeSize; // rcBound
                    return size;
                }
            }
            public RGNDATAHEADER () { }
        }

        /// <summary>
        /// Record for a factory-creation call. Unlike the interface-method records below, it has no
        /// ObjectId, so its size is 8 + 4 + 16 + 8 = 36.
        /// </summary>
        public class EXPORT_CREATEDXGIFACTORY : ApiLog
        {
            public uint ParentId;
            public uint Return;
            public GUID riid;
            public uint ppFactory;

            /// <summary>
            /// This is an instance property, unlike the static one on the structures, even though
            /// nothing in it reads a field. Following the field order, the uint ParentId and the
            /// uint ppFactory are each counted as 8 bytes, so the sum cannot be derived from the C#
            /// field types.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    /****************************/
                    /* Calculate Object Size    */
                    /****************************/
                    uint computedSize = 0;
                    computedSize += 8;
                    computedSize += 4;
                    computedSize += (uint)GUID.EncodeSize; //riid
                    computedSize += 8;
                    return computedSize;
                }
            }
            public EXPORT_CREATEDXGIFACTORY() { }
        }

        /// <summary>
        /// Same fields and the same 36-byte count as EXPORT_CREATEDXGIFACTORY. The two classes are
        /// separate types, so an edit to one does not reach the other.
        /// </summary>
        public class EXPORT_CREATEDXGIFACTORY1 : ApiLog
        {
            public uint ParentId;
            public uint Return;
            public GUID riid;
            public uint ppFactory;

            public uint EncodeSize
            {
                get
                {
                    /****************************/
                    /* Calculate Object Size    */
                    /****************************/
                    uint computedSize = 0;
                    computedSize += 8;
                    computedSize += 4;
                    computedSize += (uint)GUID.EncodeSize; //riid
                    computedSize += 8;
                    return computedSize;
                }
            }
            public EXPORT_CREATEDXGIFACTORY1() { }
        }

        /// <summary>
        /// The ParentId, ObjectId and Return trio opens every adapter, device and factory record
        /// below and is counted as 8 + 8 + 4 = 20 bytes. This record holds only that trio.
        /// </summary>
        public class IDXGIADAPTER_ADDREF : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;

            public uint EncodeSize
            {
                 get
                {
                    /****************************/
                    /* Calculate Object Size    */
                    /****************************/
                    uint computedSize = 0;
                    computedSize += 8;
                    computedSize += 8;
                    computedSize += 4;
                    return computedSize;
                }
            }
            public IDXGIADAPTER_ADDREF() { }
        }

        /// <summary>
        /// The fixed part is 20 + 16 for the GUID + 1 for the marker = 37. With bpUMDVersionPtr set
        /// it becomes 45.
        /// </summary>
        public class IDXGIADAPTER_CHECKINTERFACESUPPORT : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public GUID InterfaceName;
            public bool bpUMDVersionPtr;
            public long pUMDVersion;

            public uint EncodeSize
            {
                get
                {
                    /****************************/
                    /* Calculate Object Size    */
                    /****************************/
                    uint computedSize = 0;
                    computedSize += 8;
                    computedSize += 8;
                    computedSize += 4;
                    computedSize += (uint)GUID.EncodeSize; //InterfaceName
                    // The one-byte presence marker is counted whether or not bpUMDVersionPtr is
                    // true. Only the 8 bytes for pUMDVersion depend on the flag.
                    computedSize += 1;
                    if (bpUMDVersionPtr)
                    {
                        computedSize += 8;
                    }
                    return computedSize;
                }
            }
            public IDXGIADAPTER_CHECKINTERFACESUPPORT() { }
        }

        /// <summary>
        /// The 20-byte header, 4 for Output and 8 for ppOutput give 32. The uint ppOutput is
        /// counted as 8.
        /// </summary>
        public class IDXGIADAPTER_ENUMOUTPUTS : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public uint Output;
            public uint ppOutput;

            public uint EncodeSize
            {
                get
                {
                    /****************************/
                    /* Calculate Object Size    */
                    /****************************/
                    uint computedSize = 0;
                    computedSize += 8;
                    computedSize += 8;
                    computedSize += 4;
                    computedSize += 4;
                    computedSize += 8;
                    return computedSize;
                }
            }
            public IDXGIADAPTER_ENUMOUTPUTS() { }
        }

        /// <summary>
        /// The size is 21 without a description and 21 + 304 = 325 with one.
        /// </summary>
        public class IDXGIADAPTER_GETDESC : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public bool bpDescPtr;
            public DXGI_ADAPTER_DESC pDesc;

            public uint EncodeSize
            {
                get
                {
                    /****************************/
                    /* Calculate Object Size    */
                    /****************************/
                    uint computedSize = 0;
                    computedSize += 8;
                    computedSize += 8;
                    computedSize += 4;
                    computedSize += 1;
                    if (bpDescPtr)
                    {
                        // The full DXGI_ADAPTER_DESC size is added whenever bpDescPtr is true,
                        // even if pDesc itself is null. The size looks only at the flag, never at
                        // the object.
                        computedSize += (uint)DXGI_ADAPTER_DESC.EncodeSize; //pDesc
                    }
                    return computedSize;
                }
            }
            public IDXGIADAPTER_GETDESC() { }
        }

        /// <summary>
        /// The 20-byte header, a 16-byte GUID and an 8-byte ppParent give 44.
        /// </summary>
        public class IDXGIADAPTER_GETPARENT : ApiLog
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
                    /****************************/
                    /* Calculate Object Size    */
                    /****************************/
                    uint computedSize = 0;
                    computedSize += 8;
                    computedSize += 8;
                    computedSize += 4;
                    computedSize += (uint)GUID.EncodeSize; //riid
                    computedSize += 8;
                    return computedSize;
                }
            }
            public IDXGIADAPTER_GETPARENT() { }
        }

        /// <summary>
        /// The two optional fields are independent. The size is 38 with neither flag set, 42 with
        /// exactly one, and 46 with both.
        /// </summary>
        public class IDXGIADAPTER_GETPRIVATEDATA : ApiLog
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
                    /****************************/
                    /* Calculate Object Size    */
                    /****************************/
                    uint computedSize = 0;
                    computedSize += 8;
                    computedSize += 8;
                    computedSize += 4;
                    computedSize += (uint)GUID.EncodeSize; //Name
                    // This marker for bpDataSizePtr precedes the optional 4 bytes. Swapping it
                    // with the pData pair below would not change the total but would change the
                    // layout the count describes.
                    computedSize += 1;
                    if (bpDataSizePtr)
                    {
                        computedSize += 4;
                    }
                    computedSize += 1;
                    // Only 4 bytes are counted for pData when present; the count does not grow
                    // with any data length.
                    if (bpDataPtr)
                    {
                        computedSize += 4;
                    }
                    return computedSize;
                }
            }
            public IDXGIADAPTER_GETPRIVATEDATA() { }
        }

        /// <summary>
        /// Same 44-byte shape as the GetParent records: header, GUID, and an 8-byte output pointer
        /// slot.
        /// </summary>
        public class IDXGIADAPTER_QUERYINTERFACE : ApiLog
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
                    /****************************/
                    /* Calculate Object Size    */
                    /****************************/
                    uint computedSize = 0;
                    computedSize += 8;
                    computedSize += 8;
                    computedSize += 4;
                    computedSize += (uint)GUID.EncodeSize; //riid
                    computedSize += 8;
                    return computedSize;
                }
            }
            public IDXGIADAPTER_QUERYINTERFACE() { }
        }

        /// <summary>
        /// The header only, 20 bytes, identical to IDXGIADAPTER_ADDREF.
        /// </summary>
        public class IDXGIADAPTER_RELEASE : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;

            public uint EncodeSize
            {
                 get
                {
                    /****************************/
                    /* Calculate Object Size    */
                    /****************************/
                    uint computedSize = 0;
                    computedSize += 8;
                    computedSize += 8;
                    computedSize += 4;
                    return computedSize;
                }
            }
            public IDXGIADAPTER_RELEASE() { }
        }

        /// <summary>
        /// The header (20), GUID (16), DataSize (4) and marker (1) give 41. Setting bpDataPtr gives
        /// 45. The value held in DataSize does not change the size.
        /// </summary>
        public class IDXGIADAPTER_SETPRIVATEDATA : ApiLog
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
                    /****************************/
                    /* Calculate Object Size    */
                    /****************************/
                    uint computedSize = 0;
                    computedSize += 8;
                    computedSize += 8;
                    computedSize += 4;
                    computedSize += (uint)GUID.EncodeSize; //Name
                    computedSize += 4;
                    computedSize += 1;
                    if (bpDataPtr)
                    {
                        computedSize += 4;
                    }
                    return computedSize;
                }
            }
            public IDXGIADAPTER_SETPRIVATEDATA() { }
        }

        /// <summary>
        /// The header, GUID and an 8-byte slot for the uint pUnknown give 44.
        /// </summary>
        public class IDXGIADAPTER_SETPRIVATEDATAINTERFACE : ApiLog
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
                    /****************************/
                    /* Calculate Object Size    */
                    /****************************/
                    uint computedSize = 0;
                    computedSize += 8;
                    computedSize += 8;
                    computedSize += 4;
                    computedSize += (uint)GUID.EncodeSize; //Name
                    computedSize += 8;
                    return computedSize;
                }
            }
            public IDXGIADAPTER_SETPRIVATEDATAINTERFACE() { }
        }

        /// <summary>
        /// The 20-byte header alone, matching the adapter and factory AddRef records.
        /// </summary>
        public class IDXGIDEVICE_ADDREF : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;

            public uint EncodeSize
            {
                get
                {
                    /****************************/
                    /* Calculate Object Size    */
                    /****************************/
                    uint computedSize = 0;
                    computedSize += 8;
                    computedSize += 8;
                    computedSize += 4;
                    return computedSize;
                }
            }
            public IDXGIDEVICE_ADDREF() { }
        }

        /// <summary>
        /// The size ranges from 38 to 66. The description adds 20 and the shared resource adds 8,
        /// so a record with only bpDescPtr set is 58.
        /// </summary>
        public class IDXGIDEVICE_CREATESURFACE : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public bool bpDescPtr;
            public DXGI_SURFACE_DESC pDesc;
            public uint NumSurfaces;
            public uint Usage;
            public bool bpSharedResourcePtr;
            public DXGI_SHARED_RESOURCE pSharedResource;
            public uint ppSurface;

            public uint EncodeSize
            {
                get
                {
                    /****************************/
                    /* Calculate Object Size    */
                    /****************************/
                    uint computedSize = 0;
                    computedSize += 8;
                    computedSize += 8;
                    computedSize += 4;
                    computedSize += 1;
                    if (bpDescPtr)
                    {
                        computedSize += (uint)DXGI_SURFACE_DESC.EncodeSize; //pDesc
                    }
                    // NumSurfaces and Usage sit between the two flagged blocks and are always
                    // counted, so the layout keeps a fixed 8-byte span between the optional parts.
                    computedSize += 4;
                    computedSize += 4;
                    computedSize += 1;
                    if (bpSharedResourcePtr)
                    {
                        computedSize += (uint)DXGI_SHARED_RESOURCE.EncodeSize; //pSharedResource
                    }
                    // The trailing ppSurface is counted as 8 although the field is a uint.
                    computedSize += 8;
                    return computedSize;
                }
            }
            public IDXGIDEVICE_CREATESURFACE() { }
        }

        /// <summary>
        /// The header plus an 8-byte slot for the uint pAdapter give 28.
        /// </summary>
        public class IDXGIDEVICE_GETADAPTER : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public uint pAdapter;

            public uint EncodeSize
            {
                get
                {
                    /****************************/
                    /* Calculate Object Size    */
                    /****************************/
                    uint computedSize = 0;
                    computedSize += 8;
                    computedSize += 8;
                    computedSize += 4;
                    computedSize += 8;
                    return computedSize;
                }
            }
            public IDXGIDEVICE_GETADAPTER() { }
        }

        /// <summary>
        /// The same 28-byte shape as IDXGIDEVICE_GETADAPTER, with pPriority counted as 8 bytes.
        /// </summary>
        public class IDXGIDEVICE_GETGPUTHREADPRIORITY : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public uint pPriority;

            public uint EncodeSize
            {
                get
                {
                    /****************************/
                    /* Calculate Object Size    */
                    /****************************/
                    uint computedSize = 0;
                    computedSize += 8;
                    computedSize += 8;
                    computedSize += 4;
                    computedSize += 8;
                    return computedSize;
                }
            }
            public IDXGIDEVICE_GETGPUTHREADPRIORITY() { }
        }

        /// <summary>
        /// The same 44-byte shape as the adapter and factory GetParent records.
        /// </summary>
        public class IDXGIDEVICE_GETPARENT : ApiLog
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
                    /****************************/
                    /* Calculate Object Size    */
                    /****************************/
                    uint computedSize = 0;
                    computedSize += 8;
                    computedSize += 8;
                    computedSize += 4;
                    computedSize += (uint)GUID.EncodeSize; //riid
                    computedSize += 8;
                    return computedSize;
                }
            }
            public IDXGIDEVICE_GETPARENT() { }
        }

        /// <summary>
        /// Same layout as the adapter version: 38, 42 or 46 bytes depending on which of the two
        /// flags are set.
        /// </summary>
        public class IDXGIDEVICE_GETPRIVATEDATA : ApiLog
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
                    /****************************/
                    /* Calculate Object Size    */
                    /****************************/
                    uint computedSize = 0;
                    computedSize += 8;
                    computedSize += 8;
                    computedSize += 4;
                    computedSize += (uint)GUID.EncodeSize; //Name
                    computedSize += 1;
                    if (bpDataSizePtr)
                    {
                        computedSize += 4;
                    }
                    computedSize += 1;
                    if (bpDataPtr)
                    {
                        computedSize += 4;
                    }
                    return computedSize;
                }
            }
            public IDXGIDEVICE_GETPRIVATEDATA() { }
        }

        /// <summary>
        /// 44 bytes: header, GUID and an 8-byte ppvObject slot.
        /// </summary>
        public class IDXGIDEVICE_QUERYINTERFACE : ApiLog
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
                    /****************************/
                    /* Calculate Object Size    */
                    /****************************/
                    uint computedSize = 0;
                    computedSize += 8;
                    computedSize += 8;
                    computedSize += 4;
                    computedSize += (uint)GUID.EncodeSize; //riid
                    computedSize += 8;
                    return computedSize;
                }
            }
            public IDXGIDEVICE_QUERYINTERFACE() { }
        }

        /// <summary>
        /// The size is 33 when bpResidencyStatusPtr is false and 37 when it is true. NumResources
        /// is counted after the optional block in both cases.
        /// </summary>
        public class IDXGIDEVICE_QUERYRESOURCERESIDENCY : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public uint ppResources;
            public bool bpResidencyStatusPtr;
            public DXGI_RESIDENCY pResidencyStatus;
            public uint NumResources;

            public uint EncodeSize
            {
                get
                {
                    /****************************/
                    /* Calculate Object Size    */
                    /****************************/
                    uint computedSize = 0;
                    computedSize += 8;
                    computedSize += 8;
                    computedSize += 4;
                    computedSize += 8;
                    computedSize += 1;
                    if (bpResidencyStatusPtr)
                    {
                        // A single 4-byte status is counted. The size does not scale with
                        // NumResources, so a value of 10 in that field still adds only 4.
                        computedSize += 4;
                    }
                    computedSize += 4;
                    return computedSize;
                }
            }
            public IDXGIDEVICE_QUERYRESOURCERESIDENCY() { }
        }

        /// <summary>
        /// The 20-byte header only, identical to the device AddRef record.
        /// </summary>
        public class IDXGIDEVICE_RELEASE : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;

            public uint EncodeSize
            {
                get
                {
                    /****************************/
                    /* Calculate Object Size    */
                    /****************************/
                    uint computedSize = 0;
                    computedSize += 8;
                    computedSize += 8;
                    computedSize += 4;
                    return computedSize;
                }
            }
            public IDXGIDEVICE_RELEASE() { }
        }

        /// <summary>
        /// The header plus a 4-byte signed Priority give 24. This is the only device record here
        /// whose trailing argument is counted as 4 rather than 8.
        /// </summary>
        public class IDXGIDEVICE_SETGPUTHREADPRIORITY : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public int Priority;

            public uint EncodeSize
            {
                get
                {
                    /****************************/
                    /* Calculate Object Size    */
                    /****************************/
                    uint computedSize = 0;
                    computedSize += 8;
                    computedSize += 8;
                    computedSize += 4;
                    computedSize += 4;
                    return computedSize;
                }
            }
            public IDXGIDEVICE_SETGPUTHREADPRIORITY() { }
        }

        /// <summary>
        /// Same 41-or-45 layout as IDXGIADAPTER_SETPRIVATEDATA, with bpDataPtr choosing between
        /// them.
        /// </summary>
        public class IDXGIDEVICE_SETPRIVATEDATA : ApiLog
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
                    /****************************/
                    /* Calculate Object Size    */
                    /****************************/
                    uint computedSize = 0;
                    computedSize += 8;
                    computedSize += 8;
                    computedSize += 4;
                    computedSize += (uint)GUID.EncodeSize; //Name
                    computedSize += 4;
                    computedSize += 1;
                    if (bpDataPtr)
                    {
                        computedSize += 4;
                    }
                    return computedSize;
                }
            }
            public IDXGIDEVICE_SETPRIVATEDATA() { }
        }

        /// <summary>
        /// 44 bytes: header, GUID and an 8-byte slot for pUnknown.
        /// </summary>
        public class IDXGIDEVICE_SETPRIVATEDATAINTERFACE : ApiLog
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
                    /****************************/
                    /* Calculate Object Size    */
                    /****************************/
                    uint computedSize = 0;
                    computedSize += 8;
                    computedSize += 8;
                    computedSize += 4;
                    computedSize += (uint)GUID.EncodeSize; //Name
                    computedSize += 8;
                    return computedSize;
                }
            }
            public IDXGIDEVICE_SETPRIVATEDATAINTERFACE() { }
        }

        /// <summary>
        /// The 20-byte header alone.
        /// </summary>
        public class IDXGIFACTORY1_ADDREF : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;

            public uint EncodeSize
            {
                get
                {
                    /****************************/
                    /* Calculate Object Size    */
                    /****************************/
                    uint computedSize = 0;
                    computedSize += 8;
                    computedSize += 8;
                    computedSize += 4;
                    return computedSize;
                }
            }
            public IDXGIFACTORY1_ADDREF() { }
        }

        /// <summary>
        /// The header, the 8-byte Module and an 8-byte ppAdapter slot give 36.
        /// </summary>
        public class IDXGIFACTORY1_CREATESOFTWAREADAPTER : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public ulong Module;
            public uint ppAdapter;

            public uint EncodeSize
            {
                get
                {
                    /****************************/
                    /* Calculate Object Size    */
                    /****************************/
                    uint computedSize = 0;
                    computedSize += 8;
                    computedSize += 8;
                    computedSize += 4;
                    computedSize += 8;
                    computedSize += 8;
                    return computedSize;
                }
            }
            public IDXGIFACTORY1_CREATESOFTWAREADAPTER() { }
        }

        /// <summary>
        /// The size is 37 without a description and 37 + 72 = 109 with bpDescPtr set. The size
        /// follows DXGI_SWAP_CHAIN_DESC.EncodeSize, so any change there shifts this record too.
        /// </summary>
        public class IDXGIFACTORY1_CREATESWAPCHAIN : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public uint pDevice;
            public bool bpDescPtr;
            public DXGI_SWAP_CHAIN_DESC pDesc;
            public uint ppSwapChain;

            public uint EncodeSize
            {
                get
                {
                    /****************************/
                    /* Calculate Object Size    */
                    /****************************/
                    uint computedSize = 0;
                    computedSize += 8;
                    computedSize += 8;
                    computedSize += 4;
                    // pDevice is a uint but is counted as 8 bytes, like the other pointer-named
                    // slots.
                    computedSize += 8;
                    computedSize += 1;
                    if (bpDescPtr)
                    {
                        computedSize += (uint)DXGI_SWAP_CHAIN_DESC.EncodeSize; //pDesc
                    }
                    computedSize += 8;
                    return computedSize;
                }
            }
            public IDXGIFACTORY1_CREATESWAPCHAIN() { }
        }

        /// <summary>
        /// Header, a 4-byte Adapter index and an 8-byte ppAdapter slot give 32.
        /// </summary>
        public class IDXGIFACTORY1_ENUMADAPTERS : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public uint Adapter;
            public uint ppAdapter;
            public uint EncodeSize
            {
                get
                {
                    /****************************/
                    /* Calculate Object Size    */
                    /****************************/
                    uint computedSize = 0;
                    computedSize += 8;
                    computedSize += 8;
                    computedSize += 4;
                    computedSize += 4;
                    computedSize += 8;
                    return computedSize;
                }
            }
            public IDXGIFACTORY1_ENUMADAPTERS() { }
        }

        /// <summary>
        /// Identical fields and count to IDXGIFACTORY1_ENUMADAPTERS, 32 bytes. The types stay
        /// distinct, so edits must be made to both.
        /// </summary>
        public class IDXGIFACTORY1_ENUMADAPTERS1 : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public uint Adapter;
            public uint ppAdapter;

            public uint EncodeSize
            {
                get
                {
                    /****************************/
                    /* Calculate Object Size    */
                    /****************************/
                    uint computedSize = 0;
                    computedSize += 8;
                    computedSize += 8;
                    computedSize += 4;
                    computedSize += 4;
                    computedSize += 8;
                    return computedSize;
                }
            }
            public IDXGIFACTORY1_ENUMADAPTERS1() { }
        }

        /// <summary>
        /// 44 bytes, like the other GetParent records.
        /// </summary>
        public class IDXGIFACTORY1_GETPARENT : ApiLog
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
                    /****************************/
                    /* Calculate Object Size    */
                    /****************************/
                    uint computedSize = 0;
                    computedSize += 8;
                    computedSize += 8;
                    computedSize += 4;
                    computedSize += (uint)GUID.EncodeSize; //riid
                    computedSize += 8;
                    return computedSize;
                }
            }
            public IDXGIFACTORY1_GETPARENT() { }
        }

        /// <summary>
        /// 38, 42 or 46 bytes, depending on the bpDataSizePtr and bpDataPtr flags, as in the
        /// adapter and device versions.
        /// </summary>
        public class IDXGIFACTORY1_GETPRIVATEDATA : ApiLog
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
                    /****************************/
                    /* Calculate Object Size    */
                    /****************************/
                    uint computedSize = 0;
                    computedSize += 8;
                    computedSize += 8;
                    computedSize += 4;
                    computedSize += (uint)GUID.EncodeSize; //Name
                    computedSize += 1;
                    if (bpDataSizePtr)
                    {
                        computedSize += 4;
                    }
                    computedSize += 1;
                    if (bpDataPtr)
                    {
                        computedSize += 4;
                    }
                    return computedSize;
                }
            }
            public IDXGIFACTORY1_GETPRIVATEDATA() { }
        }

        /// <summary>
        /// The size is 21 without the handle and 29 with it. The window handle is held as a ulong
        /// and counted as 8.
        /// </summary>
        public class IDXGIFACTORY1_GETWINDOWASSOCIATION : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
            public bool bpWindowHandlePtr;
            public ulong pWindowHandle;

            public uint EncodeSize
            {
                get
                {
                    /****************************/
                    /* Calculate Object Size    */
                    /****************************/
                    uint computedSize = 0;
                    computedSize += 8;
                    computedSize += 8;
                    computedSize += 4;
                    computedSize += 1;
                    if (bpWindowHandlePtr)
                    {
                        computedSize += 8;
                    }
                    return computedSize;
                }
            }
            public IDXGIFACTORY1_GETWINDOWASSOCIATION() { }
        }

        public partial class IDXGIFACTORY1_ISCURRENT : ApiLog
        {
            /// <summary>
            /// The same ParentId, ObjectId and Return trio that every other call record here counts
            /// as 8, 8 and 4 bytes.
            /// </summary>
            public uint ParentId;
            public uint ObjectId;
            public uint Return;
        }
    }
}
