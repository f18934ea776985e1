/*
 * Computes the encoded byte length of a logged depth-stencil-state query: 25 bytes, or 29 when
 * bpStencilRefPtr is set and the 4-byte stencil reference follows.
 */
namespace Database.Liaisons.DX10
{
	public partial class DX10PayloadLoader
	{
#pragma warning disable 0169, 0219, 1591

		public class ID3D10DEVICE1_OMGETDEPTHSTENCILSTATE : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint ppDepthStencilState;
			public bool bpStencilRefPtr;
			public uint pStencilRef;
        
            public uint EncodeSize
            {
                get
                {
                    uint cumulativeOffset = 0;

                    // First/all strings (fields: PayloadTypeId, DX11Test, Platform, deviceId, LogLineNumber, LogFile) to encode
                    cumulativeOffset += 8;

                    // Strings (ObjectHashString, m_hashTableString) lengths to encode
                    cumulativeOffset += 8;

                    // Fixed 8-byte slot that comes before the optional stencil reference.
                    cumulativeOffset += 8;

                    // The marker byte is counted for every record; only the value behind it is
                    // optional.
                    cumulativeOffset += 1;
                    if (bpStencilRefPtr)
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
