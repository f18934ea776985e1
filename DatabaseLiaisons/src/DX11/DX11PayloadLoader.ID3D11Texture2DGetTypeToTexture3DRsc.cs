// memorystream / binaryreader 
using System.IO;

namespace Database.Liaisons.DX11
{
	public partial class DX11PayloadLoader
	{
		// COM methods
		#region ID3D11TEXTURE2D_GETTYPE
		// byte[] object --> payload struct
		public static ID3D11TEXTURE2D_GETTYPE LoadID3D11TEXTURE2D_GETTYPE(byte[] in_Data)
		{
			// Wraps the caller's array without copying it. Reads stop at in_Data.Length, so a
			// payload shorter than the fields below makes BinaryReader throw EndOfStreamException
			// instead of returning a partial struct.
			MemoryStream ls = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader lr = new BinaryReader(ls);
			
			// Any field that is not read below keeps its default value. For example,
			// pResourceDimension stays at its zero value when the presence flag is false.
			ID3D11TEXTURE2D_GETTYPE val = new ID3D11TEXTURE2D_GETTYPE();
			// Each id is read into a 64-bit temporary, matching the ulong that the encoder writes,
			// and then narrowed for the struct.
			ulong __objectId = 0;
			Load(ref __objectId, lr);
			// The cast keeps only the low 32 bits in the default unchecked context. For example, a
			// stored 0x1_0000_0005 comes back as ParentId 5.
			val.ParentId = (uint)__objectId;
			
			// Resets the shared temporary before reusing it for ObjectId, so each id starts from
			// zero just like the first one.
			__objectId = 0;
			Load(ref __objectId, lr);
			val.ObjectId = (uint)__objectId;
			
			// A single byte stands in for the out-pointer: nonzero means a value follows, zero
			// means nothing follows. The read order must mirror EncodeID3D11TEXTURE2D_GETTYPE
			// exactly, or every later field is misaligned.
			val.bpResourceDimensionPtr = lr.ReadBoolean();
			if (val.bpResourceDimensionPtr)
			{
				// Read as a 4-byte unsigned value and cast without checks. A number that
				// D3D11_RESOURCE_DIMENSION does not name still loads as is.
				val.pResourceDimension = (D3D11_RESOURCE_DIMENSION)lr.ReadUInt32();
			}
			
			// Trailing bytes beyond the last field read are ignored, because nothing checks that
			// the stream reached its end.
			return val;
		}
		
		// payload struct --> byte[] object
		public static byte[] EncodeID3D11TEXTURE2D_GETTYPE(ID3D11TEXTURE2D_GETTYPE in_pObject)
		{
			// Size comes from the struct's EncodeSize. A MemoryStream over a fixed array cannot
			// grow, so writing past it throws NotSupportedException, and any bytes left unwritten
			// stay zero.
			byte[] buffer = new byte[in_pObject.EncodeSize];
			MemoryStream ms = new MemoryStream(buffer, 0, buffer.Length);
			BinaryWriter writer = new BinaryWriter(ms);
					
			{
				{
					// Widened to ulong so the 8-byte Write overload is used. For example, ParentId
					// 7 is written as 07 00 00 00 00 00 00 00 in little-endian order.
					ulong __objectId = in_pObject.ParentId;
					writer.Write(__objectId);
				}

				{
					ulong __objectId = in_pObject.ObjectId;
					writer.Write(__objectId);
				}
			}

			// Writes the presence byte as 1 or 0, the same byte LoadID3D11TEXTURE2D_GETTYPE reads
			// first after the ids.
			writer.Write(in_pObject.bpResourceDimensionPtr);
			if ( in_pObject.bpResourceDimensionPtr )
			{
				// Layout worked through: two 8-byte ids, then 1 flag byte, then 4 bytes of
				// dimension. That gives 21 bytes when the flag is true and 17 when it is false.
				writer.Write((uint)in_pObject.pResourceDimension);
			}

			// Returns the whole backing array rather than a trimmed copy, so its length is always
			// EncodeSize whatever was written.
			return buffer;
		}
		#endregion
		#region ID3D11TEXTURE2D_QUERYINTERFACE
		// byte[] object --> payload struct
		public static ID3D11TEXTURE2D_QUERYINTERFACE LoadID3D11TEXTURE2D_QUERYINTERFACE(byte[] in_Data)
		{
			MemoryStream ls = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader lr = new BinaryReader(ls);
			
			ID3D11TEXTURE2D_QUERYINTERFACE val = new ID3D11TEXTURE2D_QUERYINTERFACE();
			ulong __objectId = 0;
			Load(ref __objectId, lr);
			val.ParentId = (uint)__objectId;
			
			__objectId = 0;
			Load(ref __objectId, lr);
			val.ObjectId = (uint)__objectId;
			
			// Return sits directly after the two ids and before riid. The encoder writes it in the
			// same slot, and the two sides must move together.
			Load(ref val.Return, lr);

			// LoadGUID and EncodeGUID form a pair. Whatever byte layout one uses, the other must
			// match it, or ppvObject is read from the wrong offset.
			val.riid = LoadGUID(lr);
			
			__objectId = 0;
			Load(ref __objectId, lr);
			// ppvObject is handled as an object id, not as an address. It is narrowed to 32 bits
			// the same way ParentId and ObjectId are.
			val.ppvObject = (uint)__objectId;
			

			return val;
		}
		
