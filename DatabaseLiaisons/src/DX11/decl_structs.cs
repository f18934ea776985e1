/*
 * Declares record classes, nested in DX11PayloadLoader, that hold the field values of Direct3D 11
 * objects and method calls: Resource subclasses for devices, contexts, shaders, effects, frame
 * buffers and predicates; Data subclasses for variable-length blobs; and ApiLog subclasses for
 * AddRef, Release, QueryInterface, GetDevice, GetDesc, GetDataSize and private-data calls. Each
 * EncodeSize getter computes an encoded byte length by walking the fields in declaration order and
 * adding a fixed width per field: 8 for pointers, IDs and out-pointer slots, and 4 for flags,
 * models, enums, sizes and return values. Nested descriptors and GUIDs add their type's own
 * EncodeSize, and arrays add count times element width. A bool presence flag adds one byte and
 * decides whether its guarded field is counted. The getters share no state and read only their own
 * instance.
 */
using System.Windows.Forms;

namespace Database.Liaisons.DX11
{
public partial class DX11PayloadLoader
{

/// <summary>
/// Device record whose EncodeSize does not depend on field values: 8 + 8 + 4 + 4 + 4 = 28 bytes for
/// every instance, with DXGIAdapterID taking an 8-byte slot like Pointer.
/// </summary>
public class ID3D11DeviceRsc : Resource
{
    /// <summary>
    /// A ulong, so a full 64-bit address fits the 8-byte slot that EncodeSize gives it.
    /// </summary>
    public ulong Pointer;
    public uint DXGIAdapterID;
    public D3D_DRIVER_TYPE DriverType;
    public uint CreationFlags;
    public D3D_FEATURE_LEVEL HardwareLevel;
	public uint EncodeSize
	{
		get
		{
			uint Stride = 0;
			//Pointer;//8
			Stride += 8;
			//DXGIAdapterID;//4
			Stride += 8;
			//DriverType;//4
			Stride += 4;
			//CreationFlags;//4
			Stride += 4;
			//HardwareLevel;//4
			Stride += 4;
			return Stride;
		}
	}
}

/// <summary>
/// Context record with a fixed EncodeSize of 8 + 8 + 4 + 4 = 24 bytes; ParentID gets 8 bytes, while
/// ContextType and ContextFlags get 4 each.
/// </summary>
public class ID3D11DeviceContextRsc : Resource
{
    public ulong Pointer;
    public uint ParentID;
    public D3D11_DEVICE_CONTEXT_TYPE ContextType;
    public uint ContextFlags;
	public uint EncodeSize
	{
		get
		{
			uint Stride = 0;
			//Pointer;//8
			Stride += 8;
			//ParentID;//4
			Stride += 8;
			//ContextType;//4
			Stride += 4;
			//ContextFlags;//4
			Stride += 4;
			return Stride;
		}
	}
}

/// <summary>
/// Shader record with a fixed EncodeSize of 56: Pointer and ParentID take 8 each, the two
/// compilation fields 4 each, and the four trailing ID fields 8 each (16 + 8 + 32).
/// </summary>
public class ID3D11DomainShaderRsc : Resource
{
    public ulong Pointer;
    public uint ParentID;
    public uint FXCompilationFlags;
    public uint FXModel;
    public uint EffectID;
    public uint ClassLinkageID;
    public uint StreamOutDataID;
    public uint DataID;
	public uint EncodeSize
	{
		get
		{
			uint Stride = 0;
			//Pointer;//8
			Stride += 8;
			//ParentID;//4
			Stride += 8;
			//FXCompilationFlags;//4
			Stride += 4;
			//FXModel;//4
			Stride += 4;
			//EffectID;//4
			Stride += 8;
			//ClassLinkageID;//4
			Stride += 8;
			//StreamOutDataID;//4
			Stride += 8;
			//DataID;//4
			Stride += 8;
			return Stride;
		}
	}
}

/// <summary>
/// Frame buffer record whose size is 24 plus the texture descriptor's size: Pointer, ParentID and
/// DataID add 8 each, and Desc adds D3D11_TEXTURE2D_DESC.EncodeSize.
/// </summary>
public class ID3D11FrameBufferRsc : Resource
{
    public ulong Pointer;
    public uint ParentID;
    /// <summary>
    /// Counted through the descriptor type's static EncodeSize, read by type name, and placed
    /// between ParentID and DataID in the sum.
    /// </summary>
    public D3D11_TEXTURE2D_DESC Desc;
    public uint DataID;
	public uint EncodeSize
	{
		get
		{
			uint Stride = 0;
			//Pointer;//8
			Stride += 8;
			//ParentID;//4
			Stride += 8;
			//Desc;
			Stride += D3D11_TEXTURE2D_DESC.EncodeSize;
			//DataID;//4
			Stride += 8;
			return Stride;
		}
	}
}

/// <summary>
/// Effect record with a fixed EncodeSize of 36: three 8-byte slots (Pointer, ParentID, DataID) plus
/// three 4-byte flag and model fields.
/// </summary>
public class ID3D11EffectRsc : Resource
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
			uint Stride = 0;
			//Pointer;//8
			Stride += 8;
			//ParentID;//4
			Stride += 8;
			//HLSLCompilationFlags;//4
			Stride += 4;
			//FXCompilationFlags;//4
			Stride += 4;
			//FXModel;//4
			Stride += 4;
			//DataID;//4
			Stride += 8;
			return Stride;
		}
	}
}

