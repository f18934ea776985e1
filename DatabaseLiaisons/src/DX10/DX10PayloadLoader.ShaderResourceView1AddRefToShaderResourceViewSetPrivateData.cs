/*
 * Converts recorded shader-resource-view call records between in-memory objects and a flat
 * little-endian byte layout, with Load/Encode pairs for call kinds of both the plain and the "1"
 * interface. Each encoder sizes its buffer from the record's EncodeSize, writes the parent and
 * object ids as 8-byte values, then writes the call's fields in a fixed order. Each loader reads
 * the same fields back in that order and narrows the ids and handle-like fields to 32 bits. The
 * layout carries no field tags, so a Load method and its Encode method must use the same sequence
 * and widths, and a boolean flag written before an optional field decides whether that field is
 * present at all. Description-returning calls pass their nested description to shared helpers,
 * after peeking at a length stored a few bytes ahead.
 */
using System;
using System.IO;
using Database.Liaisons.DX10;

namespace Database.Liaisons.DX10
{
	/* The responsibility of this class is to encode/decode one of the supported c++ arguments (except pointers and arrays) */
	public partial class DX10PayloadLoader
	{
		/// <summary>
		/// Serialises an add-reference record as the 16-byte id header followed by Return; the
		/// buffer length comes from EncodeSize, so any bytes it reserves beyond those written stay
		/// zero.
		/// </summary>
		public static byte[] EncodeID3D10SHADERRESOURCEVIEW1_ADDREF(ID3D10SHADERRESOURCEVIEW1_ADDREF in_pObject) {
			byte[] array = new byte[in_pObject.EncodeSize];
			// The MemoryStream wraps the fixed array and cannot grow, so if EncodeSize is smaller
			// than the bytes written, Write throws NotSupportedException instead of resizing.
			MemoryStream output = new MemoryStream(array, 0, array.Length);
			BinaryWriter writer = new BinaryWriter(output);

			// Ids are widened to UInt64 here, making the header 8 + 8 = 16 bytes whatever the
			// in-memory id type; the loaders depend on this by reading bytes 0-15 as two 64-bit
			// values.
			writer.Write((UInt64)in_pObject.ParentId);
			writer.Write((UInt64)in_pObject.ObjectId);
			// Return is written with the BinaryWriter overload for its declared type, so its width
			// on the wire follows that type, and the matching Load overload must read the same
			// width.
			writer.Write(in_pObject.Return);

			return array;
		}

		/// <summary>
		/// Rebuilds a get-description record: the id header, a one-byte presence flag at offset 16,
		/// then, only if the flag is set, the description read by the shared description helper.
		/// </summary>
		public static ID3D10SHADERRESOURCEVIEW1_GETDESC LoadID3D10SHADERRESOURCEVIEW1_GETDESC(byte[] in_Data) {
			MemoryStream output = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader reader = new BinaryReader(output);
			ID3D10SHADERRESOURCEVIEW1_GETDESC obj = new ID3D10SHADERRESOURCEVIEW1_GETDESC();

			UInt64 ParentIdValue = 0;

			Load(ref ParentIdValue, reader);
			// The cast keeps only the low 32 bits of the stored value under default unchecked
			// arithmetic; for example, a stored 0x0000000100000007 becomes 7.
			obj.ParentId = (UInt32)ParentIdValue;

			UInt64 ObjectIdValue = 0;

			Load(ref ObjectIdValue, reader);
			obj.ObjectId = (UInt32)ObjectIdValue;

			// ReadBoolean consumes exactly one byte, so afterwards the main reader sits at offset
			// 17, the first byte after the flag.
			obj.bpDescPtr = reader.ReadBoolean();
			if ( obj.bpDescPtr == true ) {
				// Load the next piece of data to be able to get the next length
				MemoryStream outputlen = new MemoryStream(in_Data, 17, in_Data.Length - 17);
				BinaryReader readerlen = new BinaryReader(outputlen);

				// A second reader over the same array, starting at offset 17, peeks ahead without
				// moving the main reader: it skips the UInt32 at bytes 17-20 and takes the UInt32
				// at bytes 21-24 as the length. If bytes 21-24 hold 0x18 0x00 0x00 0x00,
				// payloadlen is 24. A record shorter than 25 bytes makes this read throw
				// EndOfStreamException.
				readerlen.ReadUInt32();
				UInt32 payloadlen = (UInt32) readerlen.ReadUInt32();

				// The main reader is still at offset 17, so the helper reads the description from
				// its first byte and receives the peeked length alongside the reader.
				obj.pDesc = LoadD3D10_SHADER_RESOURCE_VIEW_DESC(reader, payloadlen);
			}

			return obj;
		}

