/*
 * Sizes one ApiLog entry at 29 fixed bytes, covering ByteCount, ByteOffset and a null-pointer
 * flag. When bpDataPtr is set, it adds ByteOffset + ByteCount bytes, so the offset enlarges the
 * size too.
 */
namespace Database.Liaisons.DX10
{
	public partial class DX10PayloadLoader
	{
		public class ID3D10EFFECTVECTORVARIABLE_SETRAWVALUE : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
			public uint ByteCount;
			public uint ByteOffset;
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
					r +=		4;	//	ByteCount
					r +=		4;	//	ByteOffset
					r +=		1;	//	Check for NULL-pointer
                    if(bpDataPtr)
                    {
                        // Example: ByteOffset 4 and ByteCount 16 add 20 bytes, for 49 in all.
                        // Dividing by 1 changes nothing.
                        var =			((ByteOffset) + (ByteCount)) / 1;
                        r +=	var;
                    }
					return r;
				}
			}
		}
	}
}