/// <summary>
/// Same field set and counting as the domain shader record, so EncodeSize is also a fixed 56 bytes.
/// </summary>
public class ID3D11GeometryShaderRsc : Resource
{
    public ulong Pointer;
    public uint ParentID;
    public uint FXCompilationFlags;
    public uint FXModel;
    public uint EffectID;
    public uint ClassLinkageID;
    public uint StreamOutDataID;
    public uint DataID;
	public uint EncodeSize
	{
		get
		{
			uint Stride = 0;
			//Pointer;//8
			Stride += 8;
			//ParentID;//4
			Stride += 8;
			//FXCompilationFlags;//4
			Stride += 4;
			//FXModel;//4
			Stride += 4;
			//EffectID;//4
			Stride += 8;
			//ClassLinkageID;//4
			Stride += 8;
			//StreamOutDataID;//4
			Stride += 8;
			//DataID;//4
			Stride += 8;
			return Stride;
		}
	}
}

/// <summary>
/// Same layout as the other shader records; EncodeSize is a fixed 8 + 8 + 4 + 4 + 8 × 4 = 56 bytes.
/// </summary>
public class ID3D11HullShaderRsc : Resource
{
    public ulong Pointer;
    public uint ParentID;
    public uint FXCompilationFlags;
    public uint FXModel;
    public uint EffectID;
    public uint ClassLinkageID;
    public uint StreamOutDataID;
    public uint DataID;
	public uint EncodeSize
	{
		get
		{
			uint Stride = 0;
			//Pointer;//8
			Stride += 8;
			//ParentID;//4
			Stride += 8;
			//FXCompilationFlags;//4
			Stride += 4;
			//FXModel;//4
			Stride += 4;
			//EffectID;//4
			Stride += 8;
			//ClassLinkageID;//4
			Stride += 8;
			//StreamOutDataID;//4
			Stride += 8;
			//DataID;//4
			Stride += 8;
			return Stride;
		}
	}
}

/// <summary>
/// Smallest resource record here: three 8-byte slots give a fixed EncodeSize of 24.
/// </summary>
public class ID3D11InputLayoutRsc : Resource
{
    public ulong Pointer;
    public uint ParentID;
    public uint DataID;
	public uint EncodeSize
	{
		get
		{
			uint Stride = 0;
			//Pointer;//8
			Stride += 8;
			//ParentID;//4
			Stride += 8;
			//DataID;//4
			Stride += 8;
			return Stride;
		}
	}
}

/// <summary>
/// Pixel shader record counted exactly like the domain, geometry and hull shader records, for 56
/// bytes.
/// </summary>
public class ID3D11PixelShaderRsc : Resource
{
    public ulong Pointer;
    public uint ParentID;
    public uint FXCompilationFlags;
    public uint FXModel;
    public uint EffectID;
    public uint ClassLinkageID;
    public uint StreamOutDataID;
    public uint DataID;
	public uint EncodeSize
	{
		get
		{
			uint Stride = 0;
			//Pointer;//8
			Stride += 8;
			//ParentID;//4
			Stride += 8;
			//FXCompilationFlags;//4
			Stride += 4;
			//FXModel;//4
			Stride += 4;
			//EffectID;//4
			Stride += 8;
			//ClassLinkageID;//4
			Stride += 8;
			//StreamOutDataID;//4
			Stride += 8;
			//DataID;//4
			Stride += 8;
			return Stride;
		}
	}
}
/// <summary>
/// Predicate record: 16 bytes for Pointer and ParentID plus D3D11_QUERY_DESC.EncodeSize for the
/// embedded descriptor.
/// </summary>
public class ID3D11PredicateRsc : Resource
{
    public ulong Pointer;
    public uint ParentID;
    public D3D11_QUERY_DESC QueryDesc;
	public uint EncodeSize
	{
		get
		{
			uint Stride = 0;
			//Pointer;//8
			Stride += 8;
			//ParentID;//4
			Stride += 8;
			//QueryDesc;
			Stride += D3D11_QUERY_DESC.EncodeSize;
			return Stride;
		}
	}
}

/// <summary>
/// Variable-length record: 4 + SourceCodeSize + 4 + 8 × NumDefs. For example, SourceCodeSize 100
/// and NumDefs 3 give 4 + 100 + 4 + 24 = 132 bytes; with both at zero only the two 4-byte counts
/// remain, 8 bytes.
/// </summary>
public class ID3D11EffectData : Data
{
	/// <summary>
	/// EncodeSize reads this count, not SourceCode.Length, so it must equal the array's length for
	/// the computed size to cover the bytes actually held.
	/// </summary>
	public uint SourceCodeSize;
	public byte[] SourceCode;
	/// <summary>
	/// As with SourceCodeSize, this count rather than DefIDs.Length drives the size.
	/// </summary>
	public uint NumDefs;
	public uint[] DefIDs;
	public uint EncodeSize
	{
		get
		{
			uint Stride = 0;
			uint fieldlength = 0;
			//SourceCodeSize;//4
			Stride += 4;
			//SourceCode
			fieldlength = (uint)SourceCodeSize;
			Stride += fieldlength;
			//NumDefs;//4
			Stride += 4;
			fieldlength = (uint)NumDefs;
			// Each DefIDs entry is counted as 8 bytes, matching the width the other records give
			// to IDs.
			Stride += (fieldlength * 8);
	return Stride;
		}
	}
}