		/// <summary>
		/// Mirror of the get-description loader; the flag byte written at offset 16 tells the
		/// loader whether description bytes follow.
		/// </summary>
		public static byte[] EncodeID3D10SHADERRESOURCEVIEW1_GETDESC(ID3D10SHADERRESOURCEVIEW1_GETDESC in_pObject) {
			byte[] array = new byte[in_pObject.EncodeSize];
			MemoryStream output = new MemoryStream(array, 0, array.Length);
			BinaryWriter writer = new BinaryWriter(output);

			writer.Write((UInt64)in_pObject.ParentId);
			writer.Write((UInt64)in_pObject.ObjectId);
			writer.Write(in_pObject.bpDescPtr);
			if ( in_pObject.bpDescPtr == true ) {
				// ViewDimension is passed as a separate uint, so the helper receives the view
				// dimension as a plain unsigned value alongside the description itself.
				EncodeD3D10_SHADER_RESOURCE_VIEW_DESC(writer, in_pObject.pDesc, (uint)in_pObject.pDesc.ViewDimension);
			}

			return array;
		}

		/// <summary>
		/// Same layout and look-ahead as the get-description loader, but the description is read by
		/// the DESC1 helper; the peek still assumes the flag sits at offset 16 and the length at
		/// bytes 21-24.
		/// </summary>
		public static ID3D10SHADERRESOURCEVIEW1_GETDESC1 LoadID3D10SHADERRESOURCEVIEW1_GETDESC1(byte[] in_Data) {
			MemoryStream output = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader reader = new BinaryReader(output);
			ID3D10SHADERRESOURCEVIEW1_GETDESC1 obj = new ID3D10SHADERRESOURCEVIEW1_GETDESC1();

			UInt64 ParentIdValue = 0;

			Load(ref ParentIdValue, reader);
			obj.ParentId = (UInt32)ParentIdValue;

			UInt64 ObjectIdValue = 0;

			Load(ref ObjectIdValue, reader);
			obj.ObjectId = (UInt32)ObjectIdValue;

			obj.bpDescPtr = reader.ReadBoolean();
			if ( obj.bpDescPtr == true ) {
				// Load the next piece of data to be able to get the next length
				MemoryStream outputlen = new MemoryStream(in_Data, 17, in_Data.Length - 17);
				BinaryReader readerlen = new BinaryReader(outputlen);

				readerlen.ReadUInt32();
				UInt32 payloadlen = (UInt32) readerlen.ReadUInt32();

				obj.pDesc = LoadD3D10_SHADER_RESOURCE_VIEW_DESC1(reader, payloadlen);
			}

			return obj;
		}

		/// <summary>
		/// Writes the DESC1 form of the description after the flag, matching what the GETDESC1
		/// loader reads back.
		/// </summary>
		public static byte[] EncodeID3D10SHADERRESOURCEVIEW1_GETDESC1(ID3D10SHADERRESOURCEVIEW1_GETDESC1 in_pObject) {
			byte[] array = new byte[in_pObject.EncodeSize];
			MemoryStream output = new MemoryStream(array, 0, array.Length);
			BinaryWriter writer = new BinaryWriter(output);

			writer.Write((UInt64)in_pObject.ParentId);
			writer.Write((UInt64)in_pObject.ObjectId);
			writer.Write(in_pObject.bpDescPtr);
			if ( in_pObject.bpDescPtr == true ) {
				EncodeD3D10_SHADER_RESOURCE_VIEW_DESC1(writer, in_pObject.pDesc, (uint)in_pObject.pDesc.ViewDimension);
			}

			return array;
		}

		/// <summary>
		/// A get-device record is three 64-bit values in a row, 24 bytes: parent id, object id,
		/// then the device handle.
		/// </summary>
		public static ID3D10SHADERRESOURCEVIEW1_GETDEVICE LoadID3D10SHADERRESOURCEVIEW1_GETDEVICE(byte[] in_Data) {
			MemoryStream output = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader reader = new BinaryReader(output);
			ID3D10SHADERRESOURCEVIEW1_GETDEVICE obj = new ID3D10SHADERRESOURCEVIEW1_GETDEVICE();

			UInt64 ParentIdValue = 0;

			Load(ref ParentIdValue, reader);
			obj.ParentId = (UInt32)ParentIdValue;

			UInt64 ObjectIdValue = 0;

			Load(ref ObjectIdValue, reader);
			obj.ObjectId = (UInt32)ObjectIdValue;

			UInt64 ppDeviceValue = 0;

			Load(ref ppDeviceValue, reader);
			// The handle is narrowed the same way as the ids, so only its low 32 bits survive a
			// load.
			obj.ppDevice = (UInt32)ppDeviceValue;
			return obj;
		}

