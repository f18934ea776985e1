/*
 * Describes recorded Direct3D 11 calls on 1D textures, rasterizer states, resources, render-target
 * views, shader-resource views and sampler states, as nested record classes of DX11PayloadLoader,
 * plus four resource records and one shader data record. Each class derives from ApiLog, Resource
 * or Data and overrides EncodeSize, which adds up the byte width of each field in its encoded form
 * without reading or writing any buffer. Object ids are held as uint but each is counted as 8
 * bytes, while return codes take 4. An optional output costs a 1-byte presence flag, and its
 * payload is counted only when the matching bool field is true, so that flag has to be set before
 * EncodeSize is read. Descriptor and GUID sizes are taken from the EncodeSize of those helper
 * types.
 */
using System;

namespace Database.Liaisons.DX11 {
	public partial class DX11PayloadLoader
	{
		/// <summary>
		/// AddRef record with a fixed size of 8 + 8 + 4 = 20 bytes; no field value changes it.
		/// </summary>
		public class ID3D11TEXTURE1D_ADDREF : ApiLog {
			/// <summary>
			/// Held as uint but given an 8-byte slot by EncodeSize, as are ObjectId and every other
			/// id in this file.
			/// </summary>
			public uint ParentId;
			public uint ObjectId;
			/// <summary>
			/// Counted as 4 bytes, the width of the call's return value.
			/// </summary>
			public uint Return;

			public override uint EncodeSize {
				get {
					uint LocalSize = 0;
					LocalSize += sizeof(UInt64); // parentId
					LocalSize += sizeof(UInt64); // objectId
					LocalSize += sizeof(UInt32); // return

					return LocalSize;
				}
			}
		}

		/// <summary>
		/// Fixed size of 8 + 8 + 8 = 24 bytes: the output device pointer gets a full 8-byte slot
		/// even though ppDevice is stored as uint.
		/// </summary>
		public class ID3D11TEXTURE1D_GETDEVICE : ApiLog {
			public uint ParentId; // _In_
			public uint ObjectId; // _In_
			public uint ppDevice; // _Out_opt_

			public override uint EncodeSize {
				get {
					uint LocalSize = 0;
					LocalSize += sizeof(UInt64); // parentId
					LocalSize += sizeof(UInt64); // objectId
					LocalSize += sizeof(UInt64); // _out_, _out_opt_ ppDevice

					return LocalSize;
				}
			}
		}

		/// <summary>
		/// The size is 17 bytes when bpDescPtr is false and 17 plus the texture descriptor's size
		/// when it is true. The descriptor size is read through the type name D3D11_TEXTURE1D_DESC,
		/// so the values held in pDesc do not affect it.
		/// </summary>
		public class ID3D11TEXTURE1D_GETDESC : ApiLog {
			public uint ParentId;
			public uint ObjectId;
			/// <summary>
			/// EncodeSize looks only at this flag to decide whether the descriptor bytes are
			/// counted, so it has to agree with whether pDesc holds a captured value.
			/// </summary>
			public bool bpDescPtr; // _Post_opt_valid_
			public D3D11_TEXTURE1D_DESC pDesc; // _Out_

			public override uint EncodeSize {
				get {
					uint LocalSize = 0;
					LocalSize += sizeof(UInt64); // parentId
					LocalSize += sizeof(UInt64); // objectId
					LocalSize += sizeof(byte); // ptr indicator
					if (bpDescPtr) { // only the pattern log has the actual return value
						LocalSize += D3D11_TEXTURE1D_DESC.EncodeSize;
					}

					return LocalSize;
				}
			}
		}

		/// <summary>
		/// Worked sizes: 8 + 8 + 1 = 17 bytes without the dimension and 21 with it, because the
		/// enum value is counted as a 4-byte integer.
		/// </summary>
		public class ID3D11TEXTURE1D_GETTYPE : ApiLog {
			public uint ParentId;
			public uint ObjectId;
			public bool bpResourceDimensionPtr; // _Post_opt_valid_
			public Database.Liaisons.DX11.DX11PayloadLoader.D3D11_RESOURCE_DIMENSION pResourceDimension; // _Out_

			public override uint EncodeSize {
				get {
					uint LocalSize = 0;
					LocalSize += sizeof(UInt64); // parentId
					LocalSize += sizeof(UInt64); // objectId
					LocalSize += sizeof(byte); // ptr indicator
					if (bpResourceDimensionPtr) { // only the pattern log has the actual return value
						LocalSize += sizeof(UInt32); // pResourceDimension
					}

					return LocalSize;
				}
			}
		}

		/// <summary>
		/// Fixed at 20 bytes; the priority that the call hands back is carried in Return.
		/// </summary>
		public class ID3D11TEXTURE1D_GETEVICTIONPRIORITY : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;

			public override uint EncodeSize {
				get {
					uint LocalSize = 0;
					LocalSize += sizeof(UInt64); // parentId
					LocalSize += sizeof(UInt64); // objectId
					LocalSize += sizeof(UInt32); // return

					return LocalSize;
				}
			}
		}

		/// <summary>
		/// GetPrivateData record. For a GUID encoding of G bytes the size is 8 + 8 + 4 + G + 1 + 8
		/// = 29 + G when bpDataSizePtr is false, and 33 + G when it is true.
		/// </summary>
		public class ID3D11TEXTURE1D_GETPRIVATEDATA : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
			public GUID guid; // _In_, 
			/// <summary>
			/// Decides whether the 4-byte pDataSize is counted; the 1-byte flag itself is counted
			/// in both cases.
			/// </summary>
			public bool bpDataSizePtr; // _Inout_opt_valid_
			public uint pDataSize; // __inout_opt
			/// <summary>
			/// Counted as a fixed 8-byte value whatever pDataSize holds, so the bytes this pointer
			/// refers to add nothing to the size.
			/// </summary>
			public UInt64 pData; // _Out_writes_bytes_opt_(*pDataSize)

