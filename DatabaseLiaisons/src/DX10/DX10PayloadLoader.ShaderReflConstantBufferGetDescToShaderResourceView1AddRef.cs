/*
 * Converts recorded Direct3D 10 shader-reflection and shader-resource-view call records to and
 * from flat byte arrays, with one static Encode or Load method per record type. Each record begins
 * with a parent ID and an object ID, each written as an 8-byte unsigned value and narrowed back to
 * 32 bits on load, followed by the Return field. After that come the call's own arguments: an
 * index, a length-prefixed ASCII name, a GUID, or a one-byte presence flag that decides whether a
 * nested descriptor follows. The stream carries no field tags, so each Load must read fields in
 * exactly the order its Encode counterpart writes them. Encoders fill a fixed buffer sized by the
 * record's EncodeSize, so that property must match the written layout byte for byte.
 */
using System;
using System.IO;
using System.Text;
using ThreeD;
using Database;
using Database.Liaisons;

namespace Database.Liaisons.DX10
{
    using DX10_HRESULT = System.UInt32;
    using DX10_TOPOLOGY = System.UInt32;
    using DX10_PRIMITIVE_TOPOLOGY = System.UInt32;
    
    public partial class DX10PayloadLoader
    {
		#region ID3D10SHADERREFLECTIONCONSTANTBUFFER_GETDESC
		/// <summary>
		/// Writes a constant-buffer GetDesc record as parent ID, object ID, Return, a presence
		/// byte, and then the shader buffer descriptor only when that flag is set. BinaryWriter is
		/// little-endian and the ID is widened to ulong first, so a record with parent 5 starts
		/// with the bytes 05 00 00 00 00 00 00 00.
		/// </summary>
		public static byte[] EncodeID3D10SHADERREFLECTIONCONSTANTBUFFER_GETDESC(ID3D10SHADERREFLECTIONCONSTANTBUFFER_GETDESC in_pObject)
		{
			byte[] data = new byte [in_pObject.EncodeSize]; //make a buffer of the correct size
			// The MemoryStream wraps this array and cannot grow it. Writing more than EncodeSize
			// bytes throws NotSupportedException, and any unused tail stays zero and is still
			// returned.
			MemoryStream dataStream = new MemoryStream (data, 0, data.Length);
			BinaryWriter writer = new BinaryWriter (dataStream);

			// IDs take 8 bytes on the wire even though loaders store them as uint, so the upper 4
			// bytes of each ID are zero for any value that came from a uint.
			ulong parentID = (ulong)(in_pObject.ParentId);
			writer.Write (parentID);
			ulong objectID = (ulong)(in_pObject.ObjectId);
			writer.Write (objectID);

			writer.Write (in_pObject.Return );


				writer.Write (in_pObject.bpDescPtr );

				// When the flag is false nothing follows it, and the loader relies on reading this
				// same byte first to decide whether to parse a descriptor.
				if (in_pObject.bpDescPtr)
				{
					 EncodeD3D10_SHADER_BUFFER_DESC(writer,in_pObject.pDesc );

				} // bpDescPtr
			// The whole array is returned rather than the bytes up to the stream's position, so
			// the result length always equals EncodeSize.
			return data;

		} 
		/// <summary>
		/// Reads a get-variable-by-index record in the order its encoder writes it: two 8-byte IDs,
		/// Return, then Index. Any bytes after Index are left unread.
		/// </summary>
		public static ID3D10SHADERREFLECTIONCONSTANTBUFFER_GETVARIABLEBYINDEX LoadID3D10SHADERREFLECTIONCONSTANTBUFFER_GETVARIABLEBYINDEX(byte[] in_Data)
		{
			MemoryStream dataStream = new MemoryStream (in_Data, 0, in_Data.Length);
			BinaryReader reader = new BinaryReader (dataStream);

			ID3D10SHADERREFLECTIONCONSTANTBUFFER_GETVARIABLEBYINDEX obj = new ID3D10SHADERREFLECTIONCONSTANTBUFFER_GETVARIABLEBYINDEX();

			ulong parentID = (ulong)(0);
			Load (ref parentID,reader);
			// In the default unchecked context this cast keeps only the low 32 bits of the stored
			// ulong. IDs written from a uint therefore round-trip exactly.
			obj.ParentId = (uint)parentID;
			ulong objectID = (ulong)(0);
			Load (ref objectID,reader);
			obj.ObjectId = (uint)objectID;


			// Return is read by the Load overload chosen by the field's type, and that overload's
			// width has to match what the encoder's writer.Write produced for the same field.
			Load (ref obj.Return ,reader);





						Load(ref obj.Index,reader);


			return obj;
		}
		/// <summary>
		/// Mirrors the loader above. Index is written directly after Return, with the width of its
		/// own declared type.
		/// </summary>
		public static byte[] EncodeID3D10SHADERREFLECTIONCONSTANTBUFFER_GETVARIABLEBYINDEX(ID3D10SHADERREFLECTIONCONSTANTBUFFER_GETVARIABLEBYINDEX in_pObject)
		{
			byte[] data = new byte [in_pObject.EncodeSize]; //make a buffer of the correct size
			MemoryStream dataStream = new MemoryStream (data, 0, data.Length);
			BinaryWriter writer = new BinaryWriter (dataStream);

			ulong parentID = (ulong)(in_pObject.ParentId);
			writer.Write (parentID);
			ulong objectID = (ulong)(in_pObject.ObjectId);
			writer.Write (objectID);

			writer.Write (in_pObject.Return );


						writer.Write (in_pObject.Index );


			return data;

		} 
		/// <summary>
		/// Same header as the other loaders, followed by the Name string. Every name loader in this
		/// class passes false as the third argument of this Load overload.
		/// </summary>
		public static ID3D10SHADERREFLECTIONCONSTANTBUFFER_GETVARIABLEBYNAME LoadID3D10SHADERREFLECTIONCONSTANTBUFFER_GETVARIABLEBYNAME(byte[] in_Data)
		{
			MemoryStream dataStream = new MemoryStream (in_Data, 0, in_Data.Length);
			BinaryReader reader = new BinaryReader (dataStream);

			ID3D10SHADERREFLECTIONCONSTANTBUFFER_GETVARIABLEBYNAME obj = new ID3D10SHADERREFLECTIONCONSTANTBUFFER_GETVARIABLEBYNAME();

			ulong parentID = (ulong)(0);
			Load (ref parentID,reader);
			obj.ParentId = (uint)parentID;
			ulong objectID = (ulong)(0);
			Load (ref objectID,reader);
			obj.ObjectId = (uint)objectID;


			Load (ref obj.Return ,reader);





						// The encoder writes an int count that includes a trailing zero and then
						// exactly that many bytes, so this call has to consume that layout for the
						// record to parse.
						Load(ref obj.Name,reader,false);



						;


			return obj;
		}
		/// <summary>
		/// Writes a get-variable-by-name record. Unlike the index form, its size depends on the
		/// name, so EncodeSize must cover 4 bytes for the int prefix plus the name bytes and the
		/// zero.
		/// </summary>
		public static byte[] EncodeID3D10SHADERREFLECTIONCONSTANTBUFFER_GETVARIABLEBYNAME(ID3D10SHADERREFLECTIONCONSTANTBUFFER_GETVARIABLEBYNAME in_pObject)
		{
			byte[] data = new byte [in_pObject.EncodeSize]; //make a buffer of the correct size
			MemoryStream dataStream = new MemoryStream (data, 0, data.Length);
			BinaryWriter writer = new BinaryWriter (dataStream);

			ulong parentID = (ulong)(in_pObject.ParentId);
			writer.Write (parentID);
			ulong objectID = (ulong)(in_pObject.ObjectId);
			writer.Write (objectID);

			writer.Write (in_pObject.Return );


						// The length prefix is the ASCII byte count plus one, so "cb" is written
						// as the int 3 followed by 2 bytes and a zero. The extra counted byte is the zero written
						// here, so EncodeSize has to allow for it. A null Name makes GetByteCount
						// throw ArgumentNullException, and non-ASCII characters are encoded as
						// '?'.
						writer.Write (Encoding.ASCII.GetByteCount(in_pObject.Name) + 1);
						writer.Write (Encoding.ASCII.GetBytes(in_pObject.Name + "\0"));




			return data;

		} 
		/// <summary>
		/// Reads a type GetDesc record. After Return it reads one byte as a flag and parses the
		/// shader type descriptor only when that flag is set; otherwise pDesc is left as it was
		/// after construction.
		/// </summary>
		public static ID3D10SHADERREFLECTIONTYPE_GETDESC LoadID3D10SHADERREFLECTIONTYPE_GETDESC(byte[] in_Data)
		{
			MemoryStream dataStream = new MemoryStream (in_Data, 0, in_Data.Length);
			BinaryReader reader = new BinaryReader (dataStream);

			ID3D10SHADERREFLECTIONTYPE_GETDESC obj = new ID3D10SHADERREFLECTIONTYPE_GETDESC();

			ulong parentID = (ulong)(0);
			Load (ref parentID,reader);
			obj.ParentId = (uint)parentID;
			ulong objectID = (ulong)(0);
			Load (ref objectID,reader);
			obj.ObjectId = (uint)objectID;


			Load (ref obj.Return ,reader);



			// ReadBoolean consumes a single byte and treats any nonzero value as true, which pairs
			// with the single byte BinaryWriter emits for a bool.
			obj.bpDescPtr = reader.ReadBoolean();

			if (obj.bpDescPtr)
			{
				obj.pDesc  = LoadD3D10_SHADER_TYPE_DESC(reader);



			} // if bpDescPtr


			return obj;
		}
		/// <summary>
		/// Encodes the same record. The flag written here is the only thing telling the loader
		/// whether a type descriptor follows.
		/// </summary>
		public static byte[] EncodeID3D10SHADERREFLECTIONTYPE_GETDESC(ID3D10SHADERREFLECTIONTYPE_GETDESC in_pObject)
		{
			byte[] data = new byte [in_pObject.EncodeSize]; //make a buffer of the correct size
			MemoryStream dataStream = new MemoryStream (data, 0, data.Length);
			BinaryWriter writer = new BinaryWriter (dataStream);

			ulong parentID = (ulong)(in_pObject.ParentId);
			writer.Write (parentID);
			ulong objectID = (ulong)(in_pObject.ObjectId);
			writer.Write (objectID);

			writer.Write (in_pObject.Return );


				writer.Write (in_pObject.bpDescPtr );

				if (in_pObject.bpDescPtr)
				{
					 EncodeD3D10_SHADER_TYPE_DESC(writer,in_pObject.pDesc );

				} // bpDescPtr
			return data;

		} 
		/// <summary>
		/// Reads a member-type-by-index record, which has the same layout as the variable-by-index
		/// record: header, Return, then Index.
		/// </summary>
		public static ID3D10SHADERREFLECTIONTYPE_GETMEMBERTYPEBYINDEX LoadID3D10SHADERREFLECTIONTYPE_GETMEMBERTYPEBYINDEX(byte[] in_Data)
		{
			MemoryStream dataStream = new MemoryStream (in_Data, 0, in_Data.Length);
			BinaryReader reader = new BinaryReader (dataStream);

			ID3D10SHADERREFLECTIONTYPE_GETMEMBERTYPEBYINDEX obj = new ID3D10SHADERREFLECTIONTYPE_GETMEMBERTYPEBYINDEX();

			ulong parentID = (ulong)(0);
			Load (ref parentID,reader);
			obj.ParentId = (uint)parentID;
			ulong objectID = (ulong)(0);
			Load (ref objectID,reader);
			obj.ObjectId = (uint)objectID;


			Load (ref obj.Return ,reader);





						Load(ref obj.Index,reader);


			return obj;
		}
		/// <summary>
		/// Writes a member-type-by-index record as header, Return and Index, with nothing after
		/// Index.
		/// </summary>
		public static byte[] EncodeID3D10SHADERREFLECTIONTYPE_GETMEMBERTYPEBYINDEX(ID3D10SHADERREFLECTIONTYPE_GETMEMBERTYPEBYINDEX in_pObject)
		{
			byte[] data = new byte [in_pObject.EncodeSize]; //make a buffer of the correct size
			MemoryStream dataStream = new MemoryStream (data, 0, data.Length);
			BinaryWriter writer = new BinaryWriter (dataStream);

			ulong parentID = (ulong)(in_pObject.ParentId);
			writer.Write (parentID);
			ulong objectID = (ulong)(in_pObject.ObjectId);
			writer.Write (objectID);

			writer.Write (in_pObject.Return );


						writer.Write (in_pObject.Index );


			return data;

		} 
		/// <summary>
		/// Reads a member-type-by-name record as the header followed by a length-prefixed name, the
		/// same layout the variable-by-name loader reads.
		/// </summary>
		public static ID3D10SHADERREFLECTIONTYPE_GETMEMBERTYPEBYNAME LoadID3D10SHADERREFLECTIONTYPE_GETMEMBERTYPEBYNAME(byte[] in_Data)
		{
			MemoryStream dataStream = new MemoryStream (in_Data, 0, in_Data.Length);
			BinaryReader reader = new BinaryReader (dataStream);

			ID3D10SHADERREFLECTIONTYPE_GETMEMBERTYPEBYNAME obj = new ID3D10SHADERREFLECTIONTYPE_GETMEMBERTYPEBYNAME();

			ulong parentID = (ulong)(0);
			Load (ref parentID,reader);
			obj.ParentId = (uint)parentID;
			ulong objectID = (ulong)(0);
			Load (ref objectID,reader);
			obj.ObjectId = (uint)objectID;


			Load (ref obj.Return ,reader);





						Load(ref obj.Name,reader,false);



						;


			return obj;
		}
		/// <summary>
		/// Writes a member-type-by-name record. Because Name is the final field, the zero byte is
		/// also the last byte of the buffer when EncodeSize is exact.
		/// </summary>
		public static byte[] EncodeID3D10SHADERREFLECTIONTYPE_GETMEMBERTYPEBYNAME(ID3D10SHADERREFLECTIONTYPE_GETMEMBERTYPEBYNAME in_pObject)
		{
			byte[] data = new byte [in_pObject.EncodeSize]; //make a buffer of the correct size
			MemoryStream dataStream = new MemoryStream (data, 0, data.Length);
			BinaryWriter writer = new BinaryWriter (dataStream);

			ulong parentID = (ulong)(in_pObject.ParentId);
			writer.Write (parentID);
			ulong objectID = (ulong)(in_pObject.ObjectId);
			writer.Write (objectID);

			writer.Write (in_pObject.Return );


						// This uses the same prefix rule as the other name encoders: byte count
						// plus one, followed by the raw ASCII bytes and a zero.
						writer.Write (Encoding.ASCII.GetByteCount(in_pObject.Name) + 1);
						writer.Write (Encoding.ASCII.GetBytes(in_pObject.Name + "\0"));




			return data;

		} 
		/// <summary>
		/// This record carries an Index after Return rather than a string, so its payload matches
		/// the index records and not the name records.
		/// </summary>
		public static ID3D10SHADERREFLECTIONTYPE_GETMEMBERTYPENAME LoadID3D10SHADERREFLECTIONTYPE_GETMEMBERTYPENAME(byte[] in_Data)
		{
			MemoryStream dataStream = new MemoryStream (in_Data, 0, in_Data.Length);
			BinaryReader reader = new BinaryReader (dataStream);

			ID3D10SHADERREFLECTIONTYPE_GETMEMBERTYPENAME obj = new ID3D10SHADERREFLECTIONTYPE_GETMEMBERTYPENAME();

			ulong parentID = (ulong)(0);
			Load (ref parentID,reader);
			obj.ParentId = (uint)parentID;
			ulong objectID = (ulong)(0);
			Load (ref objectID,reader);
			obj.ObjectId = (uint)objectID;


			Load (ref obj.Return ,reader);





						Load(ref obj.Index,reader);


			return obj;
		}
		/// <summary>
		/// Only Index follows Return here. The member name itself is not part of this record's
		/// payload.
		/// </summary>
		public static byte[] EncodeID3D10SHADERREFLECTIONTYPE_GETMEMBERTYPENAME(ID3D10SHADERREFLECTIONTYPE_GETMEMBERTYPENAME in_pObject)
		{
			byte[] data = new byte [in_pObject.EncodeSize]; //make a buffer of the correct size
			MemoryStream dataStream = new MemoryStream (data, 0, data.Length);
			BinaryWriter writer = new BinaryWriter (dataStream);

			ulong parentID = (ulong)(in_pObject.ParentId);
			writer.Write (parentID);
			ulong objectID = (ulong)(in_pObject.ObjectId);
			writer.Write (objectID);

			writer.Write (in_pObject.Return );


						writer.Write (in_pObject.Index );


			return data;

		} 
		/// <summary>
		/// Reads a variable GetDesc record: header, Return, a presence byte, then the shader
		/// variable descriptor when that byte is nonzero.
		/// </summary>
		public static ID3D10SHADERREFLECTIONVARIABLE_GETDESC LoadID3D10SHADERREFLECTIONVARIABLE_GETDESC(byte[] in_Data)
		{
			MemoryStream dataStream = new MemoryStream (in_Data, 0, in_Data.Length);
			BinaryReader reader = new BinaryReader (dataStream);

			ID3D10SHADERREFLECTIONVARIABLE_GETDESC obj = new ID3D10SHADERREFLECTIONVARIABLE_GETDESC();

			ulong parentID = (ulong)(0);
			Load (ref parentID,reader);
			obj.ParentId = (uint)parentID;
			ulong objectID = (ulong)(0);
			Load (ref objectID,reader);
			obj.ObjectId = (uint)objectID;


			Load (ref obj.Return ,reader);



			obj.bpDescPtr = reader.ReadBoolean();

			if (obj.bpDescPtr)
			{
				obj.pDesc  = LoadD3D10_SHADER_VARIABLE_DESC(reader);



			} // if bpDescPtr


			return obj;
		}
		/// <summary>
		/// Writes the variable GetDesc record in the same order its loader reads it. The descriptor
		/// bytes appear only when bpDescPtr is true, so EncodeSize has to depend on that flag.
		/// </summary>
		public static byte[] EncodeID3D10SHADERREFLECTIONVARIABLE_GETDESC(ID3D10SHADERREFLECTIONVARIABLE_GETDESC in_pObject)
		{
			byte[] data = new byte [in_pObject.EncodeSize]; //make a buffer of the correct size
			MemoryStream dataStream = new MemoryStream (data, 0, data.Length);
			BinaryWriter writer = new BinaryWriter (dataStream);

			ulong parentID = (ulong)(in_pObject.ParentId);
			writer.Write (parentID);
			ulong objectID = (ulong)(in_pObject.ObjectId);
			writer.Write (objectID);

			writer.Write (in_pObject.Return );


				writer.Write (in_pObject.bpDescPtr );

				if (in_pObject.bpDescPtr)
				{
					 EncodeD3D10_SHADER_VARIABLE_DESC(writer,in_pObject.pDesc );

				} // bpDescPtr
			return data;

		} 
		/// <summary>
		/// Variable GetType records hold only the shared header and Return, so the loader stops
		/// reading after Return.
		/// </summary>
		public static ID3D10SHADERREFLECTIONVARIABLE_GETTYPE LoadID3D10SHADERREFLECTIONVARIABLE_GETTYPE(byte[] in_Data)
		{
			MemoryStream dataStream = new MemoryStream (in_Data, 0, in_Data.Length);
			BinaryReader reader = new BinaryReader (dataStream);

			ID3D10SHADERREFLECTIONVARIABLE_GETTYPE obj = new ID3D10SHADERREFLECTIONVARIABLE_GETTYPE();

			ulong parentID = (ulong)(0);
			Load (ref parentID,reader);
			obj.ParentId = (uint)parentID;
			ulong objectID = (ulong)(0);
			Load (ref objectID,reader);
			obj.ObjectId = (uint)objectID;


			Load (ref obj.Return ,reader);




			return obj;
		}
		/// <summary>
		/// The encoded size here is just 16 bytes of IDs plus the width of Return.
		/// </summary>
		public static byte[] EncodeID3D10SHADERREFLECTIONVARIABLE_GETTYPE(ID3D10SHADERREFLECTIONVARIABLE_GETTYPE in_pObject)
		{
			byte[] data = new byte [in_pObject.EncodeSize]; //make a buffer of the correct size
			MemoryStream dataStream = new MemoryStream (data, 0, data.Length);
			BinaryWriter writer = new BinaryWriter (dataStream);

			ulong parentID = (ulong)(in_pObject.ParentId);
			writer.Write (parentID);
			ulong objectID = (ulong)(in_pObject.ObjectId);
			writer.Write (objectID);

			writer.Write (in_pObject.Return );




			return data;

		} 
		/// <summary>
		/// Reads a shader-reflection AddRef record, which has no arguments beyond the header and
		/// Return.
		/// </summary>
		public static ID3D10SHADERREFLECTION_ADDREF LoadID3D10SHADERREFLECTION_ADDREF(byte[] in_Data)
		{
			MemoryStream dataStream = new MemoryStream (in_Data, 0, in_Data.Length);
			BinaryReader reader = new BinaryReader (dataStream);

			ID3D10SHADERREFLECTION_ADDREF obj = new ID3D10SHADERREFLECTION_ADDREF();

			ulong parentID = (ulong)(0);
			Load (ref parentID,reader);
			obj.ParentId = (uint)parentID;
			ulong objectID = (ulong)(0);
			Load (ref objectID,reader);
			obj.ObjectId = (uint)objectID;


			Load (ref obj.Return ,reader);




			return obj;
		}
		/// <summary>
		/// Writes the AddRef record using only the header and Return.
		/// </summary>
		public static byte[] EncodeID3D10SHADERREFLECTION_ADDREF(ID3D10SHADERREFLECTION_ADDREF in_pObject)
		{
			byte[] data = new byte [in_pObject.EncodeSize]; //make a buffer of the correct size
			MemoryStream dataStream = new MemoryStream (data, 0, data.Length);
			BinaryWriter writer = new BinaryWriter (dataStream);

			ulong parentID = (ulong)(in_pObject.ParentId);
			writer.Write (parentID);
			ulong objectID = (ulong)(in_pObject.ObjectId);
			writer.Write (objectID);

			writer.Write (in_pObject.Return );




			return data;

		} 
		/// <summary>
		/// Reads a constant-buffer-by-index record: header, Return, then Index.
		/// </summary>
		public static ID3D10SHADERREFLECTION_GETCONSTANTBUFFERBYINDEX LoadID3D10SHADERREFLECTION_GETCONSTANTBUFFERBYINDEX(byte[] in_Data)
		{
			MemoryStream dataStream = new MemoryStream (in_Data, 0, in_Data.Length);
			BinaryReader reader = new BinaryReader (dataStream);

			ID3D10SHADERREFLECTION_GETCONSTANTBUFFERBYINDEX obj = new ID3D10SHADERREFLECTION_GETCONSTANTBUFFERBYINDEX();

			ulong parentID = (ulong)(0);
			Load (ref parentID,reader);
			obj.ParentId = (uint)parentID;
			ulong objectID = (ulong)(0);
			Load (ref objectID,reader);
			obj.ObjectId = (uint)objectID;


			Load (ref obj.Return ,reader);





						Load(ref obj.Index,reader);


			return obj;
		}
		/// <summary>
		/// Writes the constant-buffer-by-index record. The field order here has to stay the same as
		/// in the loader above.
		/// </summary>
		public static byte[] EncodeID3D10SHADERREFLECTION_GETCONSTANTBUFFERBYINDEX(ID3D10SHADERREFLECTION_GETCONSTANTBUFFERBYINDEX in_pObject)
		{
			byte[] data = new byte [in_pObject.EncodeSize]; //make a buffer of the correct size
			MemoryStream dataStream = new MemoryStream (data, 0, data.Length);
			BinaryWriter writer = new BinaryWriter (dataStream);

			ulong parentID = (ulong)(in_pObject.ParentId);
			writer.Write (parentID);
			ulong objectID = (ulong)(in_pObject.ObjectId);
			writer.Write (objectID);

			writer.Write (in_pObject.Return );


						writer.Write (in_pObject.Index );


			return data;

		} 
		/// <summary>
		/// Reads a constant-buffer-by-name record as the header followed by the same
		/// length-prefixed name layout used by the other name records.
		/// </summary>
		public static ID3D10SHADERREFLECTION_GETCONSTANTBUFFERBYNAME LoadID3D10SHADERREFLECTION_GETCONSTANTBUFFERBYNAME(byte[] in_Data)
		{
			MemoryStream dataStream = new MemoryStream (in_Data, 0, in_Data.Length);
			BinaryReader reader = new BinaryReader (dataStream);

			ID3D10SHADERREFLECTION_GETCONSTANTBUFFERBYNAME obj = new ID3D10SHADERREFLECTION_GETCONSTANTBUFFERBYNAME();

			ulong parentID = (ulong)(0);
			Load (ref parentID,reader);
			obj.ParentId = (uint)parentID;
			ulong objectID = (ulong)(0);
			Load (ref objectID,reader);
			obj.ObjectId = (uint)objectID;


			Load (ref obj.Return ,reader);





						Load(ref obj.Name,reader,false);



						;


			return obj;
		}
		/// <summary>
		/// Writes a constant-buffer-by-name record. The int prefix and the zero-terminated bytes
		/// after Return follow the same rule as the other name encoders.
		/// </summary>
		public static byte[] EncodeID3D10SHADERREFLECTION_GETCONSTANTBUFFERBYNAME(ID3D10SHADERREFLECTION_GETCONSTANTBUFFERBYNAME in_pObject)
		{
			byte[] data = new byte [in_pObject.EncodeSize]; //make a buffer of the correct size
			MemoryStream dataStream = new MemoryStream (data, 0, data.Length);
			BinaryWriter writer = new BinaryWriter (dataStream);

			ulong parentID = (ulong)(in_pObject.ParentId);
			writer.Write (parentID);
			ulong objectID = (ulong)(in_pObject.ObjectId);
			writer.Write (objectID);

			writer.Write (in_pObject.Return );


						writer.Write (Encoding.ASCII.GetByteCount(in_pObject.Name) + 1);
						writer.Write (Encoding.ASCII.GetBytes(in_pObject.Name + "\0"));




			return data;

		} 
		/// <summary>
		/// Reads a whole-shader GetDesc record. The shader descriptor is parsed only when the
		/// presence byte after Return is nonzero.
		/// </summary>
		public static ID3D10SHADERREFLECTION_GETDESC LoadID3D10SHADERREFLECTION_GETDESC(byte[] in_Data)
		{
			MemoryStream dataStream = new MemoryStream (in_Data, 0, in_Data.Length);
			BinaryReader reader = new BinaryReader (dataStream);

			ID3D10SHADERREFLECTION_GETDESC obj = new ID3D10SHADERREFLECTION_GETDESC();

			ulong parentID = (ulong)(0);
			Load (ref parentID,reader);
			obj.ParentId = (uint)parentID;
			ulong objectID = (ulong)(0);
			Load (ref objectID,reader);
			obj.ObjectId = (uint)objectID;


			Load (ref obj.Return ,reader);



			obj.bpDescPtr = reader.ReadBoolean();

			if (obj.bpDescPtr)
			{
				obj.pDesc  = LoadD3D10_SHADER_DESC(reader);



			} // if bpDescPtr


			return obj;
		}
		/// <summary>
		/// Writes the whole-shader GetDesc record. The presence byte is written before the
		/// descriptor so the loader can branch on it.
		/// </summary>
		public static byte[] EncodeID3D10SHADERREFLECTION_GETDESC(ID3D10SHADERREFLECTION_GETDESC in_pObject)
		{
			byte[] data = new byte [in_pObject.EncodeSize]; //make a buffer of the correct size
			MemoryStream dataStream = new MemoryStream (data, 0, data.Length);
			BinaryWriter writer = new BinaryWriter (dataStream);

			ulong parentID = (ulong)(in_pObject.ParentId);
			writer.Write (parentID);
			ulong objectID = (ulong)(in_pObject.ObjectId);
			writer.Write (objectID);

			writer.Write (in_pObject.Return );


				writer.Write (in_pObject.bpDescPtr );

				if (in_pObject.bpDescPtr)
				{
					 EncodeD3D10_SHADER_DESC(writer,in_pObject.pDesc );

				} // bpDescPtr
			return data;

		} 
		/// <summary>
		/// Reads an input-parameter GetDesc record. ParameterIndex comes before the presence flag,
		/// so the order is: header, Return, ParameterIndex, flag, then the signature parameter
		/// descriptor when the flag is set.
		/// </summary>
		public static ID3D10SHADERREFLECTION_GETINPUTPARAMETERDESC LoadID3D10SHADERREFLECTION_GETINPUTPARAMETERDESC(byte[] in_Data)
		{
			MemoryStream dataStream = new MemoryStream (in_Data, 0, in_Data.Length);
			BinaryReader reader = new BinaryReader (dataStream);

			ID3D10SHADERREFLECTION_GETINPUTPARAMETERDESC obj = new ID3D10SHADERREFLECTION_GETINPUTPARAMETERDESC();

			ulong parentID = (ulong)(0);
			Load (ref parentID,reader);
			obj.ParentId = (uint)parentID;
			ulong objectID = (ulong)(0);
			Load (ref objectID,reader);
			obj.ObjectId = (uint)objectID;


			Load (ref obj.Return ,reader);





						// ParameterIndex is always present and is read before the flag, regardless
						// of whether a descriptor follows.
						Load(ref obj.ParameterIndex,reader);




			obj.bpDescPtr = reader.ReadBoolean();

			if (obj.bpDescPtr)
			{
				obj.pDesc  = LoadD3D10_SIGNATURE_PARAMETER_DESC(reader);



			} // if bpDescPtr


			return obj;
		}
		/// <summary>
		/// Writes the input-parameter record in the loader's order. Swapping ParameterIndex and the
		/// flag would misalign every field after Return.
		/// </summary>
		public static byte[] EncodeID3D10SHADERREFLECTION_GETINPUTPARAMETERDESC(ID3D10SHADERREFLECTION_GETINPUTPARAMETERDESC in_pObject)
		{
			byte[] data = new byte [in_pObject.EncodeSize]; //make a buffer of the correct size
			MemoryStream dataStream = new MemoryStream (data, 0, data.Length);
			BinaryWriter writer = new BinaryWriter (dataStream);

			ulong parentID = (ulong)(in_pObject.ParentId);
			writer.Write (parentID);
			ulong objectID = (ulong)(in_pObject.ObjectId);
			writer.Write (objectID);

			writer.Write (in_pObject.Return );


						writer.Write (in_pObject.ParameterIndex );


				writer.Write (in_pObject.bpDescPtr );

				if (in_pObject.bpDescPtr)
				{
					 EncodeD3D10_SIGNATURE_PARAMETER_DESC(writer,in_pObject.pDesc );

				} // bpDescPtr
			return data;

		} 
		/// <summary>
		/// The output-parameter loader has the same layout as the input one and parses the same
		/// signature parameter descriptor type.
		/// </summary>
		public static ID3D10SHADERREFLECTION_GETOUTPUTPARAMETERDESC LoadID3D10SHADERREFLECTION_GETOUTPUTPARAMETERDESC(byte[] in_Data)
		{
			MemoryStream dataStream = new MemoryStream (in_Data, 0, in_Data.Length);
			BinaryReader reader = new BinaryReader (dataStream);

			ID3D10SHADERREFLECTION_GETOUTPUTPARAMETERDESC obj = new ID3D10SHADERREFLECTION_GETOUTPUTPARAMETERDESC();

			ulong parentID = (ulong)(0);
			Load (ref parentID,reader);
			obj.ParentId = (uint)parentID;
			ulong objectID = (ulong)(0);
			Load (ref objectID,reader);
			obj.ObjectId = (uint)objectID;


			Load (ref obj.Return ,reader);





						Load(ref obj.ParameterIndex,reader);




			obj.bpDescPtr = reader.ReadBoolean();

			if (obj.bpDescPtr)
			{
				obj.pDesc  = LoadD3D10_SIGNATURE_PARAMETER_DESC(reader);



			} // if bpDescPtr


			return obj;
		}
		/// <summary>
		/// Writes the output-parameter record with the same field order as its input counterpart.
		/// </summary>
		public static byte[] EncodeID3D10SHADERREFLECTION_GETOUTPUTPARAMETERDESC(ID3D10SHADERREFLECTION_GETOUTPUTPARAMETERDESC in_pObject)
		{
			byte[] data = new byte [in_pObject.EncodeSize]; //make a buffer of the correct size
			MemoryStream dataStream = new MemoryStream (data, 0, data.Length);
			BinaryWriter writer = new BinaryWriter (dataStream);

			ulong parentID = (ulong)(in_pObject.ParentId);
			writer.Write (parentID);
			ulong objectID = (ulong)(in_pObject.ObjectId);
			writer.Write (objectID);

			writer.Write (in_pObject.Return );


						writer.Write (in_pObject.ParameterIndex );


				writer.Write (in_pObject.bpDescPtr );

				if (in_pObject.bpDescPtr)
				{
					 EncodeD3D10_SIGNATURE_PARAMETER_DESC(writer,in_pObject.pDesc );

				} // bpDescPtr
			return data;

		} 
		/// <summary>
		/// Reads a resource-binding record: header, Return, ResourceIndex, presence flag, then the
		/// input bind descriptor when the flag is set.
		/// </summary>
		public static ID3D10SHADERREFLECTION_GETRESOURCEBINDINGDESC LoadID3D10SHADERREFLECTION_GETRESOURCEBINDINGDESC(byte[] in_Data)
		{
			MemoryStream dataStream = new MemoryStream (in_Data, 0, in_Data.Length);
			BinaryReader reader = new BinaryReader (dataStream);

			ID3D10SHADERREFLECTION_GETRESOURCEBINDINGDESC obj = new ID3D10SHADERREFLECTION_GETRESOURCEBINDINGDESC();

			ulong parentID = (ulong)(0);
			Load (ref parentID,reader);
			obj.ParentId = (uint)parentID;
			ulong objectID = (ulong)(0);
			Load (ref objectID,reader);
			obj.ObjectId = (uint)objectID;


			Load (ref obj.Return ,reader);





						Load(ref obj.ResourceIndex,reader);




			obj.bpDescPtr = reader.ReadBoolean();

			if (obj.bpDescPtr)
			{
				obj.pDesc  = LoadD3D10_SHADER_INPUT_BIND_DESC(reader);



			} // if bpDescPtr


			return obj;
		}
		/// <summary>
		/// Writes the resource-binding record. ResourceIndex is written unconditionally and the
		/// descriptor only when bpDescPtr is true.
		/// </summary>
		public static byte[] EncodeID3D10SHADERREFLECTION_GETRESOURCEBINDINGDESC(ID3D10SHADERREFLECTION_GETRESOURCEBINDINGDESC in_pObject)
		{
			byte[] data = new byte [in_pObject.EncodeSize]; //make a buffer of the correct size
			MemoryStream dataStream = new MemoryStream (data, 0, data.Length);
			BinaryWriter writer = new BinaryWriter (dataStream);

			ulong parentID = (ulong)(in_pObject.ParentId);
			writer.Write (parentID);
			ulong objectID = (ulong)(in_pObject.ObjectId);
			writer.Write (objectID);

			writer.Write (in_pObject.Return );


						writer.Write (in_pObject.ResourceIndex );


				writer.Write (in_pObject.bpDescPtr );

				if (in_pObject.bpDescPtr)
				{
					 EncodeD3D10_SHADER_INPUT_BIND_DESC(writer,in_pObject.pDesc );

				} // bpDescPtr
			return data;

		} 
		/// <summary>
		/// Reads a QueryInterface record: header, Return, the interface GUID, a presence flag, and
		/// then ppv only when that flag is set.
		/// </summary>
		public static ID3D10SHADERREFLECTION_QUERYINTERFACE LoadID3D10SHADERREFLECTION_QUERYINTERFACE(byte[] in_Data)
		{
			MemoryStream dataStream = new MemoryStream (in_Data, 0, in_Data.Length);
			BinaryReader reader = new BinaryReader (dataStream);

			ID3D10SHADERREFLECTION_QUERYINTERFACE obj = new ID3D10SHADERREFLECTION_QUERYINTERFACE();

			ulong parentID = (ulong)(0);
			Load (ref parentID,reader);
			obj.ParentId = (uint)parentID;
			ulong objectID = (ulong)(0);
			Load (ref objectID,reader);
			obj.ObjectId = (uint)objectID;


			Load (ref obj.Return ,reader);





						// LoadGUID must consume exactly the bytes EncodeGUID writes, because the
						// presence flag is read immediately afterwards.
						obj.iid  = LoadGUID(reader);



			obj.bppvPtr = reader.ReadBoolean();

			if (obj.bppvPtr)
			{
				// ppv is read only when the flag is nonzero; otherwise it is left as it was after
				// construction.
				Load(ref obj.ppv,reader);



			} // if bppvPtr


			return obj;
		}
		/// <summary>
		/// Writes the QueryInterface record. The GUID is written unconditionally, while ppv depends
		/// on bppvPtr.
		/// </summary>
		public static byte[] EncodeID3D10SHADERREFLECTION_QUERYINTERFACE(ID3D10SHADERREFLECTION_QUERYINTERFACE in_pObject)
		{
			byte[] data = new byte [in_pObject.EncodeSize]; //make a buffer of the correct size
			MemoryStream dataStream = new MemoryStream (data, 0, data.Length);
			BinaryWriter writer = new BinaryWriter (dataStream);

			ulong parentID = (ulong)(in_pObject.ParentId);
			writer.Write (parentID);
			ulong objectID = (ulong)(in_pObject.ObjectId);
			writer.Write (objectID);

			writer.Write (in_pObject.Return );


						EncodeGUID(writer,in_pObject.iid );


				writer.Write (in_pObject.bppvPtr );

				if (in_pObject.bppvPtr)
				{
					 // ppv is written with the BinaryWriter overload for its declared type, and
					 // the loader's Load overload must read the same width.
					 writer.Write (in_pObject.ppv );

				} // bppvPtr
			return data;

		} 
		/// <summary>
		/// Reads a shader-reflection Release record, which contains only the header and Return.
		/// </summary>
		public static ID3D10SHADERREFLECTION_RELEASE LoadID3D10SHADERREFLECTION_RELEASE(byte[] in_Data)
		{
			MemoryStream dataStream = new MemoryStream (in_Data, 0, in_Data.Length);
			BinaryReader reader = new BinaryReader (dataStream);

			ID3D10SHADERREFLECTION_RELEASE obj = new ID3D10SHADERREFLECTION_RELEASE();

			ulong parentID = (ulong)(0);
			Load (ref parentID,reader);
			obj.ParentId = (uint)parentID;
			ulong objectID = (ulong)(0);
			Load (ref objectID,reader);
			obj.ObjectId = (uint)objectID;


			Load (ref obj.Return ,reader);




			return obj;
		}
		/// <summary>
		/// Writes the Release record as the two 8-byte IDs followed by Return.
		/// </summary>
		public static byte[] EncodeID3D10SHADERREFLECTION_RELEASE(ID3D10SHADERREFLECTION_RELEASE in_pObject)
		{
			byte[] data = new byte [in_pObject.EncodeSize]; //make a buffer of the correct size
			MemoryStream dataStream = new MemoryStream (data, 0, data.Length);
			BinaryWriter writer = new BinaryWriter (dataStream);

			ulong parentID = (ulong)(in_pObject.ParentId);
			writer.Write (parentID);
			ulong objectID = (ulong)(in_pObject.ObjectId);
			writer.Write (objectID);

			writer.Write (in_pObject.Return );




			return data;

		} 
		/// <summary>
		/// Reads a shader-resource-view AddRef record. Its layout is the same header-and-Return
		/// form as the shader-reflection AddRef record.
		/// </summary>
		public static ID3D10SHADERRESOURCEVIEW1_ADDREF LoadID3D10SHADERRESOURCEVIEW1_ADDREF(byte[] in_Data)
		{
			MemoryStream dataStream = new MemoryStream (in_Data, 0, in_Data.Length);
			BinaryReader reader = new BinaryReader (dataStream);

			ID3D10SHADERRESOURCEVIEW1_ADDREF obj = new ID3D10SHADERRESOURCEVIEW1_ADDREF();

			ulong parentID = (ulong)(0);
			Load (ref parentID,reader);
			obj.ParentId = (uint)parentID;
			ulong objectID = (ulong)(0);
			Load (ref objectID,reader);
			obj.ObjectId = (uint)objectID;


			Load (ref obj.Return ,reader);




			return obj;
		}
		#endregion
	}
}