/// <summary>
/// AddRef call record with a fixed EncodeSize of 8 + 8 + 4 = 20: two 8-byte IDs and a 4-byte
/// Return.
/// </summary>
public class ID3D11GEOMETRYSHADER_ADDREF : ApiLog
{
	public uint ParentId;
	public uint ObjectId;
	public uint Return;
	public uint EncodeSize
	{
		get
		{
			uint Stride = 0;
			//ParentId;//4
			Stride += 8;
			//ObjectId;//4
			Stride += 8;
			//Return;//4
			Stride += 4;
			return Stride;
		}
	}
}

/// <summary>
/// GetDevice record: ppDevice is counted as an 8-byte slot like the IDs, so EncodeSize is a fixed
/// 24 and no Return is counted.
/// </summary>
public class ID3D11GEOMETRYSHADER_GETDEVICE : ApiLog
{
	public uint ParentId;
	public uint ObjectId;
	public uint ppDevice;
	public uint EncodeSize
	{
		get
		{
			uint Stride = 0;
			//ParentId;//4
			Stride += 8;
			//ObjectId;//4
			Stride += 8;
			//ppDevice;//4
			Stride += 8;
			return Stride;
		}
	}
}

/// <summary>
/// GetPrivateData record whose size depends on bpDataSizePtr: 29 + GUID.EncodeSize when false and
/// 33 + GUID.EncodeSize when true (8 + 8 + 4 + GUID + 1 + 4 + 8).
/// </summary>
public class ID3D11GEOMETRYSHADER_GETPRIVATEDATA : ApiLog
{
	public uint ParentId;
	public uint ObjectId;
	public uint Return;
	public GUID guid;
	/// <summary>
	/// Presence flag, counted as one byte; only when it is true does EncodeSize add the 4 bytes of
	/// pDataSize.
	/// </summary>
	public bool bpDataSizePtr;
	public uint pDataSize;
	public ulong pData;
	public uint EncodeSize
	{
		get
		{
			uint Stride = 0;
			//ParentId;//4
			Stride += 8;
			//ObjectId;//4
			Stride += 8;
			//Return;//4
			Stride += 4;
			//guid;
			Stride += GUID.EncodeSize;
			//bpDataSizePtr;//1
			Stride += 1;
			// The flag check is the only value-dependent step here, so one class has two possible
			// lengths. pData is counted either way.
			if(bpDataSizePtr){
				//pDataSize;//4
				Stride += 4;}
			//pData;//4
			Stride += 8;
			return Stride;
		}
	}
}

/// <summary>
/// QueryInterface record: 8 + 8 + 4 + GUID.EncodeSize + 8, i.e. 28 plus the GUID size; ppvObject
/// takes an 8-byte slot.
/// </summary>
public class ID3D11GEOMETRYSHADER_QUERYINTERFACE : ApiLog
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
			uint Stride = 0;
			//ParentId;//4
			Stride += 8;
			//ObjectId;//4
			Stride += 8;
			//Return;//4
			Stride += 4;
			//riid;
			Stride += GUID.EncodeSize;
			//ppvObject;//4
			Stride += 8;
			return Stride;
		}
	}
}

/// <summary>
/// Release record with the same fields and the same fixed 20-byte size as the AddRef record.
/// </summary>
public class ID3D11GEOMETRYSHADER_RELEASE : ApiLog
{
	public uint ParentId;
	public uint ObjectId;
	public uint Return;
	public uint EncodeSize
	{
		get
		{
			uint Stride = 0;
			//ParentId;//4
			Stride += 8;
			//ObjectId;//4
			Stride += 8;
			//Return;//4
			Stride += 4;
			return Stride;
		}
	}
}

/// <summary>
/// SetPrivateData record: 32 + GUID.EncodeSize. DataSize is a plain 4-byte field that is always
/// counted, unlike the flag-guarded size in GetPrivateData.
/// </summary>
public class ID3D11GEOMETRYSHADER_SETPRIVATEDATA : ApiLog
{
	public uint ParentId;
	public uint ObjectId;
	public uint Return;
	public GUID guid;
	public uint DataSize;
	public ulong pData;
	public uint EncodeSize
	{
		get
		{
			uint Stride = 0;
			//ParentId;//4
			Stride += 8;
			//ObjectId;//4
			Stride += 8;
			//Return;//4
			Stride += 4;
			//guid;
			Stride += GUID.EncodeSize;
			//DataSize;//4
			Stride += 4;
			//pData;//4
			Stride += 8;
			return Stride;
		}
	}
}

