/*
 * Round-trips a recorded sampler GetRawValue call that carries an optional byte payload. After the
 * ids and result come Count and Offset, then a one-byte presence flag. When the flag is set, a
 * payload of Offset + Count bytes follows. Both methods compute that length the same way, so their
 * byte counts agree.
 */
using System;
using System.IO;

namespace Database.Liaisons.DX10
{
    public partial class DX10PayloadLoader
    {

		public static ID3D10EFFECTSAMPLERVARIABLE_GETRAWVALUE LoadID3D10EFFECTSAMPLERVARIABLE_GETRAWVALUE(byte[] in_Data)
        {
			UInt32 DataSize = 0;
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader br = new BinaryReader(ms);

            UInt64 value = 0;
            
			var retVal = new ID3D10EFFECTSAMPLERVARIABLE_GETRAWVALUE();
			
			// The ids are narrowed from a 64-bit temporary to UInt32, keeping the low 32 bits.
			Load(ref value, br); retVal.ParentId = (UInt32)value;
			Load(ref value, br); retVal.ObjectId = (UInt32)value;
			Load(ref retVal.Return, br);
			// Count and Offset must be read before the flag, because the payload length is derived
			// from them.
			Load(ref retVal.Count, br);
			Load(ref retVal.Offset, br);
			

            // Any nonzero byte reads as true. When the flag is false, pData is left unset and
            // nothing more is read.
            retVal.bpDataPtr = br.ReadBoolean();
			if ( retVal.bpDataPtr )
			{
				// The length is Offset plus Count, and dividing by 1 leaves it unchanged. For
				// example, Offset 4 and Count 8 give a 12-byte array.
				DataSize = (retVal.Offset + retVal.Count)/1;
				retVal.pData = new byte[DataSize];
				LoadArray(ref retVal.pData, DataSize, br);
			}
			
            return retVal;
        }
		
		public static byte[] EncodeID3D10EFFECTSAMPLERVARIABLE_GETRAWVALUE(ID3D10EFFECTSAMPLERVARIABLE_GETRAWVALUE in_pObject)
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
			// Count then Offset, the same order the loader reads them.
			bw.Write(in_pObject.Count);
			bw.Write(in_pObject.Offset);
			bw.Write(in_pObject.bpDataPtr);
			if ( in_pObject.bpDataPtr )
			{
				// This uses the same formula as the loader, so the encoder writes exactly as many
				// payload bytes as the loader later expects.
				DataSize = (in_pObject.Offset + in_pObject.Count)/1;
				EncodeArray(bw, in_pObject.pData, DataSize);
			}

            return buffer;
        }		

    }

}
