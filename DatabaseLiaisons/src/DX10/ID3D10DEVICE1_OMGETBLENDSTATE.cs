/*
 * Computes the encoded byte length of a logged blend-state query: 26 fixed bytes, 16 more when
 * bBlendFactorPtr is set and 4 more when bpSampleMaskPtr is set, so 26, 30, 42 or 46.
 */
namespace Database.Liaisons.DX10
{
	public partial class DX10PayloadLoader
	{
#pragma warning disable 0169, 0219, 1591

		public class ID3D10DEVICE1_OMGETBLENDSTATE : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint ppBlendState;
			public bool bBlendFactorPtr;
			public float[] BlendFactor;
			public bool bpSampleMaskPtr;
			public uint pSampleMask;
        
            public uint EncodeSize
            {
                get
                {
                    uint cumulativeOffset = 0;
                    uint modifiedNumElements = 0;

                    // First/all strings (fields: PayloadTypeId, DX11Test, Platform, deviceId, LogLineNumber, LogFile) to encode
                    cumulativeOffset += 8;

                    // Strings (ObjectHashString, m_hashTableString) lengths to encode
                    cumulativeOffset += 8;

                    cumulativeOffset += 8;

                    cumulativeOffset += 1;
                    if (bBlendFactorPtr)
                    {
                     	// The blend factor is always counted as four floats, 16 bytes, whatever
                     	// the length of BlendFactor.
                     	modifiedNumElements = 4;
						cumulativeOffset += modifiedNumElements * sizeof(float);
						
                    
                    }

                    // The sample mask has its own marker byte, counted whether or not the mask
                    // follows.
                    cumulativeOffset += 1;
                    if (bpSampleMaskPtr)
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