/// <summary>
/// Interface variant of SetPrivateData with no DataSize field, so 28 + GUID.EncodeSize, the same
/// total as QueryInterface.
/// </summary>
public class ID3D11GEOMETRYSHADER_SETPRIVATEDATAINTERFACE : ApiLog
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
			uint Stride = 0;
			//ParentId;//4
			Stride += 8;
			//ObjectId;//4
			Stride += 8;
			//Return;//4
			Stride += 4;
			//guid;
			Stride += GUID.EncodeSize;
			//pData;//4
			Stride += 8;
			return Stride;
		}
	}
}

/// <summary>
/// Hull shader AddRef, counted like the geometry shader one: fixed 20 bytes.
/// </summary>
public class ID3D11HULLSHADER_ADDREF : ApiLog
{
	public uint ParentId;
	public uint ObjectId;
	public uint Return;
	public uint EncodeSize
	{
		get
		{
			uint Stride = 0;
			//ParentId;//4
			Stride += 8;
			//ObjectId;//4
			Stride += 8;
			//Return;//4
			Stride += 4;
			return Stride;
		}
	}
}

/// <summary>
/// Fixed 24 bytes: two IDs and the ppDevice slot, 8 each.
/// </summary>
public class ID3D11HULLSHADER_GETDEVICE : ApiLog
{
	public uint ParentId;
	public uint ObjectId;
	public uint ppDevice;
	public uint EncodeSize
	{
		get
		{
			uint Stride = 0;
			//ParentId;//4
			Stride += 8;
			//ObjectId;//4
			Stride += 8;
			//ppDevice;//4
			Stride += 8;
			return Stride;
		}
	}
}

/// <summary>
/// 29 + GUID.EncodeSize, or 33 + GUID.EncodeSize when bpDataSizePtr is true.
/// </summary>
public class ID3D11HULLSHADER_GETPRIVATEDATA : ApiLog
{
	public uint ParentId;
	public uint ObjectId;
	public uint Return;
	public GUID guid;
	public bool bpDataSizePtr;
	public uint pDataSize;
	public ulong pData;
	public uint EncodeSize
	{
		get
		{
			uint Stride = 0;
			//ParentId;//4
			Stride += 8;
			//ObjectId;//4
			Stride += 8;
			//Return;//4
			Stride += 4;
			//guid;
			Stride += GUID.EncodeSize;
			//bpDataSizePtr;//1
			Stride += 1;
			// pDataSize joins the count only under the presence flag; the flag byte itself was
			// already added.
			if(bpDataSizePtr){
				//pDataSize;//4
				Stride += 4;}
			//pData;//4
			Stride += 8;
			return Stride;
		}
	}
}

/// <summary>
/// 28 + GUID.EncodeSize, with riid counted through GUID's static size.
/// </summary>
public class ID3D11HULLSHADER_QUERYINTERFACE : ApiLog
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
			uint Stride = 0;
			//ParentId;//4
			Stride += 8;
			//ObjectId;//4
			Stride += 8;
			//Return;//4
			Stride += 4;
			//riid;
			Stride += GUID.EncodeSize;
			//ppvObject;//4
			Stride += 8;
			return Stride;
		}
	}
}

/// <summary>
/// Fixed 20 bytes, identical to the hull shader AddRef layout.
/// </summary>
public class ID3D11HULLSHADER_RELEASE : ApiLog
{
	public uint ParentId;
	public uint ObjectId;
	public uint Return;
	public uint EncodeSize
	{
		get
		{
			uint Stride = 0;
			//ParentId;//4
			Stride += 8;
			//ObjectId;//4
			Stride += 8;
			//Return;//4
			Stride += 4;
			return Stride;
		}
	}
}

/// <summary>
/// 32 + GUID.EncodeSize, with DataSize always counted as 4 bytes.
/// </summary>
public class ID3D11HULLSHADER_SETPRIVATEDATA : ApiLog
{
	public uint ParentId;
	public uint ObjectId;
	public uint Return;
	public GUID guid;
	public uint DataSize;
	public ulong pData;
	public uint EncodeSize
	{
		get
		{
			uint Stride = 0;
			//ParentId;//4
			Stride += 8;
			//ObjectId;//4
			Stride += 8;
			//Return;//4
			Stride += 4;
			//guid;
			Stride += GUID.EncodeSize;
			//DataSize;//4
			Stride += 4;
			//pData;//4
			Stride += 8;
			return Stride;
		}
	}
}

/// <summary>
/// 28 + GUID.EncodeSize; pData is a ulong filling its 8-byte slot.
/// </summary>
public class ID3D11HULLSHADER_SETPRIVATEDATAINTERFACE : ApiLog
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
			uint Stride = 0;
			//ParentId;//4
			Stride += 8;
			//ObjectId;//4
			Stride += 8;
			//Return;//4
			Stride += 4;
			//guid;
			Stride += GUID.EncodeSize;
			//pData;//4
			Stride += 8;
			return Stride;
		}
	}
}

/// <summary>
/// Input layout AddRef: fixed 20 bytes.
/// </summary>
public class ID3D11INPUTLAYOUT_ADDREF : ApiLog
{
	public uint ParentId;
	public uint ObjectId;
	public uint Return;
	public uint EncodeSize
	{
		get
		{
			uint Stride = 0;
			//ParentId;//4
			Stride += 8;
			//ObjectId;//4
			Stride += 8;
			//Return;//4
			Stride += 4;
			return Stride;
		}
	}
}

