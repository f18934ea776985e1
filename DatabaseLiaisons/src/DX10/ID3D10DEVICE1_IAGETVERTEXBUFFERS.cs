/*
 * Computes the encoded byte length of a logged vertex-buffer query: 27 fixed bytes, then three
 * optional arrays sized from NumBuffers, with buffers at 8 bytes each and strides and offsets at 4
 * bytes each. Each array has its own flag and marker byte, so any combination may be present. For
 * example, NumBuffers 2 with all three flags set gives 27 + 16 + 8 + 8 = 59.
 */
namespace Database.Liaisons.DX10
{
	public partial class DX10PayloadLoader
	{
#pragma warning disable 0169, 0219, 1591

		public class ID3D10DEVICE1_IAGETVERTEXBUFFERS : ApiLog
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
                     	// Buffer slots are counted at ulong width, twice the width of a stride or
                     	// offset entry.
                     	modifiedNumElements = ((NumBuffers * sizeof(ulong)) / sizeof(ulong));
						cumulativeOffset += modifiedNumElements * sizeof(ulong);
						
                    
                    }

                    cumulativeOffset += 1;
                    if (bpStridesPtr)
                    {
                     	// Strides and offsets share NumBuffers as their count; their array lengths
                     	// are not read.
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
