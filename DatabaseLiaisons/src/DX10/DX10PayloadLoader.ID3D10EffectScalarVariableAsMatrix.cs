/*
 * Loads and encodes a recorded scalar-variable AsMatrix call that consists of the shared header
 * only: parent id, object id and result. Both ids are written 64 bits wide.
 */
using System;
using System.IO;

namespace Database.Liaisons.DX10
{
    public partial class DX10PayloadLoader
    {

		public static ID3D10EFFECTSCALARVARIABLE_ASMATRIX LoadID3D10EFFECTSCALARVARIABLE_ASMATRIX(byte[] in_Data)
        {           
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader br = new BinaryReader(ms);

            UInt64 value = 0;
            
			var retVal = new ID3D10EFFECTSCALARVARIABLE_ASMATRIX();
			
			// Each id is cast from the 64-bit temporary to UInt32, keeping its low 32 bits.
			Load(ref value, br); retVal.ParentId = (UInt32)value;
			Load(ref value, br); retVal.ObjectId = (UInt32)value;
			// The result is the single field after the ids.
			Load(ref retVal.Return, br);
			
            return retVal;
        }
		
		public static byte[] EncodeID3D10EFFECTSCALARVARIABLE_ASMATRIX(ID3D10EFFECTSCALARVARIABLE_ASMATRIX in_pObject)
        {           
            // Bytes of EncodeSize that the writes below do not reach remain zero.
            byte[] buffer = new byte[in_pObject.EncodeSize];
            MemoryStream ms = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter bw = new BinaryWriter(ms);

            UInt64 value;

			// ParentId precedes ObjectId, and each is widened to 8 bytes.
			value = in_pObject.ParentId;
            bw.Write(value);
			value = in_pObject.ObjectId;
            bw.Write(value);
			
        	
            bw.Write(in_pObject.Return);
            return buffer;
        }		

    }

}
