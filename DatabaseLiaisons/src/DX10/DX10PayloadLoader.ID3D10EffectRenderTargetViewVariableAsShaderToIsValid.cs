/*
 * Converts the records for a set of render-target-view effect-variable calls to and from flat byte
 * arrays, with one Load and one Encode method per record type. Each Load wraps its input in a
 * BinaryReader, and each Encode writes into a buffer sized by the record's EncodeSize. Both start
 * with the same header: ParentId and ObjectId as 8-byte values, then Return. Call-specific fields
 * follow in a fixed order; optional blocks sit behind a one-byte presence flag, and array lengths
 * are recomputed from fields written earlier. Nothing in the stream marks field boundaries, so
 * each Load must read fields in exactly the order its Encode writes them.
 */
using System;
using System.Text;
using System.IO;

namespace Database.Liaisons.DX10
{
	public partial class DX10PayloadLoader
	{
		/// <summary>
		/// Rebuilds an ASSHADER record from bytes laid out by its Encode counterpart: the two ids,
		/// then Return, and nothing more.
		/// </summary>
		public static             DX10PayloadLoader.ID3D10EFFECTRENDERTARGETVIEWVARIABLE_ASSHADER                 LoadID3D10EFFECTRENDERTARGETVIEWVARIABLE_ASSHADER(byte[] in_Data)
		{
			// The stream covers the whole array and reading starts at offset zero. Bytes left
			// after the last field are never read, so a buffer padded past the encoded size still
			// loads.
			MemoryStream       mem = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader       Reader = new BinaryReader(mem);
			DX10PayloadLoader.ID3D10EFFECTRENDERTARGETVIEWVARIABLE_ASSHADER       l_Data = new DX10PayloadLoader.ID3D10EFFECTRENDERTARGETVIEWVARIABLE_ASSHADER();
			ulong temp;

			// temp is reset before each read so that a value from an earlier field cannot carry
			// over into this one.
			temp = 0;
			Load(ref temp, Reader);
			// The id travels as 8 bytes but is stored as uint, so the cast keeps only the low 32
			// bits; a stored 0x1_0000_0005 would load as 5. Bytes produced by Encode never have
			// the high half set, because Encode widens from uint.
			l_Data.ParentId = (uint)temp;

			temp = 0;
			Load(ref temp, Reader);
			l_Data.ObjectId = (uint)temp;

			// Return is read straight into the record field through a ref overload, after both
			// ids, matching the write order in Encode.
			Load(ref l_Data.Return, Reader);
			return l_Data;
		}

		/// <summary>
		/// Serializes an ASSHADER record as ParentId and ObjectId (8 bytes each) followed by
		/// Return, into an array of exactly EncodeSize bytes.
		/// </summary>
		public static byte[]                                              EncodeID3D10EFFECTRENDERTARGETVIEWVARIABLE_ASSHADER(DX10PayloadLoader.ID3D10EFFECTRENDERTARGETVIEWVARIABLE_ASSHADER             in_pObject)
		{
			// EncodeSize must cover every byte written below. A MemoryStream built over a fixed
			// array cannot grow, so writing past its end throws NotSupportedException. If
			// EncodeSize is larger, the unused tail stays zero and is still returned.
			byte[]               pArray = new byte[(int)in_pObject.EncodeSize];
			MemoryStream         mem = new MemoryStream(pArray, 0, pArray.Length);
			BinaryWriter         Writer = new BinaryWriter(mem);
			ulong temp;

			// Widening the uint id to ulong makes BinaryWriter emit 8 little-endian bytes instead
			// of 4, the width Load reads back. ParentId 5 becomes 05 00 00 00 00 00 00 00.
			temp = in_pObject.ParentId;
			Writer.Write(temp);

			temp = in_pObject.ObjectId;
			Writer.Write(temp);

			// The declared type of Return picks the Write overload, and so how many bytes Return
			// takes. Load reads it back through the matching ref overload.
			Writer.Write(in_pObject.Return);

			// The whole preallocated array is returned, not just the bytes actually written, so
			// the caller always gets exactly EncodeSize bytes.
			return pArray;
		}

		/// <summary>
		/// Uses the same layout as the ASSHADER loader: two 8-byte ids truncated to uint, then
		/// Return.
		/// </summary>
		public static             DX10PayloadLoader.ID3D10EFFECTRENDERTARGETVIEWVARIABLE_ASSHADERRESOURCE                 LoadID3D10EFFECTRENDERTARGETVIEWVARIABLE_ASSHADERRESOURCE(byte[] in_Data)
		{
			MemoryStream       mem = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader       Reader = new BinaryReader(mem);
			DX10PayloadLoader.ID3D10EFFECTRENDERTARGETVIEWVARIABLE_ASSHADERRESOURCE       l_Data = new DX10PayloadLoader.ID3D10EFFECTRENDERTARGETVIEWVARIABLE_ASSHADERRESOURCE();
			ulong temp;

			temp = 0;
			Load(ref temp, Reader);
			l_Data.ParentId = (uint)temp;

			temp = 0;
			Load(ref temp, Reader);
			l_Data.ObjectId = (uint)temp;

			Load(ref l_Data.Return, Reader);
			return l_Data;
		}

