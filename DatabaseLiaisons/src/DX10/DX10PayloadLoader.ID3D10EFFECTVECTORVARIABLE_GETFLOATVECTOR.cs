/*
 * Sizes one ApiLog entry at 21 fixed bytes, one of them the null-pointer flag. When bpDataPtr is
 * set, it adds 16 bytes for four 4-byte floats, giving 37, regardless of pData's actual length.
 */
namespace Database.Liaisons.DX10
{
	public partial class DX10PayloadLoader
	{
		public class ID3D10EFFECTVECTORVARIABLE_GETFLOATVECTOR : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
            public bool bpDataPtr;
            public float[] pData;

			public uint EncodeSize
			{
				get
				{
					var r = 0u;
					var var = 0u;
					r +=		8;	//	ApiLog
					r +=		8;	//	ParentId
					r +=		4;	//	Return
					r +=		1;	//	Check for NULL-pointer
                    if(bpDataPtr)
                    {
                        var =			4;
                        r +=	var * 4;
                    }
					return r;
				}
			}
		}
	}
}