/// <summary>
/// Fixed 24 bytes, the three-slot layout shared by every GetDevice record.
/// </summary>
public class ID3D11INPUTLAYOUT_GETDEVICE : ApiLog
{
	public uint ParentId;
	public uint ObjectId;
	public uint ppDevice;
	public uint EncodeSize
	{
		get
		{
			uint Stride = 0;
			//ParentId;//4
			Stride += 8;
			//ObjectId;//4
			Stride += 8;
			//ppDevice;//4
			Stride += 8;
			return Stride;
		}
	}
}

/// <summary>
/// Flag-dependent size: 29 or 33 bytes plus GUID.EncodeSize.
/// </summary>
public class ID3D11INPUTLAYOUT_GETPRIVATEDATA : ApiLog
{
	public uint ParentId;
	public uint ObjectId;
	public uint Return;
	public GUID guid;
	public bool bpDataSizePtr;
	public uint pDataSize;
	public ulong pData;
	public uint EncodeSize
	{
		get
		{
			uint Stride = 0;
			//ParentId;//4
			Stride += 8;
			//ObjectId;//4
			Stride += 8;
			//Return;//4
			Stride += 4;
			//guid;
			Stride += GUID.EncodeSize;
			//bpDataSizePtr;//1
			Stride += 1;
			// With bpDataSizePtr false, pDataSize is left out of the count even though the field
			// still exists on the object.
			if(bpDataSizePtr){
				//pDataSize;//4
				Stride += 4;}
			//pData;//4
			Stride += 8;
			return Stride;
		}
	}
}

/// <summary>
/// 28 + GUID.EncodeSize.
/// </summary>
public class ID3D11INPUTLAYOUT_QUERYINTERFACE : ApiLog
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
			uint Stride = 0;
			//ParentId;//4
			Stride += 8;
			//ObjectId;//4
			Stride += 8;
			//Return;//4
			Stride += 4;
			//riid;
			Stride += GUID.EncodeSize;
			//ppvObject;//4
			Stride += 8;
			return Stride;
		}
	}
}

/// <summary>
/// Fixed 20 bytes.
/// </summary>
public class ID3D11INPUTLAYOUT_RELEASE : ApiLog
{
	public uint ParentId;
	public uint ObjectId;
	public uint Return;
	public uint EncodeSize
	{
		get
		{
			uint Stride = 0;
			//ParentId;//4
			Stride += 8;
			//ObjectId;//4
			Stride += 8;
			//Return;//4
			Stride += 4;
			return Stride;
		}
	}
}

/// <summary>
/// 32 + GUID.EncodeSize.
/// </summary>
public class ID3D11INPUTLAYOUT_SETPRIVATEDATA : ApiLog
{
	public uint ParentId;
	public uint ObjectId;
	public uint Return;
	public GUID guid;
	public uint DataSize;
	public ulong pData;
	public uint EncodeSize
	{
		get
		{
			uint Stride = 0;
			//ParentId;//4
			Stride += 8;
			//ObjectId;//4
			Stride += 8;
			//Return;//4
			Stride += 4;
			//guid;
			Stride += GUID.EncodeSize;
			//DataSize;//4
			Stride += 4;
			//pData;//4
			Stride += 8;
			return Stride;
		}
	}
}

/// <summary>
/// 28 + GUID.EncodeSize.
/// </summary>
public class ID3D11INPUTLAYOUT_SETPRIVATEDATAINTERFACE : ApiLog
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
			uint Stride = 0;
			//ParentId;//4
			Stride += 8;
			//ObjectId;//4
			Stride += 8;
			//Return;//4
			Stride += 4;
			//guid;
			Stride += GUID.EncodeSize;
			//pData;//4
			Stride += 8;
			return Stride;
		}
	}
}

/// <summary>
/// Pixel shader AddRef: fixed 20 bytes.
/// </summary>
public class ID3D11PIXELSHADER_ADDREF : ApiLog
{
	public uint ParentId;
	public uint ObjectId;
	public uint Return;
	public uint EncodeSize
	{
		get
		{
			uint Stride = 0;
			//ParentId;//4
			Stride += 8;
			//ObjectId;//4
			Stride += 8;
			//Return;//4
			Stride += 4;
			return Stride;
		}
	}
}

/// <summary>
/// Fixed 24 bytes.
/// </summary>
public class ID3D11PIXELSHADER_GETDEVICE : ApiLog
{
	public uint ParentId;
	public uint ObjectId;
	public uint ppDevice;
	public uint EncodeSize
	{
		get
		{
			uint Stride = 0;
			//ParentId;//4
			Stride += 8;
			//ObjectId;//4
			Stride += 8;
			//ppDevice;//4
			Stride += 8;
			return Stride;
		}
	}
}

