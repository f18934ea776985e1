/*
 * Computes the encoded byte length of a logged blend-state set call: 29 fixed bytes, or 45 when
 * bBlendFactorPtr is set and four 4-byte floats are added.
 */
namespace Database.Liaisons.DX10
{
	public partial class DX10PayloadLoader
	{
#pragma warning disable 0169, 0219, 1591

		public class ID3D10DEVICE1_OMSETBLENDSTATE : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint pBlendState;
			public bool bBlendFactorPtr;
			public float[] BlendFactor;
			public uint SampleMask;
        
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

                    // ref count diff
                    cumulativeOffset += 8;

                    cumulativeOffset += 1;
                    if (bBlendFactorPtr)
                    {
                     	// Four elements are counted no matter how long BlendFactor is, so the
                     	// array itself is not read here.
                     	modifiedNumElements = 4;
						cumulativeOffset += modifiedNumElements * sizeof(float);
						
                    
                    }

                    // The sample mask is a plain 4-byte value with no marker byte, always counted
                    // after the optional blend factor.
                    cumulativeOffset+=4;

                    return cumulativeOffset;

                }
            }
		}
#pragma warning restore 0169, 0219
	}
}
