/*
 * Converts DX10 effect-variable call records between byte payloads and their record objects, with
 * one Load and one Encode method per record type. Every payload starts with a 64-bit parent id, a
 * 64-bit object id and the Return value, followed by any call arguments. Each Encode writes fields
 * in exactly the order its matching Load reads them, so a change to one side must be made on the
 * other too. Optional arrays are preceded by a boolean presence flag, and their length is not
 * stored but derived from fields read just before them. CheckArrayFitsStream compares each derived
 * array length with the bytes left in the payload before anything is allocated.
 */
using System;
using System.Text;
using System.Runtime.CompilerServices;
using System.IO;

namespace Database.Liaisons.DX10
{
	public partial class DX10PayloadLoader
	{
		/// <summary>
		/// Reads a member-by-semantic record: the two ids, then Return, then Semantic through the
		/// string overload of Load with false as its third argument. Reading stops after Semantic,
		/// so any bytes left over in in_Data are ignored.
		/// </summary>
		public static DX10PayloadLoader.ID3D10EFFECTSCALARVARIABLE_GETMEMBERBYSEMANTIC LoadID3D10EFFECTSCALARVARIABLE_GETMEMBERBYSEMANTIC(byte[] in_Data)
		{
			MemoryStream l_Stream = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader l_Reader = new BinaryReader(l_Stream);
			DX10PayloadLoader.ID3D10EFFECTSCALARVARIABLE_GETMEMBERBYSEMANTIC l_Object = new DX10PayloadLoader.ID3D10EFFECTSCALARVARIABLE_GETMEMBERBYSEMANTIC();
			ulong lParentId = (ulong)0;
			DX10PayloadLoader.Load(ref lParentId, l_Reader);
			// Ids travel as 64-bit values but the record keeps them as uint; the unchecked cast
			// keeps only the low 32 bits, so a wire value of 0x100000005 loads as 5.
			l_Object.ParentId = (uint)lParentId;
			ulong lObjectId = (ulong)0;
			DX10PayloadLoader.Load(ref lObjectId, l_Reader);
			l_Object.ObjectId = (uint)lObjectId;
			// Return is passed by ref into the Load overload for its declared type, so the bytes
			// consumed here must match what BinaryWriter.Write emits for that same type in the
			// encoder below.
			DX10PayloadLoader.Load(ref l_Object.Return, l_Reader);
			DX10PayloadLoader.Load(ref l_Object.Semantic, l_Reader, false);
			return l_Object;
		}

		/// <summary>
		/// Writes the record into a buffer sized up front from EncodeSize. The MemoryStream over
		/// that fixed array cannot grow, so if EncodeSize is smaller than the bytes written the
		/// writer throws NotSupportedException, and if it is larger the unused tail stays zero.
		/// </summary>
		public static byte[] EncodeID3D10EFFECTSCALARVARIABLE_GETMEMBERBYSEMANTIC(DX10PayloadLoader.ID3D10EFFECTSCALARVARIABLE_GETMEMBERBYSEMANTIC in_pObject)
		{
			byte[] l_Data = new byte[(long)in_pObject.EncodeSize];
			MemoryStream l_Stream = new MemoryStream(l_Data, 0, l_Data.Length);
			BinaryWriter l_Writer = new BinaryWriter(l_Stream);
			// Ids are widened back to ulong so the payload keeps the 8-byte slots the loader
			// reads.
			ulong lParentId = in_pObject.ParentId;
			l_Writer.Write(lParentId);
			ulong lObjectId = in_pObject.ObjectId;
			l_Writer.Write(lObjectId);
			l_Writer.Write(in_pObject.Return);
			// The string goes out as a 4-byte length that counts the terminating zero, then the
			// ASCII bytes plus that zero; "POSITION" becomes 9 followed by nine bytes. ASCII
			// encoding writes '?' for characters outside 0–127, keeping one byte per char, and a
			// null Semantic makes GetByteCount throw ArgumentNullException.
			l_Writer.Write(Encoding.ASCII.GetByteCount(in_pObject.Semantic) + 1);
			l_Writer.Write(Encoding.ASCII.GetBytes(in_pObject.Semantic + "\0"));
			return l_Data;
		}

		/// <summary>
		/// Reads a record that carries only the header: the two ids and Return, with no call
		/// arguments after them.
		/// </summary>
		public static DX10PayloadLoader.ID3D10EFFECTSCALARVARIABLE_GETPARENTCONSTANTBUFFER LoadID3D10EFFECTSCALARVARIABLE_GETPARENTCONSTANTBUFFER(byte[] in_Data)
		{
			MemoryStream l_Stream = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader l_Reader = new BinaryReader(l_Stream);
			DX10PayloadLoader.ID3D10EFFECTSCALARVARIABLE_GETPARENTCONSTANTBUFFER l_Object = new DX10PayloadLoader.ID3D10EFFECTSCALARVARIABLE_GETPARENTCONSTANTBUFFER();
			ulong lParentId = (ulong)0;
			DX10PayloadLoader.Load(ref lParentId, l_Reader);
			l_Object.ParentId = (uint)lParentId;
			ulong lObjectId = (ulong)0;
			DX10PayloadLoader.Load(ref lObjectId, l_Reader);
			l_Object.ObjectId = (uint)lObjectId;
			DX10PayloadLoader.Load(ref l_Object.Return, l_Reader);
			return l_Object;
		}

