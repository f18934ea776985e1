/*
 * Holds one ApiLog entry for a raw-value read and works out its encoded byte size. That size is 29
 * fixed bytes, plus Offset + Count bytes when bpDataPtr is set. ObjectId and the length of pData
 * are not counted.
 */
namespace Database.Liaisons.DX10
{
	public partial class DX10PayloadLoader
	{
		public class ID3D10EFFECTVARIABLE_GETRAWVALUE : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
			public uint Count;
			public uint Offset;
            public bool bpDataPtr;
            public byte[] pData;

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
                        // Example: Offset 16 and Count 32 add 48 bytes, for 77 in all. Dividing by
                        // 1 leaves the sum unchanged.
                        var =			((Offset) + (Count)) / 1;
                        r +=	var;
                    }
					return r;
				}
			}
		}
	}
}
