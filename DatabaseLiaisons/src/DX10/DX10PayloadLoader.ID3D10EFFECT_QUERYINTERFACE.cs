/*
 * Sizes one ApiLog entry at 20 bytes, plus the size given by GUID.EncodeSize for iid, plus a
 * one-byte null-pointer flag. When bppvPtr is set, it adds 8 more bytes for ppv.
 */
namespace Database.Liaisons.DX10
{
	public partial class DX10PayloadLoader
	{
		public class ID3D10EFFECT_QUERYINTERFACE : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
            public GUID iid;
            public bool bppvPtr;
			public ulong ppv;

			public uint EncodeSize
			{
				get
				{
					var r = 0u;
					r +=		8;	//	ApiLog
					r +=		8;	//	ParentId
					r +=		4;	//	Return
					r +=		GUID.EncodeSize;	//	iid
					r +=		1;	//	Check for NULL-pointer
                    if(bppvPtr)
                    {
                        // Only a set flag adds ppv's 8 bytes, so the two cases differ by exactly 8
                        // bytes.
                        r +=		8;	//	ppv
                    }
					return r;
				}
			}
		}
	}
}
