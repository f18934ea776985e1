/*
 * Sizes one ApiLog entry at 21 fixed bytes, including a one-byte null-pointer flag. When bpDescPtr
 * is set, it adds the size given by EncodeSize on the D3D10_EFFECT_VARIABLE_DESC type.
 */
namespace Database.Liaisons.DX10
{
	public partial class DX10PayloadLoader
	{
		public class ID3D10EFFECTVECTORVARIABLE_GETDESC : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
            public bool bpDescPtr;
            public D3D10_EFFECT_VARIABLE_DESC pDesc;

			public uint EncodeSize
			{
				get
				{
					var r = 0u;
					r +=		8;	//	ApiLog
					r +=		8;	//	ParentId
					r +=		4;	//	Return
					r +=		1;	//	Check for NULL-pointer
                    // The descriptor bytes count only when the flag is set, so an entry with no
                    // descriptor stays at 21 bytes.
                    if(bpDescPtr)
                    {
                        r +=	D3D10_EFFECT_VARIABLE_DESC.EncodeSize;
                    }
					return r;
				}
			}
		}
	}
}