		/// <summary>
		/// Mirror of the loader above: two 8-byte ids, then Return, and nothing after.
		/// </summary>
		public static byte[] EncodeID3D10EFFECTSCALARVARIABLE_GETPARENTCONSTANTBUFFER(DX10PayloadLoader.ID3D10EFFECTSCALARVARIABLE_GETPARENTCONSTANTBUFFER in_pObject)
		{
			byte[] l_Data = new byte[(long)in_pObject.EncodeSize];
			MemoryStream l_Stream = new MemoryStream(l_Data, 0, l_Data.Length);
			BinaryWriter l_Writer = new BinaryWriter(l_Stream);
			ulong lParentId = in_pObject.ParentId;
			l_Writer.Write(lParentId);
			ulong lObjectId = in_pObject.ObjectId;
			l_Writer.Write(lObjectId);
			l_Writer.Write(in_pObject.Return);
			return l_Data;
		}

		/// <summary>
		/// Reads a raw-value record whose optional byte buffer follows a presence flag; the buffer
		/// length is computed from ByteOffset and ByteCount, which are read just before the flag.
		/// </summary>
		public static DX10PayloadLoader.ID3D10EFFECTSCALARVARIABLE_GETRAWVALUE LoadID3D10EFFECTSCALARVARIABLE_GETRAWVALUE(byte[] in_Data)
		{
			uint lCount = (uint)0;
			MemoryStream l_Stream = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader l_Reader = new BinaryReader(l_Stream);
			DX10PayloadLoader.ID3D10EFFECTSCALARVARIABLE_GETRAWVALUE l_Object = new DX10PayloadLoader.ID3D10EFFECTSCALARVARIABLE_GETRAWVALUE();
			ulong lParentId = (ulong)0;
			DX10PayloadLoader.Load(ref lParentId, l_Reader);
			l_Object.ParentId = (uint)lParentId;
			ulong lObjectId = (ulong)0;
			DX10PayloadLoader.Load(ref lObjectId, l_Reader);
			l_Object.ObjectId = (uint)lObjectId;
			DX10PayloadLoader.Load(ref l_Object.Return, l_Reader);
			DX10PayloadLoader.Load(ref l_Object.ByteCount, l_Reader);
			DX10PayloadLoader.Load(ref l_Object.ByteOffset, l_Reader);
			// ReadBoolean consumes one byte and treats any nonzero byte as true; when it is false
			// pData is not assigned here and no array bytes are read.
			l_Object.bpDataPtr = l_Reader.ReadBoolean();
			if (l_Object.bpDataPtr)
			{
				// The buffer spans offset plus count bytes, not count alone: ByteOffset 8 and
				// ByteCount 4 give a 12-byte array. Dividing by 1 leaves the sum unchanged.
				lCount = (l_Object.ByteOffset + l_Object.ByteCount) / 1;
				// Rejects a length larger than the bytes still unread, so an oversized value fails
				// with EndOfStreamException before the array is allocated rather than after.
				CheckArrayFitsStream(l_Stream, (ulong)lCount);
				l_Object.pData = new byte[(long)lCount];
				// The array is the last field of this record, so reading it finishes the payload.
				DX10PayloadLoader.LoadArray(ref l_Object.pData, lCount, l_Reader);
			}
			return l_Object;
		}

		/// <summary>
		/// Writes fields in the loader's order and recomputes the array length the same way, since
		/// the loader reads back exactly ByteOffset + ByteCount bytes whenever the flag is set.
		/// </summary>
		public static byte[] EncodeID3D10EFFECTSCALARVARIABLE_GETRAWVALUE(DX10PayloadLoader.ID3D10EFFECTSCALARVARIABLE_GETRAWVALUE in_pObject)
		{
			byte[] l_Data = new byte[(long)in_pObject.EncodeSize];
			uint lCount = (uint)0;
			MemoryStream l_Stream = new MemoryStream(l_Data, 0, l_Data.Length);
			BinaryWriter l_Writer = new BinaryWriter(l_Stream);
			ulong lParentId = in_pObject.ParentId;
			l_Writer.Write(lParentId);
			ulong lObjectId = in_pObject.ObjectId;
			l_Writer.Write(lObjectId);
			l_Writer.Write(in_pObject.Return);
			l_Writer.Write(in_pObject.ByteCount);
			l_Writer.Write(in_pObject.ByteOffset);
			// The flag is written whether or not data follows, so a false flag costs one byte and
			// nothing else.
			l_Writer.Write(in_pObject.bpDataPtr);
			if (in_pObject.bpDataPtr)
			{
				// Must stay identical to the length formula in
				// LoadID3D10EFFECTSCALARVARIABLE_GETRAWVALUE, or the loader would read a different
				// number of bytes than were written.
				lCount = (in_pObject.ByteOffset + in_pObject.ByteCount) / 1;
				DX10PayloadLoader.EncodeArray(l_Writer, in_pObject.pData, lCount);
			}
			return l_Data;
		}

		/// <summary>
		/// Header-only record: the two ids and Return.
		/// </summary>
		public static DX10PayloadLoader.ID3D10EFFECTSCALARVARIABLE_GETTYPE LoadID3D10EFFECTSCALARVARIABLE_GETTYPE(byte[] in_Data)
		{
			MemoryStream l_Stream = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader l_Reader = new BinaryReader(l_Stream);
			DX10PayloadLoader.ID3D10EFFECTSCALARVARIABLE_GETTYPE l_Object = new DX10PayloadLoader.ID3D10EFFECTSCALARVARIABLE_GETTYPE();
			ulong lParentId = (ulong)0;
			DX10PayloadLoader.Load(ref lParentId, l_Reader);
			l_Object.ParentId = (uint)lParentId;
			ulong lObjectId = (ulong)0;
			DX10PayloadLoader.Load(ref lObjectId, l_Reader);
			l_Object.ObjectId = (uint)lObjectId;
			DX10PayloadLoader.Load(ref l_Object.Return, l_Reader);
			return l_Object;
		}

