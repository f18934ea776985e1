/*
 * Sizes one ApiLog entry at 21 fixed bytes, the last a null-pointer flag. When bpDataPtr is set,
 * it adds four 4-byte values, 16 bytes, giving 37, without reading pData.
 */
namespace Database.Liaisons.DX10
{
	public partial class DX10PayloadLoader
	{
		public class ID3D10EFFECTVECTORVARIABLE_SETBOOLVECTOR : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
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
