/*
 * Stores one logged call's ids, 32-bit return value, a count, an offset and an optional array of
 * 64-bit resource handles; EncodeSize adds the array region only when its presence flag is set.
 */
namespace Database.Liaisons.DX10
{
    using System;
    
    public partial class DX10PayloadLoader
    {
        public class ID3D10EFFECTRENDERTARGETVIEWVARIABLE_SETRENDERTARGETARRAY : ApiLog
        {    
            public UInt32 ParentId = 0;
            public UInt32 ObjectId = 0;
         
            public UInt32 Return = 0;
         
            public UInt32 Count = 0;
            public UInt32 Offset = 0;
            /// <summary>
            /// Presence flag for ppResources; when false EncodeSize counts only the one-byte flag
            /// and no array entries.
            /// </summary>
            public bool bppResourcesPtr = false;
            public UInt64[] ppResources;
    
         
            
            /// <summary>
            /// Fixed fields sum to 8 + 4 + 4 + 4 + 4 + 4 + 1 = 29 bytes before any array entries.
            /// </summary>
            public UInt32 EncodeSize
            {
                get
                {
                    var size = 0;                    Int32 DynamicSize = 0; ; // To calculate 1D Aray, 2DArray, ClassArray Sizes
                    
                    size += 8; // ApiLog header
                    
                    size += sizeof(UInt32); // ParentId
                    
                    size += sizeof(UInt32); // ObjectId
                    
                    size += sizeof(UInt32); // Return
                    
                    size += sizeof(UInt32); // Count
                    
                    size += sizeof(UInt32); // Offset
                    
                    size += sizeof(byte); // IsNullPtr
                    // With the flag set, (4 * Count) / 8 entries of 8 bytes each are added, using
                    // integer division; Count 8 gives 4 entries, 32 bytes, for 29 + 32 = 61 in
                    // total.
                    if (bppResourcesPtr) { DynamicSize = (Int32)((4 * Count) / 8); size += (Int32)DynamicSize * 8; } // ppResources (sizeof(UInt64))
                    
                    return (UInt32)size;
                }
            }
        }
    }
}