		/// <summary>
		/// Writes the same three header fields the loader above reads.
		/// </summary>
		public static byte[] EncodeID3D10EFFECTSCALARVARIABLE_GETTYPE(DX10PayloadLoader.ID3D10EFFECTSCALARVARIABLE_GETTYPE in_pObject)
		{
			byte[] l_Data = new byte[(long)in_pObject.EncodeSize];
			MemoryStream l_Stream = new MemoryStream(l_Data, 0, l_Data.Length);
			BinaryWriter l_Writer = new BinaryWriter(l_Stream);
			ulong lParentId = in_pObject.ParentId;
			l_Writer.Write(lParentId);
			ulong lObjectId = in_pObject.ObjectId;
			l_Writer.Write(lObjectId);
			l_Writer.Write(in_pObject.Return);
			return l_Data;
		}

		/// <summary>
		/// Header-only record, read the same way as the type and parent-buffer records.
		/// </summary>
		public static DX10PayloadLoader.ID3D10EFFECTSCALARVARIABLE_ISVALID LoadID3D10EFFECTSCALARVARIABLE_ISVALID(byte[] in_Data)
		{
			MemoryStream l_Stream = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader l_Reader = new BinaryReader(l_Stream);
			DX10PayloadLoader.ID3D10EFFECTSCALARVARIABLE_ISVALID l_Object = new DX10PayloadLoader.ID3D10EFFECTSCALARVARIABLE_ISVALID();
			ulong lParentId = (ulong)0;
			DX10PayloadLoader.Load(ref lParentId, l_Reader);
			l_Object.ParentId = (uint)lParentId;
			ulong lObjectId = (ulong)0;
			DX10PayloadLoader.Load(ref lObjectId, l_Reader);
			l_Object.ObjectId = (uint)lObjectId;
			DX10PayloadLoader.Load(ref l_Object.Return, l_Reader);
			return l_Object;
		}

		/// <summary>
		/// Writes the two ids widened to 8 bytes each, then Return.
		/// </summary>
		public static byte[] EncodeID3D10EFFECTSCALARVARIABLE_ISVALID(DX10PayloadLoader.ID3D10EFFECTSCALARVARIABLE_ISVALID in_pObject)
		{
			byte[] l_Data = new byte[(long)in_pObject.EncodeSize];
			MemoryStream l_Stream = new MemoryStream(l_Data, 0, l_Data.Length);
			BinaryWriter l_Writer = new BinaryWriter(l_Stream);
			ulong lParentId = in_pObject.ParentId;
			l_Writer.Write(lParentId);
			ulong lObjectId = in_pObject.ObjectId;
			l_Writer.Write(lObjectId);
			l_Writer.Write(in_pObject.Return);
			return l_Data;
		}

		/// <summary>
		/// Reads the header and then Value, whose width follows its declared type through the
		/// matching Load overload.
		/// </summary>
		public static DX10PayloadLoader.ID3D10EFFECTSCALARVARIABLE_SETBOOL LoadID3D10EFFECTSCALARVARIABLE_SETBOOL(byte[] in_Data)
		{
			MemoryStream l_Stream = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader l_Reader = new BinaryReader(l_Stream);
			DX10PayloadLoader.ID3D10EFFECTSCALARVARIABLE_SETBOOL l_Object = new DX10PayloadLoader.ID3D10EFFECTSCALARVARIABLE_SETBOOL();
			ulong lParentId = (ulong)0;
			DX10PayloadLoader.Load(ref lParentId, l_Reader);
			l_Object.ParentId = (uint)lParentId;
			ulong lObjectId = (ulong)0;
			DX10PayloadLoader.Load(ref lObjectId, l_Reader);
			l_Object.ObjectId = (uint)lObjectId;
			DX10PayloadLoader.Load(ref l_Object.Return, l_Reader);
			DX10PayloadLoader.Load(ref l_Object.Value, l_Reader);
			return l_Object;
		}

		/// <summary>
		/// Value is written with the BinaryWriter overload for its type, which must match the
		/// overload the loader uses.
		/// </summary>
		public static byte[] EncodeID3D10EFFECTSCALARVARIABLE_SETBOOL(DX10PayloadLoader.ID3D10EFFECTSCALARVARIABLE_SETBOOL in_pObject)
		{
			byte[] l_Data = new byte[(long)in_pObject.EncodeSize];
			MemoryStream l_Stream = new MemoryStream(l_Data, 0, l_Data.Length);
			BinaryWriter l_Writer = new BinaryWriter(l_Stream);
			ulong lParentId = in_pObject.ParentId;
			l_Writer.Write(lParentId);
			ulong lObjectId = in_pObject.ObjectId;
			l_Writer.Write(lObjectId);
			l_Writer.Write(in_pObject.Return);
			l_Writer.Write(in_pObject.Value);
			return l_Data;
		}

		/// <summary>
		/// Reads a bool-array record whose elements are held as uint, 4 bytes each. Count sets the
		/// element count; Offset is read and stored but plays no part in sizing the array.
		/// </summary>
		public static DX10PayloadLoader.ID3D10EFFECTSCALARVARIABLE_SETBOOLARRAY LoadID3D10EFFECTSCALARVARIABLE_SETBOOLARRAY(byte[] in_Data)
		{
			uint lCount = (uint)0;
			MemoryStream l_Stream = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader l_Reader = new BinaryReader(l_Stream);
			DX10PayloadLoader.ID3D10EFFECTSCALARVARIABLE_SETBOOLARRAY l_Object = new DX10PayloadLoader.ID3D10EFFECTSCALARVARIABLE_SETBOOLARRAY();
			ulong lParentId = (ulong)0;
			DX10PayloadLoader.Load(ref lParentId, l_Reader);
			l_Object.ParentId = (uint)lParentId;
			ulong lObjectId = (ulong)0;
			DX10PayloadLoader.Load(ref lObjectId, l_Reader);
			l_Object.ObjectId = (uint)lObjectId;
			DX10PayloadLoader.Load(ref l_Object.Return, l_Reader);
			DX10PayloadLoader.Load(ref l_Object.Count, l_Reader);
			DX10PayloadLoader.Load(ref l_Object.Offset, l_Reader);
			l_Object.bpDataPtr = l_Reader.ReadBoolean();
			if (l_Object.bpDataPtr)
			{
				// Count * 4 / 4 converts an element count to bytes and back, leaving Count: with
				// Count 3 the array gets 3 elements.
				lCount = l_Object.Count * 4 / 4;
				// The fit check is in bytes, so the element count is multiplied by the 4-byte
				// element size; Count 3 asks for 12 remaining bytes.
				CheckArrayFitsStream(l_Stream, (ulong)lCount * 4);
				l_Object.pData = new uint[(long)lCount];
				DX10PayloadLoader.LoadArray(ref l_Object.pData, lCount, l_Reader);
			}
			return l_Object;
		}

