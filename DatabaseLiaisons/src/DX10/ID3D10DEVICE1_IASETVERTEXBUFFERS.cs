/*
 * Computes the encoded byte length of a logged vertex-buffer set call: 27 fixed bytes, plus up to
 * three arrays whose sizes all derive from NumBuffers. Buffer entries count 8 bytes each, and
 * stride and offset entries 4 bytes each, each array gated by its own flag. For example,
 * NumBuffers 3 with only buffers and strides flagged gives 27 + 24 + 12 = 63.
 */
namespace Database.Liaisons.DX10
{
	public partial class DX10PayloadLoader
	{
#pragma warning disable 0169, 0219, 1591

		public class ID3D10DEVICE1_IASETVERTEXBUFFERS : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint StartSlot;
			public uint NumBuffers;
			public bool bppVertexBuffersPtr;
			public uint[] ppVertexBuffers;
			public bool bpStridesPtr;
			public uint[] pStrides;
			public bool bpOffsetsPtr;
			public uint[] pOffsets;
        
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
                    if (bppVertexBuffersPtr)
                    {
                     	// Each buffer counts as a ulong-sized slot, and NumBuffers rather than
                     	// ppVertexBuffers.Length fixes how many.
                     	modifiedNumElements = ((NumBuffers * sizeof(ulong)) / sizeof(ulong));
						cumulativeOffset += modifiedNumElements * sizeof(ulong);
						
                    
                    }

                    cumulativeOffset += 1;
                    if (bpStridesPtr)
                    {
                     	// Strides use 4-byte entries; the same NumBuffers count applies to strides
                     	// and offsets alike.
                     	modifiedNumElements = ((NumBuffers * sizeof(uint)) / sizeof(uint));
						cumulativeOffset += modifiedNumElements * sizeof(uint);
						
                    
                    }

                    cumulativeOffset += 1;
                    if (bpOffsetsPtr)
                    {
                     	modifiedNumElements = ((NumBuffers * sizeof(uint)) / sizeof(uint));
						cumulativeOffset += modifiedNumElements * sizeof(uint);
						
                    
                    }

                    return cumulativeOffset;

                }
            }
		}
#pragma warning restore 0169, 0219
	}
}