		/// <summary>
		/// Mirrors the loader above. The byte layout matches the ASSHADER encoding, so only the
		/// record type the caller picks tells the two apart.
		/// </summary>
		public static byte[]                                              EncodeID3D10EFFECTRENDERTARGETVIEWVARIABLE_ASSHADERRESOURCE(DX10PayloadLoader.ID3D10EFFECTRENDERTARGETVIEWVARIABLE_ASSHADERRESOURCE             in_pObject)
		{
			byte[]               pArray = new byte[(int)in_pObject.EncodeSize];
			MemoryStream         mem = new MemoryStream(pArray, 0, pArray.Length);
			BinaryWriter         Writer = new BinaryWriter(mem);
			ulong temp;

			temp = in_pObject.ParentId;
			Writer.Write(temp);

			temp = in_pObject.ObjectId;
			Writer.Write(temp);

			Writer.Write(in_pObject.Return);

			return pArray;
		}

		/// <summary>
		/// Loads an ASSTRING record, which holds only the header. Return is read through its own
		/// ref overload, and no string payload follows in this layout.
		/// </summary>
		public static             DX10PayloadLoader.ID3D10EFFECTRENDERTARGETVIEWVARIABLE_ASSTRING                 LoadID3D10EFFECTRENDERTARGETVIEWVARIABLE_ASSTRING(byte[] in_Data)
		{
			MemoryStream       mem = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader       Reader = new BinaryReader(mem);
			DX10PayloadLoader.ID3D10EFFECTRENDERTARGETVIEWVARIABLE_ASSTRING       l_Data = new DX10PayloadLoader.ID3D10EFFECTRENDERTARGETVIEWVARIABLE_ASSTRING();
			ulong temp;

			temp = 0;
			Load(ref temp, Reader);
			l_Data.ParentId = (uint)temp;

			temp = 0;
			Load(ref temp, Reader);
			l_Data.ObjectId = (uint)temp;

			Load(ref l_Data.Return, Reader);
			return l_Data;
		}

		/// <summary>
		/// Writes the ASSTRING header only; EncodeSize still has to equal the two 8-byte ids plus
		/// the size of Return.
		/// </summary>
		public static byte[]                                              EncodeID3D10EFFECTRENDERTARGETVIEWVARIABLE_ASSTRING(DX10PayloadLoader.ID3D10EFFECTRENDERTARGETVIEWVARIABLE_ASSTRING             in_pObject)
		{
			byte[]               pArray = new byte[(int)in_pObject.EncodeSize];
			MemoryStream         mem = new MemoryStream(pArray, 0, pArray.Length);
			BinaryWriter         Writer = new BinaryWriter(mem);
			ulong temp;

			temp = in_pObject.ParentId;
			Writer.Write(temp);

			temp = in_pObject.ObjectId;
			Writer.Write(temp);

			Writer.Write(in_pObject.Return);

			return pArray;
		}

		/// <summary>
		/// Loads an ASVECTOR record, which again holds only the two ids and Return.
		/// </summary>
		public static             DX10PayloadLoader.ID3D10EFFECTRENDERTARGETVIEWVARIABLE_ASVECTOR                 LoadID3D10EFFECTRENDERTARGETVIEWVARIABLE_ASVECTOR(byte[] in_Data)
		{
			MemoryStream       mem = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader       Reader = new BinaryReader(mem);
			DX10PayloadLoader.ID3D10EFFECTRENDERTARGETVIEWVARIABLE_ASVECTOR       l_Data = new DX10PayloadLoader.ID3D10EFFECTRENDERTARGETVIEWVARIABLE_ASVECTOR();
			ulong temp;

			temp = 0;
			Load(ref temp, Reader);
			l_Data.ParentId = (uint)temp;

			temp = 0;
			Load(ref temp, Reader);
			l_Data.ObjectId = (uint)temp;

			Load(ref l_Data.Return, Reader);
			return l_Data;
		}

		/// <summary>
		/// Header-only encoding; the ids are widened to 8 bytes exactly as in the other encoders.
		/// </summary>
		public static byte[]                                              EncodeID3D10EFFECTRENDERTARGETVIEWVARIABLE_ASVECTOR(DX10PayloadLoader.ID3D10EFFECTRENDERTARGETVIEWVARIABLE_ASVECTOR             in_pObject)
		{
			byte[]               pArray = new byte[(int)in_pObject.EncodeSize];
			MemoryStream         mem = new MemoryStream(pArray, 0, pArray.Length);
			BinaryWriter         Writer = new BinaryWriter(mem);
			ulong temp;

			temp = in_pObject.ParentId;
			Writer.Write(temp);

			temp = in_pObject.ObjectId;
			Writer.Write(temp);

			Writer.Write(in_pObject.Return);

			return pArray;
		}

