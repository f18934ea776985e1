/*
 * Stores one logged call's ids, 32-bit return value, an index and an optional rasterizer
 * description, and computes through EncodeSize how many bytes the record needs, counting the
 * description only when its presence flag is set.
 */
namespace Database.Liaisons.DX10
{
    using System;
    
    public partial class DX10PayloadLoader
    {
        public class ID3D10EFFECTRASTERIZERVARIABLE_GETBACKINGSTORE : ApiLog
        {    
            public UInt32 ParentId = 0;
            public UInt32 ObjectId = 0;
         
            public UInt32 Return = 0;
         
            public UInt32 Index = 0;
            /// <summary>
            /// Presence flag read by EncodeSize; when false the description's bytes are left out
            /// and only its one-byte flag is counted.
            /// </summary>
            public bool bpRasterizerDescPtr = false;
            public D3D10_RASTERIZER_DESC pRasterizerDesc;
    
         
            
            /// <summary>
            /// Fixed fields sum to 8 + 4 + 4 + 4 + 4 + 1 = 25 bytes.
            /// </summary>
            public UInt32 EncodeSize
            {
                get
                {
                    var size = 0;
                    
                    size += 8; // ApiLog header
                    
                    size += sizeof(UInt32); // ParentId
                    
                    size += sizeof(UInt32); // ObjectId
                    
                    size += sizeof(UInt32); // Return
                    
                    size += sizeof(UInt32); // Index
                    
                    size += sizeof(byte); // IsNullPtr
                    // Adds the description type's static EncodeSize only when the flag is set;
                    // otherwise the total stays at 25.
                    if (bpRasterizerDescPtr) { size += (Int32)D3D10_RASTERIZER_DESC.EncodeSize; }
                    
                    return (UInt32)size;
                }
            }
        }
    }
}
