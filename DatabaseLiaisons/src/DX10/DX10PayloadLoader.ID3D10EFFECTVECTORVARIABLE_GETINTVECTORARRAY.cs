/*
 * Sizes one ApiLog entry at 29 fixed bytes, including Count, Offset and a flag byte. When
 * bpDataPtr is set, it adds 16 bytes per vector; Offset never enlarges the size.
 */
namespace Database.Liaisons.DX10
{
	public partial class DX10PayloadLoader
	{
		public class ID3D10EFFECTVECTORVARIABLE_GETINTVECTORARRAY : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
            public uint Count;
            public uint Offset;
            public bool bpDataPtr;
            public int[] pData;

			public uint EncodeSize
			{
				get
				{
					var r = 0u;
					var var = 0u;
					r +=		8;	//	ApiLog
					r +=		8;	//	ParentId
					r +=		4;	//	Return
					r +=		4;	//	Count
					r +=		4;	//	Offset
					r +=		1;	//	Check for NULL-pointer
                    if(bpDataPtr)
                    {
                        // Count * 4 * 4 / 4 equals Count * 4 ints. Example: Count 1 adds 16 bytes
                        // for a total of 45, and Count 0 adds nothing.
                        var =			Count * 4 * 4 / 4;
                        r +=	var * 4;
                    }
					return r;
				}
			}
		}
	}
}