		// payload struct --> byte[] object
		public static byte[] EncodeID3D11TEXTURE2D_QUERYINTERFACE(ID3D11TEXTURE2D_QUERYINTERFACE in_pObject)
		{
			byte[] buffer = new byte[in_pObject.EncodeSize];
			MemoryStream ms = new MemoryStream(buffer, 0, buffer.Length);
			BinaryWriter writer = new BinaryWriter(ms);
					
			{
				{
					ulong __objectId = in_pObject.ParentId;
					writer.Write(__objectId);
				}

				{
					ulong __objectId = in_pObject.ObjectId;
					writer.Write(__objectId);
				}
			}

			// The Write overload is picked by the declared type of Return, and the loader's Load
			// overload must read the same width.
			writer.Write(in_pObject.Return);

			// The GUID follows Return. Its byte count decides where ppvObject starts in the
			// buffer.
			EncodeGUID(writer, in_pObject.riid);
			

			{
				{
					// Written as a 64-bit id after the GUID, the position where
					// LoadID3D11TEXTURE2D_QUERYINTERFACE reads it last.
					ulong __objectId = in_pObject.ppvObject;
					writer.Write(__objectId);
				}
			}
			
			return buffer;
		}
		#endregion
		#region ID3D11TEXTURE2D_RELEASE
		// byte[] object --> payload struct
		public static ID3D11TEXTURE2D_RELEASE LoadID3D11TEXTURE2D_RELEASE(byte[] in_Data)
		{
			MemoryStream ls = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader lr = new BinaryReader(ls);
			
			ID3D11TEXTURE2D_RELEASE val = new ID3D11TEXTURE2D_RELEASE();
			ulong __objectId = 0;
			Load(ref __objectId, lr);
			val.ParentId = (uint)__objectId;
			
			__objectId = 0;
			Load(ref __objectId, lr);
			val.ObjectId = (uint)__objectId;
			
			// After the two ids, only Return is carried for this call, so the payload is the ids
			// plus Return's encoded width.
			Load(ref val.Return, lr);

			return val;
		}
		
		// payload struct --> byte[] object
		public static byte[] EncodeID3D11TEXTURE2D_RELEASE(ID3D11TEXTURE2D_RELEASE in_pObject)
		{
			byte[] buffer = new byte[in_pObject.EncodeSize];
			MemoryStream ms = new MemoryStream(buffer, 0, buffer.Length);
			BinaryWriter writer = new BinaryWriter(ms);
					
			{
				{
					ulong __objectId = in_pObject.ParentId;
					writer.Write(__objectId);
				}

				{
					ulong __objectId = in_pObject.ObjectId;
					writer.Write(__objectId);
				}
			}

			// The Return written here is the one LoadID3D11TEXTURE2D_RELEASE reads right after
			// ObjectId.
			writer.Write(in_pObject.Return);

			return buffer;
		}
		#endregion
		#region ID3D11TEXTURE2D_SETEVICTIONPRIORITY
		// byte[] object --> payload struct
		public static ID3D11TEXTURE2D_SETEVICTIONPRIORITY LoadID3D11TEXTURE2D_SETEVICTIONPRIORITY(byte[] in_Data)
		{
			MemoryStream ls = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader lr = new BinaryReader(ls);
			
			ID3D11TEXTURE2D_SETEVICTIONPRIORITY val = new ID3D11TEXTURE2D_SETEVICTIONPRIORITY();
			ulong __objectId = 0;
			Load(ref __objectId, lr);
			val.ParentId = (uint)__objectId;
			
			__objectId = 0;
			Load(ref __objectId, lr);
			val.ObjectId = (uint)__objectId;
			
			// No Return field is read for this call. The priority directly follows the two ids.
			Load(ref val.EvictionPriority, lr);

			return val;
		}
		
		// payload struct --> byte[] object
		public static byte[] EncodeID3D11TEXTURE2D_SETEVICTIONPRIORITY(ID3D11TEXTURE2D_SETEVICTIONPRIORITY in_pObject)
		{
			byte[] buffer = new byte[in_pObject.EncodeSize];
			MemoryStream ms = new MemoryStream(buffer, 0, buffer.Length);
			BinaryWriter writer = new BinaryWriter(ms);
					
			{
				{
					ulong __objectId = in_pObject.ParentId;
					writer.Write(__objectId);
				}

				{
					ulong __objectId = in_pObject.ObjectId;
					writer.Write(__objectId);
				}
			}

			// Written with the overload for EvictionPriority's declared type. Its width must match
			// the Load overload used on the way back.
			writer.Write(in_pObject.EvictionPriority);

			return buffer;
		}
		#endregion
		#region ID3D11TEXTURE2D_SETPRIVATEDATA
		// byte[] object --> payload struct
		public static ID3D11TEXTURE2D_SETPRIVATEDATA LoadID3D11TEXTURE2D_SETPRIVATEDATA(byte[] in_Data)
		{
			MemoryStream ls = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader lr = new BinaryReader(ls);
			
			ID3D11TEXTURE2D_SETPRIVATEDATA val = new ID3D11TEXTURE2D_SETPRIVATEDATA();
			ulong __objectId = 0;
			Load(ref __objectId, lr);
			val.ParentId = (uint)__objectId;
			
			__objectId = 0;
			Load(ref __objectId, lr);
			val.ObjectId = (uint)__objectId;
			
			Load(ref val.Return, lr);

			// Field order after Return is guid, then DataSize, then pData. This matches the writes
			// in EncodeID3D11TEXTURE2D_SETPRIVATEDATA.
			val.guid = LoadGUID(lr);
			Load(ref val.DataSize, lr);
			// pData is read through the Load overload for its declared type. Nothing here relates
			// how much is read to DataSize.
			Load(ref val.pData, lr);

			return val;
		}
		
