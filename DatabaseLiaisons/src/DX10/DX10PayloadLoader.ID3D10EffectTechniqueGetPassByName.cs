/*
 * Converts a pass-by-name record to and from bytes: the ids, the return value and the pass name,
 * written as a byte count followed by its ASCII bytes and a zero. The loader hands the name to a
 * Load overload with a false argument, and that overload has to match the count-then-bytes form
 * written here for a round trip to hold.
 */
using System;
using System.Text;
using System.IO;

namespace Database.Liaisons.DX10
{
    public partial class DX10PayloadLoader
    {
        public static ID3D10EFFECTTECHNIQUE_GETPASSBYNAME LoadID3D10EFFECTTECHNIQUE_GETPASSBYNAME(byte[] in_Data)
	    {
            MemoryStream uPayLoad = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader uReader = new BinaryReader(uPayLoad);

            ID3D10EFFECTTECHNIQUE_GETPASSBYNAME uPayload = new ID3D10EFFECTTECHNIQUE_GETPASSBYNAME();

            UInt64 Param_ParentId = 0;
            Load(ref Param_ParentId, uReader);
            uPayload.ParentId = (UInt32)Param_ParentId;
            UInt64 Param_ObjectId = 0;
            Load(ref Param_ObjectId, uReader);
            uPayload.ObjectId = (UInt32)Param_ObjectId;
            Load(ref uPayload.Return, uReader);
            Load(ref uPayload.Name, uReader, false);

            return uPayload;
        }

        public static byte[] EncodeID3D10EFFECTTECHNIQUE_GETPASSBYNAME(ID3D10EFFECTTECHNIQUE_GETPASSBYNAME in_pObject)
        {
            // EncodeSize must leave room for the 4-byte count as well as the name bytes and the
            // terminator.
            byte[] data = new byte[in_pObject.EncodeSize];
            MemoryStream uPayLoad = new MemoryStream(data, 0, data.Length);
            BinaryWriter uWriter = new BinaryWriter(uPayLoad);

            UInt64 Param_ParentId = in_pObject.ParentId;
            uWriter.Write(Param_ParentId);
            UInt64 Param_ObjectId = in_pObject.ObjectId;
            uWriter.Write(Param_ObjectId);
            uWriter.Write(in_pObject.Return);
            // The length counts one byte more than the ASCII characters. For "P0" it writes 3
            // and then 2 bytes and a zero.
            uWriter.Write(System.Text.Encoding.ASCII.GetByteCount(in_pObject.Name) + 1);
            // Appending the zero before encoding puts the terminator among the counted bytes, so
            // the total equals the count written above.
            uWriter.Write(System.Text.Encoding.ASCII.GetBytes(in_pObject.Name + "\0"));

            return data;
        }

    }
}
