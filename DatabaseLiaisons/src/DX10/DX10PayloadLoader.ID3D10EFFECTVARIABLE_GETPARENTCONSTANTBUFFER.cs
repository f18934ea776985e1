/*
 * Gives the encoded size of this ApiLog entry as a fixed 24 bytes: eight each for the ApiLog part,
 * ParentId and Return.
 */
namespace Database.Liaisons.DX10
{
	public partial class DX10PayloadLoader
	{
		public partial class ID3D10EFFECTVARIABLE_GETPARENTCONSTANTBUFFER : ApiLog
		{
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