/// <summary>
/// 29 + GUID.EncodeSize, plus 4 more when bpDataSizePtr is true.
/// </summary>
public class ID3D11PIXELSHADER_GETPRIVATEDATA : ApiLog
{
	public uint ParentId;
	public uint ObjectId;
	public uint Return;
	public GUID guid;
	public bool bpDataSizePtr;
	public uint pDataSize;
	public ulong pData;
	public uint EncodeSize
	{
		get
		{
			uint Stride = 0;
			//ParentId;//4
			Stride += 8;
			//ObjectId;//4
			Stride += 8;
			//Return;//4
			Stride += 4;
			//guid;
			Stride += GUID.EncodeSize;
			//bpDataSizePtr;//1
			Stride += 1;
			if(bpDataSizePtr){
				//pDataSize;//4
				Stride += 4;}
			//pData;//4
			Stride += 8;
			return Stride;
		}
	}
}

/// <summary>
/// 28 + GUID.EncodeSize.
/// </summary>
public class ID3D11PIXELSHADER_QUERYINTERFACE : ApiLog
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
			uint Stride = 0;
			//ParentId;//4
			Stride += 8;
			//ObjectId;//4
			Stride += 8;
			//Return;//4
			Stride += 4;
			//riid;
			Stride += GUID.EncodeSize;
			//ppvObject;//4
			Stride += 8;
			return Stride;
		}
	}
}

/// <summary>
/// Fixed 20 bytes.
/// </summary>
public class ID3D11PIXELSHADER_RELEASE : ApiLog
{
	public uint ParentId;
	public uint ObjectId;
	public uint Return;
	public uint EncodeSize
	{
		get
		{
			uint Stride = 0;
			//ParentId;//4
			Stride += 8;
			//ObjectId;//4
			Stride += 8;
			//Return;//4
			Stride += 4;
			return Stride;
		}
	}
}

/// <summary>
/// 32 + GUID.EncodeSize.
/// </summary>
public class ID3D11PIXELSHADER_SETPRIVATEDATA : ApiLog
{
	public uint ParentId;
	public uint ObjectId;
	public uint Return;
	public GUID guid;
	public uint DataSize;
	public ulong pData;
	public uint EncodeSize
	{
		get
		{
			uint Stride = 0;
			//ParentId;//4
			Stride += 8;
			//ObjectId;//4
			Stride += 8;
			//Return;//4
			Stride += 4;
			//guid;
			Stride += GUID.EncodeSize;
			//DataSize;//4
			Stride += 4;
			//pData;//4
			Stride += 8;
			return Stride;
		}
	}
}

/// <summary>
/// 28 + GUID.EncodeSize.
/// </summary>
public class ID3D11PIXELSHADER_SETPRIVATEDATAINTERFACE : ApiLog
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
			uint Stride = 0;
			//ParentId;//4
			Stride += 8;
			//ObjectId;//4
			Stride += 8;
			//Return;//4
			Stride += 4;
			//guid;
			Stride += GUID.EncodeSize;
			//pData;//4
			Stride += 8;
			return Stride;
		}
	}
}

/// <summary>
/// Predicate AddRef: fixed 20 bytes.
/// </summary>
public class ID3D11PREDICATE_ADDREF : ApiLog
{
	public uint ParentId;
	public uint ObjectId;
	public uint Return;
	public uint EncodeSize
	{
		get
		{
			uint Stride = 0;
			//ParentId;//4
			Stride += 8;
			//ObjectId;//4
			Stride += 8;
			//Return;//4
			Stride += 4;
			return Stride;
		}
	}
}

/// <summary>
/// GetDataSize record with the same three fields and the same fixed 20-byte size as AddRef.
/// </summary>
public class ID3D11PREDICATE_GETDATASIZE : ApiLog
{
	public uint ParentId;
	public uint ObjectId;
	public uint Return;
	public uint EncodeSize
	{
		get
		{
			uint Stride = 0;
			//ParentId;//4
			Stride += 8;
			//ObjectId;//4
			Stride += 8;
			//Return;//4
			Stride += 4;
			return Stride;
		}
	}
}

/// <summary>
/// GetDesc record: 8 + 8 + 1 = 17 bytes, plus D3D11_QUERY_DESC.EncodeSize when bpDescPtr is true.
/// It has no Return field.
/// </summary>
public class ID3D11PREDICATE_GETDESC : ApiLog
{
	public uint ParentId;
	public uint ObjectId;
	public bool bpDescPtr;
	public D3D11_QUERY_DESC pDesc;
	public uint EncodeSize
	{
		get
		{
			uint Stride = 0;
			//ParentId;//4
			Stride += 8;
			//ObjectId;//4
			Stride += 8;
			//bpDescPtr;//1
			Stride += 1;
			// The whole descriptor is counted or skipped as a unit depending on the presence flag.
			if(bpDescPtr){
				//pDesc;
				Stride += D3D11_QUERY_DESC.EncodeSize;}
			return Stride;
		}
	}
}

/// <summary>
/// Fixed 24 bytes.
/// </summary>
public class ID3D11PREDICATE_GETDEVICE : ApiLog
{
	public uint ParentId;
	public uint ObjectId;
	public uint ppDevice;
	public uint EncodeSize
	{
		get
		{
			uint Stride = 0;
			//ParentId;//4
			Stride += 8;
			//ObjectId;//4
			Stride += 8;
			//ppDevice;//4
			Stride += 8;
			return Stride;
		}
	}
}

