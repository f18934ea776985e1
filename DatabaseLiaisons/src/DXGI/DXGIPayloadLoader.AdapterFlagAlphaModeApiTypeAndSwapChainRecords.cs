using System;




// Start of user code Imports
// End of user code

namespace Database.Liaisons.DXGI
{
	public partial class DXGIPayloadLoader
	{
		/// <summary>
		/// Adapter flag values; they are stored as Int32 in recorded data.
		/// </summary>
		public enum DXGI_ADAPTER_FLAG : Int32
		{
			DXGI_ADAPTER_FLAG_NONE = 0,
			DXGI_ADAPTER_FLAG_REMOTE = 1,
			DXGI_ADAPTER_FLAG_SOFTWARE = 2
		}
		/// <summary>
		/// Alpha mode values; they are stored as Int32 in recorded data.
		/// </summary>
		public enum DXGI_ALPHA_MODE : Int32
		{
			DXGI_ALPHA_MODE_UNSPECIFIED = 0,
			DXGI_ALPHA_MODE_PREMULTIPLIED = 1,
			DXGI_ALPHA_MODE_STRAIGHT = 2,
			DXGI_ALPHA_MODE_IGNORE = 3
		}
		/// <summary>
		/// Numeric identifiers of recorded calls. The values are not contiguous: the base
		/// interfaces run from 9207 to 9316, the factory1 and factory2 entries start at 16384, and
		/// swap-chain1 entries sit between 12879 and 12919 with gaps, so an identifier cannot be
		/// derived from its position in the list.
		/// </summary>
		public enum API_TYPE : Int32
		{
			API_IDXGIOBJECT_QUERYINTERFACE = 9207,
			API_IDXGIOBJECT_ADDREF = 9208,
			API_IDXGIOBJECT_RELEASE = 9209,
			API_IDXGIOBJECT_SETPRIVATEDATA = 9210,
			API_IDXGIOBJECT_SETPRIVATEDATAINTERFACE = 9211,
			API_IDXGIOBJECT_GETPRIVATEDATA = 9212,
			API_IDXGIOBJECT_GETPARENT = 9213,
			API_IDXGIADAPTER_QUERYINTERFACE = 9214,
			API_IDXGIADAPTER_ADDREF = 9215,
			API_IDXGIADAPTER_RELEASE = 9216,
			API_IDXGIADAPTER_SETPRIVATEDATA = 9217,
			API_IDXGIADAPTER_SETPRIVATEDATAINTERFACE = 9218,
			API_IDXGIADAPTER_GETPRIVATEDATA = 9219,
			API_IDXGIADAPTER_GETPARENT = 9220,
			API_IDXGIADAPTER_ENUMOUTPUTS = 9221,
			API_IDXGIADAPTER_GETDESC = 9222,
			API_IDXGIADAPTER_CHECKINTERFACESUPPORT = 9223,
			API_IDXGIOUTPUT_QUERYINTERFACE = 9224,
			API_IDXGIOUTPUT_ADDREF = 9225,
			API_IDXGIOUTPUT_RELEASE = 9226,
			API_IDXGIOUTPUT_SETPRIVATEDATA = 9227,
			API_IDXGIOUTPUT_SETPRIVATEDATAINTERFACE = 9228,
			API_IDXGIOUTPUT_GETPRIVATEDATA = 9229,
			API_IDXGIOUTPUT_GETPARENT = 9230,
			API_IDXGIOUTPUT_GETDESC = 9231,
			API_IDXGIOUTPUT_GETDISPLAYMODELIST = 9232,
			API_IDXGIOUTPUT_FINDCLOSESTMATCHINGMODE = 9233,
			API_IDXGIOUTPUT_WAITFORVBLANK = 9234,
			API_IDXGIOUTPUT_TAKEOWNERSHIP = 9235,
			API_IDXGIOUTPUT_RELEASEOWNERSHIP = 9236,
			API_IDXGIOUTPUT_GETGAMMACONTROLCAPABILITIES = 9237,
			API_IDXGIOUTPUT_SETGAMMACONTROL = 9238,
			API_IDXGIOUTPUT_GETGAMMACONTROL = 9239,
			API_IDXGIOUTPUT_SETDISPLAYSURFACE = 9240,
			API_IDXGIOUTPUT_GETDISPLAYSURFACEDATA = 9241,
			API_IDXGIOUTPUT_GETFRAMESTATISTICS = 9242,
			API_IDXGIDEVICESUBOBJECT_QUERYINTERFACE = 9243,
			API_IDXGIDEVICESUBOBJECT_ADDREF = 9244,
			API_IDXGIDEVICESUBOBJECT_RELEASE = 9245,
			API_IDXGIDEVICESUBOBJECT_SETPRIVATEDATA = 9246,
			API_IDXGIDEVICESUBOBJECT_SETPRIVATEDATAINTERFACE = 9247,
			API_IDXGIDEVICESUBOBJECT_GETPRIVATEDATA = 9248,
			API_IDXGIDEVICESUBOBJECT_GETPARENT = 9249,
			API_IDXGIDEVICESUBOBJECT_GETDEVICE = 9250,
			API_IDXGISURFACE_QUERYINTERFACE = 9251,
			API_IDXGISURFACE_ADDREF = 9252,
			API_IDXGISURFACE_RELEASE = 9253,
			API_IDXGISURFACE_SETPRIVATEDATA = 9254,
			API_IDXGISURFACE_SETPRIVATEDATAINTERFACE = 9255,
			API_IDXGISURFACE_GETPRIVATEDATA = 9256,
			API_IDXGISURFACE_GETPARENT = 9257,
			API_IDXGISURFACE_GETDEVICE = 9258,
			API_IDXGISURFACE_GETDESC = 9259,
			API_IDXGISURFACE_MAP = 9260,
			API_IDXGISURFACE_UNMAP = 9261,
			API_IDXGISWAPCHAIN_QUERYINTERFACE = 9262,
			API_IDXGISWAPCHAIN_ADDREF = 9263,
			API_IDXGISWAPCHAIN_RELEASE = 9264,
			API_IDXGISWAPCHAIN_SETPRIVATEDATA = 9265,
			API_IDXGISWAPCHAIN_SETPRIVATEDATAINTERFACE = 9266,
			API_IDXGISWAPCHAIN_GETPRIVATEDATA = 9267,
			API_IDXGISWAPCHAIN_GETPARENT = 9268,
			API_IDXGISWAPCHAIN_GETDEVICE = 9269,
			API_IDXGISWAPCHAIN_PRESENT = 9270,
			API_IDXGISWAPCHAIN_GETBUFFER = 9271,
			API_IDXGISWAPCHAIN_SETFULLSCREENSTATE = 9272,
			API_IDXGISWAPCHAIN_GETFULLSCREENSTATE = 9273,
			API_IDXGISWAPCHAIN_GETDESC = 9274,
			API_IDXGISWAPCHAIN_RESIZEBUFFERS = 9275,
			API_IDXGISWAPCHAIN_RESIZETARGET = 9276,
			API_IDXGISWAPCHAIN_GETCONTAININGOUTPUT = 9277,
			API_IDXGISWAPCHAIN_GETFRAMESTATISTICS = 9278,
			API_IDXGISWAPCHAIN_GETLASTPRESENTCOUNT = 9279,
			API_IDXGIRESOURCE_QUERYINTERFACE = 9280,
			API_IDXGIRESOURCE_ADDREF = 9281,
			API_IDXGIRESOURCE_RELEASE = 9282,
			API_IDXGIRESOURCE_SETPRIVATEDATA = 9283,
			API_IDXGIRESOURCE_SETPRIVATEDATAINTERFACE = 9284,
			API_IDXGIRESOURCE_GETPRIVATEDATA = 9285,
			API_IDXGIRESOURCE_GETPARENT = 9286,
			API_IDXGIRESOURCE_GETDEVICE = 9287,
			API_IDXGIRESOURCE_GETSHAREDHANDLE = 9288,
			API_IDXGIRESOURCE_GETUSAGE = 9289,
			API_IDXGIRESOURCE_SETEVICTIONPRIORITY = 9290,
			API_IDXGIRESOURCE_GETEVICTIONPRIORITY = 9291,
			API_EXPORT_CREATEDXGIFACTORY = 9292,
			API_IDXGIDEVICE_QUERYINTERFACE = 9293,
			API_IDXGIDEVICE_ADDREF = 9294,
			API_IDXGIDEVICE_RELEASE = 9295,
			API_IDXGIDEVICE_SETPRIVATEDATA = 9296,
			API_IDXGIDEVICE_SETPRIVATEDATAINTERFACE = 9297,
			API_IDXGIDEVICE_GETPRIVATEDATA = 9298,
			API_IDXGIDEVICE_GETPARENT = 9299,
			API_IDXGIDEVICE_GETADAPTER = 9300,
			API_IDXGIDEVICE_CREATESURFACE = 9301,
			API_IDXGIDEVICE_QUERYRESOURCERESIDENCY = 9302,
			API_IDXGIDEVICE_SETGPUTHREADPRIORITY = 9303,
			API_IDXGIDEVICE_GETGPUTHREADPRIORITY = 9304,
			API_IDXGIFACTORY_QUERYINTERFACE = 9305,
			API_IDXGIFACTORY_ADDREF = 9306,
			API_IDXGIFACTORY_RELEASE = 9307,
			API_IDXGIFACTORY_SETPRIVATEDATA = 9308,
			API_IDXGIFACTORY_SETPRIVATEDATAINTERFACE = 9309,
			API_IDXGIFACTORY_GETPRIVATEDATA = 9310,
			API_IDXGIFACTORY_GETPARENT = 9311,
			API_IDXGIFACTORY_ENUMADAPTERS = 9312,
			API_IDXGIFACTORY_MAKEWINDOWASSOCIATION = 9313,
			API_IDXGIFACTORY_GETWINDOWASSOCIATION = 9314,
			API_IDXGIFACTORY_CREATESWAPCHAIN = 9315,
			API_IDXGIFACTORY_CREATESOFTWAREADAPTER = 9316,
			API_EXPORT_CREATEDXGIFACTORY1 = 16384,
			API_IDXGIFACTORY1_QUERYINTERFACE = 16385,
			API_IDXGIFACTORY1_ADDREF = 16386,
			API_IDXGIFACTORY1_RELEASE = 16387,
			API_IDXGIFACTORY1_SETPRIVATEDATA = 16388,
			API_IDXGIFACTORY1_SETPRIVATEDATAINTERFACE = 16389,
			API_IDXGIFACTORY1_GETPRIVATEDATA = 16390,
			API_IDXGIFACTORY1_GETPARENT = 16391,
			API_IDXGIFACTORY1_ENUMADAPTERS = 16392,
			API_IDXGIFACTORY1_MAKEWINDOWASSOCIATION = 16393,
			API_IDXGIFACTORY1_GETWINDOWASSOCIATION = 16394,
			API_IDXGIFACTORY1_CREATESWAPCHAIN = 16395,
			API_IDXGIFACTORY1_CREATESOFTWAREADAPTER = 16396,
			API_IDXGIFACTORY1_ENUMADAPTERS1 = 16397,
			API_IDXGIFACTORY1_ISCURRENT = 16398,
			API_IDXGIFACTORY2_QUERYINTERFACE = 16399,
			API_IDXGIFACTORY2_ADDREF = 16400,
			API_IDXGIFACTORY2_RELEASE = 16401,
			API_IDXGIFACTORY2_SETPRIVATEDATA = 16402,
			API_IDXGIFACTORY2_SETPRIVATEDATAINTERFACE = 16403,
			API_IDXGIFACTORY2_GETPRIVATEDATA = 16404,
			API_IDXGIFACTORY2_GETPARENT = 16405,
			API_IDXGIFACTORY2_ENUMADAPTERS = 16406,
			API_IDXGIFACTORY2_MAKEWINDOWASSOCIATION = 16407,
			API_IDXGIFACTORY2_GETWINDOWASSOCIATION = 16408,
			API_IDXGIFACTORY2_CREATESWAPCHAIN = 16409,
			API_IDXGIFACTORY2_CREATESOFTWAREADAPTER = 16410,
			API_IDXGIFACTORY2_ENUMADAPTERS1 = 16411,
			API_IDXGIFACTORY2_ISCURRENT = 16412,
			API_IDXGIFACTORY2_ISWINDOWEDSTEREOENABLED = 16413,
			API_IDXGIFACTORY2_CREATESWAPCHAINFORHWND = 16414,
			API_IDXGIFACTORY2_CREATESWAPCHAINFORCOREWINDOW = 16415,
			API_IDXGIFACTORY2_GETSHAREDRESOURCEADAPTERLUID = 16416,
			API_IDXGIFACTORY2_REGISTERSTEREOSTATUSWINDOW = 16417,
			API_IDXGIFACTORY2_REGISTERSTEREOSTATUSEVENT = 16418,
			API_IDXGIFACTORY2_UNREGISTERSTEREOSTATUS = 16419,
			API_IDXGIFACTORY2_REGISTEROCCLUSIONSTATUSWINDOW = 16420,
			API_IDXGIFACTORY2_REGISTEROCCLUSIONSTATUSEVENT = 16421,
			API_IDXGIFACTORY2_UNREGISTEROCCLUSIONSTATUS = 16422,
			API_IDXGIFACTORY2_CREATESWAPCHAINFORCOMPOSITION = 16423,
			/// <summary>
			/// The swap-chain1 identifiers are lower than the factory2 identifiers declared above
			/// them, so declaration order does not follow numeric order.
			/// </summary>
			API_IDXGISWAPCHAIN1_QUERYINTERFACE = 12879,
			API_IDXGISWAPCHAIN1_ADDREF = 12880,
			API_IDXGISWAPCHAIN1_RELEASE = 12881,
			API_IDXGISWAPCHAIN1_SETPRIVATEDATA = 12882,
			API_IDXGISWAPCHAIN1_SETPRIVATEDATAINTERFACE = 12883,
			API_IDXGISWAPCHAIN1_GETPRIVATEDATA = 12884,
			API_IDXGISWAPCHAIN1_GETPARENT = 12885,
			API_IDXGISWAPCHAIN1_GETDEVICE = 12886,
			API_IDXGISWAPCHAIN1_PRESENT = 12887,
			API_IDXGISWAPCHAIN1_GETBUFFER = 12888,
			API_IDXGISWAPCHAIN1_SETFULLSCREENSTATE = 12889,
			/// <summary>
			/// The numbering jumps from 12889 to 12896 here and again from 12905 to 12912 below;
			/// the values as written are what recorded logs carry, so they must not be renumbered.
			/// </summary>
			API_IDXGISWAPCHAIN1_GETFULLSCREENSTATE = 12896,
			API_IDXGISWAPCHAIN1_GETDESC = 12897,
			API_IDXGISWAPCHAIN1_RESIZEBUFFERS = 12898,
			API_IDXGISWAPCHAIN1_RESIZETARGET = 12899,
			API_IDXGISWAPCHAIN1_GETCONTAININGOUTPUT = 12900,
			API_IDXGISWAPCHAIN1_GETFRAMESTATISTICS = 12901,
			API_IDXGISWAPCHAIN1_GETLASTPRESENTCOUNT = 12902,
			API_IDXGISWAPCHAIN1_GETDESC1 = 12903,
			API_IDXGISWAPCHAIN1_GETFULLSCREENDESC = 12904,
			API_IDXGISWAPCHAIN1_GETHWND = 12905,
			API_IDXGISWAPCHAIN1_GETCOREWINDOW = 12912,
			API_IDXGISWAPCHAIN1_PRESENT1 = 12913,
			API_IDXGISWAPCHAIN1_ISTEMPORARYMONOSUPPORTED = 12914,
			API_IDXGISWAPCHAIN1_GETRESTRICTTOOUTPUT = 12915,
			API_IDXGISWAPCHAIN1_SETBACKGROUNDCOLOR = 12916,
			API_IDXGISWAPCHAIN1_GETBACKGROUNDCOLOR = 12917,
			API_IDXGISWAPCHAIN1_SETROTATION = 12918,
			API_IDXGISWAPCHAIN1_GETROTATION = 12919
		}
		/// <summary>
		/// Swap-chain resource record kept in the trace database; its encoded length is fixed and
		/// does not depend on field values.
		/// </summary>
		public class IDXGISwapChainRsc : Resource
		{
			public UInt64 Pointer;
			public uint ParentID;
			public DXGI_SWAP_CHAIN_DESC Desc;

