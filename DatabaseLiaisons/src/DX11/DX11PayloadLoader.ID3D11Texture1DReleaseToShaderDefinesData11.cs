/*
 * Holds record classes whose names follow Direct3D 11 interface methods (ApiLog subclasses),
 * snapshots of texture, view and shader objects (Resource subclasses), and blocks of
 * variable-length data (Data subclasses). Each class has public fields and an EncodeSize getter
 * that adds a fixed byte width for each field in declaration order. Some records add an optional
 * part only when a Boolean flag is true. Others add the UTF-16 length of a string or a size taken
 * from a count field. EncodeSize reads the current field values on each call, so fill in flags,
 * strings and counts before reading it.
 */
using System;
using System.Text;

namespace Database.Liaisons.DX11
{
	public partial class DX11PayloadLoader
	{
		public partial class ID3D11TEXTURE1D_RELEASE : ApiLog
		{
		}

		/// <summary>
		/// A record with no optional part, so EncodeSize is always 8 + 8 + 4 = 20 bytes whatever
		/// the field values.
		/// </summary>
		public class ID3D11TEXTURE1D_SETEVICTIONPRIORITY : ApiLog
		{
			/// <summary>
			/// ParentId and ObjectId are declared as 32-bit uint fields, but EncodeSize counts 8
			/// bytes for each of them, as it does in every record in this file.
			/// </summary>
			public uint ParentId;
			public uint ObjectId;
			public uint EvictionPriority;
			/// <summary>
			/// EncodeSize starts from zero and adds up the widths again on every read; nothing is
			/// cached.
			/// </summary>
			public uint EncodeSize {
				get {
					uint sz = 0;
					sz += 8; //ParentId
					sz += 8; //ObjectId
					sz += 4; //EvictionPriority
					return sz;
				}
			}
		}

		/// <summary>
		/// EncodeSize is always 8 + 8 + 4 + 4 + 8 = 32 bytes plus GUID.EncodeSize. DataSize adds
		/// only its own 4 bytes, and pData adds only its 8-byte value, so the length of the data it
		/// describes does not enter the total.
		/// </summary>
		public class ID3D11TEXTURE1D_SETPRIVATEDATA : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
			public GUID guid;
			public uint DataSize;
			public UInt64 pData;
			public uint EncodeSize {
				get {
					uint sz = 0;
					sz += 8; //ParentId
					sz += 8; //ObjectId
					sz += 4; //Return
					// The guid's width comes from the static GUID.EncodeSize, so any change to
					// GUID's encoded size changes the total of every record here that embeds a
					// GUID.
					sz += GUID.EncodeSize; //guid
					sz += 4; //DataSize
					sz += 8; //pData
					return sz;
				}
			}
		}

