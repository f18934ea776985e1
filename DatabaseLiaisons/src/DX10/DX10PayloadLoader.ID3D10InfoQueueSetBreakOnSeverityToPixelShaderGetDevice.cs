/*
 * Converts per-call records (parent and object ids, an optional return value and call arguments)
 * and two input-layout records to and from flat byte arrays. Most record types appear as a pair: a
 * Load method that wraps the input bytes in a MemoryStream and BinaryReader and fills a new struct
 * field by field, and an Encode method that writes the same fields in the same order into a buffer
 * sized by the record's EncodeSize. Identifiers are widened to 64 bits on the wire and cut back to
 * 32 bits on load, so every call record starts with a 16-byte ParentId/ObjectId header. Scalars,
 * GUIDs and arrays go through shared DX10PayloadLoader helpers, so each Load must read exactly the
 * fields, order and widths its Encode writes.
 */
using System;
using System.IO;

namespace Database.Liaisons.DX10
{
	public partial class DX10PayloadLoader
	{
		/// <summary>
		/// Writes the header, then Return, Severity and bEnable, in that order; a reader of these
		/// bytes has to consume them in the same sequence.
		/// </summary>
		public static byte[] EncodeID3D10INFOQUEUE_SETBREAKONSEVERITY(ID3D10INFOQUEUE_SETBREAKONSEVERITY in_pObject) 
		{
			// The buffer length comes only from EncodeSize. A MemoryStream built over a
			// caller-supplied array cannot grow, so writing more bytes than EncodeSize throws
			// NotSupportedException, while writing fewer leaves zero bytes at the end of the
			// returned array.
			byte[] EncodedBuffer = new byte[in_pObject.EncodeSize];
			MemoryStream Stream = new MemoryStream(EncodedBuffer, 0, EncodedBuffer.Length);
			BinaryWriter BW = new BinaryWriter(Stream);
			// Widening to ulong makes the id take 8 bytes instead of its stored width;
			// BinaryWriter is little-endian, so an id of 5 is written as 05 followed by seven zero
			// bytes.
			ulong ParentIdTemp = in_pObject.ParentId;
			BW.Write(ParentIdTemp);
			ulong ObjectIdTemp = in_pObject.ObjectId;
			BW.Write(ObjectIdTemp);
			BW.Write(in_pObject.Return);
			// The cast fixes Severity at 4 bytes whatever its declared type, because BinaryWriter
			// picks the Write overload from the static type of the argument.
			BW.Write((UInt32)(in_pObject.Severity));
			BW.Write(in_pObject.bEnable);
			// The stream wrote straight into EncodedBuffer, so returning the array hands back the
			// written bytes with no copy.
			return EncodedBuffer;
		}
		/// <summary>
		/// Reads ParentId, ObjectId, Return and MessageCountLimit in the order
		/// EncodeID3D10INFOQUEUE_SETMESSAGECOUNTLIMIT writes them; bytes left after the last field
		/// are ignored.
		/// </summary>
		public static ID3D10INFOQUEUE_SETMESSAGECOUNTLIMIT LoadID3D10INFOQUEUE_SETMESSAGECOUNTLIMIT(byte[] in_Data)
		{
			// The stream reads in_Data in place; a null in_Data fails at in_Data.Length before any
			// reading.
			MemoryStream Stream = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader BR = new BinaryReader(Stream);
			ID3D10INFOQUEUE_SETMESSAGECOUNTLIMIT LoadedStruct = new ID3D10INFOQUEUE_SETMESSAGECOUNTLIMIT();
			// Ids are read into a 64-bit temporary because the encoder widened them to 8 bytes;
			// reading fewer bytes would shift every later field.
			ulong ParentIdTemp = 0;
			DX10PayloadLoader.Load(ref ParentIdTemp, BR);
			// The cast keeps only the low 32 bits, so a stored value of 0x1_0000_0007 loads as 7.
			LoadedStruct.ParentId = (UInt32)ParentIdTemp;
			ulong ObjectIdTemp = 0;
			DX10PayloadLoader.Load(ref ObjectIdTemp, BR);
			LoadedStruct.ObjectId = (UInt32)ObjectIdTemp;
			DX10PayloadLoader.Load(ref LoadedStruct.Return, BR);
			DX10PayloadLoader.Load(ref LoadedStruct.MessageCountLimit, BR);
			return LoadedStruct;
		}
		/// <summary>
		/// Mirror of the loader above: header, Return, then MessageCountLimit.
		/// </summary>
		public static byte[] EncodeID3D10INFOQUEUE_SETMESSAGECOUNTLIMIT(ID3D10INFOQUEUE_SETMESSAGECOUNTLIMIT in_pObject) 
		{
			byte[] EncodedBuffer = new byte[in_pObject.EncodeSize];
			MemoryStream Stream = new MemoryStream(EncodedBuffer, 0, EncodedBuffer.Length);
			BinaryWriter BW = new BinaryWriter(Stream);
			ulong ParentIdTemp = in_pObject.ParentId;
			BW.Write(ParentIdTemp);
			ulong ObjectIdTemp = in_pObject.ObjectId;
			BW.Write(ObjectIdTemp);
			BW.Write(in_pObject.Return);
			BW.Write(in_pObject.MessageCountLimit);
			return EncodedBuffer;
		}
		/// <summary>
		/// This record has no Return field, so bMute comes straight after the 16-byte header.
		/// </summary>
		public static ID3D10INFOQUEUE_SETMUTEDEBUGOUTPUT LoadID3D10INFOQUEUE_SETMUTEDEBUGOUTPUT(byte[] in_Data)
		{
			MemoryStream Stream = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader BR = new BinaryReader(Stream);
			ID3D10INFOQUEUE_SETMUTEDEBUGOUTPUT LoadedStruct = new ID3D10INFOQUEUE_SETMUTEDEBUGOUTPUT();
			ulong ParentIdTemp = 0;
			DX10PayloadLoader.Load(ref ParentIdTemp, BR);
			LoadedStruct.ParentId = (UInt32)ParentIdTemp;
			ulong ObjectIdTemp = 0;
			DX10PayloadLoader.Load(ref ObjectIdTemp, BR);
			LoadedStruct.ObjectId = (UInt32)ObjectIdTemp;
			// Read at whatever width the Load overload for bMute's type uses, which must match the
			// Write overload chosen for it in the encoder.
			DX10PayloadLoader.Load(ref LoadedStruct.bMute, BR);
			return LoadedStruct;
		}
		/// <summary>
		/// Writes the header and then bMute only, matching the loader's layout.
		/// </summary>
		public static byte[] EncodeID3D10INFOQUEUE_SETMUTEDEBUGOUTPUT(ID3D10INFOQUEUE_SETMUTEDEBUGOUTPUT in_pObject) 
		{
			byte[] EncodedBuffer = new byte[in_pObject.EncodeSize];
			MemoryStream Stream = new MemoryStream(EncodedBuffer, 0, EncodedBuffer.Length);
			BinaryWriter BW = new BinaryWriter(Stream);
			ulong ParentIdTemp = in_pObject.ParentId;
			BW.Write(ParentIdTemp);
			ulong ObjectIdTemp = in_pObject.ObjectId;
			BW.Write(ObjectIdTemp);
			BW.Write(in_pObject.bMute);
			return EncodedBuffer;
		}
		/// <summary>
		/// Layout is the 16-byte header followed by Return, the same shape as the other ADDREF and
		/// RELEASE records here.
		/// </summary>
		public static ID3D10INPUTLAYOUT_ADDREF LoadID3D10INPUTLAYOUT_ADDREF(byte[] in_Data)
		{
			MemoryStream Stream = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader BR = new BinaryReader(Stream);
			ID3D10INPUTLAYOUT_ADDREF LoadedStruct = new ID3D10INPUTLAYOUT_ADDREF();
			ulong ParentIdTemp = 0;
			DX10PayloadLoader.Load(ref ParentIdTemp, BR);
			LoadedStruct.ParentId = (UInt32)ParentIdTemp;
			ulong ObjectIdTemp = 0;
			DX10PayloadLoader.Load(ref ObjectIdTemp, BR);
			LoadedStruct.ObjectId = (UInt32)ObjectIdTemp;
			DX10PayloadLoader.Load(ref LoadedStruct.Return, BR);
			return LoadedStruct;
		}
		/// <summary>
		/// Writes the header then Return; EncodeSize must cover exactly these bytes or the result
		/// has trailing zeros.
		/// </summary>
		public static byte[] EncodeID3D10INPUTLAYOUT_ADDREF(ID3D10INPUTLAYOUT_ADDREF in_pObject) 
		{
			byte[] EncodedBuffer = new byte[in_pObject.EncodeSize];
			MemoryStream Stream = new MemoryStream(EncodedBuffer, 0, EncodedBuffer.Length);
			BinaryWriter BW = new BinaryWriter(Stream);
			ulong ParentIdTemp = in_pObject.ParentId;
			BW.Write(ParentIdTemp);
			ulong ObjectIdTemp = in_pObject.ObjectId;
			BW.Write(ObjectIdTemp);
			BW.Write(in_pObject.Return);
			return EncodedBuffer;
		}
		/// <summary>
		/// No Return field here: ppDevice follows the header and is treated like an id, stored on
		/// the wire as 8 bytes.
		/// </summary>
		public static ID3D10INPUTLAYOUT_GETDEVICE LoadID3D10INPUTLAYOUT_GETDEVICE(byte[] in_Data)
		{
			MemoryStream Stream = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader BR = new BinaryReader(Stream);
			ID3D10INPUTLAYOUT_GETDEVICE LoadedStruct = new ID3D10INPUTLAYOUT_GETDEVICE();
			ulong ParentIdTemp = 0;
			DX10PayloadLoader.Load(ref ParentIdTemp, BR);
			LoadedStruct.ParentId = (UInt32)ParentIdTemp;
			ulong ObjectIdTemp = 0;
			DX10PayloadLoader.Load(ref ObjectIdTemp, BR);
			LoadedStruct.ObjectId = (UInt32)ObjectIdTemp;
			// Read as 64 bits and truncated to 32, the same treatment as ParentId and ObjectId; a
			// record is therefore 24 bytes of ids in total.
			ulong ppDeviceTemp = 0;
			DX10PayloadLoader.Load(ref ppDeviceTemp, BR);
			LoadedStruct.ppDevice = (UInt32)ppDeviceTemp;
			return LoadedStruct;
		}
		/// <summary>
		/// Writes ParentId, ObjectId and ppDevice, each widened to 8 bytes, giving a 24-byte
		/// payload when EncodeSize is 24.
		/// </summary>
		public static byte[] EncodeID3D10INPUTLAYOUT_GETDEVICE(ID3D10INPUTLAYOUT_GETDEVICE in_pObject) 
		{
			byte[] EncodedBuffer = new byte[in_pObject.EncodeSize];
			MemoryStream Stream = new MemoryStream(EncodedBuffer, 0, EncodedBuffer.Length);
			BinaryWriter BW = new BinaryWriter(Stream);
			ulong ParentIdTemp = in_pObject.ParentId;
			BW.Write(ParentIdTemp);
			ulong ObjectIdTemp = in_pObject.ObjectId;
			BW.Write(ObjectIdTemp);
			// Widening keeps ppDevice at 8 bytes so the loader's 64-bit read lines up.
			ulong ppDeviceTemp = in_pObject.ppDevice;
			BW.Write(ppDeviceTemp);
			return EncodedBuffer;
		}
		/// <summary>
		/// Field order is header, Return, guid, pDataSize, pData; each read starts where the
		/// previous one stopped, so a change in any width moves every field after it.
		/// </summary>
		public static ID3D10INPUTLAYOUT_GETPRIVATEDATA LoadID3D10INPUTLAYOUT_GETPRIVATEDATA(byte[] in_Data)
		{
			MemoryStream Stream = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader BR = new BinaryReader(Stream);
			ID3D10INPUTLAYOUT_GETPRIVATEDATA LoadedStruct = new ID3D10INPUTLAYOUT_GETPRIVATEDATA();
			ulong ParentIdTemp = 0;
			DX10PayloadLoader.Load(ref ParentIdTemp, BR);
			LoadedStruct.ParentId = (UInt32)ParentIdTemp;
			ulong ObjectIdTemp = 0;
			DX10PayloadLoader.Load(ref ObjectIdTemp, BR);
			LoadedStruct.ObjectId = (UInt32)ObjectIdTemp;
			DX10PayloadLoader.Load(ref LoadedStruct.Return, BR);
			// LoadGUID consumes the GUID bytes from the same reader, positioned just after Return;
			// its width is fixed by that helper and must match EncodeGUID.
			LoadedStruct.guid = DX10PayloadLoader.LoadGUID(BR);
			DX10PayloadLoader.Load(ref LoadedStruct.pDataSize, BR);
			// pData is read after its size field with the Load overload for pData's own type;
			// pDataSize is not used here to size the read.
			DX10PayloadLoader.Load(ref LoadedStruct.pData, BR);
			return LoadedStruct;
		}
		/// <summary>
		/// Writes the same five fields as the loader in the same order, with the GUID going through
		/// EncodeGUID.
		/// </summary>
		public static byte[] EncodeID3D10INPUTLAYOUT_GETPRIVATEDATA(ID3D10INPUTLAYOUT_GETPRIVATEDATA in_pObject) 
		{
			byte[] EncodedBuffer = new byte[in_pObject.EncodeSize];
			MemoryStream Stream = new MemoryStream(EncodedBuffer, 0, EncodedBuffer.Length);
			BinaryWriter BW = new BinaryWriter(Stream);
			ulong ParentIdTemp = in_pObject.ParentId;
			BW.Write(ParentIdTemp);
			ulong ObjectIdTemp = in_pObject.ObjectId;
			BW.Write(ObjectIdTemp);
			BW.Write(in_pObject.Return);
			// EncodeGUID writes to BW, so the GUID lands directly after Return in EncodedBuffer.
			DX10PayloadLoader.EncodeGUID(BW, in_pObject.guid);
			BW.Write(in_pObject.pDataSize);
			BW.Write(in_pObject.pData);
			return EncodedBuffer;
		}
		/// <summary>
		/// Layout is header, Return, riid, then ppvObject as an 8-byte id; the same shape as the
		/// MULTITHREAD query record below.
		/// </summary>
		public static ID3D10INPUTLAYOUT_QUERYINTERFACE LoadID3D10INPUTLAYOUT_QUERYINTERFACE(byte[] in_Data)
		{
			MemoryStream Stream = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader BR = new BinaryReader(Stream);
			ID3D10INPUTLAYOUT_QUERYINTERFACE LoadedStruct = new ID3D10INPUTLAYOUT_QUERYINTERFACE();
			ulong ParentIdTemp = 0;
			DX10PayloadLoader.Load(ref ParentIdTemp, BR);
			LoadedStruct.ParentId = (UInt32)ParentIdTemp;
			ulong ObjectIdTemp = 0;
			DX10PayloadLoader.Load(ref ObjectIdTemp, BR);
			LoadedStruct.ObjectId = (UInt32)ObjectIdTemp;
			DX10PayloadLoader.Load(ref LoadedStruct.Return, BR);
			LoadedStruct.riid = DX10PayloadLoader.LoadGUID(BR);
			// ppvObject is handled like an id: 8 bytes on the wire, low 32 bits kept.
			ulong ppvObjectTemp = 0;
			DX10PayloadLoader.Load(ref ppvObjectTemp, BR);
			LoadedStruct.ppvObject = (UInt32)ppvObjectTemp;
			return LoadedStruct;
		}
		/// <summary>
		/// Writes header, Return, the riid GUID and ppvObject widened to 8 bytes.
		/// </summary>
		public static byte[] EncodeID3D10INPUTLAYOUT_QUERYINTERFACE(ID3D10INPUTLAYOUT_QUERYINTERFACE in_pObject) 
		{
			byte[] EncodedBuffer = new byte[in_pObject.EncodeSize];
			MemoryStream Stream = new MemoryStream(EncodedBuffer, 0, EncodedBuffer.Length);
			BinaryWriter BW = new BinaryWriter(Stream);
			ulong ParentIdTemp = in_pObject.ParentId;
			BW.Write(ParentIdTemp);
			ulong ObjectIdTemp = in_pObject.ObjectId;
			BW.Write(ObjectIdTemp);
			BW.Write(in_pObject.Return);
			DX10PayloadLoader.EncodeGUID(BW, in_pObject.riid);
			ulong ppvObjectTemp = in_pObject.ppvObject;
			BW.Write(ppvObjectTemp);
			return EncodedBuffer;
		}
		/// <summary>
		/// Reads the header and Return; identical in layout to the ADDREF loader.
		/// </summary>
		public static ID3D10INPUTLAYOUT_RELEASE LoadID3D10INPUTLAYOUT_RELEASE(byte[] in_Data)
		{
			MemoryStream Stream = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader BR = new BinaryReader(Stream);
			ID3D10INPUTLAYOUT_RELEASE LoadedStruct = new ID3D10INPUTLAYOUT_RELEASE();
			ulong ParentIdTemp = 0;
			DX10PayloadLoader.Load(ref ParentIdTemp, BR);
			LoadedStruct.ParentId = (UInt32)ParentIdTemp;
			ulong ObjectIdTemp = 0;
			DX10PayloadLoader.Load(ref ObjectIdTemp, BR);
			LoadedStruct.ObjectId = (UInt32)ObjectIdTemp;
			DX10PayloadLoader.Load(ref LoadedStruct.Return, BR);
			return LoadedStruct;
		}
		/// <summary>
		/// Writes header then Return, mirroring the loader.
		/// </summary>
		public static byte[] EncodeID3D10INPUTLAYOUT_RELEASE(ID3D10INPUTLAYOUT_RELEASE in_pObject) 
		{
			byte[] EncodedBuffer = new byte[in_pObject.EncodeSize];
			MemoryStream Stream = new MemoryStream(EncodedBuffer, 0, EncodedBuffer.Length);
			BinaryWriter BW = new BinaryWriter(Stream);
			ulong ParentIdTemp = in_pObject.ParentId;
			BW.Write(ParentIdTemp);
			ulong ObjectIdTemp = in_pObject.ObjectId;
			BW.Write(ObjectIdTemp);
			BW.Write(in_pObject.Return);
			return EncodedBuffer;
		}
		/// <summary>
		/// Same order as the GETPRIVATEDATA record, but the size field is DataSize rather than
		/// pDataSize.
		/// </summary>
		public static ID3D10INPUTLAYOUT_SETPRIVATEDATA LoadID3D10INPUTLAYOUT_SETPRIVATEDATA(byte[] in_Data)
		{
			MemoryStream Stream = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader BR = new BinaryReader(Stream);
			ID3D10INPUTLAYOUT_SETPRIVATEDATA LoadedStruct = new ID3D10INPUTLAYOUT_SETPRIVATEDATA();
			ulong ParentIdTemp = 0;
			DX10PayloadLoader.Load(ref ParentIdTemp, BR);
			LoadedStruct.ParentId = (UInt32)ParentIdTemp;
			ulong ObjectIdTemp = 0;
			DX10PayloadLoader.Load(ref ObjectIdTemp, BR);
			LoadedStruct.ObjectId = (UInt32)ObjectIdTemp;
			DX10PayloadLoader.Load(ref LoadedStruct.Return, BR);
			LoadedStruct.guid = DX10PayloadLoader.LoadGUID(BR);
			DX10PayloadLoader.Load(ref LoadedStruct.DataSize, BR);
			DX10PayloadLoader.Load(ref LoadedStruct.pData, BR);
			return LoadedStruct;
		}
		/// <summary>
		/// Writes header, Return, guid, DataSize and pData in the loader's order.
		/// </summary>
		public static byte[] EncodeID3D10INPUTLAYOUT_SETPRIVATEDATA(ID3D10INPUTLAYOUT_SETPRIVATEDATA in_pObject) 
		{
			byte[] EncodedBuffer = new byte[in_pObject.EncodeSize];
			MemoryStream Stream = new MemoryStream(EncodedBuffer, 0, EncodedBuffer.Length);
			BinaryWriter BW = new BinaryWriter(Stream);
			ulong ParentIdTemp = in_pObject.ParentId;
			BW.Write(ParentIdTemp);
			ulong ObjectIdTemp = in_pObject.ObjectId;
			BW.Write(ObjectIdTemp);
			BW.Write(in_pObject.Return);
			DX10PayloadLoader.EncodeGUID(BW, in_pObject.guid);
			BW.Write(in_pObject.DataSize);
			BW.Write(in_pObject.pData);
			return EncodedBuffer;
		}
		/// <summary>
		/// Unlike the two private-data records above, no size field sits between guid and pData.
		/// </summary>
		public static ID3D10INPUTLAYOUT_SETPRIVATEDATAINTERFACE LoadID3D10INPUTLAYOUT_SETPRIVATEDATAINTERFACE(byte[] in_Data)
		{
			MemoryStream Stream = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader BR = new BinaryReader(Stream);
			ID3D10INPUTLAYOUT_SETPRIVATEDATAINTERFACE LoadedStruct = new ID3D10INPUTLAYOUT_SETPRIVATEDATAINTERFACE();
			ulong ParentIdTemp = 0;
			DX10PayloadLoader.Load(ref ParentIdTemp, BR);
			LoadedStruct.ParentId = (UInt32)ParentIdTemp;
			ulong ObjectIdTemp = 0;
			DX10PayloadLoader.Load(ref ObjectIdTemp, BR);
			LoadedStruct.ObjectId = (UInt32)ObjectIdTemp;
			DX10PayloadLoader.Load(ref LoadedStruct.Return, BR);
			LoadedStruct.guid = DX10PayloadLoader.LoadGUID(BR);
			DX10PayloadLoader.Load(ref LoadedStruct.pData, BR);
			return LoadedStruct;
		}
		/// <summary>
		/// Writes header, Return, guid and pData; nothing else is written.
		/// </summary>
		public static byte[] EncodeID3D10INPUTLAYOUT_SETPRIVATEDATAINTERFACE(ID3D10INPUTLAYOUT_SETPRIVATEDATAINTERFACE in_pObject) 
		{
			byte[] EncodedBuffer = new byte[in_pObject.EncodeSize];
			MemoryStream Stream = new MemoryStream(EncodedBuffer, 0, EncodedBuffer.Length);
			BinaryWriter BW = new BinaryWriter(Stream);
			ulong ParentIdTemp = in_pObject.ParentId;
			BW.Write(ParentIdTemp);
			ulong ObjectIdTemp = in_pObject.ObjectId;
			BW.Write(ObjectIdTemp);
			BW.Write(in_pObject.Return);
			DX10PayloadLoader.EncodeGUID(BW, in_pObject.guid);
			BW.Write(in_pObject.pData);
			return EncodedBuffer;
		}
		/// <summary>
		/// Decodes two count-prefixed arrays: NumElem followed by that many elements, then
		/// InputSignatureSize followed by that many signature bytes. There is no id header in this
		/// record.
		/// </summary>
		public static ID3D10InputLayoutData LoadID3D10InputLayoutData(byte[] in_Data)
		{
			// Reused as the element count for each array in turn, first the elements, then the
			// signature.
			UInt32 LoadSizeTemp = 0;
			MemoryStream Stream = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader BR = new BinaryReader(Stream);
			ID3D10InputLayoutData LoadedStruct = new ID3D10InputLayoutData();
			// The count must be read before the array is allocated: with NumElem 3 an array of 3
			// descriptors is created and LoadArray fills all 3; with NumElem 0 the array is empty
			// and nothing further is read for it.
			DX10PayloadLoader.Load(ref LoadedStruct.NumElem, BR);
			LoadSizeTemp = LoadedStruct.NumElem;
			LoadedStruct.Elements = new DX10PayloadLoader.D3D10_INPUT_ELEMENT_DESC[LoadSizeTemp];
			DX10PayloadLoader.LoadArray(ref LoadedStruct.Elements, LoadSizeTemp, BR);
			// The signature size starts right after the last element, so its offset depends on the
			// encoded width of every element before it.
			DX10PayloadLoader.Load(ref LoadedStruct.InputSignatureSize, BR);
			LoadSizeTemp = LoadedStruct.InputSignatureSize;
			// Allocated from the stored size, so a size of 128 yields a 128-byte array filled by
			// the next read.
			LoadedStruct.InputSignature = new byte[LoadSizeTemp];
			DX10PayloadLoader.LoadArray(ref LoadedStruct.InputSignature, LoadSizeTemp, BR);
			return LoadedStruct;
		}
		/// <summary>
		/// Writes NumElem, the elements, InputSignatureSize and the signature bytes in the loader's
		/// order.
		/// </summary>
		public static byte[] EncodeID3D10InputLayoutData(ID3D10InputLayoutData in_pObject) 
		{
			byte[] EncodedBuffer = new byte[in_pObject.EncodeSize];
			// Carries each array count to EncodeArray, replaced once the first array is written.
			UInt32 EncodeSizeTemp = 0;
			MemoryStream Stream = new MemoryStream(EncodedBuffer, 0, EncodedBuffer.Length);
			BinaryWriter BW = new BinaryWriter(Stream);
			BW.Write(in_pObject.NumElem);
			// The count passed to EncodeArray is NumElem, not the array's Length, so NumElem must
			// agree with Elements for the loader to read the same elements back.
			EncodeSizeTemp = in_pObject.NumElem;
			DX10PayloadLoader.EncodeArray(BW, in_pObject.Elements, EncodeSizeTemp);
			BW.Write(in_pObject.InputSignatureSize);
			// Likewise InputSignatureSize, not InputSignature.Length, sets how many signature
			// bytes are written.
			EncodeSizeTemp = in_pObject.InputSignatureSize;
			DX10PayloadLoader.EncodeArray(BW, in_pObject.InputSignature, EncodeSizeTemp);
			return EncodedBuffer;
		}
		/// <summary>
		/// Has no ObjectId: Pointer comes first at its own width, then ParentID and DataID as
		/// 8-byte ids.
		/// </summary>
		public static ID3D10InputLayoutRsc LoadID3D10InputLayoutRsc(byte[] in_Data)
		{
			MemoryStream Stream = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader BR = new BinaryReader(Stream);
			ID3D10InputLayoutRsc LoadedStruct = new ID3D10InputLayoutRsc();
			// Pointer is read with the overload for its field type and is not widened or truncated
			// like the ids after it.
			DX10PayloadLoader.Load(ref LoadedStruct.Pointer, BR);
			ulong ParentIDTemp = 0;
			DX10PayloadLoader.Load(ref ParentIDTemp, BR);
			// Low 32 bits of the 64-bit value are kept, as with the other ids.
			LoadedStruct.ParentID = (UInt32)ParentIDTemp;
			ulong DataIDTemp = 0;
			DX10PayloadLoader.Load(ref DataIDTemp, BR);
			LoadedStruct.DataID = (UInt32)DataIDTemp;
			return LoadedStruct;
		}
		/// <summary>
		/// Writes Pointer, then ParentID and DataID widened to 8 bytes each.
		/// </summary>
		public static byte[] EncodeID3D10InputLayoutRsc(ID3D10InputLayoutRsc in_pObject) 
		{
			byte[] EncodedBuffer = new byte[in_pObject.EncodeSize];
			MemoryStream Stream = new MemoryStream(EncodedBuffer, 0, EncodedBuffer.Length);
			BinaryWriter BW = new BinaryWriter(Stream);
			// Written without a temporary, so its width is whatever its declared type gives.
			BW.Write(in_pObject.Pointer);
			ulong ParentIDTemp = in_pObject.ParentID;
			BW.Write(ParentIDTemp);
			ulong DataIDTemp = in_pObject.DataID;
			BW.Write(DataIDTemp);
			return EncodedBuffer;
		}
		/// <summary>
		/// Header followed by Return, the same layout as the input-layout ADDREF record.
		/// </summary>
		public static ID3D10MULTITHREAD_ADDREF LoadID3D10MULTITHREAD_ADDREF(byte[] in_Data)
		{
			MemoryStream Stream = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader BR = new BinaryReader(Stream);
			ID3D10MULTITHREAD_ADDREF LoadedStruct = new ID3D10MULTITHREAD_ADDREF();
			ulong ParentIdTemp = 0;
			DX10PayloadLoader.Load(ref ParentIdTemp, BR);
			LoadedStruct.ParentId = (UInt32)ParentIdTemp;
			ulong ObjectIdTemp = 0;
			DX10PayloadLoader.Load(ref ObjectIdTemp, BR);
			LoadedStruct.ObjectId = (UInt32)ObjectIdTemp;
			DX10PayloadLoader.Load(ref LoadedStruct.Return, BR);
			return LoadedStruct;
		}
		/// <summary>
		/// Writes header then Return.
		/// </summary>
		public static byte[] EncodeID3D10MULTITHREAD_ADDREF(ID3D10MULTITHREAD_ADDREF in_pObject) 
		{
			byte[] EncodedBuffer = new byte[in_pObject.EncodeSize];
			MemoryStream Stream = new MemoryStream(EncodedBuffer, 0, EncodedBuffer.Length);
			BinaryWriter BW = new BinaryWriter(Stream);
			ulong ParentIdTemp = in_pObject.ParentId;
			BW.Write(ParentIdTemp);
			ulong ObjectIdTemp = in_pObject.ObjectId;
			BW.Write(ObjectIdTemp);
			BW.Write(in_pObject.Return);
			return EncodedBuffer;
		}
		/// <summary>
		/// Only the 16-byte id header; there is no Return or argument, so any bytes after offset 16
		/// are ignored.
		/// </summary>
		public static ID3D10MULTITHREAD_ENTER LoadID3D10MULTITHREAD_ENTER(byte[] in_Data)
		{
			MemoryStream Stream = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader BR = new BinaryReader(Stream);
			ID3D10MULTITHREAD_ENTER LoadedStruct = new ID3D10MULTITHREAD_ENTER();
			ulong ParentIdTemp = 0;
			DX10PayloadLoader.Load(ref ParentIdTemp, BR);
			LoadedStruct.ParentId = (UInt32)ParentIdTemp;
			ulong ObjectIdTemp = 0;
			DX10PayloadLoader.Load(ref ObjectIdTemp, BR);
			LoadedStruct.ObjectId = (UInt32)ObjectIdTemp;
			return LoadedStruct;
		}
		/// <summary>
		/// Writes just the two ids, so an EncodeSize of 16 fills the buffer exactly.
		/// </summary>
		public static byte[] EncodeID3D10MULTITHREAD_ENTER(ID3D10MULTITHREAD_ENTER in_pObject) 
		{
			byte[] EncodedBuffer = new byte[in_pObject.EncodeSize];
			MemoryStream Stream = new MemoryStream(EncodedBuffer, 0, EncodedBuffer.Length);
			BinaryWriter BW = new BinaryWriter(Stream);
			ulong ParentIdTemp = in_pObject.ParentId;
			BW.Write(ParentIdTemp);
			ulong ObjectIdTemp = in_pObject.ObjectId;
			BW.Write(ObjectIdTemp);
			return EncodedBuffer;
		}
		/// <summary>
		/// Header followed by Return; no argument fields.
		/// </summary>
		public static ID3D10MULTITHREAD_GETMULTITHREADPROTECTED LoadID3D10MULTITHREAD_GETMULTITHREADPROTECTED(byte[] in_Data)
		{
			MemoryStream Stream = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader BR = new BinaryReader(Stream);
			ID3D10MULTITHREAD_GETMULTITHREADPROTECTED LoadedStruct = new ID3D10MULTITHREAD_GETMULTITHREADPROTECTED();
			ulong ParentIdTemp = 0;
			DX10PayloadLoader.Load(ref ParentIdTemp, BR);
			LoadedStruct.ParentId = (UInt32)ParentIdTemp;
			ulong ObjectIdTemp = 0;
			DX10PayloadLoader.Load(ref ObjectIdTemp, BR);
			LoadedStruct.ObjectId = (UInt32)ObjectIdTemp;
			DX10PayloadLoader.Load(ref LoadedStruct.Return, BR);
			return LoadedStruct;
		}
		/// <summary>
		/// Writes header then Return.
		/// </summary>
		public static byte[] EncodeID3D10MULTITHREAD_GETMULTITHREADPROTECTED(ID3D10MULTITHREAD_GETMULTITHREADPROTECTED in_pObject) 
		{
			byte[] EncodedBuffer = new byte[in_pObject.EncodeSize];
			MemoryStream Stream = new MemoryStream(EncodedBuffer, 0, EncodedBuffer.Length);
			BinaryWriter BW = new BinaryWriter(Stream);
			ulong ParentIdTemp = in_pObject.ParentId;
			BW.Write(ParentIdTemp);
			ulong ObjectIdTemp = in_pObject.ObjectId;
			BW.Write(ObjectIdTemp);
			BW.Write(in_pObject.Return);
			return EncodedBuffer;
		}
		/// <summary>
		/// Same 16-byte id-only layout as the ENTER record.
		/// </summary>
		public static ID3D10MULTITHREAD_LEAVE LoadID3D10MULTITHREAD_LEAVE(byte[] in_Data)
		{
			MemoryStream Stream = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader BR = new BinaryReader(Stream);
			ID3D10MULTITHREAD_LEAVE LoadedStruct = new ID3D10MULTITHREAD_LEAVE();
			ulong ParentIdTemp = 0;
			DX10PayloadLoader.Load(ref ParentIdTemp, BR);
			LoadedStruct.ParentId = (UInt32)ParentIdTemp;
			ulong ObjectIdTemp = 0;
			DX10PayloadLoader.Load(ref ObjectIdTemp, BR);
			LoadedStruct.ObjectId = (UInt32)ObjectIdTemp;
			return LoadedStruct;
		}
		/// <summary>
		/// Writes the two ids and nothing else.
		/// </summary>
		public static byte[] EncodeID3D10MULTITHREAD_LEAVE(ID3D10MULTITHREAD_LEAVE in_pObject) 
		{
			byte[] EncodedBuffer = new byte[in_pObject.EncodeSize];
			MemoryStream Stream = new MemoryStream(EncodedBuffer, 0, EncodedBuffer.Length);
			BinaryWriter BW = new BinaryWriter(Stream);
			ulong ParentIdTemp = in_pObject.ParentId;
			BW.Write(ParentIdTemp);
			ulong ObjectIdTemp = in_pObject.ObjectId;
			BW.Write(ObjectIdTemp);
			return EncodedBuffer;
		}
		/// <summary>
		/// Header, Return, riid, then ppvObject as an 8-byte id.
		/// </summary>
		public static ID3D10MULTITHREAD_QUERYINTERFACE LoadID3D10MULTITHREAD_QUERYINTERFACE(byte[] in_Data)
		{
			MemoryStream Stream = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader BR = new BinaryReader(Stream);
			ID3D10MULTITHREAD_QUERYINTERFACE LoadedStruct = new ID3D10MULTITHREAD_QUERYINTERFACE();
			ulong ParentIdTemp = 0;
			DX10PayloadLoader.Load(ref ParentIdTemp, BR);
			LoadedStruct.ParentId = (UInt32)ParentIdTemp;
			ulong ObjectIdTemp = 0;
			DX10PayloadLoader.Load(ref ObjectIdTemp, BR);
			LoadedStruct.ObjectId = (UInt32)ObjectIdTemp;
			DX10PayloadLoader.Load(ref LoadedStruct.Return, BR);
			LoadedStruct.riid = DX10PayloadLoader.LoadGUID(BR);
			ulong ppvObjectTemp = 0;
			DX10PayloadLoader.Load(ref ppvObjectTemp, BR);
			LoadedStruct.ppvObject = (UInt32)ppvObjectTemp;
			return LoadedStruct;
		}
		/// <summary>
		/// Writes the four fields in the loader's order, with riid going through EncodeGUID.
		/// </summary>
		public static byte[] EncodeID3D10MULTITHREAD_QUERYINTERFACE(ID3D10MULTITHREAD_QUERYINTERFACE in_pObject) 
		{
			byte[] EncodedBuffer = new byte[in_pObject.EncodeSize];
			MemoryStream Stream = new MemoryStream(EncodedBuffer, 0, EncodedBuffer.Length);
			BinaryWriter BW = new BinaryWriter(Stream);
			ulong ParentIdTemp = in_pObject.ParentId;
			BW.Write(ParentIdTemp);
			ulong ObjectIdTemp = in_pObject.ObjectId;
			BW.Write(ObjectIdTemp);
			BW.Write(in_pObject.Return);
			DX10PayloadLoader.EncodeGUID(BW, in_pObject.riid);
			ulong ppvObjectTemp = in_pObject.ppvObject;
			BW.Write(ppvObjectTemp);
			return EncodedBuffer;
		}
		/// <summary>
		/// Header followed by Return.
		/// </summary>
		public static ID3D10MULTITHREAD_RELEASE LoadID3D10MULTITHREAD_RELEASE(byte[] in_Data)
		{
			MemoryStream Stream = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader BR = new BinaryReader(Stream);
			ID3D10MULTITHREAD_RELEASE LoadedStruct = new ID3D10MULTITHREAD_RELEASE();
			ulong ParentIdTemp = 0;
			DX10PayloadLoader.Load(ref ParentIdTemp, BR);
			LoadedStruct.ParentId = (UInt32)ParentIdTemp;
			ulong ObjectIdTemp = 0;
			DX10PayloadLoader.Load(ref ObjectIdTemp, BR);
			LoadedStruct.ObjectId = (UInt32)ObjectIdTemp;
			DX10PayloadLoader.Load(ref LoadedStruct.Return, BR);
			return LoadedStruct;
		}
		/// <summary>
		/// Writes header then Return.
		/// </summary>
		public static byte[] EncodeID3D10MULTITHREAD_RELEASE(ID3D10MULTITHREAD_RELEASE in_pObject) 
		{
			byte[] EncodedBuffer = new byte[in_pObject.EncodeSize];
			MemoryStream Stream = new MemoryStream(EncodedBuffer, 0, EncodedBuffer.Length);
			BinaryWriter BW = new BinaryWriter(Stream);
			ulong ParentIdTemp = in_pObject.ParentId;
			BW.Write(ParentIdTemp);
			ulong ObjectIdTemp = in_pObject.ObjectId;
			BW.Write(ObjectIdTemp);
			BW.Write(in_pObject.Return);
			return EncodedBuffer;
		}
		/// <summary>
		/// Return comes before bMTProtect; swapping them would mis-read both because each read
		/// starts where the previous one ended.
		/// </summary>
		public static ID3D10MULTITHREAD_SETMULTITHREADPROTECTED LoadID3D10MULTITHREAD_SETMULTITHREADPROTECTED(byte[] in_Data)
		{
			MemoryStream Stream = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader BR = new BinaryReader(Stream);
			ID3D10MULTITHREAD_SETMULTITHREADPROTECTED LoadedStruct = new ID3D10MULTITHREAD_SETMULTITHREADPROTECTED();
			ulong ParentIdTemp = 0;
			DX10PayloadLoader.Load(ref ParentIdTemp, BR);
			LoadedStruct.ParentId = (UInt32)ParentIdTemp;
			ulong ObjectIdTemp = 0;
			DX10PayloadLoader.Load(ref ObjectIdTemp, BR);
			LoadedStruct.ObjectId = (UInt32)ObjectIdTemp;
			DX10PayloadLoader.Load(ref LoadedStruct.Return, BR);
			DX10PayloadLoader.Load(ref LoadedStruct.bMTProtect, BR);
			return LoadedStruct;
		}
		/// <summary>
		/// Writes header, Return and bMTProtect in the loader's order.
		/// </summary>
		public static byte[] EncodeID3D10MULTITHREAD_SETMULTITHREADPROTECTED(ID3D10MULTITHREAD_SETMULTITHREADPROTECTED in_pObject) 
		{
			byte[] EncodedBuffer = new byte[in_pObject.EncodeSize];
			MemoryStream Stream = new MemoryStream(EncodedBuffer, 0, EncodedBuffer.Length);
			BinaryWriter BW = new BinaryWriter(Stream);
			ulong ParentIdTemp = in_pObject.ParentId;
			BW.Write(ParentIdTemp);
			ulong ObjectIdTemp = in_pObject.ObjectId;
			BW.Write(ObjectIdTemp);
			BW.Write(in_pObject.Return);
			BW.Write(in_pObject.bMTProtect);
			return EncodedBuffer;
		}
		/// <summary>
		/// Header followed by Return.
		/// </summary>
		public static ID3D10PIXELSHADER_ADDREF LoadID3D10PIXELSHADER_ADDREF(byte[] in_Data)
		{
			MemoryStream Stream = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader BR = new BinaryReader(Stream);
			ID3D10PIXELSHADER_ADDREF LoadedStruct = new ID3D10PIXELSHADER_ADDREF();
			ulong ParentIdTemp = 0;
			DX10PayloadLoader.Load(ref ParentIdTemp, BR);
			LoadedStruct.ParentId = (UInt32)ParentIdTemp;
			ulong ObjectIdTemp = 0;
			DX10PayloadLoader.Load(ref ObjectIdTemp, BR);
			LoadedStruct.ObjectId = (UInt32)ObjectIdTemp;
			DX10PayloadLoader.Load(ref LoadedStruct.Return, BR);
			return LoadedStruct;
		}
		/// <summary>
		/// Writes header then Return.
		/// </summary>
		public static byte[] EncodeID3D10PIXELSHADER_ADDREF(ID3D10PIXELSHADER_ADDREF in_pObject) 
		{
			byte[] EncodedBuffer = new byte[in_pObject.EncodeSize];
			MemoryStream Stream = new MemoryStream(EncodedBuffer, 0, EncodedBuffer.Length);
			BinaryWriter BW = new BinaryWriter(Stream);
			ulong ParentIdTemp = in_pObject.ParentId;
			BW.Write(ParentIdTemp);
			ulong ObjectIdTemp = in_pObject.ObjectId;
			BW.Write(ObjectIdTemp);
			BW.Write(in_pObject.Return);
			return EncodedBuffer;
		}
		/// <summary>
		/// Like the input-layout GETDEVICE record: no Return, with ppDevice stored as an 8-byte id
		/// after the header.
		/// </summary>
		public static ID3D10PIXELSHADER_GETDEVICE LoadID3D10PIXELSHADER_GETDEVICE(byte[] in_Data)
		{
			MemoryStream Stream = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader BR = new BinaryReader(Stream);
			ID3D10PIXELSHADER_GETDEVICE LoadedStruct = new ID3D10PIXELSHADER_GETDEVICE();
			ulong ParentIdTemp = 0;
			DX10PayloadLoader.Load(ref ParentIdTemp, BR);
			LoadedStruct.ParentId = (UInt32)ParentIdTemp;
			ulong ObjectIdTemp = 0;
			DX10PayloadLoader.Load(ref ObjectIdTemp, BR);
			LoadedStruct.ObjectId = (UInt32)ObjectIdTemp;
			ulong ppDeviceTemp = 0;
			DX10PayloadLoader.Load(ref ppDeviceTemp, BR);
			LoadedStruct.ppDevice = (UInt32)ppDeviceTemp;
			return LoadedStruct;
		}
		/// <summary>
		/// Writes ParentId, ObjectId and ppDevice, each widened to 8 bytes.
		/// </summary>
		public static byte[] EncodeID3D10PIXELSHADER_GETDEVICE(ID3D10PIXELSHADER_GETDEVICE in_pObject) 
		{
			byte[] EncodedBuffer = new byte[in_pObject.EncodeSize];
			MemoryStream Stream = new MemoryStream(EncodedBuffer, 0, EncodedBuffer.Length);
			BinaryWriter BW = new BinaryWriter(Stream);
			ulong ParentIdTemp = in_pObject.ParentId;
			BW.Write(ParentIdTemp);
			ulong ObjectIdTemp = in_pObject.ObjectId;
			BW.Write(ObjectIdTemp);
			ulong ppDeviceTemp = in_pObject.ppDevice;
			BW.Write(ppDeviceTemp);
			return EncodedBuffer;
		}
	}
}