			/// <summary>
			/// The encoded size counts ParentID as eight bytes although the field is a uint, so the
			/// encoded width does not follow the in-memory width; an encoder and decoder must agree
			/// on this layout.
			/// </summary>
			public new uint EncodeSize
			{
				get
				{
					// Start of user code IDXGISwapChainRsc_EncodeSize_Getter
					uint size = 0;
					// Pointer and ParentID take eight bytes each, so the fixed part is sixteen
					// bytes before the description is added.
					size += sizeof(UInt64); // Pointer
					size += sizeof(UInt64); // ParentID
					// DXGI_SWAP_CHAIN_DESC.EncodeSize is read from the type, not from this Desc
					// instance, so every swap-chain resource encodes to the same length.
					size += DXGI_SWAP_CHAIN_DESC.EncodeSize; // Desc
					// End of user code

					return size;
				}
			}
		}
		// ** build dlrpayload DXGIState/DXGILiaison/startup_decl.dlr
		public class IDXGISWAPCHAIN_QUERYINTERFACE : ApiLog 
		{

			// Start of user code API_IDXGISWAPCHAIN_QUERYINTERFACE_StateFields
			// End of user code
			public UInt32 ParentId;
			public UInt32 ObjectId;
			public UInt32 Return;
			public GUID riid;
            /// <summary>
            /// ppvObject is held as a UInt32 here but is counted as eight bytes in the encoded
            /// size.
            /// </summary>
            public UInt32 ppvObject;
			/// <summary>
			/// ParentId and ObjectId are UInt32 fields but each is counted as eight bytes, while
			/// Return is counted as four. With a sixteen-byte GUID this record comes to 8 + 8 + 4 +
			/// 16 + 8 = 44 bytes.
			/// </summary>
			public new uint EncodeSize
			{ 
				get 
				{ 
					uint size = 0;
					// Start of user code API_IDXGISWAPCHAIN_QUERYINTERFACE_EncodeSize_Getter

					// end
 					
					//   ints
					size += sizeof(UInt64); // ParentId
					size += sizeof(UInt64); // ObjectId
					size += sizeof(UInt32); // Return

					// GUIDs
					size += GUID.EncodeSize; // riid

					// void** with ptr backings
					size += sizeof(UInt64); // ppvObject

					// length and dlr fields
					
					// end
					
					// Start of user code API_IDXGISWAPCHAIN_QUERYINTERFACE_EncodeSize_Getter
					// end

					return size; 
				} 
			} 
		} 

