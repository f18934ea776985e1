namespace Database.Liaisons.DX10
{
	public partial class DX10PayloadLoader
	{
#pragma warning disable 0169, 0219, 1591

		public class ID3D10DEVICE1_IASETINDEXBUFFER : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint pIndexBuffer;
			public DXGI_FORMAT Format;
			public uint Offset;
        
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

                    return cumulativeOffset;

                }
            }
		}
#pragma warning restore 0169, 0219
	}
}