		/// <summary>
		/// Writes header, Count, Offset and the flag, then the uint elements when the flag is set.
		/// </summary>
		public static byte[] EncodeID3D10EFFECTSCALARVARIABLE_SETBOOLARRAY(DX10PayloadLoader.ID3D10EFFECTSCALARVARIABLE_SETBOOLARRAY in_pObject)
		{
			byte[] l_Data = new byte[(long)in_pObject.EncodeSize];
			uint lCount = (uint)0;
			MemoryStream l_Stream = new MemoryStream(l_Data, 0, l_Data.Length);
			BinaryWriter l_Writer = new BinaryWriter(l_Stream);
			ulong lParentId = in_pObject.ParentId;
			l_Writer.Write(lParentId);
			ulong lObjectId = in_pObject.ObjectId;
			l_Writer.Write(lObjectId);
			l_Writer.Write(in_pObject.Return);
			l_Writer.Write(in_pObject.Count);
			l_Writer.Write(in_pObject.Offset);
			l_Writer.Write(in_pObject.bpDataPtr);
			if (in_pObject.bpDataPtr)
			{
				// Uses the same formula as the loader so both sides agree on how many elements
				// follow the flag.
				lCount = in_pObject.Count * 4 / 4;
				DX10PayloadLoader.EncodeArray(l_Writer, in_pObject.pData, lCount);
			}
			return l_Data;
		}

		/// <summary>
		/// Reads the header and then the single Value.
		/// </summary>
		public static DX10PayloadLoader.ID3D10EFFECTSCALARVARIABLE_SETFLOAT LoadID3D10EFFECTSCALARVARIABLE_SETFLOAT(byte[] in_Data)
		{
			MemoryStream l_Stream = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader l_Reader = new BinaryReader(l_Stream);
			DX10PayloadLoader.ID3D10EFFECTSCALARVARIABLE_SETFLOAT l_Object = new DX10PayloadLoader.ID3D10EFFECTSCALARVARIABLE_SETFLOAT();
			ulong lParentId = (ulong)0;
			DX10PayloadLoader.Load(ref lParentId, l_Reader);
			l_Object.ParentId = (uint)lParentId;
			ulong lObjectId = (ulong)0;
			DX10PayloadLoader.Load(ref lObjectId, l_Reader);
			l_Object.ObjectId = (uint)lObjectId;
			DX10PayloadLoader.Load(ref l_Object.Return, l_Reader);
			DX10PayloadLoader.Load(ref l_Object.Value, l_Reader);
			return l_Object;
		}

		/// <summary>
		/// Mirror of the loader: header then Value.
		/// </summary>
		public static byte[] EncodeID3D10EFFECTSCALARVARIABLE_SETFLOAT(DX10PayloadLoader.ID3D10EFFECTSCALARVARIABLE_SETFLOAT in_pObject)
		{
			byte[] l_Data = new byte[(long)in_pObject.EncodeSize];
			MemoryStream l_Stream = new MemoryStream(l_Data, 0, l_Data.Length);
			BinaryWriter l_Writer = new BinaryWriter(l_Stream);
			ulong lParentId = in_pObject.ParentId;
			l_Writer.Write(lParentId);
			ulong lObjectId = in_pObject.ObjectId;
			l_Writer.Write(lObjectId);
			l_Writer.Write(in_pObject.Return);
			l_Writer.Write(in_pObject.Value);
			return l_Data;
		}

		/// <summary>
		/// Same layout as the bool-array record but with float elements, also 4 bytes each.
		/// </summary>
		public static DX10PayloadLoader.ID3D10EFFECTSCALARVARIABLE_SETFLOATARRAY LoadID3D10EFFECTSCALARVARIABLE_SETFLOATARRAY(byte[] in_Data)
		{
			uint lCount = (uint)0;
			MemoryStream l_Stream = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader l_Reader = new BinaryReader(l_Stream);
			DX10PayloadLoader.ID3D10EFFECTSCALARVARIABLE_SETFLOATARRAY l_Object = new DX10PayloadLoader.ID3D10EFFECTSCALARVARIABLE_SETFLOATARRAY();
			ulong lParentId = (ulong)0;
			DX10PayloadLoader.Load(ref lParentId, l_Reader);
			l_Object.ParentId = (uint)lParentId;
			ulong lObjectId = (ulong)0;
			DX10PayloadLoader.Load(ref lObjectId, l_Reader);
			l_Object.ObjectId = (uint)lObjectId;
			DX10PayloadLoader.Load(ref l_Object.Return, l_Reader);
			DX10PayloadLoader.Load(ref l_Object.Count, l_Reader);
			DX10PayloadLoader.Load(ref l_Object.Offset, l_Reader);
			l_Object.bpDataPtr = l_Reader.ReadBoolean();
			if (l_Object.bpDataPtr)
			{
				lCount = l_Object.Count * 4 / 4;
				// Four bytes per float, so Count 5 needs 20 bytes left in the payload.
				CheckArrayFitsStream(l_Stream, (ulong)lCount * 4);
				l_Object.pData = new float[(long)lCount];
				DX10PayloadLoader.LoadArray(ref l_Object.pData, lCount, l_Reader);
			}
			return l_Object;
		}

