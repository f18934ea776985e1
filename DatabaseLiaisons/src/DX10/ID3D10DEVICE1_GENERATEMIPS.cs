namespace Database.Liaisons.DX10
{
	public partial class DX10PayloadLoader
	{
#pragma warning disable 0169, 0219, 1591

		public class ID3D10DEVICE1_GENERATEMIPS : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint pShaderResourceView;
        
            /// <summary>
            /// Fixed size: 16 header bytes plus the view reference as 8 bytes, 24 in all.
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

                    // The view is counted as 8 bytes although the field is a uint.
                    cumulativeOffset += 8;

                    return cumulativeOffset;

                }
            }
		}
#pragma warning restore 0169, 0219
	}
}
