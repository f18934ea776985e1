/*
 * Writes a recorded sampler-variable GetBackingStore call into a byte buffer sized by EncodeSize.
 * The layout is parent id, object id, result, index, a presence flag, and then a sampler
 * description only when the flag is set.
 */
using System;
using System.IO;

namespace Database.Liaisons.DX10
{
    public partial class DX10PayloadLoader
    {

        public static byte[] EncodeID3D10EFFECTSAMPLERVARIABLE_GETBACKINGSTORE(ID3D10EFFECTSAMPLERVARIABLE_GETBACKINGSTORE in_pObject)
        {           
            // A MemoryStream over a supplied array cannot grow. Writing past EncodeSize throws,
            // and writing fewer bytes leaves zeros at the tail of the returned buffer.
            byte[] buffer = new byte[in_pObject.EncodeSize];
            MemoryStream ms = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter bw = new BinaryWriter(ms);

            UInt64 value;

			// Both ids are widened to UInt64, so each one takes 8 bytes.
			value = in_pObject.ParentId;
            bw.Write(value);
			value = in_pObject.ObjectId;
            bw.Write(value);
			
        	
            bw.Write(in_pObject.Return);
			bw.Write(in_pObject.Index);
			bw.Write(in_pObject.bpSamplerDescPtr);
			// The flag byte written just above tells a reader whether the description follows.
			if ( in_pObject.bpSamplerDescPtr )
				EncodeD3D10_SAMPLER_DESC(bw, in_pObject.pSamplerDesc);

            return buffer;
        }		

    }

}
