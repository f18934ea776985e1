/*
 * Converts a recorded sampler GetDesc call to and from bytes. The loader reads the fields in the
 * same order the encoder writes them: parent id, object id, result, a one-byte flag, and an
 * effect-variable description only when the flag is true.
 */
using System;
using System.IO;

namespace Database.Liaisons.DX10
{
    public partial class DX10PayloadLoader
    {

		public static ID3D10EFFECTSAMPLERVARIABLE_GETDESC LoadID3D10EFFECTSAMPLERVARIABLE_GETDESC(byte[] in_Data)
        {           
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader br = new BinaryReader(ms);

            UInt64 value = 0;
            
			var retVal = new ID3D10EFFECTSAMPLERVARIABLE_GETDESC();
			
			// Ids pass through a 64-bit temporary. The cast keeps only the low 32 bits, so a
			// stored value above 4294967295 loses its upper half.
			Load(ref value, br); retVal.ParentId = (UInt32)value;
			Load(ref value, br); retVal.ObjectId = (UInt32)value;
			Load(ref retVal.Return, br);
			

            // ReadBoolean treats any nonzero byte as true. When the flag is false no description
            // bytes are read, and pDesc keeps its default.
            retVal.bpDescPtr = br.ReadBoolean();
			if ( retVal.bpDescPtr )
			retVal.pDesc = LoadD3D10_EFFECT_VARIABLE_DESC( br );

            return retVal;
        }
		
		public static byte[] EncodeID3D10EFFECTSAMPLERVARIABLE_GETDESC(ID3D10EFFECTSAMPLERVARIABLE_GETDESC in_pObject)
        {           
            byte[] buffer = new byte[in_pObject.EncodeSize];
            MemoryStream ms = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter bw = new BinaryWriter(ms);

            UInt64 value;

			// Widening to UInt64 gives each id the 64-bit width the loader reads it through.
			value = in_pObject.ParentId;
            bw.Write(value);
			value = in_pObject.ObjectId;
            bw.Write(value);
			
        	
            bw.Write(in_pObject.Return);
			bw.Write(in_pObject.bpDescPtr);
			// When the flag is false nothing is written after it, which matches the loader
			// skipping the description.
			if ( in_pObject.bpDescPtr )
				EncodeD3D10_EFFECT_VARIABLE_DESC(bw, in_pObject.pDesc);

            return buffer;
        }		

    }

}
