/*
 * Nested log-record classes, each deriving from ApiLog, describe one recorded call on a DXGI
 * factory or output interface: public fields hold the captured arguments and result, and an
 * EncodeSize getter returns the byte count of the record's encoded form. Every getter starts from
 * a 20-byte lead (8 + 8 + 4) and then adds a fixed width for each argument in declaration order.
 * Each pointer-style argument is preceded by a 1-byte bool presence flag, and its payload is
 * counted only when that flag is true. Sizes of nested structures come from the static EncodeSize
 * of those types. Because the result depends on the flags, set them before reading EncodeSize.
 */
using System;

namespace Database.Liaisons.DXGI
{
	public partial class DXGIPayloadLoader
	{
		public partial class IDXGIFACTORY1_ISCURRENT : ApiLog
		{
			/// <summary>
			/// Always 20 bytes: the getter reads no field, so every instance of
			/// IDXGIFACTORY1_ISCURRENT reports the same size.
			/// </summary>
			public uint EncodeSize
			{
				get
				{
					uint Size=0;
					// These 8, 8 and 4 form the 20-byte lead that every EncodeSize in this file
					// begins with.
					Size+=8;
					Size+=8;
					Size+=4;
					return Size;
				}
			}
		}
		/// <summary>
		/// The size is a fixed 32 bytes: the 20-byte lead, then 8 and 4, which match the widths of
		/// the ulong WindowHandle and the uint Flags.
		/// </summary>
		public class IDXGIFACTORY1_MAKEWINDOWASSOCIATION : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
			public ulong WindowHandle;
			public uint Flags;
			/// <summary>
			/// No branch depends on field values, so changing WindowHandle or Flags never changes
			/// the reported size.
			/// </summary>
			public uint EncodeSize
			{
				get
				{
					uint Size=0;
					Size+=8;
					Size+=8;
					Size+=4;
					Size+=8;
					Size+=4;
					return Size;
				}
			}
		}
		/// <summary>
		/// The size is 28 bytes plus GUID.EncodeSize. The GUID width is read from that type's
		/// static property, so a change to the GUID layout carries into this count automatically.
		/// </summary>
		public class IDXGIFACTORY1_QUERYINTERFACE : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
			public DXGIPayloadLoader.GUID riid;
			public uint ppvObject;
			public uint EncodeSize
			{
				get
				{
					uint Size=0;
					Size+=8;
					Size+=8;
					Size+=4;
					Size+=DXGIPayloadLoader.GUID.EncodeSize;
					Size+=8;
					return Size;
				}
			}
		}
		/// <summary>
		/// A fixed 20 bytes, the lead alone.
		/// </summary>
		public class IDXGIFACTORY1_RELEASE : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
			public uint EncodeSize
			{
				get
				{
					uint Size=0;
					Size+=8;
					Size+=8;
					Size+=4;
					return Size;
				}
			}
		}
		/// <summary>
		/// The only variable term is the 4 bytes guarded by bpDataPtr: 25 + GUID.EncodeSize when
		/// the flag is false, 29 + GUID.EncodeSize when it is true.
		/// </summary>
		public class IDXGIFACTORY1_SETPRIVATEDATA : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
			public DXGIPayloadLoader.GUID Name;
			public uint DataSize;
			/// <summary>
			/// The presence flag for pData. It must be set before EncodeSize is read, because it
			/// decides whether pData's 4 bytes are counted.
			/// </summary>
			public bool bpDataPtr;
			public uint pData;
			public uint EncodeSize
			{
				get
				{
					uint Size=0;
					Size+=8;
					Size+=8;
					Size+=4;
					Size+=DXGIPayloadLoader.GUID.EncodeSize;
					// DataSize adds a constant 4 bytes whatever value it holds; it does not scale
					// the count.
					Size+=4;
					// The flag byte itself is always counted, even when the pointer it describes
					// is absent.
					Size+=1;
					if(this.bpDataPtr){Size+=4;}
					return Size;
				}
			}
		}
		/// <summary>
		/// A fixed 28 + GUID.EncodeSize: the GUID, then 8 more bytes, with no presence flag.
		/// </summary>
		public class IDXGIFACTORY1_SETPRIVATEDATAINTERFACE : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
			public DXGIPayloadLoader.GUID Name;
			public uint pUnknown;
			public uint EncodeSize
			{
				get
				{
					uint Size=0;
					Size+=8;
					Size+=8;
					Size+=4;
					Size+=DXGIPayloadLoader.GUID.EncodeSize;
					Size+=8;
					return Size;
				}
			}
		}
		/// <summary>
		/// A fixed 20 bytes, the same as the other ADDREF, RELEASE and ISCURRENT records.
		/// </summary>
		public class IDXGIFACTORY2_ADDREF : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
			public uint EncodeSize
			{
				get
				{
					uint Size=0;
					Size+=8;
					Size+=8;
					Size+=4;
					return Size;
				}
			}
		}
		/// <summary>
		/// A fixed 36 bytes: the lead plus two 8-byte terms.
		/// </summary>
		public class IDXGIFACTORY2_CREATESOFTWAREADAPTER : ApiLog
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
					uint Size=0;
					Size+=8;
					Size+=8;
					Size+=4;
					Size+=8;
					Size+=8;
					return Size;
				}
			}
		}
		/// <summary>
		/// With bpDescPtr false the size is 37 (20 + 8 + 1 + 8). With it true,
		/// DXGI_SWAP_CHAIN_DESC.EncodeSize is added.
		/// </summary>
		public class IDXGIFACTORY2_CREATESWAPCHAIN : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
			public uint pDevice;
			public bool bpDescPtr;
			public DXGIPayloadLoader.DXGI_SWAP_CHAIN_DESC pDesc;
			public uint ppSwapChain;
			public uint EncodeSize
			{
				get
				{
					uint Size=0;
					Size+=8;
					Size+=8;
					Size+=4;
					Size+=8;
					Size+=1;
					// This is the only term that varies, and it counts one whole description
					// structure, not a pointer width.
					if(this.bpDescPtr){Size+=DXGIPayloadLoader.DXGI_SWAP_CHAIN_DESC.EncodeSize;}
					Size+=8;
					return Size;
				}
			}
		}
		/// <summary>
		/// The optional description here is typed DXGI_ADAPTER_DESC1, and its size comes from that
		/// type. The base is 45 bytes (20 + 8 + 1 + 8 + 8), plus DXGI_ADAPTER_DESC1.EncodeSize when
		/// bpDescPtr is true.
		/// </summary>
		public class IDXGIFACTORY2_CREATESWAPCHAINFORCOMPOSITION : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
			public uint pDevice;
			public bool bpDescPtr;
			public DXGIPayloadLoader.DXGI_ADAPTER_DESC1 pDesc;
			public uint pRestrictToOutput;
			public uint ppSwapChain;
			public uint EncodeSize
			{
				get
				{
					uint Size=0;
					Size+=8;
					Size+=8;
					Size+=4;
					Size+=8;
					Size+=1;
					if(this.bpDescPtr){Size+=DXGIPayloadLoader.DXGI_ADAPTER_DESC1.EncodeSize;}
					Size+=8;
					Size+=8;
					return Size;
				}
			}
		}
		/// <summary>
		/// The same layout as the composition record, with one more 8-byte term after the device
		/// term, so the base is 53 bytes plus the optional DXGI_ADAPTER_DESC1 size.
		/// </summary>
		public class IDXGIFACTORY2_CREATESWAPCHAINFORCOREWINDOW : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
			public uint pDevice;
			public uint pWindow;
			public bool bpDescPtr;
			public DXGIPayloadLoader.DXGI_ADAPTER_DESC1 pDesc;
			public uint pRestrictToOutput;
			public uint ppSwapChain;
			public uint EncodeSize
			{
				get
				{
					uint Size=0;
					Size+=8;
					Size+=8;
					Size+=4;
					Size+=8;
					Size+=8;
					Size+=1;
					if(this.bpDescPtr){Size+=DXGIPayloadLoader.DXGI_ADAPTER_DESC1.EncodeSize;}
					Size+=8;
					Size+=8;
					return Size;
				}
			}
		}
		/// <summary>
		/// Two independent optional blocks give four possible sizes around a 54-byte base (20 + 8 +
		/// 8 + 1 + 1 + 8 + 8): neither present, description only, fullscreen description only, or
		/// both.
		/// </summary>
		public class IDXGIFACTORY2_CREATESWAPCHAINFORHWND : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
			public uint pDevice;
			public ulong hHwnd;
			public bool bpDescPtr;
			public DXGIPayloadLoader.DXGI_ADAPTER_DESC1 pDesc;
			public bool bpFullscreenDescPtr;
			public DXGIPayloadLoader.DXGI_SWAP_CHAIN_FULLSCREEN_DESC pFullscreenDesc;
			public uint pRestrictToOutput;
			public uint ppSwapChain;
			public uint EncodeSize
			{
				get
				{
					uint Size=0;
					Size+=8;
					Size+=8;
					Size+=4;
					Size+=8;
					Size+=8;
					// Each flag byte comes directly before its own payload term, and both flag
					// bytes are counted whether or not their payloads are present.
					Size+=1;
					if(this.bpDescPtr){Size+=DXGIPayloadLoader.DXGI_ADAPTER_DESC1.EncodeSize;}
					Size+=1;
					// For example, with bpDescPtr false and bpFullscreenDescPtr true, the result
					// is 54 + DXGI_SWAP_CHAIN_FULLSCREEN_DESC.EncodeSize.
					if(this.bpFullscreenDescPtr){Size+=DXGIPayloadLoader.DXGI_SWAP_CHAIN_FULLSCREEN_DESC.EncodeSize;}
					Size+=8;
					Size+=8;
					return Size;
				}
			}
		}
		/// <summary>
		/// A fixed 32 bytes: the lead, 4 for the adapter index, then 8.
		/// </summary>
		public class IDXGIFACTORY2_ENUMADAPTERS : ApiLog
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
					uint Size=0;
					Size+=8;
					Size+=8;
					Size+=4;
					Size+=4;
					Size+=8;
					return Size;
				}
			}
		}
		/// <summary>
		/// The same count as IDXGIFACTORY2_ENUMADAPTERS, 32 bytes; the getter does not tell the two
		/// apart.
		/// </summary>
		public class IDXGIFACTORY2_ENUMADAPTERS1 : ApiLog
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
					uint Size=0;
					Size+=8;
					Size+=8;
					Size+=4;
					Size+=4;
					Size+=8;
					return Size;
				}
			}
		}
		/// <summary>
		/// The same layout as QUERYINTERFACE: 28 + GUID.EncodeSize.
		/// </summary>
		public class IDXGIFACTORY2_GETPARENT : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
			public DXGIPayloadLoader.GUID riid;
			public uint ppParent;
			public uint EncodeSize
			{
				get
				{
					uint Size=0;
					Size+=8;
					Size+=8;
					Size+=4;
					Size+=DXGIPayloadLoader.GUID.EncodeSize;
					Size+=8;
					return Size;
				}
			}
		}
		/// <summary>
		/// This class has two flag/payload pairs, each adding 1 byte always plus 4 when its flag is
		/// true. With GUID size G the result ranges from 22 + G (both flags false) to 30 + G (both
		/// true).
		/// </summary>
		public class IDXGIFACTORY2_GETPRIVATEDATA : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
			public DXGIPayloadLoader.GUID Name;
			public bool bpDataSizePtr;
			public uint pDataSize;
			public bool bpDataPtr;
			public uint pData;
			public uint EncodeSize
			{
				get
				{
					uint Size=0;
					Size+=8;
					Size+=8;
					Size+=4;
					Size+=DXGIPayloadLoader.GUID.EncodeSize;
					Size+=1;
					// The pDataSize term is added only when bpDataSizePtr is true; the pData term
					// below follows its own flag separately.
					if(this.bpDataSizePtr){Size+=4;}
					Size+=1;
					if(this.bpDataPtr){Size+=4;}
					return Size;
				}
			}
		}
		/// <summary>
		/// 29 bytes (20 + 8 + 1), plus LUID.EncodeSize when bpLUIDPtr is true.
		/// </summary>
		public class IDXGIFACTORY2_GETSHAREDRESOURCEADAPTERLUID : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
			public ulong hResource;
			public bool bpLUIDPtr;
			public DXGIPayloadLoader.LUID pLUID;
			public uint EncodeSize
			{
				get
				{
					uint Size=0;
					Size+=8;
					Size+=8;
					Size+=4;
					Size+=8;
					Size+=1;
					if(this.bpLUIDPtr){Size+=DXGIPayloadLoader.LUID.EncodeSize;}
					return Size;
				}
			}
		}
		/// <summary>
		/// 21 bytes when bpWindowHandlePtr is false, or 29 when it is true, since the optional
		/// handle is 8 bytes wide.
		/// </summary>
		public class IDXGIFACTORY2_GETWINDOWASSOCIATION : ApiLog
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
					uint Size=0;
					Size+=8;
					Size+=8;
					Size+=4;
					Size+=1;
					if(this.bpWindowHandlePtr){Size+=8;}
					return Size;
				}
			}
		}
		/// <summary>
		/// A fixed 20 bytes.
		/// </summary>
		public class IDXGIFACTORY2_ISCURRENT : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
			public uint EncodeSize
			{
				get
				{
					uint Size=0;
					Size+=8;
					Size+=8;
					Size+=4;
					return Size;
				}
			}
		}
		/// <summary>
		/// A fixed 20 bytes.
		/// </summary>
		public class IDXGIFACTORY2_ISWINDOWEDSTEREOENABLED : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
			public uint EncodeSize
			{
				get
				{
					uint Size=0;
					Size+=8;
					Size+=8;
					Size+=4;
					return Size;
				}
			}
		}
		/// <summary>
		/// A fixed 32 bytes, the same layout as the other MAKEWINDOWASSOCIATION records.
		/// </summary>
		public class IDXGIFACTORY2_MAKEWINDOWASSOCIATION : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
			public ulong WindowHandle;
			public uint Flags;
			public uint EncodeSize
			{
				get
				{
					uint Size=0;
					Size+=8;
					Size+=8;
					Size+=4;
					Size+=8;
					Size+=4;
					return Size;
				}
			}
		}
		/// <summary>
		/// 28 + GUID.EncodeSize, the same as the other QUERYINTERFACE records.
		/// </summary>
		public class IDXGIFACTORY2_QUERYINTERFACE : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
			public DXGIPayloadLoader.GUID riid;
			public uint ppvObject;
			public uint EncodeSize
			{
				get
				{
					uint Size=0;
					Size+=8;
					Size+=8;
					Size+=4;
					Size+=DXGIPayloadLoader.GUID.EncodeSize;
					Size+=8;
					return Size;
				}
			}
		}
		/// <summary>
		/// 29 bytes (20 + 8 for the event handle + 1 flag byte), becoming 33 when bpdwCookiePtr
		/// adds the 4-byte cookie.
		/// </summary>
		public class IDXGIFACTORY2_REGISTEROCCLUSIONSTATUSEVENT : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
			public ulong hEvent;
			public bool bpdwCookiePtr;
			public uint pdwCookie;
			public uint EncodeSize
			{
				get
				{
					uint Size=0;
					Size+=8;
					Size+=8;
					Size+=4;
					Size+=8;
					Size+=1;
					if(this.bpdwCookiePtr){Size+=4;}
					return Size;
				}
			}
		}
		/// <summary>
		/// The window variant inserts a 4-byte term for wMsg before the flag, so the size is 33
		/// bytes without the cookie and 37 with it.
		/// </summary>
		public class IDXGIFACTORY2_REGISTEROCCLUSIONSTATUSWINDOW : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
			public ulong WindowHandle;
			public uint wMsg;
			public bool bpdwCookiePtr;
			public uint pdwCookie;
			public uint EncodeSize
			{
				get
				{
					uint Size=0;
					Size+=8;
					Size+=8;
					Size+=4;
					Size+=8;
					Size+=4;
					Size+=1;
					if(this.bpdwCookiePtr){Size+=4;}
					return Size;
				}
			}
		}
		/// <summary>
		/// The same count as REGISTEROCCLUSIONSTATUSEVENT: 29 or 33 bytes depending on
		/// bpdwCookiePtr.
		/// </summary>
		public class IDXGIFACTORY2_REGISTERSTEREOSTATUSEVENT : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
			public ulong hEvent;
			public bool bpdwCookiePtr;
			public uint pdwCookie;
			public uint EncodeSize
			{
				get
				{
					uint Size=0;
					Size+=8;
					Size+=8;
					Size+=4;
					Size+=8;
					Size+=1;
					if(this.bpdwCookiePtr){Size+=4;}
					return Size;
				}
			}
		}
		/// <summary>
		/// The same count as REGISTEROCCLUSIONSTATUSWINDOW: 33 or 37 bytes.
		/// </summary>
		public class IDXGIFACTORY2_REGISTERSTEREOSTATUSWINDOW : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
			public ulong WindowHandle;
			public uint wMsg;
			public bool bpdwCookiePtr;
			public uint pdwCookie;
			public uint EncodeSize
			{
				get
				{
					uint Size=0;
					Size+=8;
					Size+=8;
					Size+=4;
					Size+=8;
					Size+=4;
					Size+=1;
					if(this.bpdwCookiePtr){Size+=4;}
					return Size;
				}
			}
		}
		/// <summary>
		/// A fixed 20 bytes.
		/// </summary>
		public class IDXGIFACTORY2_RELEASE : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
			public uint EncodeSize
			{
				get
				{
					uint Size=0;
					Size+=8;
					Size+=8;
					Size+=4;
					return Size;
				}
			}
		}
		/// <summary>
		/// The same rules as IDXGIFACTORY1_SETPRIVATEDATA: 25 + GUID.EncodeSize, plus 4 when
		/// bpDataPtr is true.
		/// </summary>
		public class IDXGIFACTORY2_SETPRIVATEDATA : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
			public DXGIPayloadLoader.GUID Name;
			public uint DataSize;
			public bool bpDataPtr;
			public uint pData;
			public uint EncodeSize
			{
				get
				{
					uint Size=0;
					Size+=8;
					Size+=8;
					Size+=4;
					Size+=DXGIPayloadLoader.GUID.EncodeSize;
					Size+=4;
					Size+=1;
					if(this.bpDataPtr){Size+=4;}
					return Size;
				}
			}
		}
		/// <summary>
		/// A fixed 28 + GUID.EncodeSize.
		/// </summary>
		public class IDXGIFACTORY2_SETPRIVATEDATAINTERFACE : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
			public DXGIPayloadLoader.GUID Name;
			public uint pUnknown;
			public uint EncodeSize
			{
				get
				{
					uint Size=0;
					Size+=8;
					Size+=8;
					Size+=4;
					Size+=DXGIPayloadLoader.GUID.EncodeSize;
					Size+=8;
					return Size;
				}
			}
		}
		/// <summary>
		/// This class has no Return field, yet its getter still adds the same 8, 8 and 4, giving 20
		/// bytes. The dwCookie value does not affect the count.
		/// </summary>
		public class IDXGIFACTORY2_UNREGISTEROCCLUSIONSTATUS : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint dwCookie;
			public uint EncodeSize
			{
				get
				{
					uint Size=0;
					Size+=8;
					Size+=8;
					Size+=4;
					return Size;
				}
			}
		}
		/// <summary>
		/// Like the occlusion variant, this is a fixed 20 bytes.
		/// </summary>
		public class IDXGIFACTORY2_UNREGISTERSTEREOSTATUS : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint dwCookie;
			public uint EncodeSize
			{
				get
				{
					uint Size=0;
					Size+=8;
					Size+=8;
					Size+=4;
					return Size;
				}
			}
		}
		/// <summary>
		/// The IDXGIFACTORY_ records from here onward repeat the counts of their IDXGIFACTORY2_
		/// counterparts term for term; this one is 20 bytes.
		/// </summary>
		public class IDXGIFACTORY_ADDREF : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
			public uint EncodeSize
			{
				get
				{
					uint Size=0;
					Size+=8;
					Size+=8;
					Size+=4;
					return Size;
				}
			}
		}
		/// <summary>
		/// A fixed 36 bytes.
		/// </summary>
		public class IDXGIFACTORY_CREATESOFTWAREADAPTER : ApiLog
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
					uint Size=0;
					Size+=8;
					Size+=8;
					Size+=4;
					Size+=8;
					Size+=8;
					return Size;
				}
			}
		}
		/// <summary>
		/// 37 bytes, plus DXGI_SWAP_CHAIN_DESC.EncodeSize when bpDescPtr is true.
		/// </summary>
		public class IDXGIFACTORY_CREATESWAPCHAIN : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
			public uint pDevice;
			public bool bpDescPtr;
			public DXGIPayloadLoader.DXGI_SWAP_CHAIN_DESC pDesc;
			public uint ppSwapChain;
			public uint EncodeSize
			{
				get
				{
					uint Size=0;
					Size+=8;
					Size+=8;
					Size+=4;
					Size+=8;
					Size+=1;
					if(this.bpDescPtr){Size+=DXGIPayloadLoader.DXGI_SWAP_CHAIN_DESC.EncodeSize;}
					Size+=8;
					return Size;
				}
			}
		}
		/// <summary>
		/// A fixed 32 bytes.
		/// </summary>
		public class IDXGIFACTORY_ENUMADAPTERS : ApiLog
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
					uint Size=0;
					Size+=8;
					Size+=8;
					Size+=4;
					Size+=4;
					Size+=8;
					return Size;
				}
			}
		}
		/// <summary>
		/// 28 + GUID.EncodeSize.
		/// </summary>
		public class IDXGIFACTORY_GETPARENT : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
			public DXGIPayloadLoader.GUID riid;
			public uint ppParent;
			public uint EncodeSize
			{
				get
				{
					uint Size=0;
					Size+=8;
					Size+=8;
					Size+=4;
					Size+=DXGIPayloadLoader.GUID.EncodeSize;
					Size+=8;
					return Size;
				}
			}
		}
		/// <summary>
		/// Between 22 + G and 30 + G, where G is GUID.EncodeSize, depending on the two flags.
		/// </summary>
		public class IDXGIFACTORY_GETPRIVATEDATA : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
			public DXGIPayloadLoader.GUID Name;
			public bool bpDataSizePtr;
			public uint pDataSize;
			public bool bpDataPtr;
			public uint pData;
			public uint EncodeSize
			{
				get
				{
					uint Size=0;
					Size+=8;
					Size+=8;
					Size+=4;
					Size+=DXGIPayloadLoader.GUID.EncodeSize;
					Size+=1;
					if(this.bpDataSizePtr){Size+=4;}
					Size+=1;
					if(this.bpDataPtr){Size+=4;}
					return Size;
				}
			}
		}
		/// <summary>
		/// 21 or 29 bytes, depending on bpWindowHandlePtr.
		/// </summary>
		public class IDXGIFACTORY_GETWINDOWASSOCIATION : ApiLog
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
					uint Size=0;
					Size+=8;
					Size+=8;
					Size+=4;
					Size+=1;
					if(this.bpWindowHandlePtr){Size+=8;}
					return Size;
				}
			}
		}
		/// <summary>
		/// A fixed 32 bytes.
		/// </summary>
		public class IDXGIFACTORY_MAKEWINDOWASSOCIATION : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
			public ulong WindowHandle;
			public uint Flags;
			public uint EncodeSize
			{
				get
				{
					uint Size=0;
					Size+=8;
					Size+=8;
					Size+=4;
					Size+=8;
					Size+=4;
					return Size;
				}
			}
		}
		/// <summary>
		/// 28 + GUID.EncodeSize.
		/// </summary>
		public class IDXGIFACTORY_QUERYINTERFACE : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
			public DXGIPayloadLoader.GUID riid;
			public uint ppvObject;
			public uint EncodeSize
			{
				get
				{
					uint Size=0;
					Size+=8;
					Size+=8;
					Size+=4;
					Size+=DXGIPayloadLoader.GUID.EncodeSize;
					Size+=8;
					return Size;
				}
			}
		}
		/// <summary>
		/// A fixed 20 bytes.
		/// </summary>
		public class IDXGIFACTORY_RELEASE : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
			public uint EncodeSize
			{
				get
				{
					uint Size=0;
					Size+=8;
					Size+=8;
					Size+=4;
					return Size;
				}
			}
		}
		/// <summary>
		/// 25 + GUID.EncodeSize, or 29 + GUID.EncodeSize when bpDataPtr is true.
		/// </summary>
		public class IDXGIFACTORY_SETPRIVATEDATA : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
			public DXGIPayloadLoader.GUID Name;
			public uint DataSize;
			public bool bpDataPtr;
			public uint pData;
			public uint EncodeSize
			{
				get
				{
					uint Size=0;
					Size+=8;
					Size+=8;
					Size+=4;
					Size+=DXGIPayloadLoader.GUID.EncodeSize;
					Size+=4;
					Size+=1;
					if(this.bpDataPtr){Size+=4;}
					return Size;
				}
			}
		}
		/// <summary>
		/// A fixed 28 + GUID.EncodeSize.
		/// </summary>
		public class IDXGIFACTORY_SETPRIVATEDATAINTERFACE : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
			public DXGIPayloadLoader.GUID Name;
			public uint pUnknown;
			public uint EncodeSize
			{
				get
				{
					uint Size=0;
					Size+=8;
					Size+=8;
					Size+=4;
					Size+=DXGIPayloadLoader.GUID.EncodeSize;
					Size+=8;
					return Size;
				}
			}
		}
		/// <summary>
		/// A fixed 20 bytes.
		/// </summary>
		public class IDXGIOUTPUT_ADDREF : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
			public uint EncodeSize
			{
				get
				{
					uint Size=0;
					Size+=8;
					Size+=8;
					Size+=4;
					return Size;
				}
			}
		}
		/// <summary>
		/// Two optional mode descriptions share the DXGI_MODE_DESC width. The base of 30 bytes (20
		/// + 1 + 1 + 8) grows by that width once per true flag, so zero, one or two descriptions
		/// are counted.
		/// </summary>
		public class IDXGIOUTPUT_FINDCLOSESTMATCHINGMODE : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
			public bool bpModeToMatchPtr;
			public DXGIPayloadLoader.DXGI_MODE_DESC pModeToMatch;
			public bool bpClosestMatchPtr;
			public DXGIPayloadLoader.DXGI_MODE_DESC pClosestMatch;
			public uint pConcernedDevice;
			public uint EncodeSize
			{
				get
				{
					uint Size=0;
					Size+=8;
					Size+=8;
					Size+=4;
					Size+=1;
					// Order matters for any encoder that follows this count: flag, then optional
					// mode to match, then flag, then optional closest match, then the 8-byte
					// device term.
					if(this.bpModeToMatchPtr){Size+=DXGIPayloadLoader.DXGI_MODE_DESC.EncodeSize;}
					Size+=1;
					if(this.bpClosestMatchPtr){Size+=DXGIPayloadLoader.DXGI_MODE_DESC.EncodeSize;}
					Size+=8;
					return Size;
				}
			}
		}
		/// <summary>
		/// 21 bytes, plus DXGI_OUTPUT_DESC.EncodeSize when bpDescPtr is true.
		/// </summary>
		public class IDXGIOUTPUT_GETDESC : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
			public bool bpDescPtr;
			public DXGIPayloadLoader.DXGI_OUTPUT_DESC pDesc;
			public uint EncodeSize
			{
				get
				{
					uint Size=0;
					Size+=8;
					Size+=8;
					Size+=4;
					Size+=1;
					if(this.bpDescPtr){Size+=DXGIPayloadLoader.DXGI_OUTPUT_DESC.EncodeSize;}
					return Size;
				}
			}
		}
		/// <summary>
		/// The base is 30 bytes (20 + 4 format + 4 flags + 2 flag bytes). bpNumModesPtr adds 4, and
		/// bpDescPtr adds DXGI_MODE_DESC.EncodeSize. With both flags true the total is 34 + that
		/// width.
		/// </summary>
		public class IDXGIOUTPUT_GETDISPLAYMODELIST : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
			public DXGIPayloadLoader.DXGI_FORMAT EnumFormat;
			public uint Flags;
			public bool bpNumModesPtr;
			public uint pNumModes;
			public bool bpDescPtr;
			public DXGIPayloadLoader.DXGI_MODE_DESC pDesc;
			public uint EncodeSize
			{
				get
				{
					uint Size=0;
					Size+=8;
					Size+=8;
					Size+=4;
					Size+=4;
					Size+=4;
					Size+=1;
					if(this.bpNumModesPtr){Size+=4;}
					Size+=1;
					// The description term is counted once, as a single DXGI_MODE_DESC; the value
					// held in pNumModes does not multiply it.
					if(this.bpDescPtr){Size+=DXGIPayloadLoader.DXGI_MODE_DESC.EncodeSize;}
					return Size;
				}
			}
		}
		/// <summary>
		/// A fixed 28 bytes: the lead plus one 8-byte term.
		/// </summary>
		public class IDXGIOUTPUT_GETDISPLAYSURFACEDATA : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
			public uint pDestination;
			public uint EncodeSize
			{
				get
				{
					uint Size=0;
					Size+=8;
					Size+=8;
					Size+=4;
					Size+=8;
					return Size;
				}
			}
		}
		/// <summary>
		/// 21 bytes, plus DXGI_FRAME_STATISTICS.EncodeSize when bpStatsPtr is true.
		/// </summary>
		public class IDXGIOUTPUT_GETFRAMESTATISTICS : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
			public bool bpStatsPtr;
			public DXGIPayloadLoader.DXGI_FRAME_STATISTICS pStats;
			public uint EncodeSize
			{
				get
				{
					uint Size=0;
					Size+=8;
					Size+=8;
					Size+=4;
					Size+=1;
					if(this.bpStatsPtr){Size+=DXGIPayloadLoader.DXGI_FRAME_STATISTICS.EncodeSize;}
					return Size;
				}
			}
		}
		/// <summary>
		/// 21 bytes, plus DXGI_GAMMA_CONTROL.EncodeSize when bpArrayPtr is true. Although the name
		/// suggests an array, one structure width is counted.
		/// </summary>
		public class IDXGIOUTPUT_GETGAMMACONTROL : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
			public bool bpArrayPtr;
			public DXGIPayloadLoader.DXGI_GAMMA_CONTROL pArray;
			public uint EncodeSize
			{
				get
				{
					uint Size=0;
					Size+=8;
					Size+=8;
					Size+=4;
					Size+=1;
					if(this.bpArrayPtr){Size+=DXGIPayloadLoader.DXGI_GAMMA_CONTROL.EncodeSize;}
					return Size;
				}
			}
		}
		public partial class IDXGIOUTPUT_GETGAMMACONTROLCAPABILITIES : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
			/// <summary>
			/// The presence flag for pGammaCaps, paired with it the same way as the other flag and
			/// structure fields in this file; pGammaCaps is meaningful only when this flag is true.
			/// </summary>
			public bool bpGammaCapsPtr;
			public DXGIPayloadLoader.DXGI_GAMMA_CONTROL_CAPABILITIES pGammaCaps;
		}
	}
}
