/*
 * Records of logged Direct3D 10 interface calls, each a class nested in DX10PayloadLoader that
 * derives from ApiLog and holds the call's object ids, return value, arguments and outputs as
 * fields. Each EncodeSize property computes the byte length of one encoded record by summing fixed
 * widths in field order: 8 for each id and each pointer-like value, 4 for the return code and most
 * scalars, and 1 for each presence flag. A true flag adds its optional payload, either a nested
 * descriptor's own EncodeSize or an array sized from a count field, while a false flag adds
 * nothing more. The sizes read only field values, so flags and counts must be set before
 * EncodeSize is queried.
 */
namespace Database.Liaisons.DX10
{
	public partial class DX10PayloadLoader
	{
public partial class ID3D10DEBUG_QUERYINTERFACE : ApiLog
{
	/// <summary>
	/// Sums 28 fixed bytes with the GUID's encoded width: 8 each for the two ids and the output
	/// pointer, and 4 for the return code.
	/// </summary>
	public uint EncodeSize {
		get {
			uint result = 0;
			result += 8;// IntPtr ParentId;
			result += 8;// IntPtr ObjectId;
			result += 4;//Return
			result += GUID.EncodeSize;// GUID guid
			result += 8;// ppvObject
			return result;
		}
	}
};
#region ID3D10DEBUG_RELEASE
/// <summary>
/// Takes no arguments, so the size is a constant 8 + 8 + 4 = 20 bytes; the two ids are declared
/// uint but still take 8 bytes each in the encoding.
/// </summary>
public class ID3D10DEBUG_RELEASE : ApiLog
{
	public uint ParentId;
	public uint ObjectId;
	public uint Return;