		public static byte[] EncodeID3D10SHADERRESOURCEVIEW1_GETDEVICE(ID3D10SHADERRESOURCEVIEW1_GETDEVICE in_pObject) {
			byte[] array = new byte[in_pObject.EncodeSize];
			MemoryStream output = new MemoryStream(array, 0, array.Length);
			BinaryWriter writer = new BinaryWriter(output);

			writer.Write((UInt64)in_pObject.ParentId);
			writer.Write((UInt64)in_pObject.ObjectId);
			// Widening back to 64 bits means a record that is loaded and then re-encoded has a
			// zero upper half in this field.
			writer.Write((UInt64)in_pObject.ppDevice);

			return array;
		}

		/// <summary>
		/// After the id header, Return and the GUID come two optional fields, each guarded by its
		/// own one-byte flag; a cleared flag means the field's bytes are absent, not zero-filled.
		/// </summary>
		public static ID3D10SHADERRESOURCEVIEW1_GETPRIVATEDATA LoadID3D10SHADERRESOURCEVIEW1_GETPRIVATEDATA(byte[] in_Data) {
			MemoryStream output = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader reader = new BinaryReader(output);
			ID3D10SHADERRESOURCEVIEW1_GETPRIVATEDATA obj = new ID3D10SHADERRESOURCEVIEW1_GETPRIVATEDATA();

			UInt64 ParentIdValue = 0;

			Load(ref ParentIdValue, reader);
			obj.ParentId = (UInt32)ParentIdValue;

			UInt64 ObjectIdValue = 0;

			Load(ref ObjectIdValue, reader);
			obj.ObjectId = (UInt32)ObjectIdValue;

			Load(ref obj.Return, reader);

			obj.guid = LoadGUID(reader);

			// The size flag and the data flag are independent, so all four combinations
			// round-trip; size must be read before data because the encoder writes them in that
			// order.
			obj.bpDataSizePtr = reader.ReadBoolean();
			if (obj.bpDataSizePtr == true) {
				Load(ref obj.pDataSize, reader);
			}

			obj.bpDataPtr = reader.ReadBoolean();
			if (obj.bpDataPtr == true) {
				Load(ref obj.pData, reader);
			}

			return obj;
		}

		/// <summary>
		/// Writes each flag and, only when it is true, the value after it, so the output length
		/// depends on the flags; EncodeSize must reflect the same choice, or the stream throws or
		/// leaves zero padding.
		/// </summary>
		public static byte[] EncodeID3D10SHADERRESOURCEVIEW1_GETPRIVATEDATA(ID3D10SHADERRESOURCEVIEW1_GETPRIVATEDATA in_pObject) {
			byte[] array = new byte[in_pObject.EncodeSize];
			MemoryStream output = new MemoryStream(array, 0, array.Length);
			BinaryWriter writer = new BinaryWriter(output);

			writer.Write((UInt64)in_pObject.ParentId);
			writer.Write((UInt64)in_pObject.ObjectId);
			writer.Write(in_pObject.Return);

			EncodeGUID(writer, in_pObject.guid);

			writer.Write(in_pObject.bpDataSizePtr);
			if (in_pObject.bpDataSizePtr == true) {
				writer.Write(in_pObject.pDataSize);
			}

			writer.Write(in_pObject.bpDataPtr);
			if (in_pObject.bpDataPtr == true) {
				writer.Write(in_pObject.pData);
			}

			return array;
		}

		/// <summary>
		/// Same three-value layout as get-device, with the resource handle third.
		/// </summary>
		public static ID3D10SHADERRESOURCEVIEW1_GETRESOURCE LoadID3D10SHADERRESOURCEVIEW1_GETRESOURCE(byte[] in_Data) {
			MemoryStream output = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader reader = new BinaryReader(output);
			ID3D10SHADERRESOURCEVIEW1_GETRESOURCE obj = new ID3D10SHADERRESOURCEVIEW1_GETRESOURCE();

			UInt64 ParentIdValue = 0;

			Load(ref ParentIdValue, reader);
			obj.ParentId = (UInt32)ParentIdValue;

			UInt64 ObjectIdValue = 0;

			Load(ref ObjectIdValue, reader);
			obj.ObjectId = (UInt32)ObjectIdValue;

			UInt64 ppResourceValue = 0;

			Load(ref ppResourceValue, reader);
			obj.ppResource = (UInt32)ppResourceValue;
			return obj;
		}