		/// <summary>
		/// Emits Count elements of pData after the flag when it is set; the loader reads back that
		/// many.
		/// </summary>
		public static byte[] EncodeID3D10EFFECTSCALARVARIABLE_SETFLOATARRAY(DX10PayloadLoader.ID3D10EFFECTSCALARVARIABLE_SETFLOATARRAY in_pObject)
		{
			byte[] l_Data = new byte[(long)in_pObject.EncodeSize];
			uint lCount = (uint)0;
			MemoryStream l_Stream = new MemoryStream(l_Data, 0, l_Data.Length);
			BinaryWriter l_Writer = new BinaryWriter(l_Stream);
			ulong lParentId = in_pObject.ParentId;
			l_Writer.Write(lParentId);
			ulong lObjectId = in_pObject.ObjectId;
			l_Writer.Write(lObjectId);
			l_Writer.Write(in_pObject.Return);
			l_Writer.Write(in_pObject.Count);
			l_Writer.Write(in_pObject.Offset);
			l_Writer.Write(in_pObject.bpDataPtr);
			if (in_pObject.bpDataPtr)
			{
				lCount = in_pObject.Count * 4 / 4;
				DX10PayloadLoader.EncodeArray(l_Writer, in_pObject.pData, lCount);
			}
			return l_Data;
		}

		/// <summary>
		/// Reads the header and then the single Value.
		/// </summary>
		public static DX10PayloadLoader.ID3D10EFFECTSCALARVARIABLE_SETINT LoadID3D10EFFECTSCALARVARIABLE_SETINT(byte[] in_Data)
		{
			MemoryStream l_Stream = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader l_Reader = new BinaryReader(l_Stream);
			DX10PayloadLoader.ID3D10EFFECTSCALARVARIABLE_SETINT l_Object = new DX10PayloadLoader.ID3D10EFFECTSCALARVARIABLE_SETINT();
			ulong lParentId = (ulong)0;
			DX10PayloadLoader.Load(ref lParentId, l_Reader);
			l_Object.ParentId = (uint)lParentId;
			ulong lObjectId = (ulong)0;
			DX10PayloadLoader.Load(ref lObjectId, l_Reader);
			l_Object.ObjectId = (uint)lObjectId;
			DX10PayloadLoader.Load(ref l_Object.Return, l_Reader);
			DX10PayloadLoader.Load(ref l_Object.Value, l_Reader);
			return l_Object;
		}

		/// <summary>
		/// Mirror of the loader: header then Value.
		/// </summary>
		public static byte[] EncodeID3D10EFFECTSCALARVARIABLE_SETINT(DX10PayloadLoader.ID3D10EFFECTSCALARVARIABLE_SETINT in_pObject)
		{
			byte[] l_Data = new byte[(long)in_pObject.EncodeSize];
			MemoryStream l_Stream = new MemoryStream(l_Data, 0, l_Data.Length);
			BinaryWriter l_Writer = new BinaryWriter(l_Stream);
			ulong lParentId = in_pObject.ParentId;
			l_Writer.Write(lParentId);
			ulong lObjectId = in_pObject.ObjectId;
			l_Writer.Write(lObjectId);
			l_Writer.Write(in_pObject.Return);
			l_Writer.Write(in_pObject.Value);
			return l_Data;
		}

		/// <summary>
		/// Same layout as the bool- and float-array records, with int elements of 4 bytes each.
		/// </summary>
		public static DX10PayloadLoader.ID3D10EFFECTSCALARVARIABLE_SETINTARRAY LoadID3D10EFFECTSCALARVARIABLE_SETINTARRAY(byte[] in_Data)
		{
			uint lCount = (uint)0;
			MemoryStream l_Stream = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader l_Reader = new BinaryReader(l_Stream);
			DX10PayloadLoader.ID3D10EFFECTSCALARVARIABLE_SETINTARRAY l_Object = new DX10PayloadLoader.ID3D10EFFECTSCALARVARIABLE_SETINTARRAY();
			ulong lParentId = (ulong)0;
			DX10PayloadLoader.Load(ref lParentId, l_Reader);
			l_Object.ParentId = (uint)lParentId;
			ulong lObjectId = (ulong)0;
			DX10PayloadLoader.Load(ref lObjectId, l_Reader);
			l_Object.ObjectId = (uint)lObjectId;
			DX10PayloadLoader.Load(ref l_Object.Return, l_Reader);
			DX10PayloadLoader.Load(ref l_Object.Count, l_Reader);
			DX10PayloadLoader.Load(ref l_Object.Offset, l_Reader);
			l_Object.bpDataPtr = l_Reader.ReadBoolean();
			if (l_Object.bpDataPtr)
			{
				lCount = l_Object.Count * 4 / 4;
				// Four bytes per int, so the byte check is four times the element count.
				CheckArrayFitsStream(l_Stream, (ulong)lCount * 4);
				l_Object.pData = new int[(long)lCount];
				DX10PayloadLoader.LoadArray(ref l_Object.pData, lCount, l_Reader);
			}
			return l_Object;
		}

