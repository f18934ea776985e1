/*
 * Stores the parent id, object id and 32-bit return value of one logged call; EncodeSize reports
 * the record's encoded byte length.
 */
namespace Database.Liaisons.DX10
{
    using System;
    
    public partial class DX10PayloadLoader
    {
        public class ID3D10EFFECTRENDERTARGETVIEWVARIABLE_ISVALID : ApiLog
        {    
            public UInt32 ParentId = 0;
            public UInt32 ObjectId = 0;
         
            public UInt32 Return = 0;
         
    
         
            
            /// <summary>
            /// Adds the 8-byte header and each field's size; all are fixed, so the result is always
            /// 8 + 4 + 4 + 4 = 20 bytes.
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
                    
                    
                    return (UInt32)size;
                }
            }
        }
    }
}