		/// <summary>
		/// Writes the resource handle as an 8-byte value so the record is 24 bytes, as the loader
		/// expects.
		/// </summary>
		public static byte[] EncodeID3D10SHADERRESOURCEVIEW1_GETRESOURCE(ID3D10SHADERRESOURCEVIEW1_GETRESOURCE in_pObject) {
			byte[] array = new byte[in_pObject.EncodeSize];
			MemoryStream output = new MemoryStream(array, 0, array.Length);
			BinaryWriter writer = new BinaryWriter(output);

			writer.Write((UInt64)in_pObject.ParentId);
			writer.Write((UInt64)in_pObject.ObjectId);
			writer.Write((UInt64)in_pObject.ppResource);

			return array;
		}

		/// <summary>
		/// Reads the ids, Return, the interface GUID, then the output handle as a 64-bit value
		/// narrowed to 32 bits.
		/// </summary>
		public static ID3D10SHADERRESOURCEVIEW1_QUERYINTERFACE LoadID3D10SHADERRESOURCEVIEW1_QUERYINTERFACE(byte[] in_Data) {
			MemoryStream output = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader reader = new BinaryReader(output);
			ID3D10SHADERRESOURCEVIEW1_QUERYINTERFACE obj = new ID3D10SHADERRESOURCEVIEW1_QUERYINTERFACE();

			UInt64 ParentIdValue = 0;

			Load(ref ParentIdValue, reader);
			obj.ParentId = (UInt32)ParentIdValue;

			UInt64 ObjectIdValue = 0;

			Load(ref ObjectIdValue, reader);
			obj.ObjectId = (UInt32)ObjectIdValue;

			Load(ref obj.Return, reader);

			// The GUID follows Return here, so LoadGUID must consume exactly as many bytes as
			// EncodeGUID writes, or the handle read after it will be misaligned.
			obj.riid = LoadGUID(reader);

			UInt64 ppvObjectValue = 0;

			Load(ref ppvObjectValue, reader);
			obj.ppvObject = (UInt32)ppvObjectValue;

			return obj;
		}

		/// <summary>
		/// Layout matches its loader: id header, Return, GUID, then the handle widened to 8 bytes.
		/// </summary>
		public static byte[] EncodeID3D10SHADERRESOURCEVIEW1_QUERYINTERFACE(ID3D10SHADERRESOURCEVIEW1_QUERYINTERFACE in_pObject) {
			byte[] array = new byte[in_pObject.EncodeSize];
			MemoryStream output = new MemoryStream(array, 0, array.Length);
			BinaryWriter writer = new BinaryWriter(output);

			writer.Write((UInt64)in_pObject.ParentId);
			writer.Write((UInt64)in_pObject.ObjectId);
			writer.Write(in_pObject.Return);

			EncodeGUID(writer, in_pObject.riid);

			writer.Write((UInt64)in_pObject.ppvObject);

			return array;
		}

		/// <summary>
		/// The shortest record shape: the 16-byte id header followed only by Return.
		/// </summary>
		public static ID3D10SHADERRESOURCEVIEW1_RELEASE LoadID3D10SHADERRESOURCEVIEW1_RELEASE(byte[] in_Data) {
			MemoryStream output = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader reader = new BinaryReader(output);
			ID3D10SHADERRESOURCEVIEW1_RELEASE obj = new ID3D10SHADERRESOURCEVIEW1_RELEASE();

			UInt64 ParentIdValue = 0;

			Load(ref ParentIdValue, reader);
			obj.ParentId = (UInt32)ParentIdValue;

			UInt64 ObjectIdValue = 0;

			Load(ref ObjectIdValue, reader);
			obj.ObjectId = (UInt32)ObjectIdValue;

			Load(ref obj.Return, reader);
			return obj;
		}

		/// <summary>
		/// Writes only the header and Return, in the same order the release loader reads them.
		/// </summary>
		public static byte[] EncodeID3D10SHADERRESOURCEVIEW1_RELEASE(ID3D10SHADERRESOURCEVIEW1_RELEASE in_pObject) {
			byte[] array = new byte[in_pObject.EncodeSize];
			MemoryStream output = new MemoryStream(array, 0, array.Length);
			BinaryWriter writer = new BinaryWriter(output);

			writer.Write((UInt64)in_pObject.ParentId);
			writer.Write((UInt64)in_pObject.ObjectId);
			writer.Write(in_pObject.Return);

			return array;
		}

