/*
 * Stores one logged call's ids, 32-bit return value and a resource handle, and EncodeSize gives
 * the record's fixed encoded length.
 */
namespace Database.Liaisons.DX10
{
    using System;
    
    public partial class DX10PayloadLoader
    {
        public class ID3D10EFFECTRENDERTARGETVIEWVARIABLE_SETRENDERTARGET : ApiLog
        {    
            public UInt32 ParentId = 0;
            public UInt32 ObjectId = 0;
         
            public UInt32 Return = 0;
         
            public UInt32 pResource = 0;
    
         
            
            /// <summary>
            /// Every part has a fixed width, so the total is always 8 + 4 + 4 + 4 + 8 = 28 bytes.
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
                    
                    // The resource handle occupies an 8-byte slot in the encoding.
                    size += 8; // pResource
                    
                    return (UInt32)size;
                }
            }
        }
    }
}
