/*
 * Serializes a rasterizer-state call record into a byte array sized by its EncodeSize. It writes
 * the parent id, the object id and the rasterizer state handle, each widened to an eight-byte
 * unsigned integer.
 */
using System;
using System.IO;

namespace Database.Liaisons.DX10
{
    //
    // ID3D10RasterizerState
    //
    public partial class DX10PayloadLoader
    {
        public static byte[] EncodeID3D10DEVICE_RSSETSTATE(ID3D10DEVICE_RSSETSTATE in_pObject)
        {
            // The MemoryStream wraps this array and cannot grow, so writing more than EncodeSize
            // bytes throws.
            byte[] byteBuf = new byte[in_pObject.EncodeSize];
            MemoryStream memStream = new MemoryStream( byteBuf, 0, byteBuf.Length );
            BinaryWriter writer = new BinaryWriter( memStream );

            UInt64 tempParentId = (UInt64)in_pObject.ParentId;
            UInt64 tempObjectId = (UInt64)in_pObject.ObjectId;
            writer.Write( tempParentId );
            writer.Write( tempObjectId );

            // The handle is written as a 64-bit value whatever its in-memory width, so 24 bytes
            // are written in all.
            UInt64 temp_pRasterizerState = (UInt64)in_pObject.pRasterizerState;
            writer.Write( temp_pRasterizerState );
        
            return byteBuf;
        }
    }
}
