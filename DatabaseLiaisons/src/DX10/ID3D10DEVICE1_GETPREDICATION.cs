/*
 * Computes the encoded byte length of a logged predication query: 25 bytes when no predicate value
 * was captured, and 29 when bpPredicateValuePtr is set.
 */
namespace Database.Liaisons.DX10
{
	public partial class DX10PayloadLoader
	{
#pragma warning disable 0169, 0219, 1591

		public class ID3D10DEVICE1_GETPREDICATION : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint ppPredicate;
			public bool bpPredicateValuePtr;
			public uint pPredicateValue;
        
            public uint EncodeSize
            {
                get
                {
                    uint cumulativeOffset = 0;

                    // First/all strings (fields: PayloadTypeId, DX11Test, Platform, deviceId, LogLineNumber, LogFile) to encode
                    cumulativeOffset += 8;

                    // Strings (ObjectHashString, m_hashTableString) lengths to encode
                    cumulativeOffset += 8;

                    // Fixed 8-byte slot counted for every record.
                    cumulativeOffset += 8;

                    // The one-byte marker is counted in both cases; only the 4-byte value behind
                    // it depends on the flag.
                    cumulativeOffset += 1;
                    if (bpPredicateValuePtr)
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