		/// <summary>
		/// Unlike the get-private-data record, DataSize is always present and only pData is guarded
		/// by a flag.
		/// </summary>
		public static ID3D10SHADERRESOURCEVIEW1_SETPRIVATEDATA LoadID3D10SHADERRESOURCEVIEW1_SETPRIVATEDATA(byte[] in_Data) {
			MemoryStream output = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader reader = new BinaryReader(output);
			ID3D10SHADERRESOURCEVIEW1_SETPRIVATEDATA obj = new ID3D10SHADERRESOURCEVIEW1_SETPRIVATEDATA();

			UInt64 ParentIdValue = 0;

			Load(ref ParentIdValue, reader);
			obj.ParentId = (UInt32)ParentIdValue;

			UInt64 ObjectIdValue = 0;

			Load(ref ObjectIdValue, reader);
			obj.ObjectId = (UInt32)ObjectIdValue;

			Load(ref obj.Return, reader);

			obj.guid = LoadGUID(reader);

			// DataSize is read unconditionally, so the size value is recovered even when the flag
			// that follows is false.
			Load(ref obj.DataSize, reader);

			obj.bpDataPtr = reader.ReadBoolean();
			if ( obj.bpDataPtr == true ) {
				Load(ref obj.pData, reader);
			}

			return obj;
		}

		/// <summary>
		/// Writes DataSize regardless of bpDataPtr, then the flag and, if it is set, pData.
		/// </summary>
		public static byte[] EncodeID3D10SHADERRESOURCEVIEW1_SETPRIVATEDATA(ID3D10SHADERRESOURCEVIEW1_SETPRIVATEDATA in_pObject) {
			byte[] array = new byte[in_pObject.EncodeSize];
			MemoryStream output = new MemoryStream(array, 0, array.Length);
			BinaryWriter writer = new BinaryWriter(output);

			writer.Write((UInt64)in_pObject.ParentId);
			writer.Write((UInt64)in_pObject.ObjectId);
			writer.Write(in_pObject.Return);

			EncodeGUID(writer, in_pObject.guid);

			writer.Write(in_pObject.DataSize);

			writer.Write(in_pObject.bpDataPtr);
			if (in_pObject.bpDataPtr == true) {
				writer.Write(in_pObject.pData);
			}
			return array;
		}

		/// <summary>
		/// Reads the interface payload as a 64-bit value narrowed to 32 bits, like the other handle
		/// fields.
		/// </summary>
		public static ID3D10SHADERRESOURCEVIEW1_SETPRIVATEDATAINTERFACE LoadID3D10SHADERRESOURCEVIEW1_SETPRIVATEDATAINTERFACE(byte[] in_Data) {
			MemoryStream output = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader reader = new BinaryReader(output);
			ID3D10SHADERRESOURCEVIEW1_SETPRIVATEDATAINTERFACE obj = new ID3D10SHADERRESOURCEVIEW1_SETPRIVATEDATAINTERFACE();

			UInt64 ParentIdValue = 0;

			Load(ref ParentIdValue, reader);
			obj.ParentId = (UInt32)ParentIdValue;

			UInt64 ObjectIdValue = 0;

			Load(ref ObjectIdValue, reader);
			obj.ObjectId = (UInt32)ObjectIdValue;

			Load(ref obj.Return, reader);

			obj.guid = LoadGUID(reader);

			UInt64 pDataValue = 0;

			Load(ref pDataValue, reader);
			obj.pData = (UInt32)pDataValue;

			return obj;
		}

		/// <summary>
		/// pData is widened to UInt64 so the record ends with an 8-byte field, matching the
		/// loader's 64-bit read.
		/// </summary>
		public static byte[] EncodeID3D10SHADERRESOURCEVIEW1_SETPRIVATEDATAINTERFACE(ID3D10SHADERRESOURCEVIEW1_SETPRIVATEDATAINTERFACE in_pObject) {
			byte[] array = new byte[in_pObject.EncodeSize];
			MemoryStream output = new MemoryStream(array, 0, array.Length);
			BinaryWriter writer = new BinaryWriter(output);

			writer.Write((UInt64)in_pObject.ParentId);
			writer.Write((UInt64)in_pObject.ObjectId);
			writer.Write(in_pObject.Return);

			EncodeGUID(writer, in_pObject.guid);

			writer.Write((UInt64)in_pObject.pData);

			return array;
		}

		/// <summary>
		/// Same id-header-plus-Return shape as the release records.
		/// </summary>
		public static ID3D10SHADERRESOURCEVIEW_ADDREF LoadID3D10SHADERRESOURCEVIEW_ADDREF(byte[] in_Data) {
			MemoryStream output = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader reader = new BinaryReader(output);
			ID3D10SHADERRESOURCEVIEW_ADDREF obj = new ID3D10SHADERRESOURCEVIEW_ADDREF();

			UInt64 ParentIdValue = 0;

			Load(ref ParentIdValue, reader);
			obj.ParentId = (UInt32)ParentIdValue;

			UInt64 ObjectIdValue = 0;

			Load(ref ObjectIdValue, reader);
			obj.ObjectId = (UInt32)ObjectIdValue;

			Load(ref obj.Return, reader);
			return obj;
		}