		// ** build dlrpayload DXGIState/DXGILiaison/startup_decl.dlr
		public class IDXGISWAPCHAIN_ADDREF : ApiLog 
		{

			// Start of user code API_IDXGISWAPCHAIN_ADDREF_StateFields
			// End of user code
			public UInt32 ParentId;
			public UInt32 ObjectId;
			public UInt32 Return;
			/// <summary>
			/// The record holds only the two identifiers and the return value, so it always encodes
			/// to 8 + 8 + 4 = 20 bytes.
			/// </summary>
			public new uint EncodeSize
			{ 
				get 
				{ 
					uint size = 0;
					// Start of user code API_IDXGISWAPCHAIN_ADDREF_EncodeSize_Getter

					// end
 					
					//   ints
					size += sizeof(UInt64); // ParentId
					size += sizeof(UInt64); // ObjectId
					size += sizeof(UInt32); // Return

					// GUIDs

					// void** with ptr backings

					// length and dlr fields
					
					// end
					
					// Start of user code API_IDXGISWAPCHAIN_ADDREF_EncodeSize_Getter
					// end

					return size; 
				} 
			} 
		} 

		// ** build dlrpayload DXGIState/DXGILiaison/startup_decl.dlr
		public class IDXGISWAPCHAIN_RELEASE : ApiLog 
		{

