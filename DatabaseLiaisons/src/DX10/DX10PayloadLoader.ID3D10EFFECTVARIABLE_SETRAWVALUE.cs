/*
 * Holds one ApiLog entry for a raw-value write and sizes it at 29 fixed bytes. When bpDataPtr is
 * set, it adds Offset + Count bytes, whatever the actual length of pData.
 */
namespace Database.Liaisons.DX10
{
	public partial class DX10PayloadLoader
	{
		public class ID3D10EFFECTVARIABLE_SETRAWVALUE : ApiLog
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
                        // Example: Offset 0 and Count 64 add 64 bytes, for 93 in all. With
                        // bpDataPtr false the size stays 29.
                        var =			((Offset) + (Count)) / 1;
                        r +=	var;
                    }
					return r;
				}
			}
		}
	}
}