		/// <summary>
		/// Element count is Count, matching LoadID3D10EFFECTSCALARVARIABLE_SETINTARRAY.
		/// </summary>
		public static byte[] EncodeID3D10EFFECTSCALARVARIABLE_SETINTARRAY(DX10PayloadLoader.ID3D10EFFECTSCALARVARIABLE_SETINTARRAY in_pObject)
		{
			byte[] l_Data = new byte[(long)in_pObject.EncodeSize];
			uint lCount = (uint)0;
			MemoryStream l_Stream = new MemoryStream(l_Data, 0, l_Data.Length);
			BinaryWriter l_Writer = new BinaryWriter(l_Stream);
			ulong lParentId = in_pObject.ParentId;
			l_Writer.Write(lParentId);
			ulong lObjectId = in_pObject.ObjectId;
			l_Writer.Write(lObjectId);
			l_Writer.Write(in_pObject.Return);
			l_Writer.Write(in_pObject.Count);
			l_Writer.Write(in_pObject.Offset);
			l_Writer.Write(in_pObject.bpDataPtr);
			if (in_pObject.bpDataPtr)
			{
				lCount = in_pObject.Count * 4 / 4;
				DX10PayloadLoader.EncodeArray(l_Writer, in_pObject.pData, lCount);
			}
			return l_Data;
		}

		/// <summary>
		/// Same layout and sizing as the raw-value read above: ByteCount, ByteOffset, the flag,
		/// then ByteOffset + ByteCount bytes when the flag is set.
		/// </summary>
		public static DX10PayloadLoader.ID3D10EFFECTSCALARVARIABLE_SETRAWVALUE LoadID3D10EFFECTSCALARVARIABLE_SETRAWVALUE(byte[] in_Data)
		{
			uint lCount = (uint)0;
			MemoryStream l_Stream = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader l_Reader = new BinaryReader(l_Stream);
			DX10PayloadLoader.ID3D10EFFECTSCALARVARIABLE_SETRAWVALUE l_Object = new DX10PayloadLoader.ID3D10EFFECTSCALARVARIABLE_SETRAWVALUE();
			ulong lParentId = (ulong)0;
			DX10PayloadLoader.Load(ref lParentId, l_Reader);
			l_Object.ParentId = (uint)lParentId;
			ulong lObjectId = (ulong)0;
			DX10PayloadLoader.Load(ref lObjectId, l_Reader);
			l_Object.ObjectId = (uint)lObjectId;
			DX10PayloadLoader.Load(ref l_Object.Return, l_Reader);
			DX10PayloadLoader.Load(ref l_Object.ByteCount, l_Reader);
			DX10PayloadLoader.Load(ref l_Object.ByteOffset, l_Reader);
			l_Object.bpDataPtr = l_Reader.ReadBoolean();
			if (l_Object.bpDataPtr)
			{
				// ByteOffset 0 and ByteCount 16 give a 16-byte buffer; ByteOffset 16 and ByteCount
				// 16 give 32.
				lCount = (l_Object.ByteOffset + l_Object.ByteCount) / 1;
				CheckArrayFitsStream(l_Stream, (ulong)lCount);
				l_Object.pData = new byte[(long)lCount];
				DX10PayloadLoader.LoadArray(ref l_Object.pData, lCount, l_Reader);
			}
			return l_Object;
		}

		/// <summary>
		/// Writes the same fields in the same order as the loader, recomputing the buffer length
		/// from ByteOffset and ByteCount.
		/// </summary>
		public static byte[] EncodeID3D10EFFECTSCALARVARIABLE_SETRAWVALUE(DX10PayloadLoader.ID3D10EFFECTSCALARVARIABLE_SETRAWVALUE in_pObject)
		{
			byte[] l_Data = new byte[(long)in_pObject.EncodeSize];
			uint lCount = (uint)0;
			MemoryStream l_Stream = new MemoryStream(l_Data, 0, l_Data.Length);
			BinaryWriter l_Writer = new BinaryWriter(l_Stream);
			ulong lParentId = in_pObject.ParentId;
			l_Writer.Write(lParentId);
			ulong lObjectId = in_pObject.ObjectId;
			l_Writer.Write(lObjectId);
			l_Writer.Write(in_pObject.Return);
			l_Writer.Write(in_pObject.ByteCount);
			l_Writer.Write(in_pObject.ByteOffset);
			l_Writer.Write(in_pObject.bpDataPtr);
			if (in_pObject.bpDataPtr)
			{
				lCount = (in_pObject.ByteOffset + in_pObject.ByteCount) / 1;
				DX10PayloadLoader.EncodeArray(l_Writer, in_pObject.pData, lCount);
			}
			return l_Data;
		}

		/// <summary>
		/// This and each shader-resource conversion below share the header-only layout: two ids and
		/// Return.
		/// </summary>
		public static DX10PayloadLoader.ID3D10EFFECTSHADERRESOURCEVARIABLE_ASBLEND LoadID3D10EFFECTSHADERRESOURCEVARIABLE_ASBLEND(byte[] in_Data)
		{
			MemoryStream l_Stream = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader l_Reader = new BinaryReader(l_Stream);
			DX10PayloadLoader.ID3D10EFFECTSHADERRESOURCEVARIABLE_ASBLEND l_Object = new DX10PayloadLoader.ID3D10EFFECTSHADERRESOURCEVARIABLE_ASBLEND();
			ulong lParentId = (ulong)0;
			DX10PayloadLoader.Load(ref lParentId, l_Reader);
			l_Object.ParentId = (uint)lParentId;
			ulong lObjectId = (ulong)0;
			DX10PayloadLoader.Load(ref lObjectId, l_Reader);
			l_Object.ObjectId = (uint)lObjectId;
			DX10PayloadLoader.Load(ref l_Object.Return, l_Reader);
			return l_Object;
		}