			// Start of user code API_IDXGISWAPCHAIN_RELEASE_StateFields
			// End of user code
			public UInt32 ParentId;
			public UInt32 ObjectId;
			public UInt32 Return;
			/// <summary>
			/// The size is fixed at 20 bytes because there are no optional fields.
			/// </summary>
			public new uint EncodeSize
			{ 
				get 
				{ 
					uint size = 0;
					// Start of user code API_IDXGISWAPCHAIN_RELEASE_EncodeSize_Getter

					// end
 					
					//   ints
					size += sizeof(UInt64); // ParentId
					size += sizeof(UInt64); // ObjectId
					size += sizeof(UInt32); // Return

					// GUIDs

					// void** with ptr backings

					// length and dlr fields
					
					// end
					
					// Start of user code API_IDXGISWAPCHAIN_RELEASE_EncodeSize_Getter
					// end

					return size; 
				} 
			} 
		} 

		// ** build dlrpayload DXGIState/DXGILiaison/startup_decl.dlr
		public class IDXGISWAPCHAIN_SETPRIVATEDATA : ApiLog 
		{

			// Start of user code API_IDXGISWAPCHAIN_SETPRIVATEDATA_StateFields
			// End of user code
			public UInt32 ParentId;
			public UInt32 ObjectId;
			public UInt32 Return;
			public GUID Name;
            public UInt32 DataSize;
			public bool bpDataPtr;
			public UInt32 pData;
			/// <summary>
			/// The presence flag is always counted, and pData is counted only when bpDataPtr is
			/// set. A null data pointer gives 8 + 8 + 4 + GUID + 4 + 1 bytes, and a present one
			/// adds 4 more.
			/// </summary>
			public new uint EncodeSize
			{ 
				get 
				{ 
					uint size = 0;
					// Start of user code API_IDXGISWAPCHAIN_SETPRIVATEDATA_EncodeSize_Getter

					// end
 					
					//   ints
					size += sizeof(UInt64); // ParentId
					size += sizeof(UInt64); // ObjectId
					size += sizeof(UInt32); // Return

					// GUIDs
					size += GUID.EncodeSize; // Name

					// void** with ptr backings
					size += sizeof(UInt32); // DataSize

					// length and dlr fields
					size += sizeof(bool); // bpDataPtr 
					// When the flag is false no pData bytes are counted, so the decoder must read
					// the flag before deciding whether to read pData.
					if(bpDataPtr)
					{
						size += sizeof(UInt32); // pData
					}
					// end
					
					// Start of user code API_IDXGISWAPCHAIN_SETPRIVATEDATA_EncodeSize_Getter
					// end

					return size; 
				} 
			} 
		} 

		// ** build dlrpayload DXGIState/DXGILiaison/startup_decl.dlr
		public class IDXGISWAPCHAIN_SETPRIVATEDATAINTERFACE : ApiLog 
		{

			// Start of user code API_IDXGISWAPCHAIN_SETPRIVATEDATAINTERFACE_StateFields
			// End of user code
			public UInt32 ParentId;
			public UInt32 ObjectId;
			public UInt32 Return;
			public GUID Name;
            public UInt32 pUnknown;
			/// <summary>
			/// pUnknown is a UInt32 field but takes eight encoded bytes.
			/// </summary>
			public new uint EncodeSize
			{ 
				get 
				{ 
					uint size = 0;
					// Start of user code API_IDXGISWAPCHAIN_SETPRIVATEDATAINTERFACE_EncodeSize_Getter

					// end
 					
					//   ints
					size += sizeof(UInt64); // ParentId
					size += sizeof(UInt64); // ObjectId
					size += sizeof(UInt32); // Return

					// GUIDs
					size += GUID.EncodeSize; // Name

					// void** with ptr backings
					size += sizeof(UInt64); // pUnknown

					// length and dlr fields
					
					// end
					
					// Start of user code API_IDXGISWAPCHAIN_SETPRIVATEDATAINTERFACE_EncodeSize_Getter
					// end

					return size; 
				} 
			} 
		} 

		// ** build dlrpayload DXGIState/DXGILiaison/startup_decl.dlr
		public class IDXGISWAPCHAIN_GETPRIVATEDATA : ApiLog 
		{

			// Start of user code API_IDXGISWAPCHAIN_GETPRIVATEDATA_StateFields
			// End of user code
			public UInt32 ParentId;
			public UInt32 ObjectId;
			public UInt32 Return;
			public GUID Name;
            public bool bpDataSizePtr;
			public UInt32 pDataSize;
			public bool bpDataPtr;
			public UInt32 pData;
			/// <summary>
			/// The two optional pointers each carry their own flag, and each flag is counted
			/// whether or not its value follows. With both present, the record is 20 + GUID + 1 + 4
			/// + 1 + 4 bytes; with neither, only the two flag bytes are added to the fixed part.
			/// </summary>
			public new uint EncodeSize
			{ 
				get 
				{ 
					uint size = 0;
					// Start of user code API_IDXGISWAPCHAIN_GETPRIVATEDATA_EncodeSize_Getter

					// end
 					
					//   ints
					size += sizeof(UInt64); // ParentId
					size += sizeof(UInt64); // ObjectId
					size += sizeof(UInt32); // Return

					// GUIDs
					size += GUID.EncodeSize; // Name

					// void** with ptr backings
					size += sizeof(bool); // bpDataSizePtr 
					// Each flag and its value are kept in sequence, first for pDataSize and then
					// for pData, so that a reader can check each flag before reading the value it
					// guards.
					if(bpDataSizePtr)
					{
						size += sizeof(UInt32); // pDataSize
					}
				// This flag is counted even when bpDataSizePtr is false; only the values are
				// optional.
				size += sizeof(bool); // bpDataPtr
				if(bpDataPtr)
				{
					size += sizeof(UInt32); // pData
				}
					// length and dlr fields
					
					// end
					
					// Start of user code API_IDXGISWAPCHAIN_GETPRIVATEDATA_EncodeSize_Getter
					// end

					return size; 
				} 
			} 
		} 

		// ** build dlrpayload DXGIState/DXGILiaison/startup_decl.dlr
		public class IDXGISWAPCHAIN_GETPARENT : ApiLog 
		{

			// Start of user code API_IDXGISWAPCHAIN_GETPARENT_StateFields
			// End of user code
			public UInt32 ParentId;
			public UInt32 ObjectId;
			public UInt32 Return;
			public GUID riid;
            public UInt32 ppParent;
			/// <summary>
			/// ppParent is stored as a UInt32 field but is counted as eight encoded bytes.
			/// </summary>
			public new uint EncodeSize
			{ 
				get 
				{ 
					uint size = 0;
					// Start of user code API_IDXGISWAPCHAIN_GETPARENT_EncodeSize_Getter

					// end
 					
					//   ints
					size += sizeof(UInt64); // ParentId
					size += sizeof(UInt64); // ObjectId
					size += sizeof(UInt32); // Return

					// GUIDs
					size += GUID.EncodeSize; // riid

					// void** with ptr backings
					size += sizeof(UInt64); // ppParent

					// length and dlr fields
					
					// end
					
					// Start of user code API_IDXGISWAPCHAIN_GETPARENT_EncodeSize_Getter
					// end

					return size; 
				} 
			} 
		} 