		/// <summary>
		/// GETANNOTATIONBYINDEX adds Index after Return. Reading Index before Return would shift
		/// every later byte and corrupt both values.
		/// </summary>
		public static             DX10PayloadLoader.ID3D10EFFECTRENDERTARGETVIEWVARIABLE_GETANNOTATIONBYINDEX                 LoadID3D10EFFECTRENDERTARGETVIEWVARIABLE_GETANNOTATIONBYINDEX(byte[] in_Data)
		{
			MemoryStream       mem = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader       Reader = new BinaryReader(mem);
			DX10PayloadLoader.ID3D10EFFECTRENDERTARGETVIEWVARIABLE_GETANNOTATIONBYINDEX       l_Data = new DX10PayloadLoader.ID3D10EFFECTRENDERTARGETVIEWVARIABLE_GETANNOTATIONBYINDEX();
			ulong temp;

			temp = 0;
			Load(ref temp, Reader);
			l_Data.ParentId = (uint)temp;

			temp = 0;
			Load(ref temp, Reader);
			l_Data.ObjectId = (uint)temp;

			Load(ref l_Data.Return, Reader);
			// Index comes last and is read through the overload for its declared type, which must
			// match the Write overload the encoder picks.
			Load(ref l_Data.Index, Reader);
			return l_Data;
		}

		/// <summary>
		/// Writes the header, then Index, in the same order the loader reads them.
		/// </summary>
		public static byte[]                                              EncodeID3D10EFFECTRENDERTARGETVIEWVARIABLE_GETANNOTATIONBYINDEX(DX10PayloadLoader.ID3D10EFFECTRENDERTARGETVIEWVARIABLE_GETANNOTATIONBYINDEX             in_pObject)
		{
			byte[]               pArray = new byte[(int)in_pObject.EncodeSize];
			MemoryStream         mem = new MemoryStream(pArray, 0, pArray.Length);
			BinaryWriter         Writer = new BinaryWriter(mem);
			ulong temp;

			temp = in_pObject.ParentId;
			Writer.Write(temp);

			temp = in_pObject.ObjectId;
			Writer.Write(temp);

			Writer.Write(in_pObject.Return);
			Writer.Write(in_pObject.Index);

			return pArray;
		}

		/// <summary>
		/// GETANNOTATIONBYNAME carries a Name string after Return. The shared string helper is
		/// called with false as its extra argument.
		/// </summary>
		public static             DX10PayloadLoader.ID3D10EFFECTRENDERTARGETVIEWVARIABLE_GETANNOTATIONBYNAME                 LoadID3D10EFFECTRENDERTARGETVIEWVARIABLE_GETANNOTATIONBYNAME(byte[] in_Data)
		{
			MemoryStream       mem = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader       Reader = new BinaryReader(mem);
			DX10PayloadLoader.ID3D10EFFECTRENDERTARGETVIEWVARIABLE_GETANNOTATIONBYNAME       l_Data = new DX10PayloadLoader.ID3D10EFFECTRENDERTARGETVIEWVARIABLE_GETANNOTATIONBYNAME();
			ulong temp;

			temp = 0;
			Load(ref temp, Reader);
			l_Data.ParentId = (uint)temp;

			temp = 0;
			Load(ref temp, Reader);
			l_Data.ObjectId = (uint)temp;

			Load(ref l_Data.Return, Reader);
			// Name is read after Return, mirroring the encoder below, which writes it as a 4-byte
			// length prefix followed by zero-terminated ASCII bytes.
			Load(ref l_Data.Name, Reader, false);
			return l_Data;
		}

		public static byte[]                                              EncodeID3D10EFFECTRENDERTARGETVIEWVARIABLE_GETANNOTATIONBYNAME(DX10PayloadLoader.ID3D10EFFECTRENDERTARGETVIEWVARIABLE_GETANNOTATIONBYNAME             in_pObject)
		{
			byte[]               pArray = new byte[(int)in_pObject.EncodeSize];
			MemoryStream         mem = new MemoryStream(pArray, 0, pArray.Length);
			BinaryWriter         Writer = new BinaryWriter(mem);
			ulong temp;

			temp = in_pObject.ParentId;
			Writer.Write(temp);

			temp = in_pObject.ObjectId;
			Writer.Write(temp);

			Writer.Write(in_pObject.Return);
			// The int prefix is the ASCII byte count plus one for the terminator, and the prefix
			// itself takes 4 bytes. For "abc" the prefix is 4. A null Name counts as "" and gives
			// a prefix of 1.
			Writer.Write(Encoding.ASCII.GetByteCount(in_pObject.Name ?? "") + 1);
			// Appending "\0" adds the terminator. A null Name concatenates to just "\0", so one
			// zero byte is written, matching the prefix of 1. Encoding.ASCII writes characters
			// outside ASCII as '?'. "abc" costs 4 + 4 = 8 bytes in all.
			Writer.Write(Encoding.ASCII.GetBytes(in_pObject.Name + "\0"));

			return pArray;
		}