		/// <summary>
		/// Writes the three header fields in loader order.
		/// </summary>
		public static byte[] EncodeID3D10EFFECTSHADERRESOURCEVARIABLE_ASBLEND(DX10PayloadLoader.ID3D10EFFECTSHADERRESOURCEVARIABLE_ASBLEND in_pObject)
		{
			byte[] l_Data = new byte[(long)in_pObject.EncodeSize];
			MemoryStream l_Stream = new MemoryStream(l_Data, 0, l_Data.Length);
			BinaryWriter l_Writer = new BinaryWriter(l_Stream);
			ulong lParentId = in_pObject.ParentId;
			l_Writer.Write(lParentId);
			ulong lObjectId = in_pObject.ObjectId;
			l_Writer.Write(lObjectId);
			l_Writer.Write(in_pObject.Return);
			return l_Data;
		}

		/// <summary>
		/// Header-only read: ids then Return.
		/// </summary>
		public static DX10PayloadLoader.ID3D10EFFECTSHADERRESOURCEVARIABLE_ASCONSTANTBUFFER LoadID3D10EFFECTSHADERRESOURCEVARIABLE_ASCONSTANTBUFFER(byte[] in_Data)
		{
			MemoryStream l_Stream = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader l_Reader = new BinaryReader(l_Stream);
			DX10PayloadLoader.ID3D10EFFECTSHADERRESOURCEVARIABLE_ASCONSTANTBUFFER l_Object = new DX10PayloadLoader.ID3D10EFFECTSHADERRESOURCEVARIABLE_ASCONSTANTBUFFER();
			ulong lParentId = (ulong)0;
			DX10PayloadLoader.Load(ref lParentId, l_Reader);
			l_Object.ParentId = (uint)lParentId;
			ulong lObjectId = (ulong)0;
			DX10PayloadLoader.Load(ref lObjectId, l_Reader);
			l_Object.ObjectId = (uint)lObjectId;
			DX10PayloadLoader.Load(ref l_Object.Return, l_Reader);
			return l_Object;
		}

		/// <summary>
		/// Header-only write: ids widened to ulong, then Return.
		/// </summary>
		public static byte[] EncodeID3D10EFFECTSHADERRESOURCEVARIABLE_ASCONSTANTBUFFER(DX10PayloadLoader.ID3D10EFFECTSHADERRESOURCEVARIABLE_ASCONSTANTBUFFER in_pObject)
		{
			byte[] l_Data = new byte[(long)in_pObject.EncodeSize];
			MemoryStream l_Stream = new MemoryStream(l_Data, 0, l_Data.Length);
			BinaryWriter l_Writer = new BinaryWriter(l_Stream);
			ulong lParentId = in_pObject.ParentId;
			l_Writer.Write(lParentId);
			ulong lObjectId = in_pObject.ObjectId;
			l_Writer.Write(lObjectId);
			l_Writer.Write(in_pObject.Return);
			return l_Data;
		}

		/// <summary>
		/// Header-only read: ids then Return.
		/// </summary>
		public static DX10PayloadLoader.ID3D10EFFECTSHADERRESOURCEVARIABLE_ASDEPTHSTENCIL LoadID3D10EFFECTSHADERRESOURCEVARIABLE_ASDEPTHSTENCIL(byte[] in_Data)
		{
			MemoryStream l_Stream = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader l_Reader = new BinaryReader(l_Stream);
			DX10PayloadLoader.ID3D10EFFECTSHADERRESOURCEVARIABLE_ASDEPTHSTENCIL l_Object = new DX10PayloadLoader.ID3D10EFFECTSHADERRESOURCEVARIABLE_ASDEPTHSTENCIL();
			ulong lParentId = (ulong)0;
			DX10PayloadLoader.Load(ref lParentId, l_Reader);
			l_Object.ParentId = (uint)lParentId;
			ulong lObjectId = (ulong)0;
			DX10PayloadLoader.Load(ref lObjectId, l_Reader);
			l_Object.ObjectId = (uint)lObjectId;
			DX10PayloadLoader.Load(ref l_Object.Return, l_Reader);
			return l_Object;
		}

		/// <summary>
		/// Header-only write in loader order.
		/// </summary>
		public static byte[] EncodeID3D10EFFECTSHADERRESOURCEVARIABLE_ASDEPTHSTENCIL(DX10PayloadLoader.ID3D10EFFECTSHADERRESOURCEVARIABLE_ASDEPTHSTENCIL in_pObject)
		{
			byte[] l_Data = new byte[(long)in_pObject.EncodeSize];
			MemoryStream l_Stream = new MemoryStream(l_Data, 0, l_Data.Length);
			BinaryWriter l_Writer = new BinaryWriter(l_Stream);
			ulong lParentId = in_pObject.ParentId;
			l_Writer.Write(lParentId);
			ulong lObjectId = in_pObject.ObjectId;
			l_Writer.Write(lObjectId);
			l_Writer.Write(in_pObject.Return);
			return l_Data;
		}

		/// <summary>
		/// Header-only read: ids then Return.
		/// </summary>
		public static DX10PayloadLoader.ID3D10EFFECTSHADERRESOURCEVARIABLE_ASDEPTHSTENCILVIEW LoadID3D10EFFECTSHADERRESOURCEVARIABLE_ASDEPTHSTENCILVIEW(byte[] in_Data)
		{
			MemoryStream l_Stream = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader l_Reader = new BinaryReader(l_Stream);
			DX10PayloadLoader.ID3D10EFFECTSHADERRESOURCEVARIABLE_ASDEPTHSTENCILVIEW l_Object = new DX10PayloadLoader.ID3D10EFFECTSHADERRESOURCEVARIABLE_ASDEPTHSTENCILVIEW();
			ulong lParentId = (ulong)0;
			DX10PayloadLoader.Load(ref lParentId, l_Reader);
			l_Object.ParentId = (uint)lParentId;
			ulong lObjectId = (ulong)0;
			DX10PayloadLoader.Load(ref lObjectId, l_Reader);
			l_Object.ObjectId = (uint)lObjectId;
			DX10PayloadLoader.Load(ref l_Object.Return, l_Reader);
			return l_Object;
		}

