/*
 * Converts a recorded sampler GetMemberBySemantic call to and from bytes. The record is two 64-bit
 * ids and the result, followed by the semantic string, which is written as a byte-count prefix,
 * its ASCII bytes and a zero terminator.
 */
using System;
using System.Text;
using System.IO;

namespace Database.Liaisons.DX10
{
    public partial class DX10PayloadLoader
    {

		public static ID3D10EFFECTSAMPLERVARIABLE_GETMEMBERBYSEMANTIC LoadID3D10EFFECTSAMPLERVARIABLE_GETMEMBERBYSEMANTIC(byte[] in_Data)
        {           
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader br = new BinaryReader(ms);

            UInt64 value = 0;
            
			var retVal = new ID3D10EFFECTSAMPLERVARIABLE_GETMEMBERBYSEMANTIC();
			
			// Ids come back through a 64-bit temporary and are cut to their low 32 bits by the
			// cast.
			Load(ref value, br); retVal.ParentId = (UInt32)value;
			Load(ref value, br); retVal.ObjectId = (UInt32)value;
			Load(ref retVal.Return, br);
			// Semantic is the final field, read after the result just as the encoder writes it.
			Load(ref retVal.Semantic, br, false);
			
            return retVal;
        }
		
		public static byte[] EncodeID3D10EFFECTSAMPLERVARIABLE_GETMEMBERBYSEMANTIC(ID3D10EFFECTSAMPLERVARIABLE_GETMEMBERBYSEMANTIC in_pObject)
        {           
            byte[] buffer = new byte[in_pObject.EncodeSize];
            MemoryStream ms = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter bw = new BinaryWriter(ms);

            UInt64 value;

			value = in_pObject.ParentId;
            bw.Write(value);
			value = in_pObject.ObjectId;
            bw.Write(value);
			
        	
            bw.Write(in_pObject.Return);
			// The prefix is an int, so it takes 4 bytes, and it counts the terminator. For
			// example, "POSITION" gives 9, then 8 letter bytes and a zero. A null Semantic throws
			// ArgumentNullException here.
			bw.Write(Encoding.ASCII.GetByteCount(in_pObject.Semantic) + 1);
			// Appending "\0" supplies the extra byte that the prefix already counted.
			bw.Write(Encoding.ASCII.GetBytes(in_pObject.Semantic + "\0"));
			return buffer;
        }		

    }

}