		/// <summary>
		/// GETDESC has an optional description block after Return. A one-byte flag in front of it
		/// tells whether the block was encoded.
		/// </summary>
		public static             DX10PayloadLoader.ID3D10EFFECTRENDERTARGETVIEWVARIABLE_GETDESC                 LoadID3D10EFFECTRENDERTARGETVIEWVARIABLE_GETDESC(byte[] in_Data)
		{
			MemoryStream       mem = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader       Reader = new BinaryReader(mem);
			DX10PayloadLoader.ID3D10EFFECTRENDERTARGETVIEWVARIABLE_GETDESC       l_Data = new DX10PayloadLoader.ID3D10EFFECTRENDERTARGETVIEWVARIABLE_GETDESC();
			ulong temp;

			temp = 0;
			Load(ref temp, Reader);
			l_Data.ParentId = (uint)temp;

			temp = 0;
			Load(ref temp, Reader);
			l_Data.ObjectId = (uint)temp;

			Load(ref l_Data.Return, Reader);
			// ReadBoolean consumes a single byte, with nonzero meaning true. The flag must be read
			// before the block so the loader knows whether any block bytes follow.
			l_Data.bpDescPtr = Reader.ReadBoolean();
			if (l_Data.bpDescPtr)
			{
				// When the flag is false, pDesc keeps its default and no bytes are consumed for
				// it. The nested loader continues on the same Reader, so it starts right after the
				// flag.
				l_Data.pDesc = LoadD3D10_EFFECT_VARIABLE_DESC(Reader);
			}
			return l_Data;
		}

		public static byte[]                                              EncodeID3D10EFFECTRENDERTARGETVIEWVARIABLE_GETDESC(DX10PayloadLoader.ID3D10EFFECTRENDERTARGETVIEWVARIABLE_GETDESC             in_pObject)
		{
			byte[]               pArray = new byte[(int)in_pObject.EncodeSize];
			MemoryStream         mem = new MemoryStream(pArray, 0, pArray.Length);
			BinaryWriter         Writer = new BinaryWriter(mem);
			ulong temp;

			temp = in_pObject.ParentId;
			Writer.Write(temp);

			temp = in_pObject.ObjectId;
			Writer.Write(temp);

			Writer.Write(in_pObject.Return);
			// The flag is written as one byte, and the description is encoded only when it is set.
			// A record with the flag cleared therefore needs an EncodeSize that leaves out the
			// description.
			Writer.Write(in_pObject.bpDescPtr);
			if (in_pObject.bpDescPtr)
			{
				// The nested encoder shares this Writer, so its bytes follow the flag directly
				// with no length prefix.
				EncodeD3D10_EFFECT_VARIABLE_DESC(Writer, in_pObject.pDesc);
			}
			return pArray;
		}

		/// <summary>
		/// GETELEMENT uses the same header-plus-Index layout as GETANNOTATIONBYINDEX.
		/// </summary>
		public static             DX10PayloadLoader.ID3D10EFFECTRENDERTARGETVIEWVARIABLE_GETELEMENT                 LoadID3D10EFFECTRENDERTARGETVIEWVARIABLE_GETELEMENT(byte[] in_Data)
		{
			MemoryStream       mem = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader       Reader = new BinaryReader(mem);
			DX10PayloadLoader.ID3D10EFFECTRENDERTARGETVIEWVARIABLE_GETELEMENT       l_Data = new DX10PayloadLoader.ID3D10EFFECTRENDERTARGETVIEWVARIABLE_GETELEMENT();
			ulong temp;

			temp = 0;
			Load(ref temp, Reader);
			l_Data.ParentId = (uint)temp;

			temp = 0;
			Load(ref temp, Reader);
			l_Data.ObjectId = (uint)temp;

			Load(ref l_Data.Return, Reader);
			Load(ref l_Data.Index, Reader);
			return l_Data;
		}

		/// <summary>
		/// Writes the header, then Index, in the order the GETELEMENT loader reads them.
		/// </summary>
		public static byte[]                                              EncodeID3D10EFFECTRENDERTARGETVIEWVARIABLE_GETELEMENT(DX10PayloadLoader.ID3D10EFFECTRENDERTARGETVIEWVARIABLE_GETELEMENT             in_pObject)
		{
			byte[]               pArray = new byte[(int)in_pObject.EncodeSize];
			MemoryStream         mem = new MemoryStream(pArray, 0, pArray.Length);
			BinaryWriter         Writer = new BinaryWriter(mem);
			ulong temp;

			temp = in_pObject.ParentId;
			Writer.Write(temp);

			temp = in_pObject.ObjectId;
			Writer.Write(temp);

			Writer.Write(in_pObject.Return);
			Writer.Write(in_pObject.Index);

			return pArray;
		}

		/// <summary>
		/// GETMEMBERBYINDEX has the same layout again: the header, then Index.
		/// </summary>
		public static             DX10PayloadLoader.ID3D10EFFECTRENDERTARGETVIEWVARIABLE_GETMEMBERBYINDEX                 LoadID3D10EFFECTRENDERTARGETVIEWVARIABLE_GETMEMBERBYINDEX(byte[] in_Data)
		{
			MemoryStream       mem = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader       Reader = new BinaryReader(mem);
			DX10PayloadLoader.ID3D10EFFECTRENDERTARGETVIEWVARIABLE_GETMEMBERBYINDEX       l_Data = new DX10PayloadLoader.ID3D10EFFECTRENDERTARGETVIEWVARIABLE_GETMEMBERBYINDEX();
			ulong temp;

			temp = 0;
			Load(ref temp, Reader);
			l_Data.ParentId = (uint)temp;

			temp = 0;
			Load(ref temp, Reader);
			l_Data.ObjectId = (uint)temp;

			Load(ref l_Data.Return, Reader);
			Load(ref l_Data.Index, Reader);
			return l_Data;
		}

