/*
 * Sizes one ApiLog entry at 29 fixed bytes, including Count, Offset and a one-byte flag. When
 * bpDataPtr is set, it adds 16 bytes per vector in Count. Offset does not change the size.
 */
namespace Database.Liaisons.DX10
{
	public partial class DX10PayloadLoader
	{
		public class ID3D10EFFECTVECTORVARIABLE_GETBOOLVECTORARRAY : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
            public uint Count;
            public uint Offset;
            public bool bpDataPtr;
            public uint[] pData;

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
                        // Count * 4 * 4 / 4 comes out to Count * 4 elements of 4 bytes each.
                        // Example: Count 3 adds 48 bytes, for 77 in all.
                        var =			Count * 4 * 4 / 4;
                        r +=	var * 4;
                    }
					return r;
				}
			}
		}
	}
}