		// payload struct --> byte[] object
		public static byte[] EncodeID3D11TEXTURE2D_SETPRIVATEDATA(ID3D11TEXTURE2D_SETPRIVATEDATA in_pObject)
		{
			byte[] buffer = new byte[in_pObject.EncodeSize];
			MemoryStream ms = new MemoryStream(buffer, 0, buffer.Length);
			BinaryWriter writer = new BinaryWriter(ms);
					
			{
				{
					ulong __objectId = in_pObject.ParentId;
					writer.Write(__objectId);
				}

				{
					ulong __objectId = in_pObject.ObjectId;
					writer.Write(__objectId);
				}
			}

			writer.Write(in_pObject.Return);

			// GUID, DataSize and pData are written in that order. Reordering them breaks
			// LoadID3D11TEXTURE2D_SETPRIVATEDATA.
			EncodeGUID(writer, in_pObject.guid);
			writer.Write(in_pObject.DataSize);
			// The overload of Write is chosen by pData's declared type, so its encoded width is
			// fixed by that type and not by DataSize.
			writer.Write(in_pObject.pData);

			return buffer;
		}
		#endregion
		#region ID3D11TEXTURE2D_SETPRIVATEDATAINTERFACE
		// byte[] object --> payload struct
		public static ID3D11TEXTURE2D_SETPRIVATEDATAINTERFACE LoadID3D11TEXTURE2D_SETPRIVATEDATAINTERFACE(byte[] in_Data)
		{
			MemoryStream ls = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader lr = new BinaryReader(ls);
			
			ID3D11TEXTURE2D_SETPRIVATEDATAINTERFACE val = new ID3D11TEXTURE2D_SETPRIVATEDATAINTERFACE();
			ulong __objectId = 0;
			Load(ref __objectId, lr);
			val.ParentId = (uint)__objectId;
			
			__objectId = 0;
			Load(ref __objectId, lr);
			val.ObjectId = (uint)__objectId;
			
			Load(ref val.Return, lr);

			val.guid = LoadGUID(lr);
			// Unlike SETPRIVATEDATA, no size field sits between guid and pData.
			Load(ref val.pData, lr);

			return val;
		}
		
		// payload struct --> byte[] object
		public static byte[] EncodeID3D11TEXTURE2D_SETPRIVATEDATAINTERFACE(ID3D11TEXTURE2D_SETPRIVATEDATAINTERFACE in_pObject)
		{
			byte[] buffer = new byte[in_pObject.EncodeSize];
			MemoryStream ms = new MemoryStream(buffer, 0, buffer.Length);
			BinaryWriter writer = new BinaryWriter(ms);
					
			{
				{
					ulong __objectId = in_pObject.ParentId;
					writer.Write(__objectId);
				}

				{
					ulong __objectId = in_pObject.ObjectId;
					writer.Write(__objectId);
				}
			}

			writer.Write(in_pObject.Return);

			EncodeGUID(writer, in_pObject.guid);
			// pData follows the GUID directly, with no size before it, mirroring the loader.
			writer.Write(in_pObject.pData);

			return buffer;
		}
		#endregion
		#region ID3D11TEXTURE3D_ADDREF
		// byte[] object --> payload struct
		public static ID3D11TEXTURE3D_ADDREF LoadID3D11TEXTURE3D_ADDREF(byte[] in_Data)
		{
			MemoryStream ls = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader lr = new BinaryReader(ls);
			
			ID3D11TEXTURE3D_ADDREF val = new ID3D11TEXTURE3D_ADDREF();
			ulong __objectId = 0;
			Load(ref __objectId, lr);
			val.ParentId = (uint)__objectId;
			
			__objectId = 0;
			Load(ref __objectId, lr);
			val.ObjectId = (uint)__objectId;
			
			// Same layout as the texture-2D Release payload: two ids, then Return.
			Load(ref val.Return, lr);

			return val;
		}
		
