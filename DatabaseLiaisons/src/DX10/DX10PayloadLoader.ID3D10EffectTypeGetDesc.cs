/*
 * Converts an effect-type description record to and from bytes: the ids, the return value, a
 * one-byte presence flag and, when set, a nested type description handled by its own helpers. The
 * flag is read before the helper is called, so the helper only sees bytes when a description
 * follows.
 */
using System;
using System.IO;

namespace Database.Liaisons.DX10
{
    public partial class DX10PayloadLoader
    {
        public static ID3D10EFFECTTYPE_GETDESC LoadID3D10EFFECTTYPE_GETDESC(byte[] in_Data)
	    {
            MemoryStream uPayLoad = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader uReader = new BinaryReader(uPayLoad);

            ID3D10EFFECTTYPE_GETDESC uPayload = new ID3D10EFFECTTYPE_GETDESC();

            UInt64 Param_ParentId = 0;
            Load(ref Param_ParentId, uReader);
            uPayload.ParentId = (UInt32)Param_ParentId;
            UInt64 Param_ObjectId = 0;
            Load(ref Param_ObjectId, uReader);
            uPayload.ObjectId = (UInt32)Param_ObjectId;
            Load(ref uPayload.Return, uReader);
            // With a false flag, the method returns without assigning pDesc.
            uPayload.bpDescPtr = uReader.ReadBoolean();
            if(uPayload.bpDescPtr)
            {
                uPayload.pDesc = LoadD3D10_EFFECT_TYPE_DESC(uReader);
            }
            return uPayload;
        }

        public static byte[] EncodeID3D10EFFECTTYPE_GETDESC(ID3D10EFFECTTYPE_GETDESC in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];
            MemoryStream uPayLoad = new MemoryStream(data, 0, data.Length);
            BinaryWriter uWriter = new BinaryWriter(uPayLoad);

            UInt64 Param_ParentId = in_pObject.ParentId;
            uWriter.Write(Param_ParentId);
            UInt64 Param_ObjectId = in_pObject.ObjectId;
            uWriter.Write(Param_ObjectId);
            uWriter.Write(in_pObject.Return);
            uWriter.Write(in_pObject.bpDescPtr);
            if(in_pObject.bpDescPtr)
            {
                // The nested description follows the flag directly, and its encoded size must be
                // counted in EncodeSize.
                EncodeD3D10_EFFECT_TYPE_DESC(uWriter, in_pObject.pDesc);
            }

            return data;
        }

    }
}
