/*
 * Converts a raw-value write record to and from bytes: the ids, the return value, Count, Offset, a
 * one-byte presence flag and, when that flag is set, a byte buffer. The buffer length is derived
 * from Offset and Count instead of being stored, and the layout matches the raw-value read record
 * field for field.
 */
using System;
using System.IO;

namespace Database.Liaisons.DX10
{
    public partial class DX10PayloadLoader
    {
        public static ID3D10EFFECTSTRINGVARIABLE_SETRAWVALUE LoadID3D10EFFECTSTRINGVARIABLE_SETRAWVALUE(byte[] in_Data)
	    {
            UInt32 Param_1 = 0;

            MemoryStream uPayLoad = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader uReader = new BinaryReader(uPayLoad);

            ID3D10EFFECTSTRINGVARIABLE_SETRAWVALUE uPayload = new ID3D10EFFECTSTRINGVARIABLE_SETRAWVALUE();

            UInt64 Param_ParentId = 0;
            Load(ref Param_ParentId, uReader);
            uPayload.ParentId = (UInt32)Param_ParentId;
            UInt64 Param_ObjectId = 0;
            Load(ref Param_ObjectId, uReader);
            uPayload.ObjectId = (UInt32)Param_ObjectId;
            Load(ref uPayload.Return, uReader);
            Load(ref uPayload.Count, uReader);
            Load(ref uPayload.Offset, uReader);
            // When the flag reads false, nothing more is consumed and pData stays unassigned.
            uPayload.bpDataPtr = uReader.ReadBoolean();
            if(uPayload.bpDataPtr)
            {
                // The buffer spans Offset plus Count bytes, and the division by one does not
                // change that. For example, Offset 0 and Count 16 give 16 bytes.
                Param_1 = (uPayload.Offset + uPayload.Count) / 1 ;
                uPayload.pData = new byte[Param_1];
                LoadArray(ref uPayload.pData, Param_1, uReader);
            }
            return uPayload;
        }

        public static byte[] EncodeID3D10EFFECTSTRINGVARIABLE_SETRAWVALUE(ID3D10EFFECTSTRINGVARIABLE_SETRAWVALUE in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];
            UInt32 Param_1 = 0;

            MemoryStream uPayLoad = new MemoryStream(data, 0, data.Length);
            BinaryWriter uWriter = new BinaryWriter(uPayLoad);

            UInt64 Param_ParentId = in_pObject.ParentId;
            uWriter.Write(Param_ParentId);
            UInt64 Param_ObjectId = in_pObject.ObjectId;
            uWriter.Write(Param_ObjectId);
            uWriter.Write(in_pObject.Return);
            uWriter.Write(in_pObject.Count);
            uWriter.Write(in_pObject.Offset);
            uWriter.Write(in_pObject.bpDataPtr);
            if(in_pObject.bpDataPtr)
            {
                // This length must agree with the one the loader computes, so that the decoded
                // buffer has the size that was written.
                Param_1 = (in_pObject.Offset + in_pObject.Count) / 1 ;
                EncodeArray(uWriter, in_pObject.pData, Param_1);
            }

            return data;
        }

    }
}
