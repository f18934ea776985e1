/*
 * Loads and encodes a recorded sampler GetElement call as a flat record with no optional parts.
 * The record holds parent id, object id, result and index, and both methods keep the same field
 * order so an encoded buffer loads back field by field.
 */
using System;
using System.IO;

namespace Database.Liaisons.DX10
{
    public partial class DX10PayloadLoader
    {

		public static ID3D10EFFECTSAMPLERVARIABLE_GETELEMENT LoadID3D10EFFECTSAMPLERVARIABLE_GETELEMENT(byte[] in_Data)
        {           
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader br = new BinaryReader(ms);

            UInt64 value = 0;
            
			var retVal = new ID3D10EFFECTSAMPLERVARIABLE_GETELEMENT();
			
			// One UInt64 temporary serves both ids. Each Load overwrites it before the narrowing
			// cast to UInt32.
			Load(ref value, br); retVal.ParentId = (UInt32)value;
			Load(ref value, br); retVal.ObjectId = (UInt32)value;
			Load(ref retVal.Return, br);
			// Index is the last field, and it is read right after the result, where the encoder
			// puts it.
			Load(ref retVal.Index, br);
			
            return retVal;
        }
		
		public static byte[] EncodeID3D10EFFECTSAMPLERVARIABLE_GETELEMENT(ID3D10EFFECTSAMPLERVARIABLE_GETELEMENT in_pObject)
        {           
            // The buffer is exactly EncodeSize bytes. If that size is smaller than the fields
            // written, the MemoryStream throws instead of growing.
            byte[] buffer = new byte[in_pObject.EncodeSize];
            MemoryStream ms = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter bw = new BinaryWriter(ms);

            UInt64 value;

			// Each id is written as 8 little-endian bytes. For example, ParentId 3 becomes 03
			// followed by seven zero bytes.
			value = in_pObject.ParentId;
            bw.Write(value);
			value = in_pObject.ObjectId;
            bw.Write(value);
			
        	
            bw.Write(in_pObject.Return);
			bw.Write(in_pObject.Index);
            return buffer;
        }		

    }

}