		/// <summary>
		/// Encoded byte-for-byte like the "1" add-reference record; only the record type differs.
		/// </summary>
		public static byte[] EncodeID3D10SHADERRESOURCEVIEW_ADDREF(ID3D10SHADERRESOURCEVIEW_ADDREF in_pObject) {
			byte[] array = new byte[in_pObject.EncodeSize];
			MemoryStream output = new MemoryStream(array, 0, array.Length);
			BinaryWriter writer = new BinaryWriter(output);

			writer.Write((UInt64)in_pObject.ParentId);
			writer.Write((UInt64)in_pObject.ObjectId);
			writer.Write(in_pObject.Return);

			return array;
		}

		/// <summary>
		/// Uses the same flag at offset 16 and the same look-ahead to bytes 21-24 as the "1"
		/// variant, but feeds the plain description helper.
		/// </summary>
		public static ID3D10SHADERRESOURCEVIEW_GETDESC LoadID3D10SHADERRESOURCEVIEW_GETDESC(byte[] in_Data) {
			MemoryStream output = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader reader = new BinaryReader(output);
			ID3D10SHADERRESOURCEVIEW_GETDESC obj = new ID3D10SHADERRESOURCEVIEW_GETDESC();

			UInt64 ParentIdValue = 0;

			Load(ref ParentIdValue, reader);
			obj.ParentId = (UInt32)ParentIdValue;

			UInt64 ObjectIdValue = 0;

			Load(ref ObjectIdValue, reader);
			obj.ObjectId = (UInt32)ObjectIdValue;

			obj.bpDescPtr = reader.ReadBoolean();
			if ( obj.bpDescPtr == true ) {
				// Load the next piece of data to be able to get the next length
				MemoryStream outputlen = new MemoryStream(in_Data, 17, in_Data.Length - 17);
				BinaryReader readerlen = new BinaryReader(outputlen);

				// The first UInt32 at bytes 17-20 is discarded; only the second becomes the
				// length.
				readerlen.ReadUInt32();
				UInt32 payloadlen = (UInt32) readerlen.ReadUInt32();

				obj.pDesc = LoadD3D10_SHADER_RESOURCE_VIEW_DESC(reader, payloadlen);
			}

			return obj;
		}

		/// <summary>
		/// Encoder for the plain view's description record, identical to the "1" version apart from
		/// the record type.
		/// </summary>
		public static byte[] EncodeID3D10SHADERRESOURCEVIEW_GETDESC(ID3D10SHADERRESOURCEVIEW_GETDESC in_pObject) {
			byte[] array = new byte[in_pObject.EncodeSize];
			MemoryStream output = new MemoryStream(array, 0, array.Length);
			BinaryWriter writer = new BinaryWriter(output);

			writer.Write((UInt64)in_pObject.ParentId);
			writer.Write((UInt64)in_pObject.ObjectId);
			writer.Write(in_pObject.bpDescPtr);
			if ( in_pObject.bpDescPtr == true ) {
				EncodeD3D10_SHADER_RESOURCE_VIEW_DESC(writer, in_pObject.pDesc, (uint)in_pObject.pDesc.ViewDimension);
			}

			return array;
		}

		/// <summary>
		/// Three consecutive 64-bit values; the device handle is narrowed on load.
		/// </summary>
		public static ID3D10SHADERRESOURCEVIEW_GETDEVICE LoadID3D10SHADERRESOURCEVIEW_GETDEVICE(byte[] in_Data) {
			MemoryStream output = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader reader = new BinaryReader(output);
			ID3D10SHADERRESOURCEVIEW_GETDEVICE obj = new ID3D10SHADERRESOURCEVIEW_GETDEVICE();

			UInt64 ParentIdValue = 0;

			Load(ref ParentIdValue, reader);
			obj.ParentId = (UInt32)ParentIdValue;

			UInt64 ObjectIdValue = 0;

			Load(ref ObjectIdValue, reader);
			obj.ObjectId = (UInt32)ObjectIdValue;

			UInt64 ppDeviceValue = 0;

			Load(ref ppDeviceValue, reader);
			obj.ppDevice = (UInt32)ppDeviceValue;
			return obj;
		}

		/// <summary>
		/// Writes the device handle as the third 8-byte value, matching the loader's read order.
		/// </summary>
		public static byte[] EncodeID3D10SHADERRESOURCEVIEW_GETDEVICE(ID3D10SHADERRESOURCEVIEW_GETDEVICE in_pObject) {
			byte[] array = new byte[in_pObject.EncodeSize];
			MemoryStream output = new MemoryStream(array, 0, array.Length);
			BinaryWriter writer = new BinaryWriter(output);

			writer.Write((UInt64)in_pObject.ParentId);
			writer.Write((UInt64)in_pObject.ObjectId);
			writer.Write((UInt64)in_pObject.ppDevice);

			return array;
		}