		// ** build dlrpayload DXGIState/DXGILiaison/startup_decl.dlr
		public class IDXGISWAPCHAIN_GETDEVICE : ApiLog 
		{

			// Start of user code API_IDXGISWAPCHAIN_GETDEVICE_StateFields
			// End of user code
			public UInt32 ParentId;
			public UInt32 ObjectId;
			public UInt32 Return;
			public GUID riid;
            public UInt32 ppDevice;
			/// <summary>
			/// ppDevice is counted as eight encoded bytes, the same width used for the other
			/// out-pointers.
			/// </summary>
			public new uint EncodeSize
			{ 
				get 
				{ 
					uint size = 0;
					// Start of user code API_IDXGISWAPCHAIN_GETDEVICE_EncodeSize_Getter

					// end
 					
					//   ints
					size += sizeof(UInt64); // ParentId
					size += sizeof(UInt64); // ObjectId
					size += sizeof(UInt32); // Return

					// GUIDs
					size += GUID.EncodeSize; // riid

					// void** with ptr backings
					size += sizeof(UInt64); // ppDevice

					// length and dlr fields
					
					// end
					
					// Start of user code API_IDXGISWAPCHAIN_GETDEVICE_EncodeSize_Getter
					// end

					return size; 
				} 
			} 
		} 

		// ** build dlrpayload DXGIState/DXGILiaison/startup_decl.dlr
		public class IDXGISWAPCHAIN_PRESENT : ApiLog 
		{

			// Start of user code API_IDXGISWAPCHAIN_PRESENT_StateFields
			// End of user code
			public UInt32 ParentId;
			public UInt32 ObjectId;
			public UInt32 Return;
            public UInt32 SyncInterval;
            public UInt32 Flags;
			/// <summary>
			/// SyncInterval and Flags take four bytes each, so the record is fixed at 20 + 4 + 4 =
			/// 28 bytes.
			/// </summary>
			public new uint EncodeSize
			{ 
				get 
				{ 
					uint size = 0;
					// Start of user code API_IDXGISWAPCHAIN_PRESENT_EncodeSize_Getter

					// end
 					
					//   ints
					size += sizeof(UInt64); // ParentId
					size += sizeof(UInt64); // ObjectId
					size += sizeof(UInt32); // Return

					// GUIDs

					// void** with ptr backings
					size += sizeof(UInt32); // SyncInterval
					size += sizeof(UInt32); // Flags

					// length and dlr fields
					
					// end
					
					// Start of user code API_IDXGISWAPCHAIN_PRESENT_EncodeSize_Getter
					// end

					return size; 
				} 
			} 
		} 

		// ** build dlrpayload DXGIState/DXGILiaison/startup_decl.dlr
		public class IDXGISWAPCHAIN_GETBUFFER : ApiLog 
		{

			// Start of user code API_IDXGISWAPCHAIN_GETBUFFER_StateFields
			// End of user code
			public UInt32 ParentId;
			public UInt32 ObjectId;
			public UInt32 Return;
            public UInt32 Buffer;
			public GUID riid;
            public UInt32 ppSurface;
			/// <summary>
			/// Buffer is an index counted as four bytes, while ppSurface is an out-pointer counted
			/// as eight, so the two differ in encoded width.
			/// </summary>
			public new uint EncodeSize
			{ 
				get 
				{ 
					uint size = 0;
					// Start of user code API_IDXGISWAPCHAIN_GETBUFFER_EncodeSize_Getter

					// end
 					
					//   ints
					size += sizeof(UInt64); // ParentId
					size += sizeof(UInt64); // ObjectId
					size += sizeof(UInt32); // Return

					// GUIDs
					size += GUID.EncodeSize; // riid

					// void** with ptr backings
					size += sizeof(UInt32); // Buffer
					size += sizeof(UInt64); // ppSurface

					// length and dlr fields
					
					// end
					
					// Start of user code API_IDXGISWAPCHAIN_GETBUFFER_EncodeSize_Getter
					// end

					return size; 
				} 
			} 
		} 

		// ** build dlrpayload DXGIState/DXGILiaison/startup_decl.dlr
		public class IDXGISWAPCHAIN_SETFULLSCREENSTATE : ApiLog 
		{

			// Start of user code API_IDXGISWAPCHAIN_SETFULLSCREENSTATE_StateFields
			// End of user code
			public UInt32 ParentId;
			public UInt32 ObjectId;
			public UInt32 Return;
            public UInt32 Fullscreen;
            public UInt32 pTarget;
			/// <summary>
			/// Fullscreen takes four bytes and pTarget takes eight, giving a fixed 40 bytes.
			/// </summary>
			public new uint EncodeSize
			{ 
				get 
				{ 
					uint size = 0;
					// Start of user code API_IDXGISWAPCHAIN_SETFULLSCREENSTATE_EncodeSize_Getter

					// end
 					
					//   ints
					size += sizeof(UInt64); // ParentId
					size += sizeof(UInt64); // ObjectId
					size += sizeof(UInt32); // Return

					// GUIDs

					// void** with ptr backings
					size += sizeof(UInt32); // Fullscreen
					size += sizeof(UInt64); // pTarget

					// length and dlr fields
					
					// end
					
					// Start of user code API_IDXGISWAPCHAIN_SETFULLSCREENSTATE_EncodeSize_Getter
					// end

					return size; 
				} 
			} 
		} 

		// ** build dlrpayload DXGIState/DXGILiaison/startup_decl.dlr
		public class IDXGISWAPCHAIN_GETFULLSCREENSTATE : ApiLog 
		{

			// Start of user code API_IDXGISWAPCHAIN_GETFULLSCREENSTATE_StateFields
			// End of user code
			public UInt32 ParentId;
			public UInt32 ObjectId;
			public UInt32 Return;
            public bool bpFullscreenPtr;
			public UInt32 pFullscreen;
            public UInt32 ppTarget;
			/// <summary>
			/// Only pFullscreen is optional, with its flag always present; ppTarget is always
			/// counted as eight bytes, so the record is 20 + 1 + 8 bytes without pFullscreen and 4
			/// more with it.
			/// </summary>
			public new uint EncodeSize
			{ 
				get 
				{ 
					uint size = 0;
					// Start of user code API_IDXGISWAPCHAIN_GETFULLSCREENSTATE_EncodeSize_Getter

					// end
 					
					//   ints
					size += sizeof(UInt64); // ParentId
					size += sizeof(UInt64); // ObjectId
					size += sizeof(UInt32); // Return

					// GUIDs

					// void** with ptr backings
					size += sizeof(bool); // bpFullscreenPtr 
					if(bpFullscreenPtr)
					{
						size += sizeof(UInt32); // pFullscreen
					}
					size += sizeof(UInt64); // ppTarget

					// length and dlr fields
					
					// end
					
					// Start of user code API_IDXGISWAPCHAIN_GETFULLSCREENSTATE_EncodeSize_Getter
					// end

					return size; 
				} 
			} 
		} 

