/*
 * Converts a string-array read record to and from bytes: the two ids, the return value, Count,
 * Offset, a presence flag and, when set, an array of 64-bit entries. The entry count is derived
 * from Count on both sides rather than stored, so Count is written before the array and must not
 * change between sizing and encoding.
 */
using System;
using System.IO;

namespace Database.Liaisons.DX10
{
    public partial class DX10PayloadLoader
    {
        public static ID3D10EFFECTSTRINGVARIABLE_GETSTRINGARRAY LoadID3D10EFFECTSTRINGVARIABLE_GETSTRINGARRAY(byte[] in_Data)
	    {
            UInt32 Param_1 = 0;

            MemoryStream uPayLoad = new MemoryStream(in_Data, 0, in_Data.Length);
            BinaryReader uReader = new BinaryReader(uPayLoad);

            ID3D10EFFECTSTRINGVARIABLE_GETSTRINGARRAY uPayload = new ID3D10EFFECTSTRINGVARIABLE_GETSTRINGARRAY();

            UInt64 Param_ParentId = 0;
            Load(ref Param_ParentId, uReader);
            uPayload.ParentId = (UInt32)Param_ParentId;
            UInt64 Param_ObjectId = 0;
            Load(ref Param_ObjectId, uReader);
            uPayload.ObjectId = (UInt32)Param_ObjectId;
            Load(ref uPayload.Return, uReader);
            Load(ref uPayload.Count, uReader);
            Load(ref uPayload.Offset, uReader);
            uPayload.bppStringsPtr = uReader.ReadBoolean();
            if(uPayload.bppStringsPtr)
            {
                // Count is scaled by four bytes and divided into eight-byte entries using integer
                // division. Count 6 gives 24 / 8 = 3 entries, and Count 3 gives 12 / 8 = 1.
                Param_1 = uPayload.Count * 4 / 8 ;
                uPayload.ppStrings = new UInt64[Param_1];
                LoadArray(ref uPayload.ppStrings, Param_1, uReader);
            }
            return uPayload;
        }

        public static byte[] EncodeID3D10EFFECTSTRINGVARIABLE_GETSTRINGARRAY(ID3D10EFFECTSTRINGVARIABLE_GETSTRINGARRAY in_pObject)
        {
            byte[] data = new byte[in_pObject.EncodeSize];
            UInt32 Param_1 = 0;

            MemoryStream uPayLoad = new MemoryStream(data, 0, data.Length);
            BinaryWriter uWriter = new BinaryWriter(uPayLoad);

            UInt64 Param_ParentId = in_pObject.ParentId;
            uWriter.Write(Param_ParentId);
            UInt64 Param_ObjectId = in_pObject.ObjectId;
            uWriter.Write(Param_ObjectId);
            uWriter.Write(in_pObject.Return);
            uWriter.Write(in_pObject.Count);
            uWriter.Write(in_pObject.Offset);
            uWriter.Write(in_pObject.bppStringsPtr);
            if(in_pObject.bppStringsPtr)
            {
                // This uses the same formula as the loader, so both sides agree on how many
                // entries follow the flag.
                Param_1 = in_pObject.Count * 4 / 8 ;
                EncodeArray(uWriter, in_pObject.ppStrings, Param_1);
            }

            return data;
        }

    }
}
