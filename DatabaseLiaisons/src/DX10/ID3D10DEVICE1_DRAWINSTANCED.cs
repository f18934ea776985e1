/*
 * Computes the encoded byte length of a logged instanced draw call. With no optional members the
 * size never varies: three 8-byte header slots and a 4-byte slot for each of the four draw
 * parameters give 40 bytes for every record.
 */
namespace Database.Liaisons.DX10
{
	public partial class DX10PayloadLoader
	{
#pragma warning disable 0169, 0219, 1591

		public class ID3D10DEVICE1_DRAWINSTANCED : ApiLog
		{
			public uint StateblockId;
			public uint ParentId;
			public uint ObjectId;
			public uint VertexCountPerInstance;
			public uint InstanceCount;
			public uint StartVertexLocation;
			public uint StartInstanceLocation;
        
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

                    cumulativeOffset+=4;

                    cumulativeOffset+=4;

                    cumulativeOffset+=4;

                    cumulativeOffset+=4;

                    return cumulativeOffset;

                }
            }
		}
#pragma warning restore 0169, 0219
	}
}