		// ** build dlrpayload DXGIState/DXGILiaison/startup_decl.dlr
		public class IDXGISWAPCHAIN_GETDESC : ApiLog 
		{

			// Start of user code API_IDXGISWAPCHAIN_GETDESC_StateFields
			// End of user code
			public UInt32 ParentId;
			public UInt32 ObjectId;
			public UInt32 Return;
            public bool bpDescPtr;
            public DXGI_SWAP_CHAIN_DESC pDesc;
			/// <summary>
			/// When bpDescPtr is false only the flag byte is counted, and the description size is
			/// added only when the pointer was present.
			/// </summary>
			public new uint EncodeSize
			{ 
				get 
				{ 
					uint size = 0;
					// Start of user code API_IDXGISWAPCHAIN_GETDESC_EncodeSize_Getter

					// end
 					
					//   ints
					size += sizeof(UInt64); // ParentId
					size += sizeof(UInt64); // ObjectId
					size += sizeof(UInt32); // Return

					// GUIDs

					// void** with ptr backings
					size += sizeof(bool); // bpDescPtr 
					if(bpDescPtr)
					{
						// The size is taken from the type, so any pDesc that is present
						// contributes the same fixed amount.
						size += DXGI_SWAP_CHAIN_DESC.EncodeSize; // pDesc
					}
					// length and dlr fields
					
					// end
					
					// Start of user code API_IDXGISWAPCHAIN_GETDESC_EncodeSize_Getter
					// end

					return size; 
				} 
			} 
		} 

		// ** build dlrpayload DXGIState/DXGILiaison/startup_decl.dlr
		public class IDXGISWAPCHAIN_RESIZEBUFFERS : ApiLog 
		{

			// Start of user code API_IDXGISWAPCHAIN_RESIZEBUFFERS_StateFields
			// End of user code
			public UInt32 ParentId;
			public UInt32 ObjectId;
			public UInt32 Return;
            public UInt32 BufferCount;
            public UInt32 Width;
            public UInt32 Height;
            public DXGI_FORMAT NewFormat;
            public UInt32 SwapChainFlags;
			/// <summary>
			/// NewFormat is a DXGI_FORMAT but is counted as four bytes, so the record is fixed at
			/// 20 + 5 * 4 = 40 bytes.
			/// </summary>
			public new uint EncodeSize
			{ 
				get 
				{ 
					uint size = 0;
					// Start of user code API_IDXGISWAPCHAIN_RESIZEBUFFERS_EncodeSize_Getter

					// end
 					
					//   ints
					size += sizeof(UInt64); // ParentId
					size += sizeof(UInt64); // ObjectId
					size += sizeof(UInt32); // Return

					// GUIDs

					// void** with ptr backings
					size += sizeof(UInt32); // BufferCount
					size += sizeof(UInt32); // Width
					size += sizeof(UInt32); // Height
					// The enum is counted as UInt32, so its underlying type must remain four bytes
					// wide for this size to be right.
					size += sizeof(UInt32); // NewFormat
					size += sizeof(UInt32); // SwapChainFlags

					// length and dlr fields
					
					// end
					
					// Start of user code API_IDXGISWAPCHAIN_RESIZEBUFFERS_EncodeSize_Getter
					// end

					return size; 
				} 
			} 
		} 

		// ** build dlrpayload DXGIState/DXGILiaison/startup_decl.dlr
		public class IDXGISWAPCHAIN_RESIZETARGET : ApiLog 
		{

			// Start of user code API_IDXGISWAPCHAIN_RESIZETARGET_StateFields
			// End of user code
			public UInt32 ParentId;
			public UInt32 ObjectId;
			public UInt32 Return;
            public bool bpNewTargetParametersPtr;
            public DXGI_MODE_DESC pNewTargetParameters;
			/// <summary>
			/// The mode description is counted only when the caller passed a pointer; otherwise
			/// only the flag byte follows the fixed 20 bytes.
			/// </summary>
			public new uint EncodeSize
			{ 
				get 
				{ 
					uint size = 0;
					// Start of user code API_IDXGISWAPCHAIN_RESIZETARGET_EncodeSize_Getter

					// end
 					
					//   ints
					size += sizeof(UInt64); // ParentId
					size += sizeof(UInt64); // ObjectId
					size += sizeof(UInt32); // Return

					// GUIDs

					// void** with ptr backings
					size += sizeof(bool); // bpNewTargetParametersPtr 
					if(bpNewTargetParametersPtr)
					{
						size += DXGI_MODE_DESC.EncodeSize; // pNewTargetParameters
					}
					// length and dlr fields
					
					// end
					
					// Start of user code API_IDXGISWAPCHAIN_RESIZETARGET_EncodeSize_Getter
					// end

					return size; 
				} 
			} 
		} 

		// ** build dlrpayload DXGIState/DXGILiaison/startup_decl.dlr
		public class IDXGISWAPCHAIN_GETCONTAININGOUTPUT : ApiLog 
		{

			// Start of user code API_IDXGISWAPCHAIN_GETCONTAININGOUTPUT_StateFields
			// End of user code
			public UInt32 ParentId;
			public UInt32 ObjectId;
			public UInt32 Return;
            public UInt32 ppOutput;
			public new uint EncodeSize
			{ 
				get 
				{ 
					uint size = 0;
					// Start of user code API_IDXGISWAPCHAIN_GETCONTAININGOUTPUT_EncodeSize_Getter

					// end
 					
					//   ints
					size += sizeof(UInt64); // ParentId
					size += sizeof(UInt64); // ObjectId
					size += sizeof(UInt32); // Return

					// GUIDs

					// void** with ptr backings
					size += sizeof(UInt64); // ppOutput

					// length and dlr fields
					
					// end
					
					// Start of user code API_IDXGISWAPCHAIN_GETCONTAININGOUTPUT_EncodeSize_Getter
					// end

					return size; 
				} 
			} 
		} 

		// ** build dlrpayload DXGIState/DXGILiaison/startup_decl.dlr
		public class IDXGISWAPCHAIN_GETFRAMESTATISTICS : ApiLog 
		{

			// Start of user code API_IDXGISWAPCHAIN_GETFRAMESTATISTICS_StateFields
			// End of user code
			public UInt32 ParentId;
			public UInt32 ObjectId;
			public UInt32 Return;
            public bool bpStatsPtr;
            public DXGI_FRAME_STATISTICS pStats;
			/// <summary>
			/// The statistics block is counted only when bpStatsPtr is set, using the fixed encoded
			/// size of its type.
			/// </summary>
			public new uint EncodeSize
			{ 
				get 
				{ 
					uint size = 0;
					// Start of user code API_IDXGISWAPCHAIN_GETFRAMESTATISTICS_EncodeSize_Getter

					// end
 					
					//   ints
					size += sizeof(UInt64); // ParentId
					size += sizeof(UInt64); // ObjectId
					size += sizeof(UInt32); // Return

					// GUIDs

					// void** with ptr backings
					size += sizeof(bool); // bpStatsPtr 
					if(bpStatsPtr)
					{
						size += DXGI_FRAME_STATISTICS.EncodeSize; // pStats
					}
					// length and dlr fields
					
					// end
					
					// Start of user code API_IDXGISWAPCHAIN_GETFRAMESTATISTICS_EncodeSize_Getter
					// end

					return size; 
				} 
			} 
		} 