		// payload struct --> byte[] object
		public static byte[] EncodeID3D11TEXTURE3D_ADDREF(ID3D11TEXTURE3D_ADDREF in_pObject)
		{
			byte[] buffer = new byte[in_pObject.EncodeSize];
			MemoryStream ms = new MemoryStream(buffer, 0, buffer.Length);
			BinaryWriter writer = new BinaryWriter(ms);
					
			{
				{
					ulong __objectId = in_pObject.ParentId;
					writer.Write(__objectId);
				}

				{
					ulong __objectId = in_pObject.ObjectId;
					writer.Write(__objectId);
				}
			}

			// Return is the only field after the ids for this call.
			writer.Write(in_pObject.Return);

			return buffer;
		}
		#endregion
		#region ID3D11TEXTURE3D_GETDESC
		// byte[] object --> payload struct
		public static ID3D11TEXTURE3D_GETDESC LoadID3D11TEXTURE3D_GETDESC(byte[] in_Data)
		{
			MemoryStream ls = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader lr = new BinaryReader(ls);
			
			ID3D11TEXTURE3D_GETDESC val = new ID3D11TEXTURE3D_GETDESC();
			ulong __objectId = 0;
			Load(ref __objectId, lr);
			val.ParentId = (uint)__objectId;
			
			__objectId = 0;
			Load(ref __objectId, lr);
			val.ObjectId = (uint)__objectId;
			
			// The presence flag guards the whole description. When it is false, pDesc keeps its
			// default and no description bytes are read.
			val.bpDescPtr = lr.ReadBoolean();
			if (val.bpDescPtr)
			{
				// LoadD3D11_TEXTURE3D_DESC must consume exactly what EncodeD3D11_TEXTURE3D_DESC
				// writes, or the description is read from misaligned bytes.
				val.pDesc = LoadD3D11_TEXTURE3D_DESC(lr);
			}
			
			return val;
		}
		
		// payload struct --> byte[] object
		public static byte[] EncodeID3D11TEXTURE3D_GETDESC(ID3D11TEXTURE3D_GETDESC in_pObject)
		{
			byte[] buffer = new byte[in_pObject.EncodeSize];
			MemoryStream ms = new MemoryStream(buffer, 0, buffer.Length);
			BinaryWriter writer = new BinaryWriter(ms);
					
			{
				{
					ulong __objectId = in_pObject.ParentId;
					writer.Write(__objectId);
				}

				{
					ulong __objectId = in_pObject.ObjectId;
					writer.Write(__objectId);
				}
			}

			// The flag byte is written first, so the loader knows whether a description follows.
			writer.Write(in_pObject.bpDescPtr);
			if ( in_pObject.bpDescPtr )
			{
				// Only reached when the flag is true. EncodeSize has to account for both the flag
				// byte and the description in that case, or the fixed stream overflows.
				EncodeD3D11_TEXTURE3D_DESC(writer, in_pObject.pDesc);
			}

			return buffer;
		}
		#endregion
		#region ID3D11TEXTURE3D_GETDEVICE
		// byte[] object --> payload struct
		public static ID3D11TEXTURE3D_GETDEVICE LoadID3D11TEXTURE3D_GETDEVICE(byte[] in_Data)
		{
			MemoryStream ls = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader lr = new BinaryReader(ls);
			
			ID3D11TEXTURE3D_GETDEVICE val = new ID3D11TEXTURE3D_GETDEVICE();
			ulong __objectId = 0;
			Load(ref __objectId, lr);
			val.ParentId = (uint)__objectId;
			
			__objectId = 0;
			Load(ref __objectId, lr);
			val.ObjectId = (uint)__objectId;
			
			// No Return field is read for this call. ppDevice is the third 64-bit id, narrowed to
			// 32 bits like the others.
			__objectId = 0;
			Load(ref __objectId, lr);
			val.ppDevice = (uint)__objectId;
			

			return val;
		}
		
		// payload struct --> byte[] object
		public static byte[] EncodeID3D11TEXTURE3D_GETDEVICE(ID3D11TEXTURE3D_GETDEVICE in_pObject)
		{
			byte[] buffer = new byte[in_pObject.EncodeSize];
			MemoryStream ms = new MemoryStream(buffer, 0, buffer.Length);
			BinaryWriter writer = new BinaryWriter(ms);
					
			{
				{
					ulong __objectId = in_pObject.ParentId;
					writer.Write(__objectId);
				}

				{
					ulong __objectId = in_pObject.ObjectId;
					writer.Write(__objectId);
				}
			}

			

			{
				{
					// ppDevice is written as a 64-bit id right after ObjectId, the only field
					// following the ids.
					ulong __objectId = in_pObject.ppDevice;
					writer.Write(__objectId);
				}
			}
			
			return buffer;
		}
		#endregion
		#region ID3D11TEXTURE3D_GETEVICTIONPRIORITY
		// byte[] object --> payload struct
		public static ID3D11TEXTURE3D_GETEVICTIONPRIORITY LoadID3D11TEXTURE3D_GETEVICTIONPRIORITY(byte[] in_Data)
		{
			MemoryStream ls = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader lr = new BinaryReader(ls);
			
			ID3D11TEXTURE3D_GETEVICTIONPRIORITY val = new ID3D11TEXTURE3D_GETEVICTIONPRIORITY();
			ulong __objectId = 0;
			Load(ref __objectId, lr);
			val.ParentId = (uint)__objectId;
			
			__objectId = 0;
			Load(ref __objectId, lr);
			val.ObjectId = (uint)__objectId;
			
			// Only Return follows the ids. No priority argument is carried, unlike
			// SETEVICTIONPRIORITY.
			Load(ref val.Return, lr);

			return val;
		}
		
