/*
 * Holds one ApiLog entry with a ulong Return. Its encoded size is the constant 24 bytes, and
 * ObjectId adds nothing to it.
 */
namespace Database.Liaisons.DX10
{
	public partial class DX10PayloadLoader
	{
		public class ID3D10EFFECTVECTORVARIABLE_GETTYPE : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
            public ulong Return;

			public uint EncodeSize
			{
				get
				{
					var r = 0u;
					r +=		8;	//	ApiLog
					r +=		8;	//	ParentId
					r +=		8;	//	Return
					return r;
				}
			}
		}
	}
}