			public override uint EncodeSize {
				get {
					uint LocalSize = 0;
					LocalSize += sizeof(UInt64); // parentId
					LocalSize += sizeof(UInt64); // objectId
					LocalSize += sizeof(UInt32); // return
					// Delegates to GUID.EncodeSize, so a change to the GUID encoding changes the
					// size of every record in this file that carries a GUID.
					LocalSize += DX11PayloadLoader.GUID.EncodeSize; // guid
					LocalSize += sizeof(byte); // bpDataSizePtr flag
					if (bpDataSizePtr) { // only the pattern log has the actual return value
						LocalSize += sizeof(uint);
					}
					LocalSize += sizeof(UInt64); // pData

					return LocalSize;
				}
			}
		}

		/// <summary>
		/// QueryInterface record, fixed at 28 + G bytes: two 8-byte ids, the 4-byte return, the
		/// interface id and an 8-byte slot for the output pointer.
		/// </summary>
		public class ID3D11TEXTURE1D_QUERYINTERFACE : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
			public GUID riid; // _In_
			/// <summary>
			/// Stored as uint but counted as 8 bytes.
			/// </summary>
			public uint ppvObject; // _In_

			public override uint EncodeSize {
				get {
					uint LocalSize = 0;
					LocalSize += sizeof(UInt64); // parentId
					LocalSize += sizeof(UInt64); // objectId
					LocalSize += sizeof(UInt32); // return
					LocalSize += DX11PayloadLoader.GUID.EncodeSize; // GUID
					LocalSize += sizeof(UInt64); // &ppvObject

					return LocalSize;
				}
			}
		}

		public partial class ID3D11TEXTURE1D_RELEASE : ApiLog
		{
			/// <summary>
			/// Release record, fixed at 20 bytes; EncodeSize reads none of these fields, so their
			/// values never change the count.
			/// </summary>
			public uint ParentId;
			public uint ObjectId;
			public uint Return;

			public override uint EncodeSize {
				get {
					uint LocalSize = 0;
					LocalSize += sizeof(UInt64); // parentId
					LocalSize += sizeof(UInt64); // objectId
					LocalSize += sizeof(UInt32); // return

					return LocalSize;
				}
			}
		}

		#region RASTERIZER STATE

		public partial class ID3D11RASTERIZERSTATE_ADDREF : ApiLog
		{
			/// <summary>
			/// Fixed 20 bytes from parentId, objectId and return, the same layout as every other
			/// AddRef record here.
			/// </summary>
			public override uint EncodeSize {
				get {
					uint LocalSize = 0;
					LocalSize += sizeof(UInt64); // parentId
					LocalSize += sizeof(UInt64); // objectId
					LocalSize += sizeof(UInt32); // return

					return LocalSize;
				}
			}
		}

		/// <summary>
		/// Rasterizer-state GetDesc: 17 bytes, plus D3D11_RASTERIZER_DESC.EncodeSize when bpDescPtr
		/// is true. That size is read through the type name, so the contents of pDesc do not change
		/// it.
		/// </summary>
		public class ID3D11RASTERIZERSTATE_GETDESC : ApiLog
		{
			public uint ParentId; // _In_
			public uint ObjectId; // _In_
			public bool bpDescPtr; // _Post_opt_valid_
			public D3D11_RASTERIZER_DESC pDesc; // _Out_

			public override uint EncodeSize {
				get {
					uint LocalSize = 0;
					LocalSize += sizeof(UInt64); // parentId
					LocalSize += sizeof(UInt64); // objectId
					LocalSize += sizeof(byte); // ptr indicator
					if (bpDescPtr)
					{
						LocalSize += DX11PayloadLoader.D3D11_RASTERIZER_DESC.EncodeSize; // pDesc
					}
					return LocalSize;
				}
			}
		}

		/// <summary>
		/// Fixed 24 bytes: both ids and the device pointer each take 8.
		/// </summary>
		public class ID3D11RASTERIZERSTATE_GETDEVICE : ApiLog
		{
			public uint ParentId; // _In_
			public uint ObjectId; // _In_
			public uint ppDevice; // _Out_opt_

			public override uint EncodeSize {
				get {
					uint LocalSize = 0;
					LocalSize += sizeof(UInt64); // parentId
					LocalSize += sizeof(UInt64); // objectId
					LocalSize += sizeof(UInt64); // ppDevice

					return LocalSize;
				}
			}
		}

		/// <summary>
		/// Same layout and arithmetic as the texture GetPrivateData record: 29 + G bytes, or 33 + G
		/// when bpDataSizePtr is true.
		/// </summary>
		public class ID3D11RASTERIZERSTATE_GETPRIVATEDATA : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
			public GUID guid; // _In_, 
			/// <summary>
			/// Only this flag, not the value of pDataSize, decides whether the 4-byte size slot is
			/// counted.
			/// </summary>
			public bool bpDataSizePtr; // _Inout_opt_valid_
			public uint pDataSize; // __inout_opt
			public UInt64 pData; // _Out_writes_bytes_opt_(*pDataSize)

			public override uint EncodeSize {
				get {
					uint LocalSize = 0;
					LocalSize += sizeof(UInt64); // parentId
					LocalSize += sizeof(UInt64); // objectId
					LocalSize += sizeof(UInt32); // return
					LocalSize += DX11PayloadLoader.GUID.EncodeSize; // guid
					LocalSize += sizeof(byte); // bpDataSizePtr flag
					if (bpDataSizePtr) { // only the pattern log has the actual return value
						LocalSize += sizeof(uint);
					}
					LocalSize += sizeof(UInt64); // pData

					return LocalSize;
				}
			}
		}

		/// <summary>
		/// Fixed 28 + G bytes; riid contributes the GUID encoding size.
		/// </summary>
		public class ID3D11RASTERIZERSTATE_QUERYINTERFACE : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
			public GUID riid; // _In_
			public uint ppvObject; // _In_

			public override uint EncodeSize {
				get {
					uint LocalSize = 0;
					LocalSize += sizeof(UInt64); // parentId
					LocalSize += sizeof(UInt64); // objectId
					LocalSize += sizeof(UInt32); // return
					LocalSize += DX11PayloadLoader.GUID.EncodeSize; // GUID
					LocalSize += sizeof(UInt64); // &ppvObject

					return LocalSize;
				}
			}
		}

		/// <summary>
		/// Fixed 20 bytes.
		/// </summary>
		public class ID3D11RASTERIZERSTATE_RELEASE : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;

			public override uint EncodeSize {
				get {
					uint LocalSize = 0;
					LocalSize += sizeof(UInt64); // parentId
					LocalSize += sizeof(UInt64); // objectId
					LocalSize += sizeof(UInt32); // return

					return LocalSize;
				}
			}
		}

		/// <summary>
		/// SetPrivateData record: 8 + 8 + 4 + G + 4 + 8 = 32 + G bytes. DataSize is counted as a
		/// 4-byte field but is never added as a byte count, so the data that pData names is not
		/// part of the size.
		/// </summary>
		public class ID3D11RASTERIZERSTATE_SETPRIVATEDATA : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
			public GUID guid; // _In_, 
			public uint DataSize; // _In_
			/// <summary>
			/// Only the 8-byte pointer value is counted, never DataSize bytes of content.
			/// </summary>
			public UInt64 pData; // _In_reads_bytes_opt_(DataSize)

			public override uint EncodeSize {
				get {
					uint LocalSize = 0;
					LocalSize += sizeof(UInt64); // parentId
					LocalSize += sizeof(UInt64); // objectId
					LocalSize += sizeof(UInt32); // return
					LocalSize += DX11PayloadLoader.GUID.EncodeSize; // guid
					LocalSize += sizeof(UInt32); // DataSize
					LocalSize += sizeof(UInt64); // pData

					return LocalSize;
				}
			}
		}

		/// <summary>
		/// Laid out like SetPrivateData without the DataSize field: 8 + 8 + 4 + G + 8 = 28 + G
		/// bytes.
		/// </summary>
		public class ID3D11RASTERIZERSTATE_SETPRIVATEDATAINTERFACE : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
			public GUID guid; // _In_, 
			public UInt64 pData; // _In_reads_opt_(DataSize)

			public override uint EncodeSize {
				get {
					uint LocalSize = 0;
					LocalSize += sizeof(UInt64); // parentId
					LocalSize += sizeof(UInt64); // objectId
					LocalSize += sizeof(UInt32); // return
					LocalSize += DX11PayloadLoader.GUID.EncodeSize; // guid
					LocalSize += sizeof(UInt64); // pData

					return LocalSize;
				}
			}
		}

		#endregion

		#region RESOURCE

		/// <summary>
		/// Resource AddRef, fixed at 20 bytes.
		/// </summary>
		public class ID3D11RESOURCE_ADDREF : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;

			public override uint EncodeSize {
				get {
					uint LocalSize = 0;
					LocalSize += sizeof(UInt64); // parentId
					LocalSize += sizeof(UInt64); // objectId
					LocalSize += sizeof(UInt32); // return

					return LocalSize;
				}
			}
		}

		/// <summary>
		/// Fixed 24 bytes: two ids and an 8-byte slot for the output device pointer.
		/// </summary>
		public class ID3D11RESOURCE_GETDEVICE : ApiLog
		{
			public uint ParentId; // _In_
			public uint ObjectId; // _In_
			public uint ppDevice; // _Out_opt_

			public override uint EncodeSize {
				get {
					uint LocalSize = 0;
					LocalSize += sizeof(UInt64); // parentId
					LocalSize += sizeof(UInt64); // objectId
					LocalSize += sizeof(UInt64); // ppDevice

					return LocalSize;
				}
			}
		}

		/// <summary>
		/// Fixed 20 bytes; Return holds the priority that the call returns.
		/// </summary>
		public class ID3D11RESOURCE_GETEVICTIONPRIORITY : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;

			public override uint EncodeSize {
				get {
					uint LocalSize = 0;
					LocalSize += sizeof(UInt64); // parentId
					LocalSize += sizeof(UInt64); // objectId
					LocalSize += sizeof(UInt32); // return

					return LocalSize;
				}
			}
		}

		/// <summary>
		/// Same sizing as the other GetPrivateData records: 29 + G bytes, plus 4 when bpDataSizePtr
		/// is true. No field adds the length of the private data itself.
		/// </summary>
		public class ID3D11RESOURCE_GETPRIVATEDATA : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
			public GUID guid; // _In_, 
			public bool bpDataSizePtr; // _Inout_opt_valid_
			public uint pDataSize; // __inout_opt
			public UInt64 pData; // _Out_writes_bytes_opt_(*pDataSize)

			public override uint EncodeSize {
				get {
					uint LocalSize = 0;
					LocalSize += sizeof(UInt64); // parentId
					LocalSize += sizeof(UInt64); // objectId
					LocalSize += sizeof(UInt32); // return
					LocalSize += DX11PayloadLoader.GUID.EncodeSize; // guid
					LocalSize += sizeof(byte); // bpDataSizePtr flag
					if (bpDataSizePtr) { // only the pattern log has the actual return value
						LocalSize += sizeof(uint);
					}
					LocalSize += sizeof(UInt64); // pData

					return LocalSize;
				}
			}
		}

		/// <summary>
		/// 17 bytes, or 21 when bpResourceDimensionPtr is true and the 4-byte dimension value is
		/// included.
		/// </summary>
		public class ID3D11RESOURCE_GETTYPE : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public bool bpResourceDimensionPtr; // _Post_opt_valid_
			public D3D11_RESOURCE_DIMENSION pResourceDimension; // _Out_

			public override uint EncodeSize {
				get {
					uint LocalSize = 0;
					LocalSize += sizeof(UInt64); // parentId
					LocalSize += sizeof(UInt64); // objectId
					LocalSize += sizeof(byte); // ptr indicator
					if (bpResourceDimensionPtr) { // only the pattern log has the actual return value
						LocalSize += sizeof(UInt32); // pResourceDimension
					}

					return LocalSize;
				}
			}
		}

		/// <summary>
		/// Fixed 28 + G bytes, identical to the texture and rasterizer QueryInterface records.
		/// </summary>
		public class ID3D11RESOURCE_QUERYINTERFACE : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
			public GUID riid; // _In_
			public uint ppvObject; // _In_

			public override uint EncodeSize {
				get {
					uint LocalSize = 0;
					LocalSize += sizeof(UInt64); // parentId
					LocalSize += sizeof(UInt64); // objectId
					LocalSize += sizeof(UInt32); // return
					LocalSize += DX11PayloadLoader.GUID.EncodeSize; // GUID
					LocalSize += sizeof(UInt64); // &ppvObject

					return LocalSize;
				}
			}
		}

		/// <summary>
		/// Fixed 20 bytes.
		/// </summary>
		public class ID3D11RESOURCE_RELEASE : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;

			public override uint EncodeSize {
				get {
					uint LocalSize = 0;
					LocalSize += sizeof(UInt64); // parentId
					LocalSize += sizeof(UInt64); // objectId
					LocalSize += sizeof(UInt32); // return

					return LocalSize;
				}
			}
		}

		/// <summary>
		/// Has no Return field, so its 20 bytes are the two 8-byte ids and the 4-byte priority
		/// argument.
		/// </summary>
		public class ID3D11RESOURCE_SETEVICTIONPRIORITY : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint EvictionPriority; // _In_

			public override uint EncodeSize {
				get {
					uint LocalSize = 0;
					LocalSize += sizeof(UInt64); // parentId
					LocalSize += sizeof(UInt64); // objectId
					LocalSize += sizeof(UInt32); // EvictionPriority

					return LocalSize;
				}
			}
		}

		/// <summary>
		/// Fixed 32 + G bytes; DataSize takes 4 bytes as a value and pData takes 8 as a pointer.
		/// </summary>
		public class ID3D11RESOURCE_SETPRIVATEDATA : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
			public GUID guid; // _In_, 
			public uint DataSize; // _In_
			public UInt64 pData; // _In_reads_bytes_opt_(DataSize)

			public override uint EncodeSize {
				get {
					uint LocalSize = 0;
					LocalSize += sizeof(UInt64); // parentId
					LocalSize += sizeof(UInt64); // objectId
					LocalSize += sizeof(UInt32); // return
					LocalSize += DX11PayloadLoader.GUID.EncodeSize; // guid
					LocalSize += sizeof(UInt32); // DataSize
					LocalSize += sizeof(UInt64); // pData

					return LocalSize;
				}
			}
		}

		/// <summary>
		/// Fixed 28 + G bytes.
		/// </summary>
		public class ID3D11RESOURCE_SETPRIVATEDATAINTERFACE : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
			public GUID guid; // _In_, 
			public UInt64 pData; // _In_reads_opt_(DataSize)

			public override uint EncodeSize {
				get {
					uint LocalSize = 0;
					LocalSize += sizeof(UInt64); // parentId
					LocalSize += sizeof(UInt64); // objectId
					LocalSize += sizeof(UInt32); // return
					LocalSize += DX11PayloadLoader.GUID.EncodeSize; // guid
					LocalSize += sizeof(UInt64); // pData

					return LocalSize;
				}
			}
		}

		#endregion

		#region RENDER TARGET VIEW

		/// <summary>
		/// Fixed 24 bytes: the two ids plus an 8-byte slot for the returned resource pointer.
		/// </summary>
		public class ID3D11RENDERTARGETVIEW_GETRESOURCE : ApiLog
		{
			public uint ParentId; // _In_
			public uint ObjectId; // _Out_
			public uint ppResource; // _Out_opt_

			public override uint EncodeSize {
				get
				{
					uint LocalSize = 0;
					LocalSize += sizeof(UInt64); // parentId
					LocalSize += sizeof(UInt64); // objectId
					LocalSize += sizeof(UInt64); // ppResource

					return LocalSize;
				}
			}
		}

		/// <summary>
		/// Fixed 24 bytes.
		/// </summary>
		public class ID3D11RENDERTARGETVIEW_GETDEVICE : ApiLog {
			public uint ParentId; // _In_
			public uint ObjectId; // _In_
			public uint ppDevice; // _Out_opt_

			public override uint EncodeSize {
				get {
					uint LocalSize = 0;
					LocalSize += sizeof(UInt64); // parentId
					LocalSize += sizeof(UInt64); // objectId
					LocalSize += sizeof(UInt64); // ppDevice

					return LocalSize;
				}
			}
		}

		/// <summary>
		/// 17 bytes plus, when bpDescPtr is true, the EncodeSize of the stored pDesc value. Unlike
		/// the rasterizer and sampler records, it reads the size from the instance rather than
		/// through the type name.
		/// </summary>
		public class ID3D11RENDERTARGETVIEW_GETDESC : ApiLog
		{
			public uint ParentId; // _In_
			public uint ObjectId; // _In_
			public bool bpDescPtr; // _Post_opt_valid_
			public D3D11_RENDER_TARGET_VIEW_DESC pDesc; // _Out_

			public override uint EncodeSize {
				get {
					uint LocalSize = 0;
					LocalSize += sizeof(UInt64); // parentId
					LocalSize += sizeof(UInt64); // objectId
					LocalSize += sizeof(byte); // ptr indicator
					if (bpDescPtr)
					{
						LocalSize += pDesc.EncodeSize; // pDesc
					}
					return LocalSize;
				}
			}

		}

		/// <summary>
		/// Fixed 20 bytes.
		/// </summary>
		public class ID3D11RENDERTARGETVIEW_ADDREF : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;

			public override uint EncodeSize {
				get {
					uint LocalSize = 0;
					LocalSize += sizeof(UInt64); // parentId
					LocalSize += sizeof(UInt64); // objectId
					LocalSize += sizeof(UInt32); // return

					return LocalSize;
				}
			}
		}

		/// <summary>
		/// Fixed 32 + G bytes.
		/// </summary>
		public class ID3D11RENDERTARGETVIEW_SETPRIVATEDATA : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
			public GUID guid; // _In_, 
			public uint DataSize; // _In_
			public UInt64 pData; // _In_reads_bytes_opt_(DataSize)

			public override uint EncodeSize {
				get {
					uint LocalSize = 0;
					LocalSize += sizeof(UInt64); // parentId
					LocalSize += sizeof(UInt64); // objectId
					LocalSize += sizeof(UInt32); // return
					LocalSize += DX11PayloadLoader.GUID.EncodeSize; // guid
					LocalSize += sizeof(UInt32); // DataSize
					LocalSize += sizeof(UInt64); // pData

					return LocalSize;
				}
			}

		}

		/// <summary>
		/// 29 + G bytes, or 33 + G when bpDataSizePtr is true.
		/// </summary>
		public class ID3D11RENDERTARGETVIEW_GETPRIVATEDATA : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
			public GUID guid; // _In_, 
			public bool bpDataSizePtr; // _Inout_opt_valid_
			public uint pDataSize; // __inout_opt
			public UInt64 pData; // _Out_writes_bytes_opt_(*pDataSize)

			public override uint EncodeSize {
				get {
					uint LocalSize = 0;
					LocalSize += sizeof(UInt64); // parentId
					LocalSize += sizeof(UInt64); // objectId
					LocalSize += sizeof(UInt32); // return
					LocalSize += DX11PayloadLoader.GUID.EncodeSize; // guid
					LocalSize += sizeof(byte); // bpDataSizePtr flag
					if (bpDataSizePtr) { // only the pattern log has the actual return value
						LocalSize += sizeof(uint);
					}
					LocalSize += sizeof(UInt64); // pData

					return LocalSize;
				}
			}

		}

		/// <summary>
		/// Fixed 28 + G bytes.
		/// </summary>
		public class ID3D11RENDERTARGETVIEW_SETPRIVATEDATAINTERFACE : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
			public GUID guid; // _In_, 
			public UInt64 pData; // _In_reads_opt_(DataSize)

			public override uint EncodeSize {
				get {
					uint LocalSize = 0;
					LocalSize += sizeof(UInt64); // parentId
					LocalSize += sizeof(UInt64); // objectId
					LocalSize += sizeof(UInt32); // return
					LocalSize += DX11PayloadLoader.GUID.EncodeSize; // guid
					LocalSize += sizeof(UInt64); // pData

					return LocalSize;
				}
			}

		}

		/// <summary>
		/// Fixed 28 + G bytes.
		/// </summary>
		public class ID3D11RENDERTARGETVIEW_QUERYINTERFACE : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
			public GUID riid; // _In_
			public uint ppvObject; // _In_

			public override uint EncodeSize {
				get {
					uint LocalSize = 0;
					LocalSize += sizeof(UInt64); // parentId
					LocalSize += sizeof(UInt64); // objectId
					LocalSize += sizeof(UInt32); // return
					LocalSize += DX11PayloadLoader.GUID.EncodeSize; // GUID
					LocalSize += sizeof(UInt64); // &ppvObject

					return LocalSize;
				}
			}

		}

		/// <summary>
		/// Fixed 20 bytes.
		/// </summary>
		public class ID3D11RENDERTARGETVIEW_RELEASE : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;

			public override uint EncodeSize {
				get {
					uint LocalSize = 0;
					LocalSize += sizeof(UInt64); // parentId
					LocalSize += sizeof(UInt64); // objectId
					LocalSize += sizeof(UInt32); // return

					return LocalSize;
				}
			}
		}

		#endregion

		#region SHADER RESOURCE VIEW

		/// <summary>
		/// Fixed 24 bytes: two ids and the 8-byte output resource pointer.
		/// </summary>
		public class ID3D11SHADERRESOURCEVIEW_GETRESOURCE : ApiLog {
			public uint ParentId; // _In_
			public uint ObjectId; // _Out_
			public uint ppResource; // _Out_opt_

			public override uint EncodeSize {
				get {
					uint LocalSize = 0;
					LocalSize += sizeof(UInt64); // parentId
					LocalSize += sizeof(UInt64); // objectId
					LocalSize += sizeof(UInt64); // ppResource

					return LocalSize;
				}
			}
		}

		/// <summary>
		/// Fixed 24 bytes.
		/// </summary>
		public class ID3D11SHADERRESOURCEVIEW_GETDEVICE : ApiLog {
			public uint ParentId; // _In_
			public uint ObjectId; // _In_
			public uint ppDevice; // _Out_opt_

			public override uint EncodeSize {
				get {
					uint LocalSize = 0;
					LocalSize += sizeof(UInt64); // parentId
					LocalSize += sizeof(UInt64); // objectId
					LocalSize += sizeof(UInt64); // ppDevice

					return LocalSize;
				}
			}
		}

		/// <summary>
		/// 17 bytes, plus a descriptor size when bpDescPtr is true.
		/// </summary>
		public class ID3D11SHADERRESOURCEVIEW_GETDESC : ApiLog
		{
			public uint ParentId; // _In_
			public uint ObjectId; // _In_
			public bool bpDescPtr; // _Post_opt_valid_
			public D3D11_SHADER_RESOURCE_VIEW_DESC pDesc; // _Out_

			public override uint EncodeSize {
				get {
					uint LocalSize = 0;
					LocalSize += sizeof(UInt64); // parentId
					LocalSize += sizeof(UInt64); // objectId
					LocalSize += sizeof(byte); // ptr indicator
					if (bpDescPtr)
					{
						// The descriptor size comes from a freshly constructed default
						// D3D11_SHADER_RESOURCE_VIEW_DESC rather than from pDesc, so the stored
						// descriptor's contents take no part in the count.
						D3D11_SHADER_RESOURCE_VIEW_DESC temp = new D3D11_SHADER_RESOURCE_VIEW_DESC();
						LocalSize += temp.EncodeSize; // pDesc
					}
					return LocalSize;
				}
			}

		}

		/// <summary>
		/// Fixed 20 bytes.
		/// </summary>
		public class ID3D11SHADERRESOURCEVIEW_ADDREF : ApiLog {
			public uint ParentId;
			public uint ObjectId;
			public uint Return;

			public override uint EncodeSize {
				get {
					uint LocalSize = 0;
					LocalSize += sizeof(UInt64); // parentId
					LocalSize += sizeof(UInt64); // objectId
					LocalSize += sizeof(UInt32); // return

					return LocalSize;
				}
			}
		}

		/// <summary>
		/// Fixed 32 + G bytes.
		/// </summary>
		public class ID3D11SHADERRESOURCEVIEW_SETPRIVATEDATA : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
			public GUID guid; // _In_, 
			public uint DataSize; // _In_
			public UInt64 pData; // _In_reads_bytes_opt_(DataSize)

			public override uint EncodeSize {
				get {
					uint LocalSize = 0;
					LocalSize += sizeof(UInt64); // parentId
					LocalSize += sizeof(UInt64); // objectId
					LocalSize += sizeof(UInt32); // return
					LocalSize += DX11PayloadLoader.GUID.EncodeSize; // guid
					LocalSize += sizeof(UInt32); // DataSize
					LocalSize += sizeof(UInt64); // pData

					return LocalSize;
				}
			}

		}

		/// <summary>
		/// 29 + G bytes, or 33 + G when bpDataSizePtr is true.
		/// </summary>
		public class ID3D11SHADERRESOURCEVIEW_GETPRIVATEDATA : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
			public GUID guid; // _In_, 
			public bool bpDataSizePtr; // _Inout_opt_valid_
			public uint pDataSize; // __inout_opt
			public UInt64 pData; // _Out_writes_bytes_opt_(*pDataSize)

			public override uint EncodeSize {
				get {
					uint LocalSize = 0;
					LocalSize += sizeof(UInt64); // parentId
					LocalSize += sizeof(UInt64); // objectId
					LocalSize += sizeof(UInt32); // return
					LocalSize += DX11PayloadLoader.GUID.EncodeSize; // guid
					LocalSize += sizeof(byte); // bpDataSizePtr flag
					if (bpDataSizePtr) { // only the pattern log has the actual return value
						LocalSize += sizeof(uint);
					}
					LocalSize += sizeof(UInt64); // pData

					return LocalSize;
				}
			}
		}

		/// <summary>
		/// Fixed 28 + G bytes.
		/// </summary>
		public class ID3D11SHADERRESOURCEVIEW_SETPRIVATEDATAINTERFACE : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
			public GUID guid; // _In_, 
			public UInt64 pData; // _In_reads_opt_(DataSize)

			public override uint EncodeSize {
				get {
					uint LocalSize = 0;
					LocalSize += sizeof(UInt64); // parentId
					LocalSize += sizeof(UInt64); // objectId
					LocalSize += sizeof(UInt32); // return
					LocalSize += DX11PayloadLoader.GUID.EncodeSize; // guid
					LocalSize += sizeof(UInt64); // pData

					return LocalSize;
				}
			}

		}

		/// <summary>
		/// Fixed 28 + G bytes.
		/// </summary>
		public class ID3D11SHADERRESOURCEVIEW_QUERYINTERFACE : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
			public GUID riid; // _In_
			public uint ppvObject; // _In_

			public override uint EncodeSize {
				get {
					uint LocalSize = 0;
					LocalSize += sizeof(UInt64); // parentId
					LocalSize += sizeof(UInt64); // objectId
					LocalSize += sizeof(UInt32); // return
					LocalSize += DX11PayloadLoader.GUID.EncodeSize; // GUID
					LocalSize += sizeof(UInt64); // &ppvObject

					return LocalSize;
				}
			}

		}

		/// <summary>
		/// Fixed 20 bytes.
		/// </summary>
		public class ID3D11SHADERRESOURCEVIEW_RELEASE : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;

			public override uint EncodeSize {
				get {
					uint LocalSize = 0;
					LocalSize += sizeof(UInt64); // parentId
					LocalSize += sizeof(UInt64); // objectId
					LocalSize += sizeof(UInt32); // return

					return LocalSize;
				}
			}
		}

		#endregion

		#region SAMPLER STATES
		/// <summary>
		/// Fixed 24 bytes: two ids and the 8-byte device pointer.
		/// </summary>
		public class ID3D11SAMPLERSTATE_GETDEVICE : ApiLog
		{
			public uint ParentId; // _In_
			public uint ObjectId; // _In_
			public uint ppDevice; // _Out_opt_

			public override uint EncodeSize {
				get {
					uint LocalSize = 0;
					LocalSize += sizeof(UInt64); // parentId
					LocalSize += sizeof(UInt64); // objectId
					LocalSize += sizeof(UInt64); // ppDevice

					return LocalSize;
				}
			}
		}

		/// <summary>
		/// 17 bytes, plus D3D11_SAMPLER_DESC.EncodeSize read through the type name when bpDescPtr
		/// is true.
		/// </summary>
		public class ID3D11SAMPLERSTATE_GETDESC : ApiLog
		{
			public uint ParentId; // _In_
			public uint ObjectId; // _In_
			public bool bpDescPtr; // _Post_opt_valid_
			public D3D11_SAMPLER_DESC pDesc; // _Out_

			public override uint EncodeSize {
				get {
					uint LocalSize = 0;
					LocalSize += sizeof(UInt64); // parentId
					LocalSize += sizeof(UInt64); // objectId
					LocalSize += sizeof(byte); // ptr indicator
					if (bpDescPtr)
					{
						LocalSize += DX11PayloadLoader.D3D11_SAMPLER_DESC.EncodeSize; // pDesc
					}
					return LocalSize;
				}
			}

		}

		/// <summary>
		/// Fixed 20 bytes.
		/// </summary>
		public class ID3D11SAMPLERSTATE_ADDREF : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;

			public override uint EncodeSize
			{
				get
				{
					uint LocalSize = 0;
					LocalSize += sizeof(UInt64); // parentId
					LocalSize += sizeof(UInt64); // objectId
					LocalSize += sizeof(UInt32); // return

					return LocalSize;
				}
			}
		}

		/// <summary>
		/// Fixed 32 + G bytes.
		/// </summary>
		public class ID3D11SAMPLERSTATE_SETPRIVATEDATA : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
			public GUID guid; // _In_, 
			public uint DataSize; // _In_
			public UInt64 pData; // _In_reads_bytes_opt_(DataSize)

			public override uint EncodeSize {
				get {
					uint LocalSize = 0;
					LocalSize += sizeof(UInt64); // parentId
					LocalSize += sizeof(UInt64); // objectId
					LocalSize += sizeof(UInt32); // return
					LocalSize += DX11PayloadLoader.GUID.EncodeSize; // guid
					LocalSize += sizeof(UInt32); // DataSize
					LocalSize += sizeof(UInt64); // pData

					return LocalSize;
				}
			}

		}

		/// <summary>
		/// 29 + G bytes, or 33 + G when bpDataSizePtr is true.
		/// </summary>
		public class ID3D11SAMPLERSTATE_GETPRIVATEDATA : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
			public GUID guid; // _In_, 
			public bool bpDataSizePtr; // _Inout_opt_valid_
			public uint pDataSize; // __inout_opt
			public UInt64 pData; // _Out_writes_bytes_opt_(*pDataSize)

			public override uint EncodeSize {
				get {
					uint LocalSize = 0;
					LocalSize += sizeof(UInt64); // parentId
					LocalSize += sizeof(UInt64); // objectId
					LocalSize += sizeof(UInt32); // return
					LocalSize += DX11PayloadLoader.GUID.EncodeSize; // guid
					LocalSize += sizeof(byte); // bpDataSizePtr flag
					if (bpDataSizePtr) { // only the pattern log has the actual return value
						LocalSize += sizeof(uint);
					}
					LocalSize += sizeof(UInt64); // pData

					return LocalSize;
				}
			}
		}

		/// <summary>
		/// Fixed 28 + G bytes.
		/// </summary>
		public class ID3D11SAMPLERSTATE_SETPRIVATEDATAINTERFACE : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
			public GUID guid; // _In_, 
			public UInt64 pData; // _In_reads_opt_(DataSize)

			public override uint EncodeSize {
				get {
					uint LocalSize = 0;
					LocalSize += sizeof(UInt64); // parentId
					LocalSize += sizeof(UInt64); // objectId
					LocalSize += sizeof(UInt32); // return
					LocalSize += DX11PayloadLoader.GUID.EncodeSize; // guid
					LocalSize += sizeof(UInt64); // pData

					return LocalSize;
				}
			}

		}

		/// <summary>
		/// Fixed 28 + G bytes.
		/// </summary>
		public class ID3D11SAMPLERSTATE_QUERYINTERFACE : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
			public GUID riid; // _In_
			public uint ppvObject; // _In_

			public override uint EncodeSize {
				get {
					uint LocalSize = 0;
					LocalSize += sizeof(UInt64); // parentId
					LocalSize += sizeof(UInt64); // objectId
					LocalSize += sizeof(UInt32); // return
					LocalSize += DX11PayloadLoader.GUID.EncodeSize; // GUID
					LocalSize += sizeof(UInt64); // &ppvObject

					return LocalSize;
				}
			}

		}

		/// <summary>
		/// Fixed 20 bytes.
		/// </summary>
		public class ID3D11SAMPLERSTATE_RELEASE : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;

			public override uint EncodeSize {
				get {
					uint LocalSize = 0;
					LocalSize += sizeof(UInt64); // parentId
					LocalSize += sizeof(UInt64); // objectId
					LocalSize += sizeof(UInt32); // return

					return LocalSize;
				}
			}
		}

		#endregion

		#region Resources
		/// <summary>
		/// Resource record for a rasterizer state: an 8-byte pointer, the device id widened to 8
		/// bytes, then the rasterizer descriptor size read through the type name, so ResDesc's
		/// values do not affect it.
		/// </summary>
		public class ID3D11RasterizerStateRsc : Resource
		{
			public UInt64 Pointer; // ID3D11RasterizerState* in the API
			/// <summary>
			/// Stored as uint but counted as 8 bytes.
			/// </summary>
			public uint ParentID;  // ID3D11Device* instance
			public D3D11_RASTERIZER_DESC ResDesc;

			public override uint EncodeSize {
				get {
					uint LocalSize = 0;

					LocalSize += sizeof(UInt64); // m_Pointer
					LocalSize += sizeof(UInt64); // m_ParentID
					LocalSize += DX11PayloadLoader.D3D11_RASTERIZER_DESC.EncodeSize;

					return LocalSize;
				}
			}
		}

		/// <summary>
		/// Three 8-byte slots (24 bytes) followed by the size of the stored ViewDesc, which is read
		/// from the instance.
		/// </summary>
		public class ID3D11RenderTargetViewRsc : Resource
		{
			public ulong Pointer;		// ID3D11RenderTargetView* in the API
			public uint ParentID;		// ID3D11Device* instance
			/// <summary>
			/// Held as uint and counted as 8 bytes, like ParentID.
			/// </summary>
			public uint ResourceID;		// ID3D11Resource* instance
			public D3D11_RENDER_TARGET_VIEW_DESC ViewDesc;

			public override uint EncodeSize
			{
				get
				{
					uint LocalSize = 0;
					LocalSize += sizeof(UInt64); // m_Pointer
					LocalSize += sizeof(UInt64); // m_ParentID
					LocalSize += sizeof(UInt64); // m_ResourceID
					LocalSize += ViewDesc.EncodeSize;

					return LocalSize;
				}
			}
		}

		/// <summary>
		/// Same 24-byte head as the render-target record, but the descriptor size comes from a new
		/// default D3D11_SHADER_RESOURCE_VIEW_DESC, so ViewDesc is never read.
		/// </summary>
		public class ID3D11ShaderResourceViewRsc : Resource
		{
			public ulong Pointer;    // ID3D11ShaderResourceView* in the API
			public uint ParentID;    // ID3D11Device* instance
			public uint ResourceID;  // ID3D11Resource* instance
			public D3D11_SHADER_RESOURCE_VIEW_DESC ViewDesc;

			public override uint EncodeSize
			{
				get
				{
					uint LocalSize = 0;
					LocalSize += sizeof(UInt64); // m_Pointer
					LocalSize += sizeof(UInt64); // m_ParentID
					LocalSize += sizeof(UInt64); // m_ResourceID
					D3D11_SHADER_RESOURCE_VIEW_DESC temp = new D3D11_SHADER_RESOURCE_VIEW_DESC();
					LocalSize += temp.EncodeSize;

					return LocalSize;
				}
			}
		}

		/// <summary>
		/// An 8-byte pointer and an 8-byte device id, followed by the sampler descriptor size taken
		/// from the type, so ResDesc's values do not affect it.
		/// </summary>
		public class ID3D11SamplerStateRsc : Resource
		{
			public UInt64 Pointer; // ID3D11SamplerState* in the API
			public uint ParentID;  // ID3D11Device* instance
			public D3D11_SAMPLER_DESC ResDesc;

			public override uint EncodeSize
			{
				get
				{
					uint LocalSize = 0;

					LocalSize += sizeof(UInt64); // m_Pointer
					LocalSize += sizeof(UInt64); // m_ParentID
					LocalSize += DX11PayloadLoader.D3D11_SAMPLER_DESC.EncodeSize;

					return LocalSize;
				}
			}
		}
		#endregion resources

		#region Data
		/// <summary>
		/// Variable-size record. The leading type tag and three of the length fields take 4 bytes
		/// each, and the byte and id arrays are sized from their length fields.
		/// </summary>
		public class ID3D11ShaderData : Data
		{
			/// <summary>
			/// EncodeSize takes this value as the number of BinaryCode bytes, so it has to match
			/// the code that is written.
			/// </summary>
			public uint BinaryCodeSize;
			public uint SourceCodeSize;
			/// <summary>
			/// EncodeSize never reads this array's length; BinaryCodeSize alone decides how many
			/// bytes are counted, and the same holds for SourceCode, ShaderFunctionName and DefIDs.
			/// </summary>
			public byte[] BinaryCode;
			public byte[] SourceCode;
			public uint ShaderFunctionNameSize;
			public byte[] ShaderFunctionName;
			public uint NumDefs;
			/// <summary>
			/// Counted as NumDefs × 8 bytes even though the elements are uint.
			/// </summary>
			public uint[] DefIDs;

			public override uint EncodeSize
			{
				get
				{
					uint LocalSize = 0;
					uint temp = 0;
					LocalSize += sizeof(UInt32); // ShaderDataType
					LocalSize += sizeof(UInt32); // BinaryCodeSize
					temp = BinaryCodeSize;
					LocalSize += temp; // BinaryCode
					// SourceCodeSize contributes only its byte count; unlike BinaryCodeSize,
					// ShaderFunctionNameSize and NumDefs, it gets no 4-byte slot for the length
					// value itself.
					temp = SourceCodeSize;
					LocalSize += temp; // SourceCode
					LocalSize += sizeof(UInt32); // ShaderFunctionNameSize
					temp = ShaderFunctionNameSize;
					LocalSize += temp; // ShaderFunctionName
					LocalSize += sizeof(UInt32); // NumDefs
					temp = NumDefs;
					// Worked example: BinaryCodeSize 100, SourceCodeSize 50,
					// ShaderFunctionNameSize 4 and NumDefs 2 give 4 + 4 + 100 + 50 + 4 + 4 + 4 + 2
					// × 8 = 186 bytes. The sums use uint arithmetic, which wraps past
					// uint.MaxValue in C#'s default unchecked context.
					LocalSize += temp * sizeof(UInt64); // DefIDs

					return LocalSize;
				}
			}
		}
		#endregion payloads

	}
}