		// payload struct --> byte[] object
		public static byte[] EncodeID3D11TEXTURE3D_GETEVICTIONPRIORITY(ID3D11TEXTURE3D_GETEVICTIONPRIORITY in_pObject)
		{
			byte[] buffer = new byte[in_pObject.EncodeSize];
			MemoryStream ms = new MemoryStream(buffer, 0, buffer.Length);
			BinaryWriter writer = new BinaryWriter(ms);
					
			{
				{
					ulong __objectId = in_pObject.ParentId;
					writer.Write(__objectId);
				}

				{
					ulong __objectId = in_pObject.ObjectId;
					writer.Write(__objectId);
				}
			}

			// Return is written in the slot LoadID3D11TEXTURE3D_GETEVICTIONPRIORITY reads after
			// ObjectId.
			writer.Write(in_pObject.Return);

			return buffer;
		}
		#endregion
		#region ID3D11TEXTURE3D_GETPRIVATEDATA
		// byte[] object --> payload struct
		public static ID3D11TEXTURE3D_GETPRIVATEDATA LoadID3D11TEXTURE3D_GETPRIVATEDATA(byte[] in_Data)
		{
			MemoryStream ls = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader lr = new BinaryReader(ls);
			
			ID3D11TEXTURE3D_GETPRIVATEDATA val = new ID3D11TEXTURE3D_GETPRIVATEDATA();
			ulong __objectId = 0;
			Load(ref __objectId, lr);
			val.ParentId = (uint)__objectId;
			
			__objectId = 0;
			Load(ref __objectId, lr);
			val.ObjectId = (uint)__objectId;
			
			Load(ref val.Return, lr);

			val.guid = LoadGUID(lr);
			// The out-size is optional behind its own flag byte. When the flag is false, pDataSize
			// keeps its default.
			val.bpDataSizePtr = lr.ReadBoolean();
			if (val.bpDataSizePtr)
			{
				Load(ref val.pDataSize, lr);
			}
			// pData is read whether or not the size flag was set. The layout is ids, Return, guid,
			// flag, optional pDataSize, then pData.
			Load(ref val.pData, lr);

			return val;
		}
		
		// payload struct --> byte[] object
		public static byte[] EncodeID3D11TEXTURE3D_GETPRIVATEDATA(ID3D11TEXTURE3D_GETPRIVATEDATA in_pObject)
		{
			byte[] buffer = new byte[in_pObject.EncodeSize];
			MemoryStream ms = new MemoryStream(buffer, 0, buffer.Length);
			BinaryWriter writer = new BinaryWriter(ms);
					
			{
				{
					ulong __objectId = in_pObject.ParentId;
					writer.Write(__objectId);
				}

				{
					ulong __objectId = in_pObject.ObjectId;
					writer.Write(__objectId);
				}
			}

			writer.Write(in_pObject.Return);

			EncodeGUID(writer, in_pObject.guid);
			// The flag written here decides whether pDataSize is present. The loader branches on
			// the same byte.
			writer.Write(in_pObject.bpDataSizePtr);
			if ( in_pObject.bpDataSizePtr )
			{
				// Written only when the flag is true, so the payload is shorter by pDataSize's
				// width when the flag is false.
				writer.Write(in_pObject.pDataSize);
			}
			// Always written, regardless of the size flag, matching the unconditional read in the
			// loader.
			writer.Write(in_pObject.pData);

			return buffer;
		}
		#endregion
		#region ID3D11TEXTURE3D_GETTYPE
		// byte[] object --> payload struct
		public static ID3D11TEXTURE3D_GETTYPE LoadID3D11TEXTURE3D_GETTYPE(byte[] in_Data)
		{
			MemoryStream ls = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader lr = new BinaryReader(ls);
			
			ID3D11TEXTURE3D_GETTYPE val = new ID3D11TEXTURE3D_GETTYPE();
			ulong __objectId = 0;
			Load(ref __objectId, lr);
			val.ParentId = (uint)__objectId;
			
			__objectId = 0;
			Load(ref __objectId, lr);
			val.ObjectId = (uint)__objectId;
			
			// Same layout as the texture-2D GetType payload: ids, presence byte, then an optional
			// 4-byte dimension.
			val.bpResourceDimensionPtr = lr.ReadBoolean();
			if (val.bpResourceDimensionPtr)
			{
				// Any 32-bit value loads as the enum, even one that D3D11_RESOURCE_DIMENSION does
				// not name.
				val.pResourceDimension = (D3D11_RESOURCE_DIMENSION)lr.ReadUInt32();
			}
			
			return val;
		}
		
