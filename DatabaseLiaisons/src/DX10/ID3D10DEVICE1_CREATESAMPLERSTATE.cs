/*
 * Computes the encoded byte length of one logged sampler-state creation record: 29 fixed bytes,
 * plus D3D10_SAMPLER_DESC.EncodeSize when bpSamplerDescPtr is set. The description size is static,
 * so every record that carries a description has the same length.
 */
namespace Database.Liaisons.DX10
{
	public partial class DX10PayloadLoader
	{
#pragma warning disable 0169, 0219, 1591

		public class ID3D10DEVICE1_CREATESAMPLERSTATE : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
			public bool bpSamplerDescPtr;
			public D3D10_SAMPLER_DESC pSamplerDesc;
			public uint ppSamplerState;
        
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
                    cumulativeOffset += 4;

                    // This presence byte is counted for every record; only the description behind
                    // it depends on the flag.
                    cumulativeOffset += 1;
                    if (bpSamplerDescPtr)
                    {
                        cumulativeOffset += D3D10_SAMPLER_DESC.EncodeSize;
                    
                    }

                    cumulativeOffset+=8;
                    return cumulativeOffset;

                }
            }
		}
#pragma warning restore 0169, 0219
	}
}