		/// <summary>
		/// Encodes the header and Index; the record's EncodeSize must include the width of Index.
		/// </summary>
		public static byte[]                                              EncodeID3D10EFFECTRENDERTARGETVIEWVARIABLE_GETMEMBERBYINDEX(DX10PayloadLoader.ID3D10EFFECTRENDERTARGETVIEWVARIABLE_GETMEMBERBYINDEX             in_pObject)
		{
			byte[]               pArray = new byte[(int)in_pObject.EncodeSize];
			MemoryStream         mem = new MemoryStream(pArray, 0, pArray.Length);
			BinaryWriter         Writer = new BinaryWriter(mem);
			ulong temp;

			temp = in_pObject.ParentId;
			Writer.Write(temp);

			temp = in_pObject.ObjectId;
			Writer.Write(temp);

			Writer.Write(in_pObject.Return);
			Writer.Write(in_pObject.Index);

			return pArray;
		}

		/// <summary>
		/// GETMEMBERBYNAME reads Name after Return, in the same way as the GETANNOTATIONBYNAME
		/// loader.
		/// </summary>
		public static             DX10PayloadLoader.ID3D10EFFECTRENDERTARGETVIEWVARIABLE_GETMEMBERBYNAME                 LoadID3D10EFFECTRENDERTARGETVIEWVARIABLE_GETMEMBERBYNAME(byte[] in_Data)
		{
			MemoryStream       mem = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader       Reader = new BinaryReader(mem);
			DX10PayloadLoader.ID3D10EFFECTRENDERTARGETVIEWVARIABLE_GETMEMBERBYNAME       l_Data = new DX10PayloadLoader.ID3D10EFFECTRENDERTARGETVIEWVARIABLE_GETMEMBERBYNAME();
			ulong temp;

			temp = 0;
			Load(ref temp, Reader);
			l_Data.ParentId = (uint)temp;

			temp = 0;
			Load(ref temp, Reader);
			l_Data.ObjectId = (uint)temp;

			Load(ref l_Data.Return, Reader);
			Load(ref l_Data.Name, Reader, false);
			return l_Data;
		}

		public static byte[]                                              EncodeID3D10EFFECTRENDERTARGETVIEWVARIABLE_GETMEMBERBYNAME(DX10PayloadLoader.ID3D10EFFECTRENDERTARGETVIEWVARIABLE_GETMEMBERBYNAME             in_pObject)
		{
			byte[]               pArray = new byte[(int)in_pObject.EncodeSize];
			MemoryStream         mem = new MemoryStream(pArray, 0, pArray.Length);
			BinaryWriter         Writer = new BinaryWriter(mem);
			ulong temp;

			temp = in_pObject.ParentId;
			Writer.Write(temp);

			temp = in_pObject.ObjectId;
			Writer.Write(temp);

			Writer.Write(in_pObject.Return);
			// Name must be non-null here, because Encoding.GetByteCount throws
			// ArgumentNullException on null. For "ab" the prefix is 3, and the three bytes 'a',
			// 'b', 0 follow.
			Writer.Write(Encoding.ASCII.GetByteCount(in_pObject.Name) + 1);
			Writer.Write(Encoding.ASCII.GetBytes(in_pObject.Name + "\0"));

			return pArray;
		}

		/// <summary>
		/// GETMEMBERBYSEMANTIC carries its Semantic string in the same prefixed, zero-terminated
		/// form as the name records.
		/// </summary>
		public static             DX10PayloadLoader.ID3D10EFFECTRENDERTARGETVIEWVARIABLE_GETMEMBERBYSEMANTIC                 LoadID3D10EFFECTRENDERTARGETVIEWVARIABLE_GETMEMBERBYSEMANTIC(byte[] in_Data)
		{
			MemoryStream       mem = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader       Reader = new BinaryReader(mem);
			DX10PayloadLoader.ID3D10EFFECTRENDERTARGETVIEWVARIABLE_GETMEMBERBYSEMANTIC       l_Data = new DX10PayloadLoader.ID3D10EFFECTRENDERTARGETVIEWVARIABLE_GETMEMBERBYSEMANTIC();
			ulong temp;

			temp = 0;
			Load(ref temp, Reader);
			l_Data.ParentId = (uint)temp;

			temp = 0;
			Load(ref temp, Reader);
			l_Data.ObjectId = (uint)temp;

			Load(ref l_Data.Return, Reader);
			Load(ref l_Data.Semantic, Reader, false);
			return l_Data;
		}

