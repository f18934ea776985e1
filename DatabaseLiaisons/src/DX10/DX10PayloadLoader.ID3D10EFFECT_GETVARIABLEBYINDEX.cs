/*
 * Holds one ApiLog entry with a ulong Return and a uint Index. Its encoded size is the constant 28
 * bytes, and ObjectId is not counted.
 */
using System;

namespace Database.Liaisons.DX10
{
	public partial class DX10PayloadLoader
	{
		public class ID3D10EFFECT_GETVARIABLEBYINDEX : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
            public ulong Return;
			public uint Index;

			public uint EncodeSize
			{
				get
				{
					var r = 0u;
					r +=		8;	//	ApiLog
					r +=		8;	//	ParentId
					r +=		8;	//	Return
					r +=		4;	//	Index
					return r;
				}
			}
		}
	}
}