/// <summary>
/// 29 or 33 bytes plus GUID.EncodeSize, depending on bpDataSizePtr.
/// </summary>
public class ID3D11PREDICATE_GETPRIVATEDATA : ApiLog
{
	public uint ParentId;
	public uint ObjectId;
	public uint Return;
	public GUID guid;
	public bool bpDataSizePtr;
	public uint pDataSize;
	public ulong pData;
	public uint EncodeSize
	{
		get
		{
			uint Stride = 0;
			//ParentId;//4
			Stride += 8;
			//ObjectId;//4
			Stride += 8;
			//Return;//4
			Stride += 4;
			//guid;
			Stride += GUID.EncodeSize;
			//bpDataSizePtr;//1
			Stride += 1;
			if(bpDataSizePtr){
				//pDataSize;//4
				Stride += 4;}
			//pData;//4
			Stride += 8;
			return Stride;
		}
	}
}

/// <summary>
/// 28 + GUID.EncodeSize.
/// </summary>
public class ID3D11PREDICATE_QUERYINTERFACE : ApiLog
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
			uint Stride = 0;
			//ParentId;//4
			Stride += 8;
			//ObjectId;//4
			Stride += 8;
			//Return;//4
			Stride += 4;
			//riid;
			Stride += GUID.EncodeSize;
			//ppvObject;//4
			Stride += 8;
			return Stride;
		}
	}
}

/// <summary>
/// Fixed 20 bytes.
/// </summary>
public class ID3D11PREDICATE_RELEASE : ApiLog
{
	public uint ParentId;
	public uint ObjectId;
	public uint Return;
	public uint EncodeSize
	{
		get
		{
			uint Stride = 0;
			//ParentId;//4
			Stride += 8;
			//ObjectId;//4
			Stride += 8;
			//Return;//4
			Stride += 4;
			return Stride;
		}
	}
}

/// <summary>
/// 32 + GUID.EncodeSize.
/// </summary>
public class ID3D11PREDICATE_SETPRIVATEDATA : ApiLog
{
	public uint ParentId;
	public uint ObjectId;
	public uint Return;
	public GUID guid;
	public uint DataSize;
	public ulong pData;
	public uint EncodeSize
	{
		get
		{
			uint Stride = 0;
			//ParentId;//4
			Stride += 8;
			//ObjectId;//4
			Stride += 8;
			//Return;//4
			Stride += 4;
			//guid;
			Stride += GUID.EncodeSize;
			//DataSize;//4
			Stride += 4;
			//pData;//4
			Stride += 8;
			return Stride;
		}
	}
}

/// <summary>
/// 28 + GUID.EncodeSize.
/// </summary>
public class ID3D11PREDICATE_SETPRIVATEDATAINTERFACE : ApiLog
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
			uint Stride = 0;
			//ParentId;//4
			Stride += 8;
			//ObjectId;//4
			Stride += 8;
			//Return;//4
			Stride += 4;
			//guid;
			Stride += GUID.EncodeSize;
			//pData;//4
			Stride += 8;
			return Stride;
		}
	}
}

/// <summary>
/// Query records mirror the predicate records field for field; AddRef is a fixed 20 bytes.
/// </summary>
public class ID3D11QUERY_ADDREF : ApiLog
{
	public uint ParentId;
	public uint ObjectId;
	public uint Return;
	public uint EncodeSize
	{
		get
		{
			uint Stride = 0;
			//ParentId;//4
			Stride += 8;
			//ObjectId;//4
			Stride += 8;
			//Return;//4
			Stride += 4;
			return Stride;
		}
	}
}

/// <summary>
/// Fixed 20 bytes, like the predicate GetDataSize.
/// </summary>
public class ID3D11QUERY_GETDATASIZE : ApiLog
{
	public uint ParentId;
	public uint ObjectId;
	public uint Return;
	public uint EncodeSize
	{
		get
		{
			uint Stride = 0;
			//ParentId;//4
			Stride += 8;
			//ObjectId;//4
			Stride += 8;
			//Return;//4
			Stride += 4;
			return Stride;
		}
	}
}

/// <summary>
/// 17 bytes, or 17 + D3D11_QUERY_DESC.EncodeSize when bpDescPtr is true.
/// </summary>
public class ID3D11QUERY_GETDESC : ApiLog
{
	public uint ParentId;
	public uint ObjectId;
	public bool bpDescPtr;
	public D3D11_QUERY_DESC pDesc;
	public uint EncodeSize
	{
		get
		{
			uint Stride = 0;
			//ParentId;//4
			Stride += 8;
			//ObjectId;//4
			Stride += 8;
			//bpDescPtr;//1
			Stride += 1;
			// Same flag-guarded descriptor rule as the predicate GetDesc record.
			if(bpDescPtr){
				//pDesc;
				Stride += D3D11_QUERY_DESC.EncodeSize;}
			return Stride;
		}
	}
}

/// <summary>
/// Fixed 24 bytes.
/// </summary>
public class ID3D11QUERY_GETDEVICE : ApiLog
{
	public uint ParentId;
	public uint ObjectId;
	public uint ppDevice;
	public uint EncodeSize
	{
		get
		{
			uint Stride = 0;
			//ParentId;//4
			Stride += 8;
			//ObjectId;//4
			Stride += 8;
			//ppDevice;//4
			Stride += 8;
			return Stride;
		}
	}
}