		/// <summary>
		/// This variant has no presence flags: pDataSize and pData are always read, directly after
		/// the GUID.
		/// </summary>
		public static ID3D10SHADERRESOURCEVIEW_GETPRIVATEDATA LoadID3D10SHADERRESOURCEVIEW_GETPRIVATEDATA(byte[] in_Data) {
			MemoryStream output = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader reader = new BinaryReader(output);
			ID3D10SHADERRESOURCEVIEW_GETPRIVATEDATA obj = new ID3D10SHADERRESOURCEVIEW_GETPRIVATEDATA();

			UInt64 ParentIdValue = 0;

			Load(ref ParentIdValue, reader);
			obj.ParentId = (UInt32)ParentIdValue;

			UInt64 ObjectIdValue = 0;

			Load(ref ObjectIdValue, reader);
			obj.ObjectId = (UInt32)ObjectIdValue;

			Load(ref obj.Return, reader);

			obj.guid = LoadGUID(reader);

			Load(ref obj.pDataSize, reader);

			Load(ref obj.pData, reader);
			return obj;
		}

		/// <summary>
		/// Both fields are written unconditionally, so every record of this kind has the same
		/// layout whatever their values.
		/// </summary>
		public static byte[] EncodeID3D10SHADERRESOURCEVIEW_GETPRIVATEDATA(ID3D10SHADERRESOURCEVIEW_GETPRIVATEDATA in_pObject) {
			byte[] array = new byte[in_pObject.EncodeSize];
			MemoryStream output = new MemoryStream(array, 0, array.Length);
			BinaryWriter writer = new BinaryWriter(output);

			writer.Write((UInt64)in_pObject.ParentId);
			writer.Write((UInt64)in_pObject.ObjectId);
			writer.Write(in_pObject.Return);

			EncodeGUID(writer, in_pObject.guid);

			writer.Write(in_pObject.pDataSize);

			writer.Write(in_pObject.pData);

			return array;
		}

		/// <summary>
		/// The resource handle is the third 64-bit value and is narrowed to 32 bits.
		/// </summary>
		public static ID3D10SHADERRESOURCEVIEW_GETRESOURCE LoadID3D10SHADERRESOURCEVIEW_GETRESOURCE(byte[] in_Data) {
			MemoryStream output = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader reader = new BinaryReader(output);
			ID3D10SHADERRESOURCEVIEW_GETRESOURCE obj = new ID3D10SHADERRESOURCEVIEW_GETRESOURCE();

			UInt64 ParentIdValue = 0;

			Load(ref ParentIdValue, reader);
			obj.ParentId = (UInt32)ParentIdValue;

			UInt64 ObjectIdValue = 0;

			Load(ref ObjectIdValue, reader);
			obj.ObjectId = (UInt32)ObjectIdValue;

			UInt64 ppResourceValue = 0;

			Load(ref ppResourceValue, reader);
			obj.ppResource = (UInt32)ppResourceValue;
			return obj;
		}

		/// <summary>
		/// Writes the resource handle widened to 8 bytes, as the third value of the record.
		/// </summary>
		public static byte[] EncodeID3D10SHADERRESOURCEVIEW_GETRESOURCE(ID3D10SHADERRESOURCEVIEW_GETRESOURCE in_pObject) {
			byte[] array = new byte[in_pObject.EncodeSize];
			MemoryStream output = new MemoryStream(array, 0, array.Length);
			BinaryWriter writer = new BinaryWriter(output);

			writer.Write((UInt64)in_pObject.ParentId);
			writer.Write((UInt64)in_pObject.ObjectId);
			writer.Write((UInt64)in_pObject.ppResource);

			return array;
		}

		/// <summary>
		/// Same field order as the "1" query-interface loader: ids, Return, GUID, handle.
		/// </summary>
		public static ID3D10SHADERRESOURCEVIEW_QUERYINTERFACE LoadID3D10SHADERRESOURCEVIEW_QUERYINTERFACE(byte[] in_Data) {
			MemoryStream output = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader reader = new BinaryReader(output);
			ID3D10SHADERRESOURCEVIEW_QUERYINTERFACE obj = new ID3D10SHADERRESOURCEVIEW_QUERYINTERFACE();

			UInt64 ParentIdValue = 0;

			Load(ref ParentIdValue, reader);
			obj.ParentId = (UInt32)ParentIdValue;

			UInt64 ObjectIdValue = 0;

			Load(ref ObjectIdValue, reader);
			obj.ObjectId = (UInt32)ObjectIdValue;

			Load(ref obj.Return, reader);

			obj.riid = LoadGUID(reader);

			UInt64 ppvObjectValue = 0;

			Load(ref ppvObjectValue, reader);
			obj.ppvObject = (UInt32)ppvObjectValue;

			return obj;
		}