		/// <summary>
		/// Header-only write in loader order.
		/// </summary>
		public static byte[] EncodeID3D10EFFECTSHADERRESOURCEVARIABLE_ASDEPTHSTENCILVIEW(DX10PayloadLoader.ID3D10EFFECTSHADERRESOURCEVARIABLE_ASDEPTHSTENCILVIEW in_pObject)
		{
			byte[] l_Data = new byte[(long)in_pObject.EncodeSize];
			MemoryStream l_Stream = new MemoryStream(l_Data, 0, l_Data.Length);
			BinaryWriter l_Writer = new BinaryWriter(l_Stream);
			ulong lParentId = in_pObject.ParentId;
			l_Writer.Write(lParentId);
			ulong lObjectId = in_pObject.ObjectId;
			l_Writer.Write(lObjectId);
			l_Writer.Write(in_pObject.Return);
			return l_Data;
		}

		/// <summary>
		/// Header-only read: ids then Return.
		/// </summary>
		public static DX10PayloadLoader.ID3D10EFFECTSHADERRESOURCEVARIABLE_ASMATRIX LoadID3D10EFFECTSHADERRESOURCEVARIABLE_ASMATRIX(byte[] in_Data)
		{
			MemoryStream l_Stream = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader l_Reader = new BinaryReader(l_Stream);
			DX10PayloadLoader.ID3D10EFFECTSHADERRESOURCEVARIABLE_ASMATRIX l_Object = new DX10PayloadLoader.ID3D10EFFECTSHADERRESOURCEVARIABLE_ASMATRIX();
			ulong lParentId = (ulong)0;
			DX10PayloadLoader.Load(ref lParentId, l_Reader);
			l_Object.ParentId = (uint)lParentId;
			ulong lObjectId = (ulong)0;
			DX10PayloadLoader.Load(ref lObjectId, l_Reader);
			l_Object.ObjectId = (uint)lObjectId;
			DX10PayloadLoader.Load(ref l_Object.Return, l_Reader);
			return l_Object;
		}

		/// <summary>
		/// Header-only write in loader order.
		/// </summary>
		public static byte[] EncodeID3D10EFFECTSHADERRESOURCEVARIABLE_ASMATRIX(DX10PayloadLoader.ID3D10EFFECTSHADERRESOURCEVARIABLE_ASMATRIX in_pObject)
		{
			byte[] l_Data = new byte[(long)in_pObject.EncodeSize];
			MemoryStream l_Stream = new MemoryStream(l_Data, 0, l_Data.Length);
			BinaryWriter l_Writer = new BinaryWriter(l_Stream);
			ulong lParentId = in_pObject.ParentId;
			l_Writer.Write(lParentId);
			ulong lObjectId = in_pObject.ObjectId;
			l_Writer.Write(lObjectId);
			l_Writer.Write(in_pObject.Return);
			return l_Data;
		}

		/// <summary>
		/// Header-only read: ids then Return.
		/// </summary>
		public static DX10PayloadLoader.ID3D10EFFECTSHADERRESOURCEVARIABLE_ASRASTERIZER LoadID3D10EFFECTSHADERRESOURCEVARIABLE_ASRASTERIZER(byte[] in_Data)
		{
			MemoryStream l_Stream = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader l_Reader = new BinaryReader(l_Stream);
			DX10PayloadLoader.ID3D10EFFECTSHADERRESOURCEVARIABLE_ASRASTERIZER l_Object = new DX10PayloadLoader.ID3D10EFFECTSHADERRESOURCEVARIABLE_ASRASTERIZER();
			ulong lParentId = (ulong)0;
			DX10PayloadLoader.Load(ref lParentId, l_Reader);
			l_Object.ParentId = (uint)lParentId;
			ulong lObjectId = (ulong)0;
			DX10PayloadLoader.Load(ref lObjectId, l_Reader);
			l_Object.ObjectId = (uint)lObjectId;
			DX10PayloadLoader.Load(ref l_Object.Return, l_Reader);
			return l_Object;
		}

		/// <summary>
		/// Header-only write; as with every Encode here, the buffer size comes from EncodeSize, not
		/// from the bytes written.
		/// </summary>
		public static byte[] EncodeID3D10EFFECTSHADERRESOURCEVARIABLE_ASRASTERIZER(DX10PayloadLoader.ID3D10EFFECTSHADERRESOURCEVARIABLE_ASRASTERIZER in_pObject)
		{
			byte[] l_Data = new byte[(long)in_pObject.EncodeSize];
			MemoryStream l_Stream = new MemoryStream(l_Data, 0, l_Data.Length);
			BinaryWriter l_Writer = new BinaryWriter(l_Stream);
			ulong lParentId = in_pObject.ParentId;
			l_Writer.Write(lParentId);
			ulong lObjectId = in_pObject.ObjectId;
			l_Writer.Write(lObjectId);
			l_Writer.Write(in_pObject.Return);
			return l_Data;
		}

		/// <summary>
		/// Compares a byte count with what remains between Position and Length and throws
		/// EndOfStreamException when the read would run past the end. Length 50 and Position 40
		/// leave 10 bytes, so a request of 12 throws and 10 passes. It only checks; the stream
		/// position is not moved.
		/// </summary>
		private static void CheckArrayFitsStream(Stream in_Stream, ulong in_ByteCount)
		{
			// Reads never advance Position beyond Length, so the remaining byte count is never
			// negative and stays valid after the cast to ulong.
			if (in_ByteCount > (ulong)(in_Stream.Length - in_Stream.Position))
			{
				throw new EndOfStreamException();
			}
		}
	}
}
