/*
 * Computes the encoded byte length of a logged text filter size query. It is 18 bytes of fixed
 * header and presence markers, plus 4 bytes for each of pWidth and pHeight whose flag is set,
 * giving 18, 22 or 26.
 */
namespace Database.Liaisons.DX10
{
	public partial class DX10PayloadLoader
	{
#pragma warning disable 0169, 0219, 1591

		public class ID3D10DEVICE1_GETTEXTFILTERSIZE : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public bool bpWidthPtr;
			public uint pWidth;
			public bool bpHeightPtr;
			public uint pHeight;
        
            public uint EncodeSize
            {
                get
                {
                    uint cumulativeOffset = 0;

                    // First/all strings (fields: PayloadTypeId, DX11Test, Platform, deviceId, LogLineNumber, LogFile) to encode
                    cumulativeOffset += 8;

                    // Strings (ObjectHashString, m_hashTableString) lengths to encode
                    cumulativeOffset += 8;

                    cumulativeOffset += 1;
                    if (bpWidthPtr)
                    {
                        cumulativeOffset += 4;
                    }


                    // Width and height are independent: each has its own marker byte and its own
                    // optional 4-byte value.
                    cumulativeOffset += 1;
                    if (bpHeightPtr)
                    {
                        cumulativeOffset += 4;
                    }


                    return cumulativeOffset;

                }
            }
		}
#pragma warning restore 0169, 0219
	}
}
