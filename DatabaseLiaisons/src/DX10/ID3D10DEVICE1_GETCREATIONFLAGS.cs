namespace Database.Liaisons.DX10
{
	public partial class DX10PayloadLoader
	{
#pragma warning disable 0169, 0219, 1591

		public class ID3D10DEVICE1_GETCREATIONFLAGS : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
        
            /// <summary>
            /// Fixed 20 bytes: 16 header bytes plus the 4-byte return value.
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

                    // flag types (RetVal) to encode
                    cumulativeOffset += 4;

                    return cumulativeOffset;

                }
            }
		}
#pragma warning restore 0169, 0219
	}
}