		public static byte[]                                              EncodeID3D10EFFECTRENDERTARGETVIEWVARIABLE_GETMEMBERBYSEMANTIC(DX10PayloadLoader.ID3D10EFFECTRENDERTARGETVIEWVARIABLE_GETMEMBERBYSEMANTIC             in_pObject)
		{
			byte[]               pArray = new byte[(int)in_pObject.EncodeSize];
			MemoryStream         mem = new MemoryStream(pArray, 0, pArray.Length);
			BinaryWriter         Writer = new BinaryWriter(mem);
			ulong temp;

			temp = in_pObject.ParentId;
			Writer.Write(temp);

			temp = in_pObject.ObjectId;
			Writer.Write(temp);

			Writer.Write(in_pObject.Return);
			// Semantic must be non-null for the same reason as Name above. The prefix counts the
			// terminator, so an empty Semantic writes a prefix of 1 and a single zero byte.
			Writer.Write(Encoding.ASCII.GetByteCount(in_pObject.Semantic) + 1);
			Writer.Write(Encoding.ASCII.GetBytes(in_pObject.Semantic + "\0"));

			return pArray;
		}

		/// <summary>
		/// GETPARENTCONSTANTBUFFER holds only the two ids and Return.
		/// </summary>
		public static             DX10PayloadLoader.ID3D10EFFECTRENDERTARGETVIEWVARIABLE_GETPARENTCONSTANTBUFFER                 LoadID3D10EFFECTRENDERTARGETVIEWVARIABLE_GETPARENTCONSTANTBUFFER(byte[] in_Data)
		{
			MemoryStream       mem = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader       Reader = new BinaryReader(mem);
			DX10PayloadLoader.ID3D10EFFECTRENDERTARGETVIEWVARIABLE_GETPARENTCONSTANTBUFFER       l_Data = new DX10PayloadLoader.ID3D10EFFECTRENDERTARGETVIEWVARIABLE_GETPARENTCONSTANTBUFFER();
			ulong temp;

			temp = 0;
			Load(ref temp, Reader);
			l_Data.ParentId = (uint)temp;

			temp = 0;
			Load(ref temp, Reader);
			l_Data.ObjectId = (uint)temp;

			Load(ref l_Data.Return, Reader);
			return l_Data;
		}

		/// <summary>
		/// Header-only encoding for GETPARENTCONSTANTBUFFER.
		/// </summary>
		public static byte[]                                              EncodeID3D10EFFECTRENDERTARGETVIEWVARIABLE_GETPARENTCONSTANTBUFFER(DX10PayloadLoader.ID3D10EFFECTRENDERTARGETVIEWVARIABLE_GETPARENTCONSTANTBUFFER             in_pObject)
		{
			byte[]               pArray = new byte[(int)in_pObject.EncodeSize];
			MemoryStream         mem = new MemoryStream(pArray, 0, pArray.Length);
			BinaryWriter         Writer = new BinaryWriter(mem);
			ulong temp;

			temp = in_pObject.ParentId;
			Writer.Write(temp);

			temp = in_pObject.ObjectId;
			Writer.Write(temp);

			Writer.Write(in_pObject.Return);

			return pArray;
		}

		/// <summary>
		/// GETRAWVALUE adds Count, Offset, a presence flag and an optional byte array. The array's
		/// length is not stored; it is derived from Count and Offset.
		/// </summary>
		public static             DX10PayloadLoader.ID3D10EFFECTRENDERTARGETVIEWVARIABLE_GETRAWVALUE                 LoadID3D10EFFECTRENDERTARGETVIEWVARIABLE_GETRAWVALUE(byte[] in_Data)
		{
			// l_i stays zero unless the data block is present.
			uint l_i = 0;
			MemoryStream       mem = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader       Reader = new BinaryReader(mem);
			DX10PayloadLoader.ID3D10EFFECTRENDERTARGETVIEWVARIABLE_GETRAWVALUE       l_Data = new DX10PayloadLoader.ID3D10EFFECTRENDERTARGETVIEWVARIABLE_GETRAWVALUE();
			ulong temp;

			temp = 0;
			Load(ref temp, Reader);
			l_Data.ParentId = (uint)temp;

			temp = 0;
			Load(ref temp, Reader);
			l_Data.ObjectId = (uint)temp;

			Load(ref l_Data.Return, Reader);
			// Count is read before Offset, which is the order the encoder writes them; the length
			// computed below depends on both.
			Load(ref l_Data.Count, Reader);
			Load(ref l_Data.Offset, Reader);
			l_Data.bpDataPtr = Reader.ReadBoolean();
			if (l_Data.bpDataPtr)
			{
				// The length is Offset + Count bytes, and dividing by 1u leaves it unchanged:
				// Offset 4 and Count 12 give 16 bytes. In the default unchecked context, a sum
				// above uint.MaxValue wraps around.
				l_i = (l_Data.Offset + l_Data.Count) / 1u;
				// The array is sized to exactly the derived length before LoadArray fills it from
				// the stream.
				l_Data.pData = new byte[l_i];
				LoadArray(ref l_Data.pData, l_i, Reader);
			}
			return l_Data;
		}

