/*
 * Computes the encoded byte length of a logged index-buffer query: 26 fixed bytes, plus 4 for
 * Format when bFormatPtr is set and 4 for Offset when bOffsetPtr is set. The two flags are
 * independent, so the result is 26, 30 or 34.
 */
namespace Database.Liaisons.DX10
{
	public partial class DX10PayloadLoader
	{
#pragma warning disable 0169, 0219, 1591

		public class ID3D10DEVICE1_IAGETINDEXBUFFER : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint pIndexBuffer;
			public bool bFormatPtr;
			public DXGI_FORMAT Format;
			public bool bOffsetPtr;
			public uint Offset;
        
            public uint EncodeSize
            {
                get
                {
                    uint cumulativeOffset = 0;

                    // First/all strings (fields: PayloadTypeId, DX11Test, Platform, deviceId, LogLineNumber, LogFile) to encode
                    cumulativeOffset += 8;

                    // Strings (ObjectHashString, m_hashTableString) lengths to encode
                    cumulativeOffset += 8;

                    // ref count diff
                    cumulativeOffset += 8;

                    // Each optional value is preceded by a one-byte marker that is counted whether
                    // or not the value is present.
                    cumulativeOffset += 1;
                    if (bFormatPtr)
                    {
                        cumulativeOffset += 4;
                    }


                    cumulativeOffset += 1;
                    if (bOffsetPtr)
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
