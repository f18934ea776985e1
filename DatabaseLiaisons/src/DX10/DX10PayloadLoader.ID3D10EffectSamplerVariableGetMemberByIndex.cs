using System;
using System.IO;

namespace Database.Liaisons.DX10
{
    public partial class DX10PayloadLoader
    {

		/// <summary>
		/// Round-trips a recorded sampler GetMemberByIndex call. Two 64-bit ids come first, then
		/// the result, then the member index, with the loader mirroring the encoder's order.
		/// </summary>
		public static ID3D10EFFECTSAMPLERVARIABLE_GETMEMBERBYINDEX LoadID3D10EFFECTSAMPLERVARIABLE_GETMEMBERBYINDEX(byte[] in_Data)
        {           
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader br = new BinaryReader(ms);

            UInt64 value = 0;
            
			var retVal = new ID3D10EFFECTSAMPLERVARIABLE_GETMEMBERBYINDEX();
			
			// The ids are stored 64 bits wide but held as UInt32 here. The cast drops any upper
			// bits, so an id of 4294967296 would load as 0.
			Load(ref value, br); retVal.ParentId = (UInt32)value;
			Load(ref value, br); retVal.ObjectId = (UInt32)value;
			Load(ref retVal.Return, br);
			// Reading Index out of order would misalign it with Return, because both methods rely
			// on position alone.
			Load(ref retVal.Index, br);
			
            return retVal;
        }
		
		public static byte[] EncodeID3D10EFFECTSAMPLERVARIABLE_GETMEMBERBYINDEX(ID3D10EFFECTSAMPLERVARIABLE_GETMEMBERBYINDEX in_pObject)
        {           
            // The record has no length or type tag of its own. EncodeSize alone fixes the buffer
            // size, and any bytes not written stay zero.
            byte[] buffer = new byte[in_pObject.EncodeSize];
            MemoryStream ms = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter bw = new BinaryWriter(ms);

            UInt64 value;

			// ParentId goes first, then ObjectId, each widened to 64 bits.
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