		public static byte[]                                              EncodeID3D10EFFECTRENDERTARGETVIEWVARIABLE_GETRAWVALUE(DX10PayloadLoader.ID3D10EFFECTRENDERTARGETVIEWVARIABLE_GETRAWVALUE             in_pObject)
		{
			byte[]               pArray = new byte[(int)in_pObject.EncodeSize];
			uint l_i = 0;
			MemoryStream         mem = new MemoryStream(pArray, 0, pArray.Length);
			BinaryWriter         Writer = new BinaryWriter(mem);
			ulong temp;

			temp = in_pObject.ParentId;
			Writer.Write(temp);

			temp = in_pObject.ObjectId;
			Writer.Write(temp);

			Writer.Write(in_pObject.Return);
			Writer.Write(in_pObject.Count);
			Writer.Write(in_pObject.Offset);
			// The presence flag is one byte. When it is false, no data bytes follow and the loader
			// leaves pData unset.
			Writer.Write(in_pObject.bpDataPtr);
			if (in_pObject.bpDataPtr)
			{
				// The count passed to EncodeArray comes from Count and Offset, not from
				// pData.Length, so it matches how Load sizes its array.
				l_i = (in_pObject.Offset + in_pObject.Count) / 1u;
				EncodeArray(Writer, in_pObject.pData, l_i);
			}
			return pArray;
		}

		/// <summary>
		/// GETRENDERTARGET ends with ppResource, which is carried as 8 bytes and stored as uint.
		/// </summary>
		public static             DX10PayloadLoader.ID3D10EFFECTRENDERTARGETVIEWVARIABLE_GETRENDERTARGET                 LoadID3D10EFFECTRENDERTARGETVIEWVARIABLE_GETRENDERTARGET(byte[] in_Data)
		{
			MemoryStream       mem = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader       Reader = new BinaryReader(mem);
			DX10PayloadLoader.ID3D10EFFECTRENDERTARGETVIEWVARIABLE_GETRENDERTARGET       l_Data = new DX10PayloadLoader.ID3D10EFFECTRENDERTARGETVIEWVARIABLE_GETRENDERTARGET();
			ulong temp;

			temp = 0;
			Load(ref temp, Reader);
			l_Data.ParentId = (uint)temp;

			temp = 0;
			Load(ref temp, Reader);
			l_Data.ObjectId = (uint)temp;

			Load(ref l_Data.Return, Reader);
			ulong l_tempppResource;
			l_tempppResource = 0;
			Load(ref l_tempppResource, Reader);
			// Like the ids, ppResource keeps only the low 32 bits of the 8 bytes read.
			l_Data.ppResource = (uint)l_tempppResource;
			return l_Data;
		}

		public static byte[]                                              EncodeID3D10EFFECTRENDERTARGETVIEWVARIABLE_GETRENDERTARGET(DX10PayloadLoader.ID3D10EFFECTRENDERTARGETVIEWVARIABLE_GETRENDERTARGET             in_pObject)
		{
			byte[]               pArray = new byte[(int)in_pObject.EncodeSize];
			MemoryStream         mem = new MemoryStream(pArray, 0, pArray.Length);
			BinaryWriter         Writer = new BinaryWriter(mem);
			ulong temp;

			temp = in_pObject.ParentId;
			Writer.Write(temp);

			temp = in_pObject.ObjectId;
			Writer.Write(temp);

			Writer.Write(in_pObject.Return);
			// temp is reused to widen ppResource back to the 8 bytes the loader expects.
			temp = in_pObject.ppResource;
			Writer.Write(temp);

			return pArray;
		}

		/// <summary>
		/// GETRENDERTARGETARRAY adds Count, Offset, a presence flag and an optional array of ulong
		/// values, with the element count derived from Count.
		/// </summary>
		public static             DX10PayloadLoader.ID3D10EFFECTRENDERTARGETVIEWVARIABLE_GETRENDERTARGETARRAY                 LoadID3D10EFFECTRENDERTARGETVIEWVARIABLE_GETRENDERTARGETARRAY(byte[] in_Data)
		{
			uint l_i = 0;
			MemoryStream       mem = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader       Reader = new BinaryReader(mem);
			DX10PayloadLoader.ID3D10EFFECTRENDERTARGETVIEWVARIABLE_GETRENDERTARGETARRAY       l_Data = new DX10PayloadLoader.ID3D10EFFECTRENDERTARGETVIEWVARIABLE_GETRENDERTARGETARRAY();
			ulong temp;

			temp = 0;
			Load(ref temp, Reader);
			l_Data.ParentId = (uint)temp;

			temp = 0;
			Load(ref temp, Reader);
			l_Data.ObjectId = (uint)temp;

			Load(ref l_Data.Return, Reader);
			Load(ref l_Data.Count, Reader);
			Load(ref l_Data.Offset, Reader);
			l_Data.bppResourcesPtr = Reader.ReadBoolean();
			if (l_Data.bppResourcesPtr)
			{
				// The element count is 4 * Count / 8 in integer arithmetic, so the multiply
				// happens first and any remainder is dropped. Count 6 gives 24 / 8 = 3 elements;
				// Count 5 gives 20 / 8 = 2. Offset plays no part in the length.
				l_i = (4 * l_Data.Count / 8u);
				l_Data.ppResources = new ulong[l_i];
				LoadArray(ref l_Data.ppResources, l_i, Reader);
			}
			return l_Data;
		}

