/*
 * Stores the parent id, object id, 64-bit return value and a name string of one logged call;
 * EncodeSize gives the encoded byte length, which grows with the name.
 */
namespace Database.Liaisons.DX10
{
    using System;
    using System.Text;
    
    public partial class DX10PayloadLoader
    {
        public class ID3D10EFFECTRENDERTARGETVIEWVARIABLE_GETANNOTATIONBYNAME : ApiLog
        {    
            public UInt32 ParentId = 0;
            public UInt32 ObjectId = 0;
         
            public UInt64 Return = 0;
         
            public String Name = null;
    
         
            
            /// <summary>
            /// The fixed part is 24 bytes (header, two ids, return value), to which the string's
            /// flag, length prefix and characters are added.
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
                    
                    // The one-byte null flag and four-byte length are counted whatever Name holds,
                    // so an empty name still costs 5 bytes beyond the fixed 24, for 29 in total.
                    size += sizeof(byte); // IsNullString
                    size += sizeof(int); // StringLength
                    // A null Name adds no string data bytes. For example, "Diffuse" gives 24 + 1 + 4 + 7 =
                    // 36 bytes.
                    size += Name == null ? 0 : Encoding.ASCII.GetByteCount(Name); // ANSI String data
                    
                    return (UInt32)size;
                }
            }
        }
    }
}
