/*
 * Converts a member-by-semantic record to and from a flat little-endian byte payload, written as
 * parent id, object id, return value and then the semantic text. The loader reads the fields in
 * exactly the order the encoder writes them, so a field added on one side must be added at the
 * same position on the other.
 */
using System;
using System.Text;
using System.IO;

namespace Database.Liaisons.DX10
{
    public partial class DX10PayloadLoader
    {
        public static ID3D10EFFECTSTRINGVARIABLE_GETMEMBERBYSEMANTIC LoadID3D10EFFECTSTRINGVARIABLE_GETMEMBERBYSEMANTIC(byte[] in_Data)
	    {
            MemoryStream uPayLoad = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader uReader = new BinaryReader(uPayLoad);

            ID3D10EFFECTSTRINGVARIABLE_GETMEMBERBYSEMANTIC uPayload = new ID3D10EFFECTSTRINGVARIABLE_GETMEMBERBYSEMANTIC();

            UInt64 Param_ParentId = 0;
            Load(ref Param_ParentId, uReader);
            // Each id is read as a 64-bit value and narrowed to 32 bits here, so an id above
            // UInt32.MaxValue does not come back unchanged from a round trip.
            uPayload.ParentId = (UInt32)Param_ParentId;
            UInt64 Param_ObjectId = 0;
            Load(ref Param_ObjectId, uReader);
            uPayload.ObjectId = (UInt32)Param_ObjectId;
            Load(ref uPayload.Return, uReader);
            Load(ref uPayload.Semantic, uReader, false);

            return uPayload;
        }

        public static byte[] EncodeID3D10EFFECTSTRINGVARIABLE_GETMEMBERBYSEMANTIC(ID3D10EFFECTSTRINGVARIABLE_GETMEMBERBYSEMANTIC in_pObject)
        {
            // The stream wraps a fixed array of EncodeSize bytes and cannot grow. EncodeSize must
            // cover every byte written below, because writing past it throws; any unused tail
            // stays zero.
            byte[] data = new byte[in_pObject.EncodeSize];
            MemoryStream uPayLoad = new MemoryStream(data, 0, data.Length);
            BinaryWriter uWriter = new BinaryWriter(uPayLoad);

            UInt64 Param_ParentId = in_pObject.ParentId;
            uWriter.Write(Param_ParentId);
            UInt64 Param_ObjectId = in_pObject.ObjectId;
            uWriter.Write(Param_ObjectId);
            uWriter.Write(in_pObject.Return);
            // The length counts one byte more than the ASCII characters, to account for a
            // terminator. For "POS" it writes 4 and then 3 bytes and a zero.
            uWriter.Write(System.Text.Encoding.ASCII.GetByteCount(in_pObject.Semantic) + 1);
            uWriter.Write(System.Text.Encoding.ASCII.GetBytes(in_pObject.Semantic + "\0"));

            return data;
        }

    }
}
