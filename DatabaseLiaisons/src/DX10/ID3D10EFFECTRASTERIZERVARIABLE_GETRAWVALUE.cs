/*
 * Stores one logged call's ids, 32-bit return value, a byte count, an offset and optional raw data
 * bytes; EncodeSize adds a data region sized from Offset and Count only when the data flag is set.
 */
namespace Database.Liaisons.DX10
{
    using System;
    
    public partial class DX10PayloadLoader
    {
        public class ID3D10EFFECTRASTERIZERVARIABLE_GETRAWVALUE : ApiLog
        {    
            public UInt32 ParentId = 0;
            public UInt32 ObjectId = 0;
         
            public UInt32 Return = 0;
         
            public UInt32 Count = 0;
            public UInt32 Offset = 0;
            /// <summary>
            /// Presence flag for pData; when false EncodeSize counts only the one-byte flag and no
            /// data bytes.
            /// </summary>
            public bool bpDataPtr = false;
            public byte[] pData;
    
         
            
            /// <summary>
            /// Fixed fields sum to 8 + 4 + 4 + 4 + 4 + 4 + 1 = 29 bytes before any data.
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
                    // The data region is Offset + Count bytes, one per element; Offset 4 and Count
                    // 16 add 20 bytes for a total of 29 + 20 = 49.
                    if (bpDataPtr) { DynamicSize = (Int32)((Offset + Count) * (UInt32)sizeof(byte)); size += (Int32)DynamicSize; } // pData (sizeof(Byte))
                    
                    return (UInt32)size;
                }
            }
        }
    }
}