		public static byte[]                                              EncodeID3D10EFFECTRENDERTARGETVIEWVARIABLE_GETRENDERTARGETARRAY(DX10PayloadLoader.ID3D10EFFECTRENDERTARGETVIEWVARIABLE_GETRENDERTARGETARRAY             in_pObject)
		{
			byte[]               pArray = new byte[(int)in_pObject.EncodeSize];
			uint l_i = 0;
			MemoryStream         mem = new MemoryStream(pArray, 0, pArray.Length);
			BinaryWriter         Writer = new BinaryWriter(mem);
			ulong temp;

			temp = in_pObject.ParentId;
			Writer.Write(temp);

			temp = in_pObject.ObjectId;
			Writer.Write(temp);

			Writer.Write(in_pObject.Return);
			Writer.Write(in_pObject.Count);
			Writer.Write(in_pObject.Offset);
			Writer.Write(in_pObject.bppResourcesPtr);
			if (in_pObject.bppResourcesPtr)
			{
				// The encoder evaluates the same expression, so writer and reader agree on how
				// many ulong values follow the flag.
				l_i = (4 * in_pObject.Count / 8u);
				EncodeArray(Writer, in_pObject.ppResources, l_i);
			}
			return pArray;
		}

		/// <summary>
		/// GETTYPE holds only the two ids and Return.
		/// </summary>
		public static             DX10PayloadLoader.ID3D10EFFECTRENDERTARGETVIEWVARIABLE_GETTYPE                 LoadID3D10EFFECTRENDERTARGETVIEWVARIABLE_GETTYPE(byte[] in_Data)
		{
			MemoryStream       mem = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader       Reader = new BinaryReader(mem);
			DX10PayloadLoader.ID3D10EFFECTRENDERTARGETVIEWVARIABLE_GETTYPE       l_Data = new DX10PayloadLoader.ID3D10EFFECTRENDERTARGETVIEWVARIABLE_GETTYPE();
			ulong temp;

			temp = 0;
			Load(ref temp, Reader);
			l_Data.ParentId = (uint)temp;

			temp = 0;
			Load(ref temp, Reader);
			l_Data.ObjectId = (uint)temp;

			Load(ref l_Data.Return, Reader);
			return l_Data;
		}

		/// <summary>
		/// Header-only encoding for GETTYPE; the byte layout matches the other header-only records.
		/// </summary>
		public static byte[]                                              EncodeID3D10EFFECTRENDERTARGETVIEWVARIABLE_GETTYPE(DX10PayloadLoader.ID3D10EFFECTRENDERTARGETVIEWVARIABLE_GETTYPE             in_pObject)
		{
			byte[]               pArray = new byte[(int)in_pObject.EncodeSize];
			MemoryStream         mem = new MemoryStream(pArray, 0, pArray.Length);
			BinaryWriter         Writer = new BinaryWriter(mem);
			ulong temp;

			temp = in_pObject.ParentId;
			Writer.Write(temp);

			temp = in_pObject.ObjectId;
			Writer.Write(temp);

			Writer.Write(in_pObject.Return);

			return pArray;
		}

		/// <summary>
		/// ISVALID holds only the two ids and Return.
		/// </summary>
		public static             DX10PayloadLoader.ID3D10EFFECTRENDERTARGETVIEWVARIABLE_ISVALID                 LoadID3D10EFFECTRENDERTARGETVIEWVARIABLE_ISVALID(byte[] in_Data)
		{
			MemoryStream       mem = new MemoryStream(in_Data, 0, in_Data.Length);
			BinaryReader       Reader = new BinaryReader(mem);
			DX10PayloadLoader.ID3D10EFFECTRENDERTARGETVIEWVARIABLE_ISVALID       l_Data = new DX10PayloadLoader.ID3D10EFFECTRENDERTARGETVIEWVARIABLE_ISVALID();
			ulong temp;

			temp = 0;
			Load(ref temp, Reader);
			l_Data.ParentId = (uint)temp;

			temp = 0;
			Load(ref temp, Reader);
			l_Data.ObjectId = (uint)temp;

			Load(ref l_Data.Return, Reader);
			return l_Data;
		}

		/// <summary>
		/// Writes the ISVALID header in the order its loader reads it: ParentId, ObjectId, then
		/// Return.
		/// </summary>
		public static byte[]                                              EncodeID3D10EFFECTRENDERTARGETVIEWVARIABLE_ISVALID(DX10PayloadLoader.ID3D10EFFECTRENDERTARGETVIEWVARIABLE_ISVALID             in_pObject)
		{
			byte[]               pArray = new byte[(int)in_pObject.EncodeSize];
			MemoryStream         mem = new MemoryStream(pArray, 0, pArray.Length);
			BinaryWriter         Writer = new BinaryWriter(mem);
			ulong temp;

			temp = in_pObject.ParentId;
			Writer.Write(temp);

			temp = in_pObject.ObjectId;
			Writer.Write(temp);

			Writer.Write(in_pObject.Return);

			return pArray;
		}
	}
}
