/*
 * Computes the encoded byte length of a logged geometry-shader constant-buffer set call: 25 fixed
 * bytes, plus 8 bytes per buffer slot when bppConstantBuffersPtr is set. For example, NumBuffers 1
 * gives 33, and NumBuffers 0 gives 25 even with the flag set.
 */
namespace Database.Liaisons.DX10
{
	public partial class DX10PayloadLoader
	{
#pragma warning disable 0169, 0219, 1591

		public class ID3D10DEVICE1_GSSETCONSTANTBUFFERS : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint StartSlot;
			public uint NumBuffers;
			public bool bppConstantBuffersPtr;
			public uint[] ppConstantBuffers;
        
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

                    cumulativeOffset += 4;

                    cumulativeOffset += 4;

                    cumulativeOffset += 1;
                    if (bppConstantBuffersPtr)
                    {
                     	// NumBuffers alone decides the element count; the array's length is not
                     	// consulted, and each entry counts as 8 bytes.
                     	modifiedNumElements = ((NumBuffers * sizeof(ulong)) / sizeof(ulong));
						cumulativeOffset += modifiedNumElements * sizeof(ulong);
						
                    
                    }

                    return cumulativeOffset;

                }
            }
		}
#pragma warning restore 0169, 0219
	}
}