		/// <summary>
		/// Mirrors the loader: Return, then the GUID through EncodeGUID, then the handle as UInt64.
		/// </summary>
		public static byte[] EncodeID3D10SHADERRESOURCEVIEW_QUERYINTERFACE(ID3D10SHADERRESOURCEVIEW_QUERYINTERFACE in_pObject) {
			byte[] array = new byte[in_pObject.EncodeSize];
			MemoryStream output = new MemoryStream(array, 0, array.Length);
			BinaryWriter writer = new BinaryWriter(output);

			writer.Write((UInt64)in_pObject.ParentId);
			writer.Write((UInt64)in_pObject.ObjectId);
			writer.Write(in_pObject.Return);

			EncodeGUID(writer, in_pObject.riid);

			writer.Write((UInt64)in_pObject.ppvObject);

			return array;
		}

		/// <summary>
		/// Only the ids and Return; Return is read with the Load overload for its declared type.
		/// </summary>
		public static ID3D10SHADERRESOURCEVIEW_RELEASE LoadID3D10SHADERRESOURCEVIEW_RELEASE(byte[] in_Data) {
			MemoryStream output = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader reader = new BinaryReader(output);
			ID3D10SHADERRESOURCEVIEW_RELEASE obj = new ID3D10SHADERRESOURCEVIEW_RELEASE();

			UInt64 ParentIdValue = 0;

			Load(ref ParentIdValue, reader);
			obj.ParentId = (UInt32)ParentIdValue;

			UInt64 ObjectIdValue = 0;

			Load(ref ObjectIdValue, reader);
			obj.ObjectId = (UInt32)ObjectIdValue;

			Load(ref obj.Return, reader);
			return obj;
		}

		/// <summary>
		/// Writes the same two-id-plus-Return layout that the release loader reads.
		/// </summary>
		public static byte[] EncodeID3D10SHADERRESOURCEVIEW_RELEASE(ID3D10SHADERRESOURCEVIEW_RELEASE in_pObject) {
			byte[] array = new byte[in_pObject.EncodeSize];
			MemoryStream output = new MemoryStream(array, 0, array.Length);
			BinaryWriter writer = new BinaryWriter(output);

			writer.Write((UInt64)in_pObject.ParentId);
			writer.Write((UInt64)in_pObject.ObjectId);
			writer.Write(in_pObject.Return);

			return array;
		}

        /// <summary>
        /// Unlike its "1" counterpart, this loader reads DataSize and pData back to back with no
        /// flag between them.
        /// </summary>
        public static ID3D10SHADERRESOURCEVIEW_SETPRIVATEDATA LoadID3D10SHADERRESOURCEVIEW_SETPRIVATEDATA(byte[] in_Data)
        {
            MemoryStream output = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader reader = new BinaryReader(output);
            ID3D10SHADERRESOURCEVIEW_SETPRIVATEDATA obj = new ID3D10SHADERRESOURCEVIEW_SETPRIVATEDATA();

            UInt64 ParentIdValue = 0;

            Load(ref ParentIdValue, reader);
            obj.ParentId = (UInt32)ParentIdValue;

            UInt64 ObjectIdValue = 0;

            Load(ref ObjectIdValue, reader);
            obj.ObjectId = (UInt32)ObjectIdValue;

            Load(ref obj.Return, reader);

            obj.guid = LoadGUID(reader);

            Load(ref obj.DataSize, reader);

            Load(ref obj.pData, reader);
            return obj;
        }

        /// <summary>
        /// Writes DataSize and pData back to back with no flag byte, which the loader above relies
        /// on.
        /// </summary>
        public static byte[] EncodeID3D10SHADERRESOURCEVIEW_SETPRIVATEDATA(ID3D10SHADERRESOURCEVIEW_SETPRIVATEDATA in_pObject)
        {
            byte[] array = new byte[in_pObject.EncodeSize];
            MemoryStream output = new MemoryStream(array, 0, array.Length);
            BinaryWriter writer = new BinaryWriter(output);

            writer.Write((UInt64)in_pObject.ParentId);
            writer.Write((UInt64)in_pObject.ObjectId);
            writer.Write(in_pObject.Return);

            EncodeGUID(writer, in_pObject.guid);

            writer.Write(in_pObject.DataSize);

            // pData is written with the BinaryWriter overload for its type, so its width on the
            // wire must match what the Load overload reads.
            writer.Write(in_pObject.pData);

            return array;
        }
    }
}
