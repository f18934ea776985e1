namespace Database.Liaisons.DX10
{
	public partial class DX10PayloadLoader
	{
#pragma warning disable 0169, 0219, 1591

		public class ID3D10DEVICE1_DRAWAUTO : ApiLog
		{
			public uint StateblockId;
			public uint ParentId;
			public uint ObjectId;
        
            /// <summary>
            /// A record with no call arguments is a fixed 24 bytes: string fields, string lengths
            /// and 8 ref-count bytes.
            /// </summary>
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

                    return cumulativeOffset;

                }
            }
		}
#pragma warning restore 0169, 0219
	}
}
