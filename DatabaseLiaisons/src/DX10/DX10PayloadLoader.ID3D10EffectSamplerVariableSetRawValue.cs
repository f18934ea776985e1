/*
 * Loads and encodes a recorded sampler SetRawValue call that carries an optional byte payload.
 * After the ids and result come Count and Offset, then a one-byte flag, and then the payload only
 * when the flag is set. The payload length is Offset + Count on both sides.
 */
using System;
using System.IO;

namespace Database.Liaisons.DX10
{
    public partial class DX10PayloadLoader
    {

		public static ID3D10EFFECTSAMPLERVARIABLE_SETRAWVALUE LoadID3D10EFFECTSAMPLERVARIABLE_SETRAWVALUE(byte[] in_Data)
        {
			UInt32 DataSize = 0;
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader br = new BinaryReader(ms);

            UInt64 value = 0;
            
			var retVal = new ID3D10EFFECTSAMPLERVARIABLE_SETRAWVALUE();
			
			// Each id is cut to its low 32 bits when it is cast from the shared 64-bit temporary.
			Load(ref value, br); retVal.ParentId = (UInt32)value;
			Load(ref value, br); retVal.ObjectId = (UInt32)value;
			Load(ref retVal.Return, br);
			Load(ref retVal.Count, br);
			// Offset must be known before the payload length can be computed below.
			Load(ref retVal.Offset, br);
			

            // A zero byte means no payload follows and pData stays unset. Any other value means
            // the payload is present.
            retVal.bpDataPtr = br.ReadBoolean();
			if ( retVal.bpDataPtr )
			{
				// The payload length is Offset plus Count, and the division by 1 has no effect.
				// For example, Offset 0 and Count 16 read 16 bytes.
				DataSize = (retVal.Offset + retVal.Count)/1;
				retVal.pData = new byte[DataSize];
				LoadArray(ref retVal.pData, DataSize, br);
			}
			
            return retVal;
        }
		
		public static byte[] EncodeID3D10EFFECTSAMPLERVARIABLE_SETRAWVALUE(ID3D10EFFECTSAMPLERVARIABLE_SETRAWVALUE in_pObject)
        {           
            byte[] buffer = new byte[in_pObject.EncodeSize];
			UInt32 DataSize = 0;
            MemoryStream ms = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter bw = new BinaryWriter(ms);

            UInt64 value;

			value = in_pObject.ParentId;
            bw.Write(value);
			value = in_pObject.ObjectId;
            bw.Write(value);
			
        	
            bw.Write(in_pObject.Return);
			bw.Write(in_pObject.Count);
			bw.Write(in_pObject.Offset);
			// The flag precedes the payload so the loader can decide whether to read it.
			bw.Write(in_pObject.bpDataPtr);
			if ( in_pObject.bpDataPtr )
			{
				// Both methods derive the length with this same formula, which keeps them in step.
				DataSize = (in_pObject.Offset + in_pObject.Count)/1;
				EncodeArray(bw, in_pObject.pData, DataSize);
			}

            return buffer;
        }		

    }

}