		// ** build dlrpayload DXGIState/DXGILiaison/startup_decl.dlr
		public class IDXGISWAPCHAIN_GETLASTPRESENTCOUNT : ApiLog 
		{

			// Start of user code API_IDXGISWAPCHAIN_GETLASTPRESENTCOUNT_StateFields
			// End of user code
			public UInt32 ParentId;
			public UInt32 ObjectId;
			public UInt32 Return;
            public bool bpLastPresentCountPtr;
			public UInt32 pLastPresentCount;
			/// <summary>
			/// pLastPresentCount adds four bytes only when its flag is set, making the record
			/// either 21 or 25 bytes.
			/// </summary>
			public new uint EncodeSize
			{ 
				get 
				{ 
					uint size = 0;
					// Start of user code API_IDXGISWAPCHAIN_GETLASTPRESENTCOUNT_EncodeSize_Getter

					// end
 					
					//   ints
					size += sizeof(UInt64); // ParentId
					size += sizeof(UInt64); // ObjectId
					size += sizeof(UInt32); // Return

					// GUIDs

					// void** with ptr backings
					size += sizeof(bool); // bpLastPresentCountPtr 
					if(bpLastPresentCountPtr)
					{
						size += sizeof(UInt32); // pLastPresentCount
					}
					// length and dlr fields
					
					// end
					
					// Start of user code API_IDXGISWAPCHAIN_GETLASTPRESENTCOUNT_EncodeSize_Getter
					// end

					return size; 
				} 
			} 
		} 

		// ** build dlrpayload DXGIState/DXGILiaison/startup_decl.dlr
		public class IDXGISWAPCHAIN1_QUERYINTERFACE : ApiLog 
		{

			// Start of user code API_IDXGISWAPCHAIN1_QUERYINTERFACE_StateFields
			// End of user code
			public UInt32 ParentId;
			public UInt32 ObjectId;
			public UInt32 Return;
			public GUID riid;
            public UInt32 ppvObject;
			public new uint EncodeSize
			{ 
				get 
				{ 
					uint size = 0;
					// Start of user code API_IDXGISWAPCHAIN1_QUERYINTERFACE_EncodeSize_Getter

					// end
 					
					//   ints
					size += sizeof(UInt64); // ParentId
					size += sizeof(UInt64); // ObjectId
					size += sizeof(UInt32); // Return

					// GUIDs
					size += GUID.EncodeSize; // riid

					// void** with ptr backings
					size += sizeof(UInt64); // ppvObject

					// length and dlr fields
					
					// end
					
					// Start of user code API_IDXGISWAPCHAIN1_QUERYINTERFACE_EncodeSize_Getter
					// end

					return size; 
				} 
			} 
		} 

		// ** build dlrpayload DXGIState/DXGILiaison/startup_decl.dlr
		public class IDXGISWAPCHAIN1_RELEASE : ApiLog 
		{

			// Start of user code API_IDXGISWAPCHAIN1_RELEASE_StateFields
			// End of user code
			public UInt32 ParentId;
			public UInt32 ObjectId;
			public UInt32 Return;
			/// <summary>
			/// This record has the same fixed 20-byte layout as the base swap-chain Release record.
			/// </summary>
			public new uint EncodeSize
			{ 
				get 
				{ 
					uint size = 0;
					// Start of user code API_IDXGISWAPCHAIN1_RELEASE_EncodeSize_Getter

					// end
 					
					//   ints
					size += sizeof(UInt64); // ParentId
					size += sizeof(UInt64); // ObjectId
					size += sizeof(UInt32); // Return

					// GUIDs

					// void** with ptr backings

					// length and dlr fields
					
					// end
					
					// Start of user code API_IDXGISWAPCHAIN1_RELEASE_EncodeSize_Getter
					// end

					return size; 
				} 
			} 
		} 

		// ** build dlrpayload DXGIState/DXGILiaison/startup_decl.dlr
		public class IDXGISWAPCHAIN1_SETPRIVATEDATA : ApiLog 
		{

			// Start of user code API_IDXGISWAPCHAIN1_SETPRIVATEDATA_StateFields
			// End of user code
			public UInt32 ParentId;
			public UInt32 ObjectId;
			public UInt32 Return;
			public GUID Name;
            public UInt32 DataSize;
			public bool bpDataPtr;
			public UInt32 pData;
			/// <summary>
			/// The layout matches the base SetPrivateData record, so its size rules are the same.
			/// </summary>
			public new uint EncodeSize
			{ 
				get 
				{ 
					uint size = 0;
					// Start of user code API_IDXGISWAPCHAIN1_SETPRIVATEDATA_EncodeSize_Getter

					// end
 					
					//   ints
					size += sizeof(UInt64); // ParentId
					size += sizeof(UInt64); // ObjectId
					size += sizeof(UInt32); // Return

					// GUIDs
					size += GUID.EncodeSize; // Name

					// void** with ptr backings
					size += sizeof(UInt32); // DataSize

					// length and dlr fields
					size += sizeof(bool); // bpDataPtr 
					if(bpDataPtr)
					{
						size += sizeof(UInt32); // pData
					}
					// end
					
					// Start of user code API_IDXGISWAPCHAIN1_SETPRIVATEDATA_EncodeSize_Getter
					// end

					return size; 
				} 
			} 
		} 

		// ** build dlrpayload DXGIState/DXGILiaison/startup_decl.dlr
		public class IDXGISWAPCHAIN1_SETPRIVATEDATAINTERFACE : ApiLog 
		{

			// Start of user code API_IDXGISWAPCHAIN1_SETPRIVATEDATAINTERFACE_StateFields
			// End of user code
			public UInt32 ParentId;
			public UInt32 ObjectId;
			public UInt32 Return;
			public GUID Name;
            public UInt32 pUnknown;
			public new uint EncodeSize
			{ 
				get 
				{ 
					uint size = 0;
					// Start of user code API_IDXGISWAPCHAIN1_SETPRIVATEDATAINTERFACE_EncodeSize_Getter

					// end
 					
					//   ints
					size += sizeof(UInt64); // ParentId
					size += sizeof(UInt64); // ObjectId
					size += sizeof(UInt32); // Return

					// GUIDs
					size += GUID.EncodeSize; // Name

					// void** with ptr backings
					size += sizeof(UInt64); // pUnknown

					// length and dlr fields
					
					// end
					
					// Start of user code API_IDXGISWAPCHAIN1_SETPRIVATEDATAINTERFACE_EncodeSize_Getter
					// end

					return size; 
				} 
			} 
		} 

