/*
 * Converts recorded DXGI call records to byte arrays and back, with matching Encode and Load
 * methods per call type that write or read fields in one fixed order through BinaryWriter and
 * BinaryReader over a MemoryStream. Records begin with a parent id and, for interface calls, an
 * object id, each stored as 8 bytes and held as 32 bits, followed by the call's return value and
 * then its arguments. Optional arguments are preceded by a one-byte flag and their payload follows
 * only when the flag is true, so every later field shifts with each flag. A loader reads back
 * exactly the sequence its encoder writes, so each pair must change together; factory creation has
 * only an encoder and resource residency only a loader among these methods.
 */
namespace Database.Liaisons.DXGI {
	using System;
    using System.IO;
    using Database;

	public partial class DXGIPayloadLoader {

		// ------------------------------------------------------------------
		static public byte [] EncodeEXPORT_CREATEDXGIFACTORY1(EXPORT_CREATEDXGIFACTORY1 in_pObject) {
			// The buffer comes from EncodeSize and the MemoryStream over it cannot grow, so
			// writing more than EncodeSize bytes throws NotSupportedException, and writing fewer
			// leaves zero bytes at the end of the returned array. This record has no object id, so
			// ParentId fills bytes 0 to 7 and Return starts at byte 8.
			byte [] Buffer = new byte[in_pObject.EncodeSize];
			MemoryStream Stream = new MemoryStream( Buffer, 0, Buffer.Length );
			BinaryWriter Writer = new BinaryWriter( Stream );
			// ParentId is widened to 8 bytes on the wire, matching the 8-byte reads the loaders
			// make before narrowing ids back to 32 bits.
			Writer.Write( (ulong) in_pObject.ParentId );
			Writer.Write( in_pObject.Return );
			// The GUID goes through the shared encoder so its byte layout is the one LoadGUID
			// consumes on the reading side.
			EncodeGUID( Writer, in_pObject.riid );
			// ppFactory is also widened to 8 bytes, so it always closes the record at a fixed
			// offset after the GUID.
			Writer.Write( (ulong) in_pObject.ppFactory );
			return Buffer;
		}
		// ------------------------------------------------------------------
		static public IDXGIADAPTER_ADDREF LoadIDXGIADAPTER_ADDREF( byte [] in_Data ) {
			// The stream wraps the whole input array, so reading starts at byte 0; an array
			// shorter than the layout makes the reader throw EndOfStreamException partway through,
			// and extra trailing bytes are ignored.
			MemoryStream Stream = new MemoryStream( in_Data, 0, in_Data.Length );
			BinaryReader Reader = new BinaryReader( Stream );
			IDXGIADAPTER_ADDREF Value = new IDXGIADAPTER_ADDREF();
			// Each id is read as an 8-byte value into a temporary and then cast to uint, which in
			// the default unchecked context keeps only the low 32 bits: a stored 0x100000005 loads
			// as 5.
			ulong ParentId = 0;
			Load( ref ParentId, Reader );
			Value.ParentId = (uint) ParentId;
			ulong ObjectId = 0;
			Load( ref ObjectId, Reader );
			Value.ObjectId = (uint) ObjectId;
			// Return is the last field of this record, so it is read straight into the object with
			// the overload that matches its type.
			Load( ref Value.Return, Reader );
			return Value;
		}
		// ------------------------------------------------------------------
		static public byte [] EncodeIDXGIADAPTER_ADDREF(IDXGIADAPTER_ADDREF in_pObject) {
			// The write order mirrors LoadIDXGIADAPTER_ADDREF: ParentId at bytes 0 to 7, ObjectId
			// at 8 to 15, then Return from byte 16.
			byte [] Buffer = new byte[in_pObject.EncodeSize];
			MemoryStream Stream = new MemoryStream( Buffer, 0, Buffer.Length );
			BinaryWriter Writer = new BinaryWriter( Stream );
			Writer.Write( (ulong) in_pObject.ParentId );
			Writer.Write( (ulong) in_pObject.ObjectId );
			Writer.Write( in_pObject.Return );
			return Buffer;
		}
		// ------------------------------------------------------------------
		static public IDXGIADAPTER_CHECKINTERFACESUPPORT LoadIDXGIADAPTER_CHECKINTERFACESUPPORT( byte [] in_Data ) {
			// Layout after the common header is the interface GUID, a presence flag, and then
			// pUMDVersion only when the flag is set.
			MemoryStream Stream = new MemoryStream( in_Data, 0, in_Data.Length );
			BinaryReader Reader = new BinaryReader( Stream );
			IDXGIADAPTER_CHECKINTERFACESUPPORT Value = new IDXGIADAPTER_CHECKINTERFACESUPPORT();
			ulong ParentId = 0;
			Load( ref ParentId, Reader );
			Value.ParentId = (uint) ParentId;
			ulong ObjectId = 0;
			Load( ref ObjectId, Reader );
			Value.ObjectId = (uint) ObjectId;
			Load( ref Value.Return, Reader );
			Value.InterfaceName = LoadGUID(Reader);
			// ReadBoolean treats any nonzero byte as true, and that byte alone decides whether
			// pUMDVersion is read; when it is false pUMDVersion keeps the value the new object
			// started with.
			Value.bpUMDVersionPtr = (bool) Reader.ReadBoolean();
			if (Value.bpUMDVersionPtr) {
			Load( ref Value.pUMDVersion, Reader );
			}
			return Value;
		}
		// ------------------------------------------------------------------
		static public byte [] EncodeIDXGIADAPTER_CHECKINTERFACESUPPORT(IDXGIADAPTER_CHECKINTERFACESUPPORT in_pObject) {
			byte [] Buffer = new byte[in_pObject.EncodeSize];
			MemoryStream Stream = new MemoryStream( Buffer, 0, Buffer.Length );
			BinaryWriter Writer = new BinaryWriter( Stream );
			Writer.Write( (ulong) in_pObject.ParentId );
			Writer.Write( (ulong) in_pObject.ObjectId );
			Writer.Write( in_pObject.Return );
			EncodeGUID( Writer, in_pObject.InterfaceName );
			// BinaryWriter stores the bool as a single byte, 1 or 0, and pUMDVersion follows only
			// after a 1, which is exactly the condition the loader tests.
			Writer.Write( in_pObject.bpUMDVersionPtr );
			if (in_pObject.bpUMDVersionPtr) {
				Writer.Write( in_pObject.pUMDVersion );
			}
			return Buffer;
		}
		// ------------------------------------------------------------------
		static public IDXGIADAPTER_ENUMOUTPUTS LoadIDXGIADAPTER_ENUMOUTPUTS( byte [] in_Data ) {
			MemoryStream Stream = new MemoryStream( in_Data, 0, in_Data.Length );
			BinaryReader Reader = new BinaryReader( Stream );
			IDXGIADAPTER_ENUMOUTPUTS Value = new IDXGIADAPTER_ENUMOUTPUTS();
			ulong ParentId = 0;
			Load( ref ParentId, Reader );
			Value.ParentId = (uint) ParentId;
			ulong ObjectId = 0;
			Load( ref ObjectId, Reader );
			Value.ObjectId = (uint) ObjectId;
			Load( ref Value.Return, Reader );
			// Output is read at its own type's width, then ppOutput as 8 bytes narrowed to 32
			// bits, so the order of these two reads must match the encoder.
			Load( ref Value.Output, Reader );
			ulong ppOutput = 0;
			Load( ref ppOutput, Reader );
			Value.ppOutput = (uint) ppOutput;
			return Value;
		}
		// ------------------------------------------------------------------
		static public byte [] EncodeIDXGIADAPTER_ENUMOUTPUTS(IDXGIADAPTER_ENUMOUTPUTS in_pObject) {
			byte [] Buffer = new byte[in_pObject.EncodeSize];
			MemoryStream Stream = new MemoryStream( Buffer, 0, Buffer.Length );
			BinaryWriter Writer = new BinaryWriter( Stream );
			Writer.Write( (ulong) in_pObject.ParentId );
			Writer.Write( (ulong) in_pObject.ObjectId );
			Writer.Write( in_pObject.Return );
			// Output is written at its field type's width without widening, unlike ppOutput on the
			// next line, which is cast to ulong to occupy 8 bytes.
			Writer.Write( in_pObject.Output );
			Writer.Write( (ulong) in_pObject.ppOutput );
			return Buffer;
		}
		// ------------------------------------------------------------------
		static public IDXGIADAPTER_GETDESC LoadIDXGIADAPTER_GETDESC( byte [] in_Data ) {
			MemoryStream Stream = new MemoryStream( in_Data, 0, in_Data.Length );
			BinaryReader Reader = new BinaryReader( Stream );
			IDXGIADAPTER_GETDESC Value = new IDXGIADAPTER_GETDESC();
			ulong ParentId = 0;
			Load( ref ParentId, Reader );
			Value.ParentId = (uint) ParentId;
			ulong ObjectId = 0;
			Load( ref ObjectId, Reader );
			Value.ObjectId = (uint) ObjectId;
			Load( ref Value.Return, Reader );
			// When the flag is true the whole adapter description is read by
			// LoadDXGI_ADAPTER_DESC, which must consume exactly the bytes EncodeDXGI_ADAPTER_DESC
			// produced since this record ends right after it.
			Value.bpDescPtr = (bool) Reader.ReadBoolean();
			if (Value.bpDescPtr) {
			Value.pDesc = LoadDXGI_ADAPTER_DESC(Reader);
			}
			return Value;
		}
		// ------------------------------------------------------------------
		static public byte [] EncodeIDXGIADAPTER_GETDESC(IDXGIADAPTER_GETDESC in_pObject) {
			byte [] Buffer = new byte[in_pObject.EncodeSize];
			MemoryStream Stream = new MemoryStream( Buffer, 0, Buffer.Length );
			BinaryWriter Writer = new BinaryWriter( Stream );
			Writer.Write( (ulong) in_pObject.ParentId );
			Writer.Write( (ulong) in_pObject.ObjectId );
			Writer.Write( in_pObject.Return );
			// The description is written only after a true flag, so a record with no description
			// is just the header, Return and one zero byte.
			Writer.Write( in_pObject.bpDescPtr );
			if (in_pObject.bpDescPtr) {
				EncodeDXGI_ADAPTER_DESC( Writer, in_pObject.pDesc );
			}
			return Buffer;
		}
		// ------------------------------------------------------------------
		static public IDXGIADAPTER_GETPARENT LoadIDXGIADAPTER_GETPARENT( byte [] in_Data ) {
			MemoryStream Stream = new MemoryStream( in_Data, 0, in_Data.Length );
			BinaryReader Reader = new BinaryReader( Stream );
			IDXGIADAPTER_GETPARENT Value = new IDXGIADAPTER_GETPARENT();
			ulong ParentId = 0;
			Load( ref ParentId, Reader );
			Value.ParentId = (uint) ParentId;
			ulong ObjectId = 0;
			Load( ref ObjectId, Reader );
			Value.ObjectId = (uint) ObjectId;
			Load( ref Value.Return, Reader );
			// riid sits between Return and ppParent; reading it through LoadGUID keeps the offset
			// of ppParent in step with the encoder.
			Value.riid = LoadGUID(Reader);
			ulong ppParent = 0;
			Load( ref ppParent, Reader );
			Value.ppParent = (uint) ppParent;
			return Value;
		}
		// ------------------------------------------------------------------
		static public byte [] EncodeIDXGIADAPTER_GETPARENT(IDXGIADAPTER_GETPARENT in_pObject) {
			byte [] Buffer = new byte[in_pObject.EncodeSize];
			MemoryStream Stream = new MemoryStream( Buffer, 0, Buffer.Length );
			BinaryWriter Writer = new BinaryWriter( Stream );
			Writer.Write( (ulong) in_pObject.ParentId );
			Writer.Write( (ulong) in_pObject.ObjectId );
			Writer.Write( in_pObject.Return );
			EncodeGUID( Writer, in_pObject.riid );
			// ppParent is widened to 8 bytes to match the 8-byte read and narrowing in the loader.
			Writer.Write( (ulong) in_pObject.ppParent );
			return Buffer;
		}
		// ------------------------------------------------------------------
		static public IDXGIADAPTER_GETPRIVATEDATA LoadIDXGIADAPTER_GETPRIVATEDATA( byte [] in_Data ) {
			MemoryStream Stream = new MemoryStream( in_Data, 0, in_Data.Length );
			BinaryReader Reader = new BinaryReader( Stream );
			IDXGIADAPTER_GETPRIVATEDATA Value = new IDXGIADAPTER_GETPRIVATEDATA();
			ulong ParentId = 0;
			Load( ref ParentId, Reader );
			Value.ParentId = (uint) ParentId;
			ulong ObjectId = 0;
			Load( ref ObjectId, Reader );
			Value.ObjectId = (uint) ObjectId;
			Load( ref Value.Return, Reader );
			Value.Name = LoadGUID(Reader);
			// Two independent flags follow the Name GUID, each guarding its own payload, so four
			// layouts are possible; with the size flag false and the data flag true the bytes
			// after Name are 0, then 1, then pData.
			Value.bpDataSizePtr = (bool) Reader.ReadBoolean();
			if (Value.bpDataSizePtr) {
			Load( ref Value.pDataSize, Reader );
			}
			// This flag is read only after the optional pDataSize, so it sits one byte after the
			// first flag when that was false, or after pDataSize when it was true.
			Value.bpDataPtr = (bool) Reader.ReadBoolean();
			if (Value.bpDataPtr) {
			Load( ref Value.pData, Reader );
			}
			return Value;
		}
		// ------------------------------------------------------------------
		static public byte [] EncodeIDXGIADAPTER_GETPRIVATEDATA(IDXGIADAPTER_GETPRIVATEDATA in_pObject) {
			byte [] Buffer = new byte[in_pObject.EncodeSize];
			MemoryStream Stream = new MemoryStream( Buffer, 0, Buffer.Length );
			BinaryWriter Writer = new BinaryWriter( Stream );
			Writer.Write( (ulong) in_pObject.ParentId );
			Writer.Write( (ulong) in_pObject.ObjectId );
			Writer.Write( in_pObject.Return );
			EncodeGUID( Writer, in_pObject.Name );
			// Both flags are written even when false, so the loader can always tell which payloads
			// are present.
			Writer.Write( in_pObject.bpDataSizePtr );
			if (in_pObject.bpDataSizePtr) {
				Writer.Write( in_pObject.pDataSize );
			}
			Writer.Write( in_pObject.bpDataPtr );
			if (in_pObject.bpDataPtr) {
				Writer.Write( in_pObject.pData );
			}
			return Buffer;
		}
		// ------------------------------------------------------------------
		static public IDXGIADAPTER_QUERYINTERFACE LoadIDXGIADAPTER_QUERYINTERFACE( byte [] in_Data ) {
			MemoryStream Stream = new MemoryStream( in_Data, 0, in_Data.Length );
			BinaryReader Reader = new BinaryReader( Stream );
			IDXGIADAPTER_QUERYINTERFACE Value = new IDXGIADAPTER_QUERYINTERFACE();
			ulong ParentId = 0;
			Load( ref ParentId, Reader );
			Value.ParentId = (uint) ParentId;
			ulong ObjectId = 0;
			Load( ref ObjectId, Reader );
			Value.ObjectId = (uint) ObjectId;
			Load( ref Value.Return, Reader );
			// Same layout as the other QueryInterface and GetParent records: header, Return, a
			// GUID, then an 8-byte out-pointer narrowed to 32 bits.
			Value.riid = LoadGUID(Reader);
			ulong ppvObject = 0;
			Load( ref ppvObject, Reader );
			Value.ppvObject = (uint) ppvObject;
			return Value;
		}
		// ------------------------------------------------------------------
		static public byte [] EncodeIDXGIADAPTER_QUERYINTERFACE(IDXGIADAPTER_QUERYINTERFACE in_pObject) {
			byte [] Buffer = new byte[in_pObject.EncodeSize];
			MemoryStream Stream = new MemoryStream( Buffer, 0, Buffer.Length );
			BinaryWriter Writer = new BinaryWriter( Stream );
			Writer.Write( (ulong) in_pObject.ParentId );
			Writer.Write( (ulong) in_pObject.ObjectId );
			Writer.Write( in_pObject.Return );
			EncodeGUID( Writer, in_pObject.riid );
			// ppvObject is cast to ulong so it takes the 8 bytes the loader reads.
			Writer.Write( (ulong) in_pObject.ppvObject );
			return Buffer;
		}
		// ------------------------------------------------------------------
		static public IDXGIADAPTER_RELEASE LoadIDXGIADAPTER_RELEASE( byte [] in_Data ) {
			// The release record has the same bytes as the AddRef record; only the method called
			// tells them apart, since nothing in the data marks the call type.
			MemoryStream Stream = new MemoryStream( in_Data, 0, in_Data.Length );
			BinaryReader Reader = new BinaryReader( Stream );
			IDXGIADAPTER_RELEASE Value = new IDXGIADAPTER_RELEASE();
			ulong ParentId = 0;
			Load( ref ParentId, Reader );
			Value.ParentId = (uint) ParentId;
			ulong ObjectId = 0;
			Load( ref ObjectId, Reader );
			Value.ObjectId = (uint) ObjectId;
			Load( ref Value.Return, Reader );
			return Value;
		}
		// ------------------------------------------------------------------
		static public byte [] EncodeIDXGIADAPTER_RELEASE(IDXGIADAPTER_RELEASE in_pObject) {
			byte [] Buffer = new byte[in_pObject.EncodeSize];
			MemoryStream Stream = new MemoryStream( Buffer, 0, Buffer.Length );
			BinaryWriter Writer = new BinaryWriter( Stream );
			Writer.Write( (ulong) in_pObject.ParentId );
			Writer.Write( (ulong) in_pObject.ObjectId );
			Writer.Write( in_pObject.Return );
			return Buffer;
		}
		// ------------------------------------------------------------------
		static public IDXGIADAPTER_SETPRIVATEDATA LoadIDXGIADAPTER_SETPRIVATEDATA( byte [] in_Data ) {
			MemoryStream Stream = new MemoryStream( in_Data, 0, in_Data.Length );
			BinaryReader Reader = new BinaryReader( Stream );
			IDXGIADAPTER_SETPRIVATEDATA Value = new IDXGIADAPTER_SETPRIVATEDATA();
			ulong ParentId = 0;
			Load( ref ParentId, Reader );
			Value.ParentId = (uint) ParentId;
			ulong ObjectId = 0;
			Load( ref ObjectId, Reader );
			Value.ObjectId = (uint) ObjectId;
			Load( ref Value.Return, Reader );
			Value.Name = LoadGUID(Reader);
			// Unlike the GetPrivateData records, DataSize here is always present and has no flag,
			// so pData's flag always follows it directly.
			Load( ref Value.DataSize, Reader );
			Value.bpDataPtr = (bool) Reader.ReadBoolean();
			if (Value.bpDataPtr) {
			Load( ref Value.pData, Reader );
			}
			return Value;
		}
		// ------------------------------------------------------------------
		static public byte [] EncodeIDXGIADAPTER_SETPRIVATEDATA(IDXGIADAPTER_SETPRIVATEDATA in_pObject) {
			byte [] Buffer = new byte[in_pObject.EncodeSize];
			MemoryStream Stream = new MemoryStream( Buffer, 0, Buffer.Length );
			BinaryWriter Writer = new BinaryWriter( Stream );
			Writer.Write( (ulong) in_pObject.ParentId );
			Writer.Write( (ulong) in_pObject.ObjectId );
			Writer.Write( in_pObject.Return );
			EncodeGUID( Writer, in_pObject.Name );
			// DataSize is written unconditionally, matching the unconditional read in the loader.
			Writer.Write( in_pObject.DataSize );
			Writer.Write( in_pObject.bpDataPtr );
			if (in_pObject.bpDataPtr) {
				Writer.Write( in_pObject.pData );
			}
			return Buffer;
		}
		// ------------------------------------------------------------------
		static public IDXGIADAPTER_SETPRIVATEDATAINTERFACE LoadIDXGIADAPTER_SETPRIVATEDATAINTERFACE( byte [] in_Data ) {
			MemoryStream Stream = new MemoryStream( in_Data, 0, in_Data.Length );
			BinaryReader Reader = new BinaryReader( Stream );
			IDXGIADAPTER_SETPRIVATEDATAINTERFACE Value = new IDXGIADAPTER_SETPRIVATEDATAINTERFACE();
			ulong ParentId = 0;
			Load( ref ParentId, Reader );
			Value.ParentId = (uint) ParentId;
			ulong ObjectId = 0;
			Load( ref ObjectId, Reader );
			Value.ObjectId = (uint) ObjectId;
			Load( ref Value.Return, Reader );
			Value.Name = LoadGUID(Reader);
			// pUnknown is stored as 8 bytes and narrowed to 32 bits like the ids.
			ulong pUnknown = 0;
			Load( ref pUnknown, Reader );
			Value.pUnknown = (uint) pUnknown;
			return Value;
		}
		// ------------------------------------------------------------------
		static public byte [] EncodeIDXGIADAPTER_SETPRIVATEDATAINTERFACE(IDXGIADAPTER_SETPRIVATEDATAINTERFACE in_pObject) {
			byte [] Buffer = new byte[in_pObject.EncodeSize];
			MemoryStream Stream = new MemoryStream( Buffer, 0, Buffer.Length );
			BinaryWriter Writer = new BinaryWriter( Stream );
			Writer.Write( (ulong) in_pObject.ParentId );
			Writer.Write( (ulong) in_pObject.ObjectId );
			Writer.Write( in_pObject.Return );
			EncodeGUID( Writer, in_pObject.Name );
			Writer.Write( (ulong) in_pObject.pUnknown );
			return Buffer;
		}
		// ------------------------------------------------------------------
		static public IDXGIDEVICE_ADDREF LoadIDXGIDEVICE_ADDREF( byte [] in_Data ) {
			// Same three-field layout as the adapter AddRef record: two 8-byte ids and the return
			// value.
			MemoryStream Stream = new MemoryStream( in_Data, 0, in_Data.Length );
			BinaryReader Reader = new BinaryReader( Stream );
			IDXGIDEVICE_ADDREF Value = new IDXGIDEVICE_ADDREF();
			ulong ParentId = 0;
			Load( ref ParentId, Reader );
			Value.ParentId = (uint) ParentId;
			ulong ObjectId = 0;
			Load( ref ObjectId, Reader );
			Value.ObjectId = (uint) ObjectId;
			Load( ref Value.Return, Reader );
			return Value;
		}
		// ------------------------------------------------------------------
		static public byte [] EncodeIDXGIDEVICE_ADDREF(IDXGIDEVICE_ADDREF in_pObject) {
			byte [] Buffer = new byte[in_pObject.EncodeSize];
			MemoryStream Stream = new MemoryStream( Buffer, 0, Buffer.Length );
			BinaryWriter Writer = new BinaryWriter( Stream );
			Writer.Write( (ulong) in_pObject.ParentId );
			Writer.Write( (ulong) in_pObject.ObjectId );
			Writer.Write( in_pObject.Return );
			return Buffer;
		}
		// ------------------------------------------------------------------
		static public IDXGIDEVICE_CREATESURFACE LoadIDXGIDEVICE_CREATESURFACE( byte [] in_Data ) {
			MemoryStream Stream = new MemoryStream( in_Data, 0, in_Data.Length );
			BinaryReader Reader = new BinaryReader( Stream );
			IDXGIDEVICE_CREATESURFACE Value = new IDXGIDEVICE_CREATESURFACE();
			ulong ParentId = 0;
			Load( ref ParentId, Reader );
			Value.ParentId = (uint) ParentId;
			ulong ObjectId = 0;
			Load( ref ObjectId, Reader );
			Value.ObjectId = (uint) ObjectId;
			Load( ref Value.Return, Reader );
			// This record carries two optional structures separated by NumSurfaces and Usage, so
			// every field after the first flag moves with it.
			Value.bpDescPtr = (bool) Reader.ReadBoolean();
			if (Value.bpDescPtr) {
			Value.pDesc = LoadDXGI_SURFACE_DESC(Reader);
			}
			// NumSurfaces and Usage are always present; with the description flag false they begin
			// one byte after Return.
			Load( ref Value.NumSurfaces, Reader );
			Load( ref Value.Usage, Reader );
			// The second flag is read only after Usage, so its position depends on whether a
			// surface description was read before it.
			Value.bpSharedResourcePtr = (bool) Reader.ReadBoolean();
			if (Value.bpSharedResourcePtr) {
			Value.pSharedResource = LoadDXGI_SHARED_RESOURCE(Reader);
			}
			// ppSurface is last and its offset depends on both flags; with both false the sequence
			// after Return is a zero byte, NumSurfaces, Usage, a zero byte, and then 8 bytes of
			// ppSurface.
			ulong ppSurface = 0;
			Load( ref ppSurface, Reader );
			Value.ppSurface = (uint) ppSurface;
			return Value;
		}
		// ------------------------------------------------------------------
		static public byte [] EncodeIDXGIDEVICE_CREATESURFACE(IDXGIDEVICE_CREATESURFACE in_pObject) {
			byte [] Buffer = new byte[in_pObject.EncodeSize];
			MemoryStream Stream = new MemoryStream( Buffer, 0, Buffer.Length );
			BinaryWriter Writer = new BinaryWriter( Stream );
			Writer.Write( (ulong) in_pObject.ParentId );
			Writer.Write( (ulong) in_pObject.ObjectId );
			Writer.Write( in_pObject.Return );
			// Each structure is written through its own encoder only after a true flag, the same
			// order the loader reads them in.
			Writer.Write( in_pObject.bpDescPtr );
			if (in_pObject.bpDescPtr) {
				EncodeDXGI_SURFACE_DESC( Writer, in_pObject.pDesc );
			}
			Writer.Write( in_pObject.NumSurfaces );
			Writer.Write( in_pObject.Usage );
			Writer.Write( in_pObject.bpSharedResourcePtr );
			if (in_pObject.bpSharedResourcePtr) {
				EncodeDXGI_SHARED_RESOURCE( Writer, in_pObject.pSharedResource );
			}
			// ppSurface is widened to 8 bytes to close the record in the shape the loader expects.
			Writer.Write( (ulong) in_pObject.ppSurface );
			return Buffer;
		}
		// ------------------------------------------------------------------
		static public IDXGIDEVICE_GETADAPTER LoadIDXGIDEVICE_GETADAPTER( byte [] in_Data ) {
			MemoryStream Stream = new MemoryStream( in_Data, 0, in_Data.Length );
			BinaryReader Reader = new BinaryReader( Stream );
			IDXGIDEVICE_GETADAPTER Value = new IDXGIDEVICE_GETADAPTER();
			ulong ParentId = 0;
			Load( ref ParentId, Reader );
			Value.ParentId = (uint) ParentId;
			ulong ObjectId = 0;
			Load( ref ObjectId, Reader );
			Value.ObjectId = (uint) ObjectId;
			Load( ref Value.Return, Reader );
			// pAdapter is stored as 8 bytes and narrowed to 32 bits on load.
			ulong pAdapter = 0;
			Load( ref pAdapter, Reader );
			Value.pAdapter = (uint) pAdapter;
			return Value;
		}
		// ------------------------------------------------------------------
		static public byte [] EncodeIDXGIDEVICE_GETADAPTER(IDXGIDEVICE_GETADAPTER in_pObject) {
			byte [] Buffer = new byte[in_pObject.EncodeSize];
			MemoryStream Stream = new MemoryStream( Buffer, 0, Buffer.Length );
			BinaryWriter Writer = new BinaryWriter( Stream );
			Writer.Write( (ulong) in_pObject.ParentId );
			Writer.Write( (ulong) in_pObject.ObjectId );
			Writer.Write( in_pObject.Return );
			// Widening pAdapter to ulong keeps the record length in line with the loader's 8-byte
			// read.
			Writer.Write( (ulong) in_pObject.pAdapter );
			return Buffer;
		}
		// ------------------------------------------------------------------
		static public IDXGIDEVICE_GETGPUTHREADPRIORITY LoadIDXGIDEVICE_GETGPUTHREADPRIORITY( byte [] in_Data ) {
			MemoryStream Stream = new MemoryStream( in_Data, 0, in_Data.Length );
			BinaryReader Reader = new BinaryReader( Stream );
			IDXGIDEVICE_GETGPUTHREADPRIORITY Value = new IDXGIDEVICE_GETGPUTHREADPRIORITY();
			ulong ParentId = 0;
			Load( ref ParentId, Reader );
			Value.ParentId = (uint) ParentId;
			ulong ObjectId = 0;
			Load( ref ObjectId, Reader );
			Value.ObjectId = (uint) ObjectId;
			Load( ref Value.Return, Reader );
			// pPriority follows the same 8-byte-then-narrow pattern as the ids and out-pointers.
			ulong pPriority = 0;
			Load( ref pPriority, Reader );
			Value.pPriority = (uint) pPriority;
			return Value;
		}
		// ------------------------------------------------------------------
		static public byte [] EncodeIDXGIDEVICE_GETGPUTHREADPRIORITY(IDXGIDEVICE_GETGPUTHREADPRIORITY in_pObject) {
			byte [] Buffer = new byte[in_pObject.EncodeSize];
			MemoryStream Stream = new MemoryStream( Buffer, 0, Buffer.Length );
			BinaryWriter Writer = new BinaryWriter( Stream );
			Writer.Write( (ulong) in_pObject.ParentId );
			Writer.Write( (ulong) in_pObject.ObjectId );
			Writer.Write( in_pObject.Return );
			Writer.Write( (ulong) in_pObject.pPriority );
			return Buffer;
		}
		// ------------------------------------------------------------------
		static public IDXGIDEVICE_GETPARENT LoadIDXGIDEVICE_GETPARENT( byte [] in_Data ) {
			MemoryStream Stream = new MemoryStream( in_Data, 0, in_Data.Length );
			BinaryReader Reader = new BinaryReader( Stream );
			IDXGIDEVICE_GETPARENT Value = new IDXGIDEVICE_GETPARENT();
			ulong ParentId = 0;
			Load( ref ParentId, Reader );
			Value.ParentId = (uint) ParentId;
			ulong ObjectId = 0;
			Load( ref ObjectId, Reader );
			Value.ObjectId = (uint) ObjectId;
			Load( ref Value.Return, Reader );
			// Same layout as the adapter GetParent record, so the two differ only in the type they
			// produce.
			Value.riid = LoadGUID(Reader);
			ulong ppParent = 0;
			Load( ref ppParent, Reader );
			Value.ppParent = (uint) ppParent;
			return Value;
		}
		// ------------------------------------------------------------------
		static public byte [] EncodeIDXGIDEVICE_GETPARENT(IDXGIDEVICE_GETPARENT in_pObject) {
			byte [] Buffer = new byte[in_pObject.EncodeSize];
			MemoryStream Stream = new MemoryStream( Buffer, 0, Buffer.Length );
			BinaryWriter Writer = new BinaryWriter( Stream );
			Writer.Write( (ulong) in_pObject.ParentId );
			Writer.Write( (ulong) in_pObject.ObjectId );
			Writer.Write( in_pObject.Return );
			EncodeGUID( Writer, in_pObject.riid );
			Writer.Write( (ulong) in_pObject.ppParent );
			return Buffer;
		}
		// ------------------------------------------------------------------
		static public IDXGIDEVICE_GETPRIVATEDATA LoadIDXGIDEVICE_GETPRIVATEDATA( byte [] in_Data ) {
			MemoryStream Stream = new MemoryStream( in_Data, 0, in_Data.Length );
			BinaryReader Reader = new BinaryReader( Stream );
			IDXGIDEVICE_GETPRIVATEDATA Value = new IDXGIDEVICE_GETPRIVATEDATA();
			ulong ParentId = 0;
			Load( ref ParentId, Reader );
			Value.ParentId = (uint) ParentId;
			ulong ObjectId = 0;
			Load( ref ObjectId, Reader );
			Value.ObjectId = (uint) ObjectId;
			Load( ref Value.Return, Reader );
			Value.Name = LoadGUID(Reader);
			// Uses the same two-flag layout as the adapter GetPrivateData record: size payload
			// first if flagged, then the data flag and its payload.
			Value.bpDataSizePtr = (bool) Reader.ReadBoolean();
			if (Value.bpDataSizePtr) {
			Load( ref Value.pDataSize, Reader );
			}
			Value.bpDataPtr = (bool) Reader.ReadBoolean();
			if (Value.bpDataPtr) {
			Load( ref Value.pData, Reader );
			}
			return Value;
		}
		// ------------------------------------------------------------------
		static public byte [] EncodeIDXGIDEVICE_GETPRIVATEDATA(IDXGIDEVICE_GETPRIVATEDATA in_pObject) {
			byte [] Buffer = new byte[in_pObject.EncodeSize];
			MemoryStream Stream = new MemoryStream( Buffer, 0, Buffer.Length );
			BinaryWriter Writer = new BinaryWriter( Stream );
			Writer.Write( (ulong) in_pObject.ParentId );
			Writer.Write( (ulong) in_pObject.ObjectId );
			Writer.Write( in_pObject.Return );
			EncodeGUID( Writer, in_pObject.Name );
			Writer.Write( in_pObject.bpDataSizePtr );
			if (in_pObject.bpDataSizePtr) {
				Writer.Write( in_pObject.pDataSize );
			}
			Writer.Write( in_pObject.bpDataPtr );
			if (in_pObject.bpDataPtr) {
				Writer.Write( in_pObject.pData );
			}
			return Buffer;
		}
		// ------------------------------------------------------------------
		static public IDXGIDEVICE_QUERYINTERFACE LoadIDXGIDEVICE_QUERYINTERFACE( byte [] in_Data ) {
			MemoryStream Stream = new MemoryStream( in_Data, 0, in_Data.Length );
			BinaryReader Reader = new BinaryReader( Stream );
			IDXGIDEVICE_QUERYINTERFACE Value = new IDXGIDEVICE_QUERYINTERFACE();
			ulong ParentId = 0;
			Load( ref ParentId, Reader );
			Value.ParentId = (uint) ParentId;
			ulong ObjectId = 0;
			Load( ref ObjectId, Reader );
			Value.ObjectId = (uint) ObjectId;
			Load( ref Value.Return, Reader );
			// riid precedes ppvObject, which is read as 8 bytes and narrowed.
			Value.riid = LoadGUID(Reader);
			ulong ppvObject = 0;
			Load( ref ppvObject, Reader );
			Value.ppvObject = (uint) ppvObject;
			return Value;
		}
		// ------------------------------------------------------------------
		static public byte [] EncodeIDXGIDEVICE_QUERYINTERFACE(IDXGIDEVICE_QUERYINTERFACE in_pObject) {
			byte [] Buffer = new byte[in_pObject.EncodeSize];
			MemoryStream Stream = new MemoryStream( Buffer, 0, Buffer.Length );
			BinaryWriter Writer = new BinaryWriter( Stream );
			Writer.Write( (ulong) in_pObject.ParentId );
			Writer.Write( (ulong) in_pObject.ObjectId );
			Writer.Write( in_pObject.Return );
			EncodeGUID( Writer, in_pObject.riid );
			Writer.Write( (ulong) in_pObject.ppvObject );
			return Buffer;
		}
		// ------------------------------------------------------------------
		static public IDXGIDEVICE_QUERYRESOURCERESIDENCY LoadIDXGIDEVICE_QUERYRESOURCERESIDENCY( byte [] in_Data ) {
			// Field order here is header, Return, ppResources, an optional residency status, then
			// NumResources, so the status flag sits in the middle of the record.
			MemoryStream Stream = new MemoryStream( in_Data, 0, in_Data.Length );
			BinaryReader Reader = new BinaryReader( Stream );
			IDXGIDEVICE_QUERYRESOURCERESIDENCY Value = new IDXGIDEVICE_QUERYRESOURCERESIDENCY();
			ulong ParentId = 0;
			Load( ref ParentId, Reader );
			Value.ParentId = (uint) ParentId;
			ulong ObjectId = 0;
			Load( ref ObjectId, Reader );
			Value.ObjectId = (uint) ObjectId;
			Load( ref Value.Return, Reader );
			// ppResources is read as 8 bytes and narrowed to 32 bits, like the other pointer-style
			// fields.
			ulong ppResources = 0;
			Load( ref ppResources, Reader );
			Value.ppResources = (uint) ppResources;
			// Only when this flag byte is nonzero does a residency status follow; otherwise
			// pResidencyStatus keeps its initial value.
			Value.bpResidencyStatusPtr = (bool) Reader.ReadBoolean();
			if (Value.bpResidencyStatusPtr) {
			// The status is read as a raw 4-byte unsigned value and cast to DXGI_RESIDENCY; an
			// enum cast does not check the range, so any number loads as is.
			Value.pResidencyStatus = (DXGI_RESIDENCY)Reader.ReadUInt32();
			}
			// NumResources follows the optional status, so it starts 4 bytes later when the flag
			// is true than when it is false.
			Load( ref Value.NumResources, Reader );
			return Value;
		}
	}
}
