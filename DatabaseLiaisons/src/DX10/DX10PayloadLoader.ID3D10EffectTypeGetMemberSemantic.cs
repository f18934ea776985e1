/*
 * Converts a type member-semantic record to and from bytes: the parent id, the object id, the
 * return value and the member Index. As with the member-name record, only the index is carried,
 * not any semantic text. The loader reads the four fields in the order they are written.
 */
using System;
using System.IO;

namespace Database.Liaisons.DX10
{
    public partial class DX10PayloadLoader
    {
        public static ID3D10EFFECTTYPE_GETMEMBERSEMANTIC LoadID3D10EFFECTTYPE_GETMEMBERSEMANTIC(byte[] in_Data)
	    {
            MemoryStream uPayLoad = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader uReader = new BinaryReader(uPayLoad);

            ID3D10EFFECTTYPE_GETMEMBERSEMANTIC uPayload = new ID3D10EFFECTTYPE_GETMEMBERSEMANTIC();

            UInt64 Param_ParentId = 0;
            Load(ref Param_ParentId, uReader);
            // The cast keeps the record's id at 32 bits, although eight bytes were read.
            uPayload.ParentId = (UInt32)Param_ParentId;
            UInt64 Param_ObjectId = 0;
            Load(ref Param_ObjectId, uReader);
            uPayload.ObjectId = (UInt32)Param_ObjectId;
            Load(ref uPayload.Return, uReader);
            Load(ref uPayload.Index, uReader);

            return uPayload;
        }

        public static byte[] EncodeID3D10EFFECTTYPE_GETMEMBERSEMANTIC(ID3D10EFFECTTYPE_GETMEMBERSEMANTIC in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];
            MemoryStream uPayLoad = new MemoryStream(data, 0, data.Length);
            BinaryWriter uWriter = new BinaryWriter(uPayLoad);

            UInt64 Param_ParentId = in_pObject.ParentId;
            uWriter.Write(Param_ParentId);
            UInt64 Param_ObjectId = in_pObject.ObjectId;
            uWriter.Write(Param_ObjectId);
            uWriter.Write(in_pObject.Return);
            // Index is written last, after Return, which matches where the loader reads it.
            uWriter.Write(in_pObject.Index);

            return data;
        }

    }
}
