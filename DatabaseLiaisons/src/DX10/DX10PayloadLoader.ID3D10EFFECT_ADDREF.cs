/*
 * Holds one ApiLog entry with a 32-bit Return. EncodeSize always returns 8 + 8 + 4 = 20 bytes, and
 * ObjectId is not counted.
 */
namespace Database.Liaisons.DX10
{
	public partial class DX10PayloadLoader
	{
		public class ID3D10EFFECT_ADDREF : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;

			public uint EncodeSize
			{
				get
				{
					var r = 0u;
					r +=		8;	//	ApiLog
					r +=		8;	//	ParentId
					r +=		4;	//	Return
					return r;
				}
			}
		}
	}
}