		// payload struct --> byte[] object
		public static byte[] EncodeID3D11TEXTURE3D_GETTYPE(ID3D11TEXTURE3D_GETTYPE in_pObject)
		{
			byte[] buffer = new byte[in_pObject.EncodeSize];
			MemoryStream ms = new MemoryStream(buffer, 0, buffer.Length);
			BinaryWriter writer = new BinaryWriter(ms);
					
			{
				{
					ulong __objectId = in_pObject.ParentId;
					writer.Write(__objectId);
				}

				{
					ulong __objectId = in_pObject.ObjectId;
					writer.Write(__objectId);
				}
			}

			writer.Write(in_pObject.bpResourceDimensionPtr);
			if ( in_pObject.bpResourceDimensionPtr )
			{
				// Stored as a 4-byte unsigned integer. With the flag set, this gives the 21-byte
				// layout traced for the 2D case.
				writer.Write((uint)in_pObject.pResourceDimension);
			}

			return buffer;
		}
		#endregion
		#region ID3D11TEXTURE3D_QUERYINTERFACE
		// byte[] object --> payload struct
		public static ID3D11TEXTURE3D_QUERYINTERFACE LoadID3D11TEXTURE3D_QUERYINTERFACE(byte[] in_Data)
		{
			MemoryStream ls = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader lr = new BinaryReader(ls);
			
			ID3D11TEXTURE3D_QUERYINTERFACE val = new ID3D11TEXTURE3D_QUERYINTERFACE();
			ulong __objectId = 0;
			Load(ref __objectId, lr);
			val.ParentId = (uint)__objectId;
			
			__objectId = 0;
			Load(ref __objectId, lr);
			val.ObjectId = (uint)__objectId;
			
			// Same ordering as the 2D QueryInterface: Return comes before riid, and ppvObject is
			// last.
			Load(ref val.Return, lr);

			val.riid = LoadGUID(lr);
			
			__objectId = 0;
			Load(ref __objectId, lr);
			// ppvObject is treated as an object id and truncated to 32 bits.
			val.ppvObject = (uint)__objectId;
			

			return val;
		}
		
		// payload struct --> byte[] object
		public static byte[] EncodeID3D11TEXTURE3D_QUERYINTERFACE(ID3D11TEXTURE3D_QUERYINTERFACE in_pObject)
		{
			byte[] buffer = new byte[in_pObject.EncodeSize];
			MemoryStream ms = new MemoryStream(buffer, 0, buffer.Length);
			BinaryWriter writer = new BinaryWriter(ms);
					
			{
				{
					ulong __objectId = in_pObject.ParentId;
					writer.Write(__objectId);
				}

				{
					ulong __objectId = in_pObject.ObjectId;
					writer.Write(__objectId);
				}
			}

			writer.Write(in_pObject.Return);

			// The GUID's encoded width decides where ppvObject lands in the buffer.
			EncodeGUID(writer, in_pObject.riid);
			

			{
				{
					ulong __objectId = in_pObject.ppvObject;
					writer.Write(__objectId);
				}
			}
			
			return buffer;
		}
		#endregion
		#region ID3D11TEXTURE3D_RELEASE
		// byte[] object --> payload struct
		public static ID3D11TEXTURE3D_RELEASE LoadID3D11TEXTURE3D_RELEASE(byte[] in_Data)
		{
			MemoryStream ls = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader lr = new BinaryReader(ls);
			
			ID3D11TEXTURE3D_RELEASE val = new ID3D11TEXTURE3D_RELEASE();
			ulong __objectId = 0;
			Load(ref __objectId, lr);
			val.ParentId = (uint)__objectId;
			
			__objectId = 0;
			Load(ref __objectId, lr);
			val.ObjectId = (uint)__objectId;
			
			// Two ids and Return make up the whole Release payload.
			Load(ref val.Return, lr);

			return val;
		}
		
		// payload struct --> byte[] object
		public static byte[] EncodeID3D11TEXTURE3D_RELEASE(ID3D11TEXTURE3D_RELEASE in_pObject)
		{
			byte[] buffer = new byte[in_pObject.EncodeSize];
			MemoryStream ms = new MemoryStream(buffer, 0, buffer.Length);
			BinaryWriter writer = new BinaryWriter(ms);
					
			{
				{
					ulong __objectId = in_pObject.ParentId;
					writer.Write(__objectId);
				}

				{
					ulong __objectId = in_pObject.ObjectId;
					writer.Write(__objectId);
				}
			}

			// Return closes the payload. Any extra space in EncodeSize stays zero.
			writer.Write(in_pObject.Return);

			return buffer;
		}
		#endregion
		#region ID3D11TEXTURE3D_SETEVICTIONPRIORITY
		// byte[] object --> payload struct
		public static ID3D11TEXTURE3D_SETEVICTIONPRIORITY LoadID3D11TEXTURE3D_SETEVICTIONPRIORITY(byte[] in_Data)
		{
			MemoryStream ls = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader lr = new BinaryReader(ls);
			
			ID3D11TEXTURE3D_SETEVICTIONPRIORITY val = new ID3D11TEXTURE3D_SETEVICTIONPRIORITY();
			ulong __objectId = 0;
			Load(ref __objectId, lr);
			val.ParentId = (uint)__objectId;
			
			__objectId = 0;
			Load(ref __objectId, lr);
			val.ObjectId = (uint)__objectId;
			
			// The priority comes right after the ids, with no Return field for this call.
			Load(ref val.EvictionPriority, lr);

			return val;
		}
		