		/// <summary>
		/// Has the same layout as ID3D11TEXTURE1D_SETPRIVATEDATA but without DataSize, so
		/// EncodeSize is 28 bytes plus GUID.EncodeSize.
		/// </summary>
		public class ID3D11TEXTURE1D_SETPRIVATEDATAINTERFACE : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
			public GUID guid;
			public UInt64 pData;
			public uint EncodeSize {
				get {
					uint sz = 0;
					sz += 8; //ParentId
					sz += 8; //ObjectId
					sz += 4; //Return
					sz += GUID.EncodeSize; //guid
					sz += 8; //pData
					return sz;
				}
			}
		}

		/// <summary>
		/// A record with no optional part: 8 + 8 + 4 = 20 bytes. The ADDREF and RELEASE records
		/// below for the other objects use the same layout and size.
		/// </summary>
		public class ID3D11TEXTURE2D_ADDREF : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
			public uint EncodeSize {
				get {
					uint sz = 0;
					sz += 8; //ParentId
					sz += 8; //ObjectId
					sz += 4; //Return
					return sz;
				}
			}
		}

		/// <summary>
		/// EncodeSize is 17 bytes when bpDescPtr is false. When it is true,
		/// D3D11_TEXTURE2D_DESC.EncodeSize is added. Only the flag decides the total; the contents
		/// of pDesc are never read.
		/// </summary>
		public class ID3D11TEXTURE2D_GETDESC : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public Boolean bpDescPtr;
			public D3D11_TEXTURE2D_DESC pDesc;
			public uint EncodeSize {
				get {
					uint sz = 0;
					sz += 8; //ParentId
					sz += 8; //ObjectId
					// The flag byte is counted in both cases; only the descriptor after it depends
					// on bpDescPtr, so set the flag before reading EncodeSize.
					sz += 1; //bpDescPtr
					if (bpDescPtr) {
						sz += D3D11_TEXTURE2D_DESC.EncodeSize; //pDesc
					}
					return sz;
				}
			}
		}

		/// <summary>
		/// ppDevice is counted at 8 bytes like the two ids, giving a fixed 24 bytes.
		/// </summary>
		public class ID3D11TEXTURE2D_GETDEVICE : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint ppDevice;
			public uint EncodeSize {
				get {
					uint sz = 0;
					sz += 8; //ParentId
					sz += 8; //ObjectId
					sz += 8; //ppDevice
					return sz;
				}
			}
		}

		/// <summary>
		/// A fixed 20 bytes; Return takes the 4-byte place that the SETEVICTIONPRIORITY records
		/// give to EvictionPriority.
		/// </summary>
		public class ID3D11TEXTURE2D_GETEVICTIONPRIORITY : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
			public uint EncodeSize {
				get {
					uint sz = 0;
					sz += 8; //ParentId
					sz += 8; //ObjectId
					sz += 4; //Return
					return sz;
				}
			}
		}

		/// <summary>
		/// EncodeSize is 29 bytes plus GUID.EncodeSize when bpDataSizePtr is false, and 33 plus
		/// GUID.EncodeSize when it is true. Only the 4-byte pDataSize is optional.
		/// </summary>
		public class ID3D11TEXTURE2D_GETPRIVATEDATA : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
			public GUID guid;
			public Boolean bpDataSizePtr;
			public uint pDataSize;
			public UInt64 pData;
			public uint EncodeSize {
				get {
					uint sz = 0;
					sz += 8; //ParentId
					sz += 8; //ObjectId
					sz += 4; //Return
					sz += GUID.EncodeSize; //guid
					sz += 1; //bpDataSizePtr
					// pDataSize is counted only under the flag, but pData's 8 bytes are counted
					// after it in both cases, so the flag changes the total by exactly 4.
					if (bpDataSizePtr) {
						sz += 4; //pDataSize
					}
					sz += 8; //pData
					return sz;
				}
			}
		}

		/// <summary>
		/// EncodeSize is 17 bytes with bpResourceDimensionPtr false and 21 with it true. The
		/// dimension value is counted as 4 bytes no matter which value it holds.
		/// </summary>
		public class ID3D11TEXTURE2D_GETTYPE : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public Boolean bpResourceDimensionPtr;
			public D3D11_RESOURCE_DIMENSION pResourceDimension;
			public uint EncodeSize {
				get {
					uint sz = 0;
					sz += 8; //ParentId
					sz += 8; //ObjectId
					sz += 1; //bpResourceDimensionPtr
					if (bpResourceDimensionPtr) {
						sz += 4; //pResourceDimension
					}
					return sz;
				}
			}
		}

		/// <summary>
		/// A fixed 28 bytes plus GUID.EncodeSize for riid. ppvObject is counted at 8 bytes, like
		/// the other pointer-style fields.
		/// </summary>
		public class ID3D11TEXTURE2D_QUERYINTERFACE : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
			public GUID riid;
			public uint ppvObject;
			public uint EncodeSize {
				get {
					uint sz = 0;
					sz += 8; //ParentId
					sz += 8; //ObjectId
					sz += 4; //Return
					sz += GUID.EncodeSize; //riid
					sz += 8; //ppvObject
					return sz;
				}
			}
		}

		public class ID3D11TEXTURE2D_RELEASE : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
			public uint EncodeSize {
				get {
					uint sz = 0;
					sz += 8; //ParentId
					sz += 8; //ObjectId
					sz += 4; //Return
					return sz;
				}
			}
		}

		/// <summary>
		/// Has the same fixed 20-byte layout as ID3D11TEXTURE1D_SETEVICTIONPRIORITY.
		/// </summary>
		public class ID3D11TEXTURE2D_SETEVICTIONPRIORITY : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint EvictionPriority;
			public uint EncodeSize {
				get {
					uint sz = 0;
					sz += 8; //ParentId
					sz += 8; //ObjectId
					sz += 4; //EvictionPriority
					return sz;
				}
			}
		}

		/// <summary>
		/// 32 bytes plus GUID.EncodeSize; DataSize does not scale the total.
		/// </summary>
		public class ID3D11TEXTURE2D_SETPRIVATEDATA : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
			public GUID guid;
			public uint DataSize;
			public UInt64 pData;
			public uint EncodeSize {
				get {
					uint sz = 0;
					sz += 8; //ParentId
					sz += 8; //ObjectId
					sz += 4; //Return
					sz += GUID.EncodeSize; //guid
					sz += 4; //DataSize
					sz += 8; //pData
					return sz;
				}
			}
		}

		public class ID3D11TEXTURE2D_SETPRIVATEDATAINTERFACE : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
			public GUID guid;
			public UInt64 pData;
			public uint EncodeSize {
				get {
					uint sz = 0;
					sz += 8; //ParentId
					sz += 8; //ObjectId
					sz += 4; //Return
					sz += GUID.EncodeSize; //guid
					sz += 8; //pData
					return sz;
				}
			}
		}

		public class ID3D11TEXTURE3D_ADDREF : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
			public uint EncodeSize {
				get {
					uint sz = 0;
					sz += 8; //ParentId
					sz += 8; //ObjectId
					sz += 4; //Return
					return sz;
				}
			}
		}

		/// <summary>
		/// Follows the same flag rule as ID3D11TEXTURE2D_GETDESC: 17 bytes, plus
		/// D3D11_TEXTURE3D_DESC.EncodeSize when bpDescPtr is true.
		/// </summary>
		public class ID3D11TEXTURE3D_GETDESC : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public Boolean bpDescPtr;
			public D3D11_TEXTURE3D_DESC pDesc;
			public uint EncodeSize {
				get {
					uint sz = 0;
					sz += 8; //ParentId
					sz += 8; //ObjectId
					sz += 1; //bpDescPtr
					if (bpDescPtr) {
						sz += D3D11_TEXTURE3D_DESC.EncodeSize; //pDesc
					}
					return sz;
				}
			}
		}

		public class ID3D11TEXTURE3D_GETDEVICE : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint ppDevice;
			public uint EncodeSize {
				get {
					uint sz = 0;
					sz += 8; //ParentId
					sz += 8; //ObjectId
					sz += 8; //ppDevice
					return sz;
				}
			}
		}

		public class ID3D11TEXTURE3D_GETEVICTIONPRIORITY : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
			public uint EncodeSize {
				get {
					uint sz = 0;
					sz += 8; //ParentId
					sz += 8; //ObjectId
					sz += 4; //Return
					return sz;
				}
			}
		}

		/// <summary>
		/// Follows the same rule as ID3D11TEXTURE2D_GETPRIVATEDATA: 29 or 33 bytes plus
		/// GUID.EncodeSize, depending on bpDataSizePtr.
		/// </summary>
		public class ID3D11TEXTURE3D_GETPRIVATEDATA : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
			public GUID guid;
			public Boolean bpDataSizePtr;
			public uint pDataSize;
			public UInt64 pData;
			public uint EncodeSize {
				get {
					uint sz = 0;
					sz += 8; //ParentId
					sz += 8; //ObjectId
					sz += 4; //Return
					sz += GUID.EncodeSize; //guid
					sz += 1; //bpDataSizePtr
					if (bpDataSizePtr) {
						sz += 4; //pDataSize
					}
					sz += 8; //pData
					return sz;
				}
			}
		}

		/// <summary>
		/// 17 bytes, or 21 when bpResourceDimensionPtr is true.
		/// </summary>
		public class ID3D11TEXTURE3D_GETTYPE : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public Boolean bpResourceDimensionPtr;
			public D3D11_RESOURCE_DIMENSION pResourceDimension;
			public uint EncodeSize {
				get {
					uint sz = 0;
					sz += 8; //ParentId
					sz += 8; //ObjectId
					sz += 1; //bpResourceDimensionPtr
					if (bpResourceDimensionPtr) {
						sz += 4; //pResourceDimension
					}
					return sz;
				}
			}
		}

		public class ID3D11TEXTURE3D_QUERYINTERFACE : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
			public GUID riid;
			public uint ppvObject;
			public uint EncodeSize {
				get {
					uint sz = 0;
					sz += 8; //ParentId
					sz += 8; //ObjectId
					sz += 4; //Return
					sz += GUID.EncodeSize; //riid
					sz += 8; //ppvObject
					return sz;
				}
			}
		}

		public class ID3D11TEXTURE3D_RELEASE : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
			public uint EncodeSize {
				get {
					uint sz = 0;
					sz += 8; //ParentId
					sz += 8; //ObjectId
					sz += 4; //Return
					return sz;
				}
			}
		}

		public class ID3D11TEXTURE3D_SETEVICTIONPRIORITY : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint EvictionPriority;
			public uint EncodeSize {
				get {
					uint sz = 0;
					sz += 8; //ParentId
					sz += 8; //ObjectId
					sz += 4; //EvictionPriority
					return sz;
				}
			}
		}

		public class ID3D11TEXTURE3D_SETPRIVATEDATA : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
			public GUID guid;
			public uint DataSize;
			public UInt64 pData;
			public uint EncodeSize {
				get {
					uint sz = 0;
					sz += 8; //ParentId
					sz += 8; //ObjectId
					sz += 4; //Return
					sz += GUID.EncodeSize; //guid
					sz += 4; //DataSize
					sz += 8; //pData
					return sz;
				}
			}
		}

		public class ID3D11TEXTURE3D_SETPRIVATEDATAINTERFACE : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
			public GUID guid;
			public UInt64 pData;
			public uint EncodeSize {
				get {
					uint sz = 0;
					sz += 8; //ParentId
					sz += 8; //ObjectId
					sz += 4; //Return
					sz += GUID.EncodeSize; //guid
					sz += 8; //pData
					return sz;
				}
			}
		}

		/// <summary>
		/// EncodeSize counts Pointer, ParentID and DataID at 8 bytes each (24) plus
		/// D3D11_TEXTURE1D_DESC.EncodeSize. Desc is always counted here, unlike the descriptors
		/// that depend on a flag in the GETDESC records.
		/// </summary>
		public class ID3D11Texture1DRsc : Resource
		{
			public UInt64 Pointer;
			public uint ParentID;
			public D3D11_TEXTURE1D_DESC Desc;
			public uint DataID;
			public uint EncodeSize {
				get {
					uint sz = 0;
					sz += 8; //Pointer
					sz += 8; //ParentID
					sz += D3D11_TEXTURE1D_DESC.EncodeSize; //Desc
					sz += 8; //DataID
					return sz;
				}
			}
		}

		/// <summary>
		/// 24 bytes plus D3D11_TEXTURE2D_DESC.EncodeSize, with the descriptor counted every time.
		/// </summary>
		public class ID3D11Texture2DRsc : Resource
		{
			public UInt64 Pointer;
			public uint ParentID;
			public D3D11_TEXTURE2D_DESC Desc;
			public uint DataID;
			public uint EncodeSize {
				get {
					uint sz = 0;
					sz += 8; //Pointer
					sz += 8; //ParentID
					sz += D3D11_TEXTURE2D_DESC.EncodeSize; //Desc
					sz += 8; //DataID
					return sz;
				}
			}
		}


		/// <summary>
		/// 24 bytes plus D3D11_TEXTURE3D_DESC.EncodeSize, with the descriptor counted every time.
		/// </summary>
		public class ID3D11Texture3DRsc : Resource
		{
			public UInt64 Pointer;
			public uint ParentID;
			public D3D11_TEXTURE3D_DESC Desc;
			public uint DataID;
			public uint EncodeSize {
				get {
					uint sz = 0;
					sz += 8; //Pointer
					sz += 8; //ParentID
					sz += D3D11_TEXTURE3D_DESC.EncodeSize; //Desc
					sz += 8; //DataID
					return sz;
				}
			}
		}

		public class ID3D11UNORDEREDACCESSVIEW_ADDREF : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
			public uint EncodeSize {
				get {
					uint sz = 0;
					sz += 8; //ParentId
					sz += 8; //ObjectId
					sz += 4; //Return
					return sz;
				}
			}
		}

		/// <summary>
		/// 17 bytes, plus the descriptor's size when bpDescPtr is true. The field pDesc is not read
		/// to get that size. Instead the size comes from a new D3D11_UNORDERED_ACCESS_VIEW_DESC, so
		/// it is the same for any pDesc value.
		/// </summary>
		public class ID3D11UNORDEREDACCESSVIEW_GETDESC : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public Boolean bpDescPtr;
			public D3D11_UNORDERED_ACCESS_VIEW_DESC pDesc;
			public uint EncodeSize {
				get {
					uint sz = 0;
					sz += 8; //ParentId
					sz += 8; //ObjectId
					sz += 1; //bpDescPtr
					if (bpDescPtr) {
						// D3D11_UNORDERED_ACCESS_VIEW_DESC exposes EncodeSize through an instance,
						// not a static member as the texture descriptors do. A default instance is
						// built on each read while the flag is true.
						D3D11_UNORDERED_ACCESS_VIEW_DESC t = new D3D11_UNORDERED_ACCESS_VIEW_DESC();
						sz += t.EncodeSize; //pDesc
					}
					return sz;
				}
			}
		}

		public class ID3D11UNORDEREDACCESSVIEW_GETDEVICE : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint ppDevice;
			public uint EncodeSize {
				get {
					uint sz = 0;
					sz += 8; //ParentId
					sz += 8; //ObjectId
					sz += 8; //ppDevice
					return sz;
				}
			}
		}

		/// <summary>
		/// Follows the same rule as the other GETPRIVATEDATA records: 29 bytes plus
		/// GUID.EncodeSize, or 33 plus GUID.EncodeSize with bpDataSizePtr true.
		/// </summary>
		public class ID3D11UNORDEREDACCESSVIEW_GETPRIVATEDATA : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
			public GUID guid;
			public Boolean bpDataSizePtr;
			public uint pDataSize;
			public UInt64 pData;
			public uint EncodeSize {
				get {
					uint sz = 0;
					sz += 8; //ParentId
					sz += 8; //ObjectId
					sz += 4; //Return
					sz += GUID.EncodeSize; //guid
					sz += 1; //bpDataSizePtr
					if (bpDataSizePtr) {
						sz += 4; //pDataSize
					}
					sz += 8; //pData
					return sz;
				}
			}
		}

		/// <summary>
		/// ppResource is counted at 8 bytes, giving a fixed 24 bytes.
		/// </summary>
		public class ID3D11UNORDEREDACCESSVIEW_GETRESOURCE : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint ppResource;
			public uint EncodeSize {
				get {
					uint sz = 0;
					sz += 8; //ParentId
					sz += 8; //ObjectId
					sz += 8; //ppResource
					return sz;
				}
			}
		}

		public class ID3D11UNORDEREDACCESSVIEW_QUERYINTERFACE : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
			public GUID riid;
			public uint ppvObject;
			public uint EncodeSize {
				get {
					uint sz = 0;
					sz += 8; //ParentId
					sz += 8; //ObjectId
					sz += 4; //Return
					sz += GUID.EncodeSize; //riid
					sz += 8; //ppvObject
					return sz;
				}
			}
		}

		public class ID3D11UNORDEREDACCESSVIEW_RELEASE : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
			public uint EncodeSize {
				get {
					uint sz = 0;
					sz += 8; //ParentId
					sz += 8; //ObjectId
					sz += 4; //Return
					return sz;
				}
			}
		}

		public class ID3D11UNORDEREDACCESSVIEW_SETPRIVATEDATA : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
			public GUID guid;
			public uint DataSize;
			public UInt64 pData;
			public uint EncodeSize {
				get {
					uint sz = 0;
					sz += 8; //ParentId
					sz += 8; //ObjectId
					sz += 4; //Return
					sz += GUID.EncodeSize; //guid
					sz += 4; //DataSize
					sz += 8; //pData
					return sz;
				}
			}
		}

		public class ID3D11UNORDEREDACCESSVIEW_SETPRIVATEDATAINTERFACE : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
			public GUID guid;
			public UInt64 pData;
			public uint EncodeSize {
				get {
					uint sz = 0;
					sz += 8; //ParentId
					sz += 8; //ObjectId
					sz += 4; //Return
					sz += GUID.EncodeSize; //guid
					sz += 8; //pData
					return sz;
				}
			}
		}

		/// <summary>
		/// 24 bytes for Pointer, ParentID and ResourceID, plus the size of a default
		/// D3D11_UNORDERED_ACCESS_VIEW_DESC. ViewDesc itself is never read, and it is counted
		/// whether or not it is filled in.
		/// </summary>
		public class ID3D11UnorderedAccessViewRsc : Resource
		{
			public UInt64 Pointer;
			public uint ParentID;
			public uint ResourceID;
			public D3D11_UNORDERED_ACCESS_VIEW_DESC ViewDesc;
			public uint EncodeSize {
				get {
					uint sz = 0;
					sz += 8; //Pointer
					sz += 8; //ParentID
					sz += 8; //ResourceID
					// Made only to read its instance EncodeSize.
					D3D11_UNORDERED_ACCESS_VIEW_DESC t = new D3D11_UNORDERED_ACCESS_VIEW_DESC();
					sz += t.EncodeSize; //ViewDesc
					return sz;
				}
			}
		}

		public class ID3D11VERTEXSHADER_ADDREF : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
			public uint EncodeSize {
				get {
					uint sz = 0;
					sz += 8; //ParentId
					sz += 8; //ObjectId
					sz += 4; //Return
					return sz;
				}
			}
		}

		public class ID3D11VERTEXSHADER_GETDEVICE : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint ppDevice;
			public uint EncodeSize {
				get {
					uint sz = 0;
					sz += 8; //ParentId
					sz += 8; //ObjectId
					sz += 8; //ppDevice
					return sz;
				}
			}
		}

		/// <summary>
		/// 29 or 33 bytes plus GUID.EncodeSize, depending on bpDataSizePtr.
		/// </summary>
		public class ID3D11VERTEXSHADER_GETPRIVATEDATA : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
			public GUID guid;
			public Boolean bpDataSizePtr;
			public uint pDataSize;
			public UInt64 pData;
			public uint EncodeSize {
				get {
					uint sz = 0;
					sz += 8; //ParentId
					sz += 8; //ObjectId
					sz += 4; //Return
					sz += GUID.EncodeSize; //guid
					sz += 1; //bpDataSizePtr
					if (bpDataSizePtr) {
						sz += 4; //pDataSize
					}
					sz += 8; //pData
					return sz;
				}
			}
		}

		public class ID3D11VERTEXSHADER_QUERYINTERFACE : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
			public GUID riid;
			public uint ppvObject;
			public uint EncodeSize {
				get {
					uint sz = 0;
					sz += 8; //ParentId
					sz += 8; //ObjectId
					sz += 4; //Return
					sz += GUID.EncodeSize; //riid
					sz += 8; //ppvObject
					return sz;
				}
			}
		}

		public class ID3D11VERTEXSHADER_RELEASE : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
			public uint EncodeSize {
				get {
					uint sz = 0;
					sz += 8; //ParentId
					sz += 8; //ObjectId
					sz += 4; //Return
					return sz;
				}
			}
		}

		public class ID3D11VERTEXSHADER_SETPRIVATEDATA : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
			public GUID guid;
			public uint DataSize;
			public UInt64 pData;
			public uint EncodeSize {
				get {
					uint sz = 0;
					sz += 8; //ParentId
					sz += 8; //ObjectId
					sz += 4; //Return
					sz += GUID.EncodeSize; //guid
					sz += 4; //DataSize
					sz += 8; //pData
					return sz;
				}
			}
		}

		public class ID3D11VERTEXSHADER_SETPRIVATEDATAINTERFACE : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
			public GUID guid;
			public UInt64 pData;
			public uint EncodeSize {
				get {
					uint sz = 0;
					sz += 8; //ParentId
					sz += 8; //ObjectId
					sz += 4; //Return
					sz += GUID.EncodeSize; //guid
					sz += 8; //pData
					return sz;
				}
			}
		}

		/// <summary>
		/// A fixed 20 bytes, with the same layout as the other ADDREF records.
		/// </summary>
		public class ID3D11VIEW_ADDREF : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
			public uint EncodeSize {
				get {
					uint sz = 0;
					sz += 8; //ParentId
					sz += 8; //ObjectId
					sz += 4; //Return
					return sz;
				}
			}
		}

		public class ID3D11VIEW_GETDEVICE : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint ppDevice;
			public uint EncodeSize {
				get {
					uint sz = 0;
					sz += 8; //ParentId
					sz += 8; //ObjectId
					sz += 8; //ppDevice
					return sz;
				}
			}
		}

		/// <summary>
		/// Uses the same optional pDataSize rule: the flag moves the total between 29 and 33 bytes
		/// plus GUID.EncodeSize.
		/// </summary>
		public class ID3D11VIEW_GETPRIVATEDATA : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
			public GUID guid;
			public Boolean bpDataSizePtr;
			public uint pDataSize;
			public UInt64 pData;
			public uint EncodeSize {
				get {
					uint sz = 0;
					sz += 8; //ParentId
					sz += 8; //ObjectId
					sz += 4; //Return
					sz += GUID.EncodeSize; //guid
					sz += 1; //bpDataSizePtr
					if (bpDataSizePtr) {
						sz += 4; //pDataSize
					}
					sz += 8; //pData
					return sz;
				}
			}
		}

		/// <summary>
		/// A fixed 24 bytes, the same as ID3D11UNORDEREDACCESSVIEW_GETRESOURCE.
		/// </summary>
		public class ID3D11VIEW_GETRESOURCE : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint ppResource;
			public uint EncodeSize {
				get {
					uint sz = 0;
					sz += 8; //ParentId
					sz += 8; //ObjectId
					sz += 8; //ppResource
					return sz;
				}
			}
		}

		public class ID3D11VIEW_QUERYINTERFACE : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
			public GUID riid;
			public uint ppvObject;
			public uint EncodeSize {
				get {
					uint sz = 0;
					sz += 8; //ParentId
					sz += 8; //ObjectId
					sz += 4; //Return
					sz += GUID.EncodeSize; //riid
					sz += 8; //ppvObject
					return sz;
				}
			}
		}

		public class ID3D11VIEW_RELEASE : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
			public uint EncodeSize {
				get {
					uint sz = 0;
					sz += 8; //ParentId
					sz += 8; //ObjectId
					sz += 4; //Return
					return sz;
				}
			}
		}

		public class ID3D11VIEW_SETPRIVATEDATA : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
			public GUID guid;
			public uint DataSize;
			public UInt64 pData;
			public uint EncodeSize {
				get {
					uint sz = 0;
					sz += 8; //ParentId
					sz += 8; //ObjectId
					sz += 4; //Return
					sz += GUID.EncodeSize; //guid
					sz += 4; //DataSize
					sz += 8; //pData
					return sz;
				}
			}
		}

		public class ID3D11VIEW_SETPRIVATEDATAINTERFACE : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
			public GUID guid;
			public UInt64 pData;
			public uint EncodeSize {
				get {
					uint sz = 0;
					sz += 8; //ParentId
					sz += 8; //ObjectId
					sz += 4; //Return
					sz += GUID.EncodeSize; //guid
					sz += 8; //pData
					return sz;
				}
			}
		}

		/// <summary>
		/// A fixed 8 + 8 + 4 + 4 + 8 + 8 + 8 + 8 = 56 bytes. FXCompilationFlags and FXModel are the
		/// only 4-byte fields; each of the four ID fields adds 8 bytes and nothing for the data it
		/// identifies.
		/// </summary>
		public class ID3D11VertexShaderRsc : Resource
		{
			public UInt64 Pointer;
			public uint ParentID;
			public uint FXCompilationFlags;
			public uint FXModel;
			public uint EffectID;
			public uint ClassLinkageID;
			public uint StreamOutDataID;
			public uint DataID;
			public uint EncodeSize {
				get {
					uint sz = 0;
					sz += 8; //Pointer
					sz += 8; //ParentID
					sz += 4; //FXCompilationFlags
					sz += 4; //FXModel
					sz += 8; //EffectID
					sz += 8; //ClassLinkageID
					sz += 8; //StreamOutDataID
					sz += 8; //DataID
					return sz;
				}
			}
		}

		/// <summary>
		/// EncodeSize is 8 bytes for Return and in_color, plus 6 fixed bytes, plus in_name's UTF-16
		/// byte count. For "abc" that is 4 + 4 + (6 + 6) = 20 bytes; an empty name gives 14. A null
		/// in_name makes Encoding.GetByteCount throw ArgumentNullException.
		/// </summary>
		public class IGPA_GT_BEGINREGION : ApiLog
		{
			public uint Return;
			public uint in_color;
			public string in_name;
			public uint EncodeSize {
				get {
					uint sz = 0;
					sz += 4; //Return
					sz += 4; //in_color
					// Encoding.Unicode counts 2 bytes per UTF-16 code unit, so a character outside
					// the Basic Multilingual Plane adds 4. The three 2-byte terms are added
					// whatever the string's length.
					sz += (uint)(2 + 2 + 2 + Encoding.Unicode.GetByteCount(in_name)); //in_name
					return sz;
				}
			}
		}

		/// <summary>
		/// Only the 4-byte Return is counted, so the size is always 4.
		/// </summary>
		public class IGPA_GT_ENDREGION : ApiLog
		{
			public uint Return;
			public uint EncodeSize {
				get {
					uint sz = 0;
					sz += 4; //Return
					return sz;
				}
			}
		}

		/// <summary>
		/// Uses the same size rule as IGPA_GT_BEGINREGION: 14 bytes plus the UTF-16 byte count of
		/// in_name, which must not be null.
		/// </summary>
		public class IGPA_GT_SETMARKER : ApiLog
		{
			public uint Return;
			public uint in_color;
			public string in_name;
			public uint EncodeSize {
				get {
					uint sz = 0;
					sz += 4; //Return
					sz += 4; //in_color
					sz += (uint)(2 + 2 + 2 + Encoding.Unicode.GetByteCount(in_name)); //in_name
					return sz;
				}
			}
		}

		/// <summary>
		/// The rectangle count comes from NumElems, not from Rects.Length, so NumElems must match
		/// the rectangles meant to be encoded. With NumElems = 2 the size is 4 + 2 ×
		/// RECT.EncodeSize, and with zero only the 4-byte count remains.
		/// </summary>
		public class ScissorRectData11 : Data
		{
			public uint NumElems;
			public RECT[] Rects;
			public uint EncodeSize {
				get {
					uint sz = 0;
					uint u = 0;
					sz += 4; //NumElems
					u = NumElems;
					// The product is cast to uint before it is added, so sz stays a 32-bit total.
					sz += (uint)(u * RECT.EncodeSize); //Rects
					return sz;
				}
			}
		}

		/// <summary>
		/// EncodeSize is 8 bytes for the two size fields plus NameSize plus DefSize; the Name and
		/// Define arrays are not looked at. With NameSize = 5 and DefSize = 3 it returns 16.
		/// </summary>
		public class ShaderDefinesData11 : Data
		{
			public uint NameSize;
			public uint DefSize;
			public byte[] Name;
			public byte[] Define;
			public uint EncodeSize {
				get {
					uint sz = 0;
					uint u = 0;
					sz += 4; //NameSize
					sz += 4; //DefSize
					u = NameSize;
					// sz is a uint, so outside a checked context a sum past uint.MaxValue wraps
					// instead of throwing.
					sz += u; //Name
					u = DefSize;
					sz += u; //Define
					return sz;
				}
			}
		}

	} //CLASS 
} //NAMESPACE
