/*
 * Loads and encodes a recorded sampler GetSampler call. The fields are parent id, object id,
 * result, index, and the ppSampler value, which is stored 64 bits wide like the ids.
 */
using System;
using System.IO;

namespace Database.Liaisons.DX10
{
    public partial class DX10PayloadLoader
    {

		public static ID3D10EFFECTSAMPLERVARIABLE_GETSAMPLER LoadID3D10EFFECTSAMPLERVARIABLE_GETSAMPLER(byte[] in_Data)
        {           
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader br = new BinaryReader(ms);

            UInt64 value = 0;
            
			var retVal = new ID3D10EFFECTSAMPLERVARIABLE_GETSAMPLER();
			
			// All three id-like fields use the same pattern: they are loaded into the 64-bit
			// temporary and then cast to UInt32, keeping the low 32 bits.
			Load(ref value, br); retVal.ParentId = (UInt32)value;
			Load(ref value, br); retVal.ObjectId = (UInt32)value;
			Load(ref retVal.Return, br);
			Load(ref retVal.Index, br);
			// ppSampler is read last, after Index, matching the encoder.
			Load(ref value, br); retVal.ppSampler = (UInt32)value;
			
            return retVal;
        }
		
		public static byte[] EncodeID3D10EFFECTSAMPLERVARIABLE_GETSAMPLER(ID3D10EFFECTSAMPLERVARIABLE_GETSAMPLER in_pObject)
        {           
            // The fixed-size MemoryStream throws if the fields exceed EncodeSize, and it leaves
            // zero bytes if they fall short.
            byte[] buffer = new byte[in_pObject.EncodeSize];
            MemoryStream ms = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter bw = new BinaryWriter(ms);

            UInt64 value;

			value = in_pObject.ParentId;
            bw.Write(value);
			value = in_pObject.ObjectId;
            bw.Write(value);
			
        	
            bw.Write(in_pObject.Return);
			bw.Write(in_pObject.Index);
			// Routing ppSampler through the UInt64 variable makes it take 8 bytes, the same width
			// as the ids.
			value = in_pObject.ppSampler;
            bw.Write(value);
			
            return buffer;
        }		

    }

}
