/*
 * Sizes one ApiLog entry as 24 fixed bytes, 5 more, and the ASCII byte count of Semantic. For
 * example, "POSITION" gives 24 + 5 + 8 = 37. A null Semantic throws ArgumentNullException.
 */
using System;
using System.Text;

namespace Database.Liaisons.DX10
{
	public partial class DX10PayloadLoader
	{
		public class ID3D10EFFECTVECTORVARIABLE_GETMEMBERBYSEMANTIC : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
            public ulong Return;
			public String Semantic;

			public uint EncodeSize
			{
				get
				{
					var r = 0u;
					r +=		8;	//	ApiLog
					r +=		8;	//	ParentId
					r +=		8;	//	Return
					r +=		(uint)(5 + System.Text.Encoding.ASCII.GetByteCount( Semantic));	//	Semantic
					return r;
				}
			}
		}
	}
}
