/*
 * Converts a state-block-mask record to and from bytes: the ids, the return value, a one-byte
 * presence flag and, when set, a nested state block mask. The nested structure has its own load
 * and encode helpers, and these must consume and produce the same bytes so that the flag and the
 * mask stay aligned.
 */
using System;
using System.IO;

namespace Database.Liaisons.DX10
{
    public partial class DX10PayloadLoader
    {
        public static ID3D10EFFECTTECHNIQUE_COMPUTESTATEBLOCKMASK LoadID3D10EFFECTTECHNIQUE_COMPUTESTATEBLOCKMASK(byte[] in_Data)
	    {
            MemoryStream uPayLoad = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader uReader = new BinaryReader(uPayLoad);

            ID3D10EFFECTTECHNIQUE_COMPUTESTATEBLOCKMASK uPayload = new ID3D10EFFECTTECHNIQUE_COMPUTESTATEBLOCKMASK();

            UInt64 Param_ParentId = 0;
            Load(ref Param_ParentId, uReader);
            uPayload.ParentId = (UInt32)Param_ParentId;
            UInt64 Param_ObjectId = 0;
            Load(ref Param_ObjectId, uReader);
            uPayload.ObjectId = (UInt32)Param_ObjectId;
            Load(ref uPayload.Return, uReader);
            // The flag decides whether a nested mask follows; when it is false, the mask field is
            // not assigned.
            uPayload.bpStateBlockMaskPtr = uReader.ReadBoolean();
            if(uPayload.bpStateBlockMaskPtr)
            {
                uPayload.pStateBlockMask = LoadD3D10_STATE_BLOCK_MASK(uReader);
            }
            return uPayload;
        }

        public static byte[] EncodeID3D10EFFECTTECHNIQUE_COMPUTESTATEBLOCKMASK(ID3D10EFFECTTECHNIQUE_COMPUTESTATEBLOCKMASK in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];
            MemoryStream uPayLoad = new MemoryStream(data, 0, data.Length);
            BinaryWriter uWriter = new BinaryWriter(uPayLoad);

            UInt64 Param_ParentId = in_pObject.ParentId;
            uWriter.Write(Param_ParentId);
            UInt64 Param_ObjectId = in_pObject.ObjectId;
            uWriter.Write(Param_ObjectId);
            uWriter.Write(in_pObject.Return);
            uWriter.Write(in_pObject.bpStateBlockMaskPtr);
            if(in_pObject.bpStateBlockMaskPtr)
            {
                // The nested layout is delegated to this helper, so any change to the mask's
                // format belongs in this helper and its loader counterpart together.
                EncodeD3D10_STATE_BLOCK_MASK(uWriter, in_pObject.pStateBlockMask);
            }

            return data;
        }

    }
}
