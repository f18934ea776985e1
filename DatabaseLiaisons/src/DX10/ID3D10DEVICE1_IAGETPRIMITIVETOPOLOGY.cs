/*
 * Computes the encoded byte length of a logged primitive-topology query: 17 bytes, or 21 when
 * bpTopologyPtr is set and the 4-byte pTopology follows its marker byte.
 */
namespace Database.Liaisons.DX10
{
	public partial class DX10PayloadLoader
	{
#pragma warning disable 0169, 0219, 1591

		public class ID3D10DEVICE1_IAGETPRIMITIVETOPOLOGY : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public bool bpTopologyPtr;
			public D3D_PRIMITIVE_TOPOLOGY pTopology;
        
            public uint EncodeSize
            {
                get
                {
                    uint cumulativeOffset = 0;

                    // First/all strings (fields: PayloadTypeId, DX11Test, Platform, deviceId, LogLineNumber, LogFile) to encode
                    cumulativeOffset += 8;

                    // Strings (ObjectHashString, m_hashTableString) lengths to encode
                    cumulativeOffset += 8;

                    // The marker byte is counted even when no topology was captured.
                    cumulativeOffset += 1;
                    if (bpTopologyPtr)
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
