/*
 * Converts a get-string record to and from bytes: the two ids, the return value, a one-byte flag
 * and, when that flag is set, the ppString value. Loader and encoder test the same flag at the
 * same point, so a record with the flag cleared carries no ppString bytes at all.
 */
using System;
using System.IO;

namespace Database.Liaisons.DX10
{
    public partial class DX10PayloadLoader
    {
        public static ID3D10EFFECTSTRINGVARIABLE_GETSTRING LoadID3D10EFFECTSTRINGVARIABLE_GETSTRING(byte[] in_Data)
	    {
            MemoryStream uPayLoad = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader uReader = new BinaryReader(uPayLoad);

            ID3D10EFFECTSTRINGVARIABLE_GETSTRING uPayload = new ID3D10EFFECTSTRINGVARIABLE_GETSTRING();

            UInt64 Param_ParentId = 0;
            Load(ref Param_ParentId, uReader);
            uPayload.ParentId = (UInt32)Param_ParentId;
            UInt64 Param_ObjectId = 0;
            Load(ref Param_ObjectId, uReader);
            uPayload.ObjectId = (UInt32)Param_ObjectId;
            Load(ref uPayload.Return, uReader);
            // ReadBoolean consumes exactly one byte, matching the single byte that the encoder's
            // Write of a bool emits.
            uPayload.bppStringPtr = uReader.ReadBoolean();
            if(uPayload.bppStringPtr)
            {
                Load(ref uPayload.ppString, uReader);
            }
            return uPayload;
        }

        public static byte[] EncodeID3D10EFFECTSTRINGVARIABLE_GETSTRING(ID3D10EFFECTSTRINGVARIABLE_GETSTRING in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];
            MemoryStream uPayLoad = new MemoryStream(data, 0, data.Length);
            BinaryWriter uWriter = new BinaryWriter(uPayLoad);

            UInt64 Param_ParentId = in_pObject.ParentId;
            uWriter.Write(Param_ParentId);
            UInt64 Param_ObjectId = in_pObject.ObjectId;
            uWriter.Write(Param_ObjectId);
            uWriter.Write(in_pObject.Return);
            uWriter.Write(in_pObject.bppStringPtr);
            // The written form of ppString depends on its field type and must match the Load
            // overload used by the loader.
            if(in_pObject.bppStringPtr)
            {
                uWriter.Write(in_pObject.ppString);
            }

            return data;
        }

    }
}