		// payload struct --> byte[] object
		public static byte[] EncodeID3D11TEXTURE3D_SETEVICTIONPRIORITY(ID3D11TEXTURE3D_SETEVICTIONPRIORITY in_pObject)
		{
			byte[] buffer = new byte[in_pObject.EncodeSize];
			MemoryStream ms = new MemoryStream(buffer, 0, buffer.Length);
			BinaryWriter writer = new BinaryWriter(ms);
					
			{
				{
					ulong __objectId = in_pObject.ParentId;
					writer.Write(__objectId);
				}

				{
					ulong __objectId = in_pObject.ObjectId;
					writer.Write(__objectId);
				}
			}

			// Written with the overload for EvictionPriority's declared type, and read back by the
			// matching Load.
			writer.Write(in_pObject.EvictionPriority);

			return buffer;
		}
		#endregion
		#region ID3D11TEXTURE3D_SETPRIVATEDATA
		// byte[] object --> payload struct
		public static ID3D11TEXTURE3D_SETPRIVATEDATA LoadID3D11TEXTURE3D_SETPRIVATEDATA(byte[] in_Data)
		{
			MemoryStream ls = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader lr = new BinaryReader(ls);
			
			ID3D11TEXTURE3D_SETPRIVATEDATA val = new ID3D11TEXTURE3D_SETPRIVATEDATA();
			ulong __objectId = 0;
			Load(ref __objectId, lr);
			val.ParentId = (uint)__objectId;
			
			__objectId = 0;
			Load(ref __objectId, lr);
			val.ObjectId = (uint)__objectId;
			
			Load(ref val.Return, lr);

			// Order after Return is guid, DataSize, pData, the same as the encoder below.
			val.guid = LoadGUID(lr);
			Load(ref val.DataSize, lr);
			Load(ref val.pData, lr);

			return val;
		}
		
		// payload struct --> byte[] object
		public static byte[] EncodeID3D11TEXTURE3D_SETPRIVATEDATA(ID3D11TEXTURE3D_SETPRIVATEDATA in_pObject)
		{
			byte[] buffer = new byte[in_pObject.EncodeSize];
			MemoryStream ms = new MemoryStream(buffer, 0, buffer.Length);
			BinaryWriter writer = new BinaryWriter(ms);
					
			{
				{
					ulong __objectId = in_pObject.ParentId;
					writer.Write(__objectId);
				}

				{
					ulong __objectId = in_pObject.ObjectId;
					writer.Write(__objectId);
				}
			}

			writer.Write(in_pObject.Return);

			// These three writes must stay in the same order as the three reads in
			// LoadID3D11TEXTURE3D_SETPRIVATEDATA.
			EncodeGUID(writer, in_pObject.guid);
			writer.Write(in_pObject.DataSize);
			writer.Write(in_pObject.pData);

			return buffer;
		}
		#endregion
		#region ID3D11TEXTURE3D_SETPRIVATEDATAINTERFACE
		// byte[] object --> payload struct
		public static ID3D11TEXTURE3D_SETPRIVATEDATAINTERFACE LoadID3D11TEXTURE3D_SETPRIVATEDATAINTERFACE(byte[] in_Data)
		{
			MemoryStream ls = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader lr = new BinaryReader(ls);
			
			ID3D11TEXTURE3D_SETPRIVATEDATAINTERFACE val = new ID3D11TEXTURE3D_SETPRIVATEDATAINTERFACE();
			ulong __objectId = 0;
			Load(ref __objectId, lr);
			val.ParentId = (uint)__objectId;
			
			__objectId = 0;
			Load(ref __objectId, lr);
			val.ObjectId = (uint)__objectId;
			
			Load(ref val.Return, lr);

			val.guid = LoadGUID(lr);
			// pData follows the GUID with no size field in between.
			Load(ref val.pData, lr);

			return val;
		}
		
		// payload struct --> byte[] object
		public static byte[] EncodeID3D11TEXTURE3D_SETPRIVATEDATAINTERFACE(ID3D11TEXTURE3D_SETPRIVATEDATAINTERFACE in_pObject)
		{
			byte[] buffer = new byte[in_pObject.EncodeSize];
			MemoryStream ms = new MemoryStream(buffer, 0, buffer.Length);
			BinaryWriter writer = new BinaryWriter(ms);
					
			{
				{
					ulong __objectId = in_pObject.ParentId;
					writer.Write(__objectId);
				}

				{
					ulong __objectId = in_pObject.ObjectId;
					writer.Write(__objectId);
				}
			}

			writer.Write(in_pObject.Return);

			EncodeGUID(writer, in_pObject.guid);
			// The last field written. Its width comes from pData's declared type.
			writer.Write(in_pObject.pData);

			return buffer;
		}
		#endregion
		// rsc classes
		#region ID3D11Texture1DRsc
		// byte[] object --> payload struct
		public static ID3D11Texture1DRsc LoadID3D11Texture1DRsc(byte[] in_Data)
		{
			MemoryStream ls = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader lr = new BinaryReader(ls);
			
			ID3D11Texture1DRsc val = new ID3D11Texture1DRsc();
			// Resource records start with Pointer, read by its own Load overload and not narrowed
			// through the 64-bit temporary. There is no ObjectId: the layout is Pointer, ParentID,
			// Desc, DataID.
			Load(ref val.Pointer, lr);
			
			ulong __objectId = 0;
			Load(ref __objectId, lr);
			// Narrowed to 32 bits. On the wire the value occupies 8 bytes, written as ulong by the
			// encoder.
			val.ParentID = (uint)__objectId;
			
			// The description sits between the two ids, so if its loader and encoder disagree on
			// size, DataID is read from the wrong offset.
			val.Desc = LoadD3D11_TEXTURE1D_DESC(lr);
			
			__objectId = 0;
			Load(ref __objectId, lr);
			// DataID is the final 64-bit id, truncated to 32 bits like ParentID.
			val.DataID = (uint)__objectId;
			

			return val;
		}
		
