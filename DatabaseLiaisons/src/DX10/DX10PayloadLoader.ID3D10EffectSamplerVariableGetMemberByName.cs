/*
 * Serializes a recorded sampler GetMemberByName call whose last field is a string. The encoder
 * writes the name as an int byte-count prefix followed by its ASCII bytes and a terminating zero.
 * The loader reads the ids, result and then the name in that same order.
 */
using System;
using System.Text;
using System.IO;

namespace Database.Liaisons.DX10
{
    public partial class DX10PayloadLoader
    {

		public static ID3D10EFFECTSAMPLERVARIABLE_GETMEMBERBYNAME LoadID3D10EFFECTSAMPLERVARIABLE_GETMEMBERBYNAME(byte[] in_Data)
        {           
            MemoryStream ms = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader br = new BinaryReader(ms);

            UInt64 value = 0;
            
			var retVal = new ID3D10EFFECTSAMPLERVARIABLE_GETMEMBERBYNAME();
			
			// Each id is read into the shared 64-bit temporary and narrowed to UInt32, keeping the
			// low 32 bits.
			Load(ref value, br); retVal.ParentId = (UInt32)value;
			Load(ref value, br); retVal.ObjectId = (UInt32)value;
			Load(ref retVal.Return, br);
			// The name is read last, matching its position after the result in the encoded layout.
			Load(ref retVal.Name, br, false);
			
            return retVal;
        }
		
		public static byte[] EncodeID3D10EFFECTSAMPLERVARIABLE_GETMEMBERBYNAME(ID3D10EFFECTSAMPLERVARIABLE_GETMEMBERBYNAME in_pObject)
        {           
            // EncodeSize must cover 16 id bytes, the result, the 4-byte prefix and the terminated
            // name, or the fixed MemoryStream throws on the overflowing write.
            byte[] buffer = new byte[in_pObject.EncodeSize];
            MemoryStream ms = new MemoryStream(buffer, 0, buffer.Length);
            BinaryWriter bw = new BinaryWriter(ms);

            UInt64 value;

			value = in_pObject.ParentId;
            bw.Write(value);
			value = in_pObject.ObjectId;
            bw.Write(value);
			
        	
            bw.Write(in_pObject.Return);
			// The prefix counts one byte more than the characters, so "abc" gives a prefix
			// of 4 followed by 3 bytes and a zero.
			bw.Write(Encoding.ASCII.GetByteCount(in_pObject.Name) + 1);
			// Appending "\0" before encoding makes the written bytes equal the prefix count. ASCII
			// encoding replaces each non-ASCII character with one '?' byte, so the count still
			// matches. A null Name already throws ArgumentNullException on the prefix line.
			bw.Write(Encoding.ASCII.GetBytes(in_pObject.Name + "\0"));
			return buffer;
        }		

    }

}
