/*
 * Stores one logged call's ids, 32-bit return value and an optional effect variable description;
 * EncodeSize adds the description's size only when its presence flag is set.
 */
namespace Database.Liaisons.DX10
{
    using System;
    
    public partial class DX10PayloadLoader
    {
        public class ID3D10EFFECTRASTERIZERVARIABLE_GETDESC : ApiLog
        {    
            public UInt32 ParentId = 0;
            public UInt32 ObjectId = 0;
         
            public UInt32 Return = 0;
         
            /// <summary>
            /// Presence flag for pDesc; EncodeSize counts the description's bytes only when this is
            /// true.
            /// </summary>
            public bool bpDescPtr = false;
            public D3D10_EFFECT_VARIABLE_DESC pDesc;
    
         
            
            /// <summary>
            /// Without the description the total is 8 + 4 + 4 + 4 + 1 = 21 bytes.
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
                    
                    size += sizeof(byte); // IsNullPtr
                    // The added amount is the description type's static EncodeSize, the same for
                    // every instance.
                    if (bpDescPtr) { size += (Int32)D3D10_EFFECT_VARIABLE_DESC.EncodeSize; }
                    
                    return (UInt32)size;
                }
            }
        }
    }
}