		// ** build dlrpayload DXGIState/DXGILiaison/startup_decl.dlr
		public class IDXGISWAPCHAIN1_SETFULLSCREENSTATE : ApiLog 
		{

			// Start of user code API_IDXGISWAPCHAIN1_SETFULLSCREENSTATE_StateFields
			// End of user code
			public UInt32 ParentId;
			public UInt32 ObjectId;
			public UInt32 Return;
            public UInt32 Fullscreen;
            public UInt32 pTarget;
			/// <summary>
			/// The layout matches the base SetFullscreenState record and is fixed at 40 bytes.
			/// </summary>
			public new uint EncodeSize
			{ 
				get 
				{ 
					uint size = 0;
					// Start of user code API_IDXGISWAPCHAIN1_SETFULLSCREENSTATE_EncodeSize_Getter

					// end
 					
					//   ints
					size += sizeof(UInt64); // ParentId
					size += sizeof(UInt64); // ObjectId
					size += sizeof(UInt32); // Return

					// GUIDs

					// void** with ptr backings
					size += sizeof(UInt32); // Fullscreen
					size += sizeof(UInt64); // pTarget

					// length and dlr fields
					
					// end
					
					// Start of user code API_IDXGISWAPCHAIN1_SETFULLSCREENSTATE_EncodeSize_Getter
					// end

					return size; 
				} 
			} 
		} 

		// ** build dlrpayload DXGIState/DXGILiaison/startup_decl.dlr
		public class IDXGISWAPCHAIN1_RESIZEBUFFERS : ApiLog 
		{

			// Start of user code API_IDXGISWAPCHAIN1_RESIZEBUFFERS_StateFields
			// End of user code
			public UInt32 ParentId;
			public UInt32 ObjectId;
			public UInt32 Return;
            public UInt32 BufferCount;
            public UInt32 Width;
            public UInt32 Height;
            public DXGI_FORMAT NewFormat;
            public UInt32 SwapChainFlags;
			/// <summary>
			/// The layout matches the base ResizeBuffers record and is fixed at 40 bytes.
			/// </summary>
			public new uint EncodeSize
			{ 
				get 
				{ 
					uint size = 0;
					// Start of user code API_IDXGISWAPCHAIN1_RESIZEBUFFERS_EncodeSize_Getter

					// end
 					
					//   ints
					size += sizeof(UInt64); // ParentId
					size += sizeof(UInt64); // ObjectId
					size += sizeof(UInt32); // Return

					// GUIDs

					// void** with ptr backings
					size += sizeof(UInt32); // BufferCount
					size += sizeof(UInt32); // Width
					size += sizeof(UInt32); // Height
					size += sizeof(UInt32); // NewFormat
					size += sizeof(UInt32); // SwapChainFlags

					// length and dlr fields
					
					// end
					
					// Start of user code API_IDXGISWAPCHAIN1_RESIZEBUFFERS_EncodeSize_Getter
					// end

					return size; 
				} 
			} 
		} 

		// ** build dlrpayload DXGIState/DXGILiaison/startup_decl.dlr
		public class IDXGISWAPCHAIN1_RESIZETARGET : ApiLog 
		{

			// Start of user code API_IDXGISWAPCHAIN1_RESIZETARGET_StateFields
			// End of user code
			public UInt32 ParentId;
			public UInt32 ObjectId;
			public UInt32 Return;
            public bool bpNewTargetParametersPtr;
            public DXGI_MODE_DESC pNewTargetParameters;
			/// <summary>
			/// The mode description is optional and is counted only when its flag is set.
			/// </summary>
			public new uint EncodeSize
			{ 
				get 
				{ 
					uint size = 0;
					// Start of user code API_IDXGISWAPCHAIN1_RESIZETARGET_EncodeSize_Getter

					// end
 					
					//   ints
					size += sizeof(UInt64); // ParentId
					size += sizeof(UInt64); // ObjectId
					size += sizeof(UInt32); // Return

					// GUIDs

					// void** with ptr backings
					size += sizeof(bool); // bpNewTargetParametersPtr 
					if(bpNewTargetParametersPtr)
					{
						size += DXGI_MODE_DESC.EncodeSize; // pNewTargetParameters
					}
					// length and dlr fields
					
					// end
					
					// Start of user code API_IDXGISWAPCHAIN1_RESIZETARGET_EncodeSize_Getter
					// end

					return size; 
				} 
			} 
		} 

		// ** build dlrpayload DXGIState/DXGILiaison/startup_decl.dlr
		public class IDXGISWAPCHAIN1_SETBACKGROUNDCOLOR : ApiLog 
		{

			// Start of user code API_IDXGISWAPCHAIN1_SETBACKGROUNDCOLOR_StateFields
			// End of user code
			public UInt32 ParentId;
			public UInt32 ObjectId;
			public UInt32 Return;
            public D3DCOLORVALUE pColor;
			/// <summary>
			/// The colour is always counted in full, with no presence flag, even though the field
			/// name suggests a pointer.
			/// </summary>
			public new uint EncodeSize
			{ 
				get 
				{ 
					uint size = 0;
					// Start of user code API_IDXGISWAPCHAIN1_SETBACKGROUNDCOLOR_EncodeSize_Getter

					// end
 					
					//   ints
					size += sizeof(UInt64); // ParentId
					size += sizeof(UInt64); // ObjectId
					size += sizeof(UInt32); // Return

					// GUIDs

					// void** with ptr backings
					size += D3DCOLORVALUE.EncodeSize; // pColor

					// length and dlr fields
					
					// end
					
					// Start of user code API_IDXGISWAPCHAIN1_SETBACKGROUNDCOLOR_EncodeSize_Getter
					// end

					return size; 
				} 
			} 
		} 

		// ** build dlrpayload DXGIState/DXGILiaison/startup_decl.dlr
		public class IDXGISWAPCHAIN1_SETROTATION : ApiLog 
		{

			// Start of user code API_IDXGISWAPCHAIN1_SETROTATION_StateFields
			// End of user code
			public UInt32 ParentId;
			public UInt32 ObjectId;
			public UInt32 Return;
            public DXGI_MODE_ROTATION Rotation;
			/// <summary>
			/// Rotation is counted as four bytes, so the record is fixed at 24 bytes.
			/// </summary>
			public new uint EncodeSize
			{ 
				get 
				{ 
					uint size = 0;
					// Start of user code API_IDXGISWAPCHAIN1_SETROTATION_EncodeSize_Getter

					// end
 					
					//   ints
					size += sizeof(UInt64); // ParentId
					size += sizeof(UInt64); // ObjectId
					size += sizeof(UInt32); // Return

					// GUIDs

					// void** with ptr backings
					size += sizeof(UInt32); // Rotation

					// length and dlr fields
					
					// end
					
					// Start of user code API_IDXGISWAPCHAIN1_SETROTATION_EncodeSize_Getter
					// end

					return size; 
				} 
			} 
		} 
	}
}
