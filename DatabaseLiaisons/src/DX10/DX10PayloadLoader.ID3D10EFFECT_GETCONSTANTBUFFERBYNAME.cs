/*
 * Sizes one ApiLog entry as 29 bytes plus the ASCII byte count of Name. For example, "cbPerFrame"
 * gives 39. A null Name makes GetByteCount throw ArgumentNullException.
 */
using System;
using System.Text;

namespace Database.Liaisons.DX10
{
	public partial class DX10PayloadLoader
	{
		public class ID3D10EFFECT_GETCONSTANTBUFFERBYNAME : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
            public ulong Return;
			public String Name;

			public uint EncodeSize
			{
				get
				{
					var r = 0u;
					r +=		8;	//	ApiLog
					r +=		8;	//	ParentId
					r +=		8;	//	Return
					r +=		(uint)(5 + System.Text.Encoding.ASCII.GetByteCount( Name));	//	Name
					return r;
				}
			}
		}
	}
}