		// payload struct --> byte[] object
		public static byte[] EncodeID3D11Texture1DRsc(ID3D11Texture1DRsc in_pObject)
		{
			byte[] buffer = new byte[in_pObject.EncodeSize];
			MemoryStream ms = new MemoryStream(buffer, 0, buffer.Length);
			BinaryWriter writer = new BinaryWriter(ms);
			
			
			// Pointer is written with its declared type's overload, not as a widened id, and must
			// match the Load overload used for it.
			writer.Write(in_pObject.Pointer);
					
			{
				{
					ulong __objectId = in_pObject.ParentID;
					writer.Write(__objectId);
				}
			}
			
		
			// Any change to how the 1D description is encoded moves DataID and changes the size
			// that EncodeSize must cover.
			EncodeD3D11_TEXTURE1D_DESC(writer, in_pObject.Desc);
			

			{
				{
					// DataID is written last as a 64-bit id.
					ulong __objectId = in_pObject.DataID;
					writer.Write(__objectId);
				}
			}
			
			return buffer;
		}
		#endregion
		#region ID3D11Texture2DRsc
		// byte[] object --> payload struct
		public static ID3D11Texture2DRsc LoadID3D11Texture2DRsc(byte[] in_Data)
		{
			MemoryStream ls = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader lr = new BinaryReader(ls);
			
			ID3D11Texture2DRsc val = new ID3D11Texture2DRsc();
			// Same record shape as the 1D resource. Only the description type differs.
			Load(ref val.Pointer, lr);
			
			ulong __objectId = 0;
			Load(ref __objectId, lr);
			val.ParentID = (uint)__objectId;
			
			// The 2D description decoder decides where DataID starts. Its byte count must match
			// EncodeD3D11_TEXTURE2D_DESC.
			val.Desc = LoadD3D11_TEXTURE2D_DESC(lr);
			
			__objectId = 0;
			Load(ref __objectId, lr);
			val.DataID = (uint)__objectId;
			

			return val;
		}
		
		// payload struct --> byte[] object
		public static byte[] EncodeID3D11Texture2DRsc(ID3D11Texture2DRsc in_pObject)
		{
			byte[] buffer = new byte[in_pObject.EncodeSize];
			MemoryStream ms = new MemoryStream(buffer, 0, buffer.Length);
			BinaryWriter writer = new BinaryWriter(ms);
			
			
			writer.Write(in_pObject.Pointer);
					
			{
				{
					ulong __objectId = in_pObject.ParentID;
					writer.Write(__objectId);
				}
			}
			
		
			// Written between ParentID and DataID, in the same position the loader expects.
			EncodeD3D11_TEXTURE2D_DESC(writer, in_pObject.Desc);
			

			{
				{
					ulong __objectId = in_pObject.DataID;
					writer.Write(__objectId);
				}
			}
			
			return buffer;
		}
		#endregion
		#region ID3D11Texture3DRsc
		// byte[] object --> payload struct
		public static ID3D11Texture3DRsc LoadID3D11Texture3DRsc(byte[] in_Data)
		{
			MemoryStream ls = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader lr = new BinaryReader(ls);
			
			ID3D11Texture3DRsc val = new ID3D11Texture3DRsc();
			// Same record shape again: Pointer, ParentID, a 3D description, then DataID.
			Load(ref val.Pointer, lr);
			
			ulong __objectId = 0;
			Load(ref __objectId, lr);
			val.ParentID = (uint)__objectId;
			
			// The same description decoder used by LoadID3D11TEXTURE3D_GETDESC, so a change to it
			// affects both payloads.
			val.Desc = LoadD3D11_TEXTURE3D_DESC(lr);
			
			__objectId = 0;
			Load(ref __objectId, lr);
			val.DataID = (uint)__objectId;
			

			return val;
		}
		
		// payload struct --> byte[] object
		public static byte[] EncodeID3D11Texture3DRsc(ID3D11Texture3DRsc in_pObject)
		{
			byte[] buffer = new byte[in_pObject.EncodeSize];
			MemoryStream ms = new MemoryStream(buffer, 0, buffer.Length);
			BinaryWriter writer = new BinaryWriter(ms);
			
			
			writer.Write(in_pObject.Pointer);
					
			{
				{
					ulong __objectId = in_pObject.ParentID;
					writer.Write(__objectId);
				}
			}
			
		
			// Shares EncodeD3D11_TEXTURE3D_DESC with the GetDesc encoder. EncodeSize for both must
			// track its output size.
			EncodeD3D11_TEXTURE3D_DESC(writer, in_pObject.Desc);
			

			{
				{
					ulong __objectId = in_pObject.DataID;
					writer.Write(__objectId);
				}
			}
			
			// The buffer comes back at full EncodeSize length, with the fields laid out in the
			// order the loader reads them.
			return buffer;
		}
		#endregion
	}
}
