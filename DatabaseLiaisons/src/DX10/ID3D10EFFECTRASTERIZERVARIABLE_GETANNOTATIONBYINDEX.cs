/*
 * Stores the parent id, object id, 64-bit return value and a 32-bit index of one logged call;
 * EncodeSize reports the encoded byte length.
 */
namespace Database.Liaisons.DX10
{
    using System;
    
    public partial class DX10PayloadLoader
    {
        public class ID3D10EFFECTRASTERIZERVARIABLE_GETANNOTATIONBYINDEX : ApiLog
        {    
            public UInt32 ParentId = 0;
            public UInt32 ObjectId = 0;
         
            public UInt64 Return = 0;
         
            public UInt32 Index = 0;
    
         
            
            /// <summary>
            /// Sums the 8-byte header and the fields in declaration order; every field has a fixed
            /// width, so the total is always 8 + 4 + 4 + 8 + 4 = 28 bytes.
            /// </summary>
            public UInt32 EncodeSize
            {
                get
                {
                    var size = 0;
                    
                    size += 8; // ApiLog header
                    
                    size += sizeof(UInt32); // ParentId
                    
                    size += sizeof(UInt32); // ObjectId
                    
                    size += sizeof(UInt64); // Return
                    
                    size += sizeof(UInt32); // Index
                    
                    
                    return (UInt32)size;
                }
            }
        }
    }
}