/// <summary>
/// 29 + GUID.EncodeSize, or 33 + GUID.EncodeSize when the size pointer flag is set.
/// </summary>
public class ID3D11QUERY_GETPRIVATEDATA : ApiLog
{
	public uint ParentId;
	public uint ObjectId;
	public uint Return;
	public GUID guid;
	public bool bpDataSizePtr;
	public uint pDataSize;
	public ulong pData;
	public uint EncodeSize
	{
		get
		{
			uint Stride = 0;
			//ParentId;//4
			Stride += 8;
			//ObjectId;//4
			Stride += 8;
			//Return;//4
			Stride += 4;
			//guid;
			Stride += GUID.EncodeSize;
			//bpDataSizePtr;//1
			Stride += 1;
			if(bpDataSizePtr){
				//pDataSize;//4
				Stride += 4;}
			//pData;//4
			Stride += 8;
			return Stride;
		}
	}
}

/// <summary>
/// 28 + GUID.EncodeSize.
/// </summary>
public class ID3D11QUERY_QUERYINTERFACE : ApiLog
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
			uint Stride = 0;
			//ParentId;//4
			Stride += 8;
			//ObjectId;//4
			Stride += 8;
			//Return;//4
			Stride += 4;
			//riid;
			Stride += GUID.EncodeSize;
			//ppvObject;//4
			Stride += 8;
			return Stride;
		}
	}
}

/// <summary>
/// Fixed 20 bytes.
/// </summary>
public class ID3D11QUERY_RELEASE : ApiLog
{
	public uint ParentId;
	public uint ObjectId;
	public uint Return;
	public uint EncodeSize
	{
		get
		{
			uint Stride = 0;
			//ParentId;//4
			Stride += 8;
			//ObjectId;//4
			Stride += 8;
			//Return;//4
			Stride += 4;
			return Stride;
		}
	}
}

/// <summary>
/// 32 + GUID.EncodeSize.
/// </summary>
public class ID3D11QUERY_SETPRIVATEDATA : ApiLog
{
	public uint ParentId;
	public uint ObjectId;
	public uint Return;
	public GUID guid;
	public uint DataSize;
	public ulong pData;
	public uint EncodeSize
	{
		get
		{
			uint Stride = 0;
			//ParentId;//4
			Stride += 8;
			//ObjectId;//4
			Stride += 8;
			//Return;//4
			Stride += 4;
			//guid;
			Stride += GUID.EncodeSize;
			//DataSize;//4
			Stride += 4;
			//pData;//4
			Stride += 8;
			return Stride;
		}
	}
}

/// <summary>
/// 28 + GUID.EncodeSize.
/// </summary>
public class ID3D11QUERY_SETPRIVATEDATAINTERFACE : ApiLog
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
			uint Stride = 0;
			//ParentId;//4
			Stride += 8;
			//ObjectId;//4
			Stride += 8;
			//Return;//4
			Stride += 4;
			//guid;
			Stride += GUID.EncodeSize;
			//pData;//4
			Stride += 8;
			return Stride;
		}
	}
}

/// <summary>
/// Variable-length record: 4 + NumElem × D3D11_INPUT_ELEMENT_DESC.EncodeSize + 4 +
/// InputSignatureSize. With NumElem 2 and InputSignatureSize 64, the size is 72 plus twice the
/// element size; with both at zero it is 8.
/// </summary>
public class ID3D11InputLayoutData : Data
{
	/// <summary>
	/// EncodeSize multiplies this count by the element size and does not read Elements.Length, so
	/// the two must agree.
	/// </summary>
	public uint NumElem;
	public D3D11_INPUT_ELEMENT_DESC[] Elements;
	/// <summary>
	/// Added as a raw byte count, one byte per signature byte, in place of InputSignature.Length.
	/// </summary>
	public uint InputSignatureSize;
	public byte[] InputSignature;
	public uint EncodeSize
	{
		get
		{
			uint Stride = 0;
			uint fieldlength = 0;
			//NumElem;//4
			Stride += 4;
			fieldlength = (uint)NumElem;
			Stride += (fieldlength * D3D11_INPUT_ELEMENT_DESC.EncodeSize);
			//InputSignatureSize;//4
			Stride += 4;
			//InputSignature
			fieldlength = (uint)InputSignatureSize;
			Stride += fieldlength;
	return Stride;
		}
	}
}

public partial class ID3D11DeviceContext1Rsc : Resource
{
	/// <summary>
	/// Counts the same four slots as ID3D11DeviceContextRsc, for a fixed 8 + 8 + 4 + 4 = 24 bytes.
	/// </summary>
	public uint EncodeSize
	{
		get
		{
			uint Stride = 0;
			//Pointer;//8
			Stride += 8;
			//ParentID;//4
			Stride += 8;
			//ContextType;//4
			Stride += 4;
			//ContextFlags;//4
			Stride += 4;
			return Stride;
		}
	}
}

public partial class ID3D11RASTERIZERSTATE_ADDREF : ApiLog
{
	/// <summary>
	/// Same three fields as the other AddRef records: two IDs and the call's Return value.
	/// </summary>
	public uint ParentId;
	public uint ObjectId;
	public uint Return;
}
}
}