	public uint EncodeSize {
		get {
			uint result = 0;
			result += 8;// IntPtr ParentId;
			result += 8;// IntPtr ObjectId;
			result += 4;//Return
			return result;
		}
	}
};
#endregion
#region ID3D10DEBUG_SETFEATUREMASK
/// <summary>
/// Adds the 4-byte Mask to the 20-byte id and return header, giving a constant 24 bytes.
/// </summary>
public class ID3D10DEBUG_SETFEATUREMASK : ApiLog
{
	public uint ParentId;
	public uint ObjectId;
	public uint Return;
	public uint Mask;
	public uint EncodeSize {
		get {
			uint result = 0;
			result += 8;// IntPtr ParentId;
			result += 8;// IntPtr ObjectId;
			result += 4;//Return
			result += 4;// Mask
			return result;
		}
	}
};
#endregion
#region ID3D10DEBUG_SETPRESENTPERRENDEROPDELAY
/// <summary>
/// Same 24-byte shape as the feature mask record, with the delay value in place of the mask.
/// </summary>
public class ID3D10DEBUG_SETPRESENTPERRENDEROPDELAY : ApiLog
{
	public uint ParentId;
	public uint ObjectId;
	public uint Return;
	public uint Milliseconds;
	public uint EncodeSize {
		get {
			uint result = 0;
			result += 8;// IntPtr ParentId;
			result += 8;// IntPtr ObjectId;
			result += 4;//Return
			result += 4;// Milliseconds
			return result;
		}
	}
};
#endregion
#region ID3D10DEBUG_SETSWAPCHAIN
/// <summary>
/// pSwapChain is held as a uint yet counted as 8 bytes, giving 8 + 8 + 4 + 8 = 28 bytes.
/// </summary>
public class ID3D10DEBUG_SETSWAPCHAIN : ApiLog
{
	public uint ParentId;
	public uint ObjectId;
	public uint Return;
	public uint pSwapChain;
	public uint EncodeSize {
		get {
			uint result = 0;
			result += 8;// IntPtr ParentId;
			result += 8;// IntPtr ObjectId;
			result += 4;//Return
			result += 8;// pSwapChain;
			return result;
		}
	}
};
#endregion
#region ID3D10DEBUG_VALIDATE
/// <summary>
/// Holds only the ids and return code, so the size is a constant 20 bytes.
/// </summary>
public class ID3D10DEBUG_VALIDATE : ApiLog
{
	public uint ParentId;
	public uint ObjectId;
	public uint Return;
	public uint EncodeSize {
		get {
			uint result = 0;
			result += 8;// IntPtr ParentId;
			result += 8;// IntPtr ObjectId;
			result += 4;//Return
			return result;
		}
	}
};
#endregion
#region ID3D10DEPTHSTENCILSTATE_ADDREF
/// <summary>
/// Constant 20 bytes, the same layout as the other AddRef and Release records.
/// </summary>
public class ID3D10DEPTHSTENCILSTATE_ADDREF : ApiLog
{
	public uint ParentId;
	public uint ObjectId;
	public uint Return;
	public uint EncodeSize {
		get {
			uint result = 0;
			result += 8;// IntPtr ParentId;
			result += 8;// IntPtr ObjectId;
			result += 4;//Return
			return result;
		}
	}
};
#endregion
#region ID3D10DEPTHSTENCILOSTATE_GETDESC
public class ID3D10DEPTHSTENCILSTATE_GETDESC : ApiLog
{
	public uint ParentId;
	public uint ObjectId;
	public bool bpDescPtr;
	public D3D10_DEPTH_STENCIL_DESC pDesc;
	public uint EncodeSize {
		get {
			uint result = 0;
			result += 8;// IntPtr ParentId;
			result += 8;// IntPtr ObjectId;
			result += 1;// bool bpDescPtr;
			// The descriptor is counted only when bpDescPtr is set, using the type-level
			// D3D10_DEPTH_STENCIL_DESC.EncodeSize; with the flag clear the record is 8 + 8 + 1 =
			// 17 bytes, and no return code is counted for this call.
			if (bpDescPtr)
				result += D3D10_DEPTH_STENCIL_DESC.EncodeSize;// pDesc
			return result;
		}
	}
};
#endregion
#region ID3D10DEPTHSTENCILSTATE_GETDEVICE
/// <summary>
/// No return code is counted; the device output pointer alone follows the ids, for a constant 24
/// bytes.
/// </summary>
public class ID3D10DEPTHSTENCILSTATE_GETDEVICE : ApiLog
{
	public uint ParentId;
	public uint ObjectId;
	public uint ppDevice;
	public uint EncodeSize {
		get {
			uint result = 0;
			result += 8;// IntPtr ParentId;
			result += 8;// IntPtr ObjectId;
			result += 8;// ppDevice
			return result;
		}
	}
};
#endregion
#region ID3D10DEPTHSTENCILSTATE_GETPRIVATEDATA
public class ID3D10DEPTHSTENCILSTATE_GETPRIVATEDATA : ApiLog
{
	public uint ParentId;
	public uint ObjectId;
	public uint Return;
	public GUID guid;
	public ulong pDataSize;
	public ulong pData;
	public uint EncodeSize {
		get {
			uint result = 0;
			result += 8;// IntPtr ParentId;
			result += 8;// IntPtr ObjectId;
			result += 4;//Return
			result += GUID.EncodeSize;// GUID guid
			// pDataSize is counted as 8 bytes here, whereas the matching SetPrivateData record
			// counts its DataSize as 4; this record totals 36 bytes plus the GUID width.
			result += 8;// pDataSize
			result += 8;// pData
			return result;
		}
	}
};
#endregion
#region ID3D10DEPTHSTENCILSTATE_QUERYINTERFACE
public class ID3D10DEPTHSTENCILSTATE_QUERYINTERFACE : ApiLog
{
	public uint ParentId;
	public uint ObjectId;
	public uint Return;
	public GUID riid;
	public uint ppvObject; //This is a void**
	public uint EncodeSize {
		get {
			uint result = 0;
			result += 8;// IntPtr ParentId;
			result += 8;// IntPtr ObjectId;
			result += 4;//Return
			// Totals 28 bytes plus the GUID width, the same layout as the other QueryInterface
			// records.
			result += GUID.EncodeSize;// GUID riid
			result += 8;// ppvObject
			return result;
		}
	}
};
#endregion
#region ID3D10DEPTHSTENCILSTATE_RELEASE
public class ID3D10DEPTHSTENCILSTATE_RELEASE : ApiLog
{
	public uint ParentId;
	public uint ObjectId;
	public uint Return;
	public uint EncodeSize {
		get {
			uint result = 0;
			result += 8;// IntPtr ParentId;
			result += 8;// IntPtr ObjectId;
			result += 4;//Return
			return result;
		}
	}
};
#endregion
#region ID3D10DEPTHSTENCILSTATE_SETPRIVATEDATA
public class ID3D10DEPTHSTENCILSTATE_SETPRIVATEDATA : ApiLog
{
	public uint ParentId;
	public uint ObjectId;
	public uint Return;
	public GUID guid;
	public uint DataSize;
	public ulong pData;
	public uint EncodeSize {
		get {
			uint result = 0;
			result += 8;// IntPtr ParentId;
			result += 8;// IntPtr ObjectId;
			result += 4;//Return
			result += GUID.EncodeSize;// GUID guid
			// DataSize is a 4-byte uint, so this record totals 32 bytes plus the GUID width, 4
			// fewer than the GetPrivateData record.
			result += 4;// DataSize
			result += 8;// pData
			return result;
		}
	}
};
#endregion
#region ID3D10DEPTHSTENCILSTATE_SETPRIVATEDATAINTERFACE
/// <summary>
/// Carries a GUID and an 8-byte data pointer but no size field, for 28 bytes plus the GUID width.
/// </summary>
public class ID3D10DEPTHSTENCILSTATE_SETPRIVATEDATAINTERFACE : ApiLog
{
	public uint ParentId;
	public uint ObjectId;
	public uint Return;
	public GUID guid;
	public ulong pData;
	public uint EncodeSize {
		get {
			uint result = 0;
			result += 8;// IntPtr ParentId;
			result += 8;// IntPtr ObjectId;
			result += 4;//Return
			result += GUID.EncodeSize;// GUID guid
			result += 8;// pData
			return result;
		}
	}
};
#endregion
#region ID3D10DEPTHSTENCILVIEW_ADDREF
public class ID3D10DEPTHSTENCILVIEW_ADDREF : ApiLog
{
	public uint ParentId;
	public uint ObjectId;
	public uint Return;
	public uint EncodeSize {
		get {
			uint result = 0;
			result += 8;// IntPtr ParentId;
			result += 8;// IntPtr ObjectId;
			result += 4;//Return
			return result;
		}
	}
};
#endregion
#region ID3D10DEPTHSTENCILOVIEW_GETDESC
public class ID3D10DEPTHSTENCILVIEW_GETDESC : ApiLog
{
	public uint ParentId;
	public uint ObjectId;
	public bool bpDescPtr;
	public D3D10_DEPTH_STENCIL_VIEW_DESC pDesc;
	public uint EncodeSize {
		get {
			uint result = 0;
			result += 8;// IntPtr ParentId;
			result += 8;// IntPtr ObjectId;
			result += 1;// bool bpDescPtr;
			if (bpDescPtr)
			{
				// EncodeSize is read from an instance here, so a newly constructed
				// D3D10_DEPTH_STENCIL_VIEW_DESC supplies the width and the stored pDesc does not
				// affect the result; with the flag clear the total is 17 bytes.
				D3D10_DEPTH_STENCIL_VIEW_DESC _pDesc = new D3D10_DEPTH_STENCIL_VIEW_DESC();
				result += _pDesc.EncodeSize;// pDesc
			}
			return result;
		}
	}
};
#endregion
#region ID3D10DEPTHSTENCILVIEW_GETDEVICE
public class ID3D10DEPTHSTENCILVIEW_GETDEVICE : ApiLog
{
	public uint ParentId;
	public uint ObjectId;
	public uint ppDevice;
	public uint EncodeSize {
		get {
			uint result = 0;
			result += 8;// IntPtr ParentId;
			result += 8;// IntPtr ObjectId;
			result += 8;// ppDevice
			return result;
		}
	}
};
#endregion
#region ID3D10DEPTHSTENCILVIEW_GETPRIVATEDATA
public class ID3D10DEPTHSTENCILVIEW_GETPRIVATEDATA : ApiLog
{
	public uint ParentId;
	public uint ObjectId;
	public uint Return;
	public GUID guid;
	public ulong pDataSize;
	public ulong pData;
	public uint EncodeSize {
		get {
			uint result = 0;
			result += 8;// IntPtr ParentId;
			result += 8;// IntPtr ObjectId;
			result += 4;//Return
			result += GUID.EncodeSize;// GUID guid
			result += 8;// pDataSize
			result += 8;// pData
			return result;
		}
	}
};
#endregion
#region ID3D10DEPTHSTENCILVIEW_GETRESOURCE
/// <summary>
/// ppResource is a uint field counted as 8 bytes; the record is a constant 24 bytes with no return
/// code.
/// </summary>
public class ID3D10DEPTHSTENCILVIEW_GETRESOURCE : ApiLog
{
	public uint ParentId;
	public uint ObjectId;
	public uint ppResource;
	public uint EncodeSize {
		get {
			uint result = 0;
			result += 8;// IntPtr ParentId;
			result += 8;// IntPtr ObjectId;
			result += 8;// uint ppResource
			return result;
		}
	}
};
#endregion
#region ID3D10DEPTHSTENCILVIEW_QUERYINTERFACE
public class ID3D10DEPTHSTENCILVIEW_QUERYINTERFACE : ApiLog
{
	public uint ParentId;
	public uint ObjectId;
	public uint Return;
	public GUID riid;
	public uint ppvObject; //This is a void**
	public uint EncodeSize {
		get {
			uint result = 0;
			result += 8;// IntPtr ParentId;
			result += 8;// IntPtr ObjectId;
			result += 4;//Return
			result += GUID.EncodeSize;// GUID riid
			result += 8;// ppvObject
			return result;
		}
	}
};
#endregion
#region ID3D10DEPTHSTENCILVIEW_RELEASE
public class ID3D10DEPTHSTENCILVIEW_RELEASE : ApiLog
{
	public uint ParentId;
	public uint ObjectId;
	public uint Return;
	public uint EncodeSize {
		get {
			uint result = 0;
			result += 8;// IntPtr ParentId;
			result += 8;// IntPtr ObjectId;
			result += 4;//Return
			return result;
		}
	}
};
#endregion
#region ID3D10DEPTHSTENCILVIEW_SETPRIVATEDATA
public class ID3D10DEPTHSTENCILVIEW_SETPRIVATEDATA : ApiLog
{
	public uint ParentId;
	public uint ObjectId;
	public uint Return;
	public GUID guid;
	public uint DataSize;
	public ulong pData;
	public uint EncodeSize {
		get {
			uint result = 0;
			result += 8;// IntPtr ParentId;
			result += 8;// IntPtr ObjectId;
			result += 4;//Return
			result += GUID.EncodeSize;// GUID guid
			result += 4;// DataSize
			result += 8;// pData
			return result;
		}
	}
};
#endregion
#region ID3D10DEPTHSTENCILVIEW_SETPRIVATEDATAINTERFACE
public class ID3D10DEPTHSTENCILVIEW_SETPRIVATEDATAINTERFACE : ApiLog
{
	public uint ParentId;
	public uint ObjectId;
	public uint Return;
	public GUID guid;
	public ulong pData;
	public uint EncodeSize {
		get {
			uint result = 0;
			result += 8;// IntPtr ParentId;
			result += 8;// IntPtr ObjectId;
			result += 4;//Return
			result += GUID.EncodeSize;// GUID guid
			result += 8;// pData
			return result;
		}
	}
};
#endregion
#region ID3D10DEVICE1_ADDREF
public class ID3D10DEVICE1_ADDREF : ApiLog
{
	public uint ParentId;
	public uint ObjectId;
	public uint Return;
	public uint EncodeSize {
		get {
			uint result = 0;
			result += 8;// IntPtr ParentId;
			result += 8;// IntPtr ObjectId;
			result += 4;//Return
			return result;
		}
	}
};
#endregion
#region ID3D10DEVICE_CHECKCOUNTER
/// <summary>
/// Carries seven presence flags, each always counted as 1 byte, so with every flag clear the size
/// is 20 + 7 = 27 bytes.
/// </summary>
public class ID3D10DEVICE1_CHECKCOUNTER : ApiLog
{
	public uint ParentId;
	public uint ObjectId;
	public uint Return;
	public bool bpDescPtr;
	public D3D10_COUNTER_DESC pDesc;
	public bool bpTypePtr;
	public D3D10_COUNTER_TYPE pType;
	public bool bpActiveCountersPtr;
	public uint pActiveCounters;
	public bool bpNameLengthPtr;
	public uint pNameLength;
	public bool bszNamePtr;
	public char[] szName;
	public bool bpUnitsLengthPtr;
	public uint pUnitsLength;
	public bool bszUnitsPtr;
	public char[] szUnits;
	public bool bpDescriptionLengthPtr;
	public uint pDescriptionLength;
	public bool bszDescriptionPtr;
	public char[] szDescription;
	public uint EncodeSize {
		get {
			uint result = 0;
			// count is shared by all three string blocks and is overwritten before each use.
			uint count = 0;
			result += 8;// IntPtr ParentId;
			result += 8;// IntPtr ObjectId;
			result += 4;//Return
			result += 1;// bool bpDescPtr;
			if (bpDescPtr)
				result += D3D10_COUNTER_DESC.EncodeSize;// pDesc
			result += 1;// bool bpTypePtr;
			if (bpTypePtr)
				result += 4;// pType
			result += 1;// bool bpActiveCountersPtr;
			if (bpActiveCountersPtr)
				result += 4;// pActiveCounters
			result += 1;// bool bpNameLengthPtr;
			if (bpNameLengthPtr)
				result += 4;// pNameLength
			result += 1;// bool bszNamePtr;
			if (bszNamePtr)
			{
				// The name's byte count comes from pNameLength only if that length's own flag is
				// set; with bszNamePtr true and bpNameLengthPtr false the string adds 0 bytes, and
				// characters are counted at one byte each.
				count = (!bpNameLengthPtr) ? 0 : pNameLength;
				result += count * 1;
			}
			result += 1;// bool bpUnitsLengthPtr;
			if (bpUnitsLengthPtr)
				result += 4;// pUnitsLength
			result += 1;// bool bszUnitsPtr;
			if (bszUnitsPtr)
			{
				// Same rule for the units string. With every flag set and lengths 5, 3 and 10, the
				// total is 27 + 4 + 4 + 4 + 5 + 4 + 3 + 4 + 10 = 65 bytes plus the counter
				// descriptor width.
				count = (!bpUnitsLengthPtr) ? 0 : pUnitsLength;
				result += count * 1;
			}
			result += 1;// bool bpDescriptionLengthPtr;
			if (bpDescriptionLengthPtr)
				result += 4;// pDescriptionLength
			result += 1;// bool bszDescriptionPtr;
			if (bszDescriptionPtr)
			{
				// The description string follows the same length-flag rule as the name and units.
				count = (!bpDescriptionLengthPtr) ? 0 : pDescriptionLength;
				result += count * 1;
			}
			return result;
		}
	}
};
#endregion
#region ID3D10DEVICE_CHECKCOUNTERINFO
public class ID3D10DEVICE1_CHECKCOUNTERINFO : ApiLog
{
	public uint ParentId;
	public uint ObjectId;
	public bool bpCounterInfoPtr;
	public D3D10_COUNTER_INFO pCounterInfo;
	public uint EncodeSize {
		get {
			uint result = 0;
			result += 8;// IntPtr ParentId;
			result += 8;// IntPtr ObjectId;
			result += 1;// bool bpCounterInfoPtr;
			// No return code is counted; the record is 17 bytes, plus
			// D3D10_COUNTER_INFO.EncodeSize when the info flag is set.
			if (bpCounterInfoPtr)
				result += D3D10_COUNTER_INFO.EncodeSize;// pCounterInfo
			return result;
		}
	}
};
#endregion
#region ID3D10DEVICE_CHECKFORMATSUPPORT
public class ID3D10DEVICE1_CHECKFORMATSUPPORT : ApiLog
{
	public uint ParentId;
	public uint ObjectId;
	public uint Return;
	public DXGI_FORMAT Format;
	public bool bpFormatSupportPtr;
	public uint pFormatSupport;
	public uint EncodeSize {
		get {
			uint result = 0;
			result += 8;// IntPtr ParentId;
			result += 8;// IntPtr ObjectId;
			result += 4;//Return
			// The DXGI_FORMAT enum is counted as 4 bytes; the record is 25 bytes, or 29 when the
			// support output was captured.
			result += 4;// Format
			result += 1;// bool bpFormatSupportPtr;
			if (bpFormatSupportPtr)
				result += 4;// pFormatSupport
			return result;
		}
	}
};
#endregion
#region ID3D10DEVICE_CHECKMULTISAMPLEQUALITYLEVELS
public class ID3D10DEVICE1_CHECKMULTISAMPLEQUALITYLEVELS : ApiLog
{
	public uint ParentId;
	public uint ObjectId;
	public uint Return;
	public DXGI_FORMAT Format;
	public uint SampleCount;
	public bool bpNumQualityLevelsPtr;
	public uint pNumQualityLevels;
	public uint EncodeSize {
		get {
			uint result = 0;
			result += 8;// IntPtr ParentId;
			result += 8;// IntPtr ObjectId;
			result += 4;//Return
			result += 4;// Format
			// SampleCount adds a further 4, so the record is 29 bytes, or 33 with the
			// quality-level output.
			result += 4;// SampleCount
			result += 1;// bool bpNumQualityLevelsPtr;
			if (bpNumQualityLevelsPtr)
				result += 4;// pNumQualityLevels
			return result;
		}
	}
};
#endregion
#region ID3D10DEVICE_CLEARDEPTHSTENCILVIEW
public class ID3D10DEVICE1_CLEARDEPTHSTENCILVIEW : ApiLog
{
	public uint ParentId;
	public uint ObjectId;
	public uint pDepthStencilView;
	public uint ClearFlags;
	public float Depth;
	public byte Stencil;
	public uint EncodeSize {
		get {
			uint result = 0;
			result += 8;// IntPtr ParentId;
			result += 8;// IntPtr ObjectId;
			result += 8;// uint pDepthStencilView
			result += 4;// ClearFlags
			result += 4;// Depth
			// Stencil is a single byte, making the total 8 + 8 + 8 + 4 + 4 + 1 = 33 bytes with no
			// return code.
			result += 1;// Stencil
			return result;
		}
	}
};
#endregion
#region ID3D10DEVICE_CLEARRENDERTARGETVIEW
public class ID3D10DEVICE1_CLEARRENDERTARGETVIEW : ApiLog
{
	public uint ParentId;
	public uint ObjectId;
	public uint pRenderTargetView;
	public bool bColorRGBAPtr;
	public float[] ColorRGBA;
	public uint EncodeSize {
		get {
			uint result = 0;
			uint count = 0;
			result += 8;// IntPtr ParentId;
			result += 8;// IntPtr ObjectId;
			result += 8;// uint pRenderTargetView
			result += 1;// bool bColorRGBAPtr;
			if (bColorRGBAPtr)
			{
				// The colour block is fixed at four floats whatever the length of the ColorRGBA
				// array, adding 16 bytes: 25 bytes without the colour, 41 with it.
				count = 4;
				result += count * 4;
			}
			return result;
		}
	}
};
#endregion
#region ID3D10DEVICE_CLEARSTATE
public class ID3D10DEVICE1_CLEARSTATE : ApiLog
{
	public uint ParentId;
	public uint ObjectId;
	/// <summary>
	/// Only the two ids are counted, a constant 16 bytes.
	/// </summary>
	public uint EncodeSize {
		get {
			uint result = 0;
			result += 8;// IntPtr ParentId;
			result += 8;// IntPtr ObjectId;
			return result;
		}
	}
};
#endregion
#region ID3D10DEVICE_COPYRESOURCE
public class ID3D10DEVICE1_COPYRESOURCE : ApiLog
{
	public uint ParentId;
	public uint ObjectId;
	public uint pDstResource;
	public uint pSrcResource;
	public uint EncodeSize {
		get {
			uint result = 0;
			result += 8;// IntPtr ParentId;
			result += 8;// IntPtr ObjectId;
			result += 8;// uint pDstResource
			// Two resource pointers after the ids make a constant 32 bytes.
			result += 8;// uint pSrcResource
			return result;
		}
	}
};
#endregion
#region ID3D10DEVICE_COPYSUBRESOURCEREGION
public class ID3D10DEVICE1_COPYSUBRESOURCEREGION : ApiLog
{
	public uint ParentId;
	public uint ObjectId;
	public uint pDstResource;
	public uint DstSubresource;
	public uint DstX;
	public uint DstY;
	public uint DstZ;
	public uint pSrcResource;
	public uint SrcSubresource;
	public bool bpSrcBoxPtr;
	public D3D10_BOX pSrcBox;
	public uint EncodeSize {
		get {
			uint result = 0;
			result += 8;// IntPtr ParentId;
			result += 8;// IntPtr ObjectId;
			result += 8;// uint pDstResource
			result += 4;// DstSubresource
			result += 4;// DstX
			result += 4;// DstY
			result += 4;// DstZ
			result += 8;// uint pSrcResource
			// The fixed part is 8 + 8 + 8 + 16 + 8 + 4 = 52 bytes; the box flag brings it to 53,
			// and a set flag adds the box's own encoded width.
			result += 4;//SrcSubresource

			result += 1;// bool bpSrcBoxPtr;
			if (bpSrcBoxPtr)
				result += D3D10_BOX.EncodeSize;// pSrcBox
			return result;
		}
	}
};
#endregion
#region ID3D10DEVICE_CREATEBLENDSTATE
public class ID3D10DEVICE1_CREATEBLENDSTATE : ApiLog
{
	public uint ParentId;
	public uint ObjectId;
	public uint Return;
	public bool bpBlendStateDescPtr;
	public D3D10_BLEND_DESC pBlendStateDesc;
	public uint ppBlendState;
	public uint EncodeSize {
		get {
			uint result = 0;
			result += 8;// IntPtr ParentId;
			result += 8;// IntPtr ObjectId;
			result += 4;// Return;
			result += 1;// bool bpBlendStateDescPtr;
			if (bpBlendStateDescPtr)
				result += D3D10_BLEND_DESC.EncodeSize;// pBlendStateDesc;
			// The output pointer is counted after the optional descriptor and whether or not the
			// flag is set; the total is 29 bytes plus the descriptor width when present.
			result += 8;//uint ppBlendState
			return result;
		}
	}
};
#endregion
#region ID3D10DEVICE1_CREATEBLENDSTATE1
public class ID3D10DEVICE1_CREATEBLENDSTATE1 : ApiLog
{
	public uint ParentId;
	public uint ObjectId;
	public uint Return;
	public bool bpBlendStateDescPtr;
	public D3D10_BLEND_DESC1 pBlendStateDesc;
	public uint ppBlendState;
	public uint EncodeSize {
		get {
			uint result = 0;
			result += 8;// IntPtr ParentId;
			result += 8;// IntPtr ObjectId;
			result += 4;// Return;
			result += 1;// bool bpBlendStateDescPtr;
			if (bpBlendStateDescPtr)
				result += D3D10_BLEND_DESC1.EncodeSize;// pBlendStateDesc;
			result += 8;//uint ppBlendState
			return result;
		}
	}
};
#endregion
#region ID3D10DEVICE_CREATEBUFFER
public class ID3D10DEVICE1_CREATEBUFFER : ApiLog
{
	public uint ParentId;
	public uint ObjectId;
	public uint Return;
	public bool bpDescPtr;
	public D3D10_BUFFER_DESC pDesc;
	public bool bpInitialDataPtr;
	public D3D10_SUBRESOURCE_DATA pInitialData;
	public uint ppBuffer;
	public uint EncodeSize {
		get {
			uint result = 0;
			result += 8;// IntPtr ParentId;
			result += 8;// IntPtr ObjectId;
			result += 4;//Return
			result += 1;// bool bpDescPtr;
			if (bpDescPtr)
				result += D3D10_BUFFER_DESC.EncodeSize;// pDesc;
			result += 1;// bool bpInitialDataPtr;
			if (bpInitialDataPtr)
				result += D3D10_SUBRESOURCE_DATA.EncodeSize;// pInitialData;
			// These last 8 bytes account for ppBuffer, the one field not otherwise counted; the
			// two descriptors are gated independently, so the record is 30 bytes plus either or
			// both descriptor widths.
			result += 8;
			return result;
		}
	}
};
#endregion
#region ID3D10DEVICE_CREATECOUNTER
public class ID3D10DEVICE1_CREATECOUNTER : ApiLog
{
	public uint ParentId;
	public uint ObjectId;
	public uint Return;
	public bool bpCounterDescPtr;
	public D3D10_COUNTER_DESC pCounterDesc;
	public uint ppCounter;
	public uint EncodeSize {
		get {
			uint result = 0;
			result += 8;// IntPtr ParentId;
			result += 8;// IntPtr ObjectId;
			result += 4;// Return;
			result += 1;// bool bpCounterDescPtr;
			if (bpCounterDescPtr)
				result += D3D10_COUNTER_DESC.EncodeSize;// pCounterDesc;
			// The total is 29 bytes plus the counter descriptor width when its flag is set.
			result += 8;//ppCounter;
			return result;
		}
	}
};
#endregion
#region ID3D10DEVICE_CREATEDEPTHSTENCILSTATE
public class ID3D10DEVICE1_CREATEDEPTHSTENCILSTATE : ApiLog
{
	public uint ParentId;
	public uint ObjectId;
	public uint Return;
	public bool bpDepthStencilDescPtr;
	public D3D10_DEPTH_STENCIL_DESC pDepthStencilDesc;
	public uint ppDepthStencilState;
	public uint EncodeSize {
		get {
			uint result = 0;
			result += 8;// IntPtr ParentId;
			result += 8;// IntPtr ObjectId;
			result += 4;// Return;
			result += 1;// bool bpDepthStencilDescPtr;
			if (bpDepthStencilDescPtr)
				result += D3D10_DEPTH_STENCIL_DESC.EncodeSize;// pDepthStencilDesc;
			result += 8;//uint ppDepthStencilState
			return result;
		}
	}
};
#endregion
#region ID3D10DEVICE_CREATEDEPTHSTENCILVIEW
public class ID3D10DEVICE1_CREATEDEPTHSTENCILVIEW : ApiLog
{
	public uint ParentId;
	public uint ObjectId;
	public uint Return;
	public uint pResource;
	public bool bpDescPtr;
	public D3D10_DEPTH_STENCIL_VIEW_DESC pDesc;
	public uint ppDepthStencilView;
	public uint EncodeSize {
		get {
			uint result = 0;
			result += 8;// IntPtr ParentId;
			result += 8;// IntPtr ObjectId;
			result += 4;// Return;
			result += 8;// pResource;
			result += 1;// bool bpDescPtr;
			if (bpDescPtr)
			{
				// As in the GetDesc record, the width comes from a newly constructed view
				// descriptor rather than pDesc; with the flag clear the record is 8 + 8 + 4 + 8 +
				// 1 + 8 = 37 bytes.
				D3D10_DEPTH_STENCIL_VIEW_DESC _pDesc = new D3D10_DEPTH_STENCIL_VIEW_DESC();
				result += _pDesc.EncodeSize;
			}
			result += 8;	//uint ppDepthStencilView

			return result;
		}
	}
};
#endregion
#region ID3D10DEVICE_CREATEGEOMETRYSHADER
public class ID3D10DEVICE1_CREATEGEOMETRYSHADER : ApiLog
{
	public uint ParentId;
	public uint ObjectId;
	public uint Return;
	public ulong BytecodeLength;
	public bool bpShaderBytecodePtr;
	public byte[] pShaderBytecode;
	public uint ppGeometryShader;
	public uint EncodeSize {
		get {
			uint result = 0;
			uint count = 0;
			result += 8;// IntPtr ParentId;
			result += 8;// IntPtr ObjectId;
			result += 4;//Return
			result += 8;// ulong BytecodeLength
			result += 1;// bool bpShaderBytecodePtr;
			if (bpShaderBytecodePtr)
			{
				// BytecodeLength is narrowed to uint and counted one byte per element, so 1024
				// bytes of bytecode give 37 + 1024 = 1061 bytes; with the flag clear the length is
				// still counted but the bytecode is not.
				count = (uint)BytecodeLength;
				result += count * 1;
			}
			result += 8;// ppGeometryShader
			return result;
		}
	}
};
#endregion
#region ID3D10DEVICE_CREATEGEOMETRYSHADERWITHSTREAMOUTPUT
public class ID3D10DEVICE1_CREATEGEOMETRYSHADERWITHSTREAMOUTPUT : ApiLog
{
	public uint ParentId;
	public uint ObjectId;
	public uint Return;
	public ulong BytecodeLength;
	public bool bpShaderBytecodePtr;
	public byte[] pShaderBytecode;
	public uint NumEntries;
	public bool bpSODeclarationPtr;
	public D3D10_SO_DECLARATION_ENTRY[] pSODeclaration;
	public uint OutputStreamStride;
	public uint ppGeometryShader;
	public uint EncodeSize {
		get {
			uint result = 0;
			uint count = 0;
			result += 8;// IntPtr ParentId;
			result += 8;// IntPtr ObjectId;
			result += 4;//Return
			result += 8;// ulong BytecodeLength
			result += 1;// bool bpShaderBytecodePtr;
			if (bpShaderBytecodePtr)
			{
				count = (uint)BytecodeLength;
				result += count * 1;
			}
			result += 4;//NumEntries
			result += 1;// bool bpSODeclarationPtr;
			if (bpSODeclarationPtr)
			{
				// For 3 entries the multiply and divide by the entry width give count 3, so the
				// block adds 3 times D3D10_SO_DECLARATION_ENTRY.EncodeSize.
				count = D3D10_SO_DECLARATION_ENTRY.EncodeSize * (uint)NumEntries / D3D10_SO_DECLARATION_ENTRY.EncodeSize;
				result += count * D3D10_SO_DECLARATION_ENTRY.EncodeSize;
			}
			result += 4;//OutputStreamStride
			result += 8;// ppGeometryShader
			// The fixed part is 8 + 8 + 4 + 8 + 1 + 4 + 1 + 4 + 8 = 46 bytes, before any bytecode
			// and declaration entries.
			return result;
		}
	}
};
#endregion
#region ID3D10DEVICE_CREATEINPUTLAYOUT
public class ID3D10DEVICE1_CREATEINPUTLAYOUT : ApiLog
{
	public uint ParentId;
	public uint ObjectId;
	public uint Return;
	public uint NumElements;
	public bool bpInputElementDescsPtr;
	public D3D10_INPUT_ELEMENT_DESC[] pInputElementDescs;
	public ulong BytecodeLength;
	public bool bpShaderBytecodeWithInputSignaturePtr;
	public byte[] pShaderBytecodeWithInputSignature;
	public uint ppInputLayout;
	public uint EncodeSize {
		get {
			uint result = 0;
			uint count = 0;
			result += 8;// IntPtr ParentId;
			result += 8;// IntPtr ObjectId;
			result += 4;//Return
			result += 4;// NumElements
			result += 1;// bool bpInputElementDescsPtr;
			if (bpInputElementDescsPtr)
			{
				// Same multiply-then-divide form as the stream-output entries: for 2 elements
				// count is 2, adding 2 times D3D10_INPUT_ELEMENT_DESC.EncodeSize.
				count = D3D10_INPUT_ELEMENT_DESC.EncodeSize * (uint)NumElements / D3D10_INPUT_ELEMENT_DESC.EncodeSize;
				result += count * D3D10_INPUT_ELEMENT_DESC.EncodeSize;
			}
			result += 8;// BytecodeLength
			result += 1;// bool bpShaderBytecodeWithInputSignaturePtr;
			if (bpShaderBytecodeWithInputSignaturePtr)
			{
				// count is overwritten here with the narrowed BytecodeLength; the fixed part of
				// this record is 8 + 8 + 4 + 4 + 1 + 8 + 1 + 8 = 42 bytes.
				count = (uint)BytecodeLength;
				result += count * 1;
			}
			result += 8;//ppInputLayout
			return result;
		}
	}
};
#endregion
#region ID3D10DEVICE_CREATEPIXELSHADER
public class ID3D10DEVICE1_CREATEPIXELSHADER : ApiLog
{
	public uint ParentId;
	public uint ObjectId;
	public uint Return;
	public ulong BytecodeLength;
	public bool bpShaderBytecodePtr;
	public byte[] pShaderBytecode;
	public uint ppPixelShader;
	public uint EncodeSize {
		get {
			uint result = 0;
			uint count = 0;
			result += 8;// IntPtr ParentId;
			result += 8;// IntPtr ObjectId;
			result += 4;//Return
			result += 8;// ulong BytecodeLength
			result += 1;// bool bpShaderBytecodePtr;
			if (bpShaderBytecodePtr)
			{
				// Same bytecode rule and 37-byte fixed part as the geometry shader record.
				count = (uint)BytecodeLength;
				result += count * 1;
			}
			result += 8;// ppPixelShader
			return result;
		}
	}
};
#endregion
#region ID3D10DEVICE_CREATEPREDICATE
public class ID3D10DEVICE1_CREATEPREDICATE : ApiLog
{
	public uint ParentId;
	public uint ObjectId;
	public uint Return;
	public bool bpPredicateDescPtr;
	public D3D10_QUERY_DESC pPredicateDesc;
	public uint ppPredicate;
	public uint EncodeSize {
		get {
			uint result = 0;
			result += 8;// IntPtr ParentId;
			result += 8;// IntPtr ObjectId;
			result += 4;// Return;
			result += 1;// bool bpPredicateDescPtr;
			if (bpPredicateDescPtr)
				result += D3D10_QUERY_DESC.EncodeSize;
			result += 8;//ppPredicate;
			return result;
		}
	}
};
#endregion
#region ID3D10DEVICE_CREATEQUERY
public class ID3D10DEVICE1_CREATEQUERY : ApiLog
{
	public uint ParentId;
	public uint ObjectId;
	public uint Return;
	public bool bpQueryDescPtr;
	public D3D10_QUERY_DESC pQueryDesc;
	public uint ppQuery;
	public uint EncodeSize {
		get {
			uint result = 0;
			result += 8;// IntPtr ParentId;
			result += 8;// IntPtr ObjectId;
			result += 4;// Return;
			result += 1;// bool bpQueryDescPtr;
			if (bpQueryDescPtr)
				result += D3D10_QUERY_DESC.EncodeSize;// pQueryDesc;
			// The closing 8 bytes count ppQuery, the only field not otherwise counted.
			result += 8;
			return result;
		}
	}
};
#endregion
#region ID3D10DEVICE_CREATERASTERIZERSTATE
public partial class ID3D10DEVICE1_CREATERASTERIZERSTATE : ApiLog
{
	/// <summary>
	/// Holds the same ids, return code, presence flag, descriptor and output pointer fields as the
	/// other create records.
	/// </summary>
	public uint ParentId;
	public uint ObjectId;
	public uint Return;
	public bool bpRasterizerDescPtr;
	public D3D10_RASTERIZER_DESC pRasterizerDesc;
	public uint ppRasterizerState;
};
#endregion
	}
}
