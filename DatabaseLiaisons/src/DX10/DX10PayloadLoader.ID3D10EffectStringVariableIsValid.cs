/*
 * Converts a validity-check record to and from bytes holding the parent id, the object id and the
 * return value, with no optional parts. Every record of this kind therefore has the same layout,
 * and the number of bytes written depends only on the width of Return.
 */
using System;
using System.IO;

namespace Database.Liaisons.DX10
{
    public partial class DX10PayloadLoader
    {
        public static ID3D10EFFECTSTRINGVARIABLE_ISVALID LoadID3D10EFFECTSTRINGVARIABLE_ISVALID(byte[] in_Data)
	    {
            MemoryStream uPayLoad = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader uReader = new BinaryReader(uPayLoad);

            ID3D10EFFECTSTRINGVARIABLE_ISVALID uPayload = new ID3D10EFFECTSTRINGVARIABLE_ISVALID();

            UInt64 Param_ParentId = 0;
            Load(ref Param_ParentId, uReader);
            uPayload.ParentId = (UInt32)Param_ParentId;
            UInt64 Param_ObjectId = 0;
            Load(ref Param_ObjectId, uReader);
            uPayload.ObjectId = (UInt32)Param_ObjectId;
            Load(ref uPayload.Return, uReader);

            return uPayload;
        }

        public static byte[] EncodeID3D10EFFECTSTRINGVARIABLE_ISVALID(ID3D10EFFECTSTRINGVARIABLE_ISVALID in_pObject)
        {
            // If EncodeSize is larger than the 16 id bytes plus Return, the extra bytes stay zero.
            // If it is smaller, the writes overrun the fixed stream and throw.
            byte[] data = new byte[in_pObject.EncodeSize];
            MemoryStream uPayLoad = new MemoryStream(data, 0, data.Length);
            BinaryWriter uWriter = new BinaryWriter(uPayLoad);

            UInt64 Param_ParentId = in_pObject.ParentId;
            uWriter.Write(Param_ParentId);
            UInt64 Param_ObjectId = in_pObject.ObjectId;
            uWriter.Write(Param_ObjectId);
            uWriter.Write(in_pObject.Return);

            return data;
        }

    }
}
