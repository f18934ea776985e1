/*
 * Computes the encoded byte length of a logged shared-resource open call. Nothing is optional, so
 * every record is 36 bytes plus GUID.EncodeSize: slots of 8, 8, 4, 8 and 8 bytes around the
 * returned interface identifier.
 */
namespace Database.Liaisons.DX10
{
	public partial class DX10PayloadLoader
	{
#pragma warning disable 0169, 0219, 1591

		public partial class ID3D10DEVICE1_OPENSHAREDRESOURCE : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
			public ulong hResource;
			public GUID ReturnedInterface;
			public uint ppResource;
        
            public uint EncodeSize
            {
                get
                {
                    uint cumulativeOffset = 0;

                    // First/all strings (fields: PayloadTypeId, DX11Test, Platform, deviceId, LogLineNumber, LogFile) to encode
                    cumulativeOffset += 8;

                    // Strings (ObjectHashString, m_hashTableString) lengths to encode
                    cumulativeOffset += 8;

                    cumulativeOffset+=4;

                    cumulativeOffset += 8;

                    // The identifier width comes from GUID's static EncodeSize rather than from a
                    // literal constant.
                    cumulativeOffset += GUID.EncodeSize;

                    cumulativeOffset += 8;

                    return cumulativeOffset;

                }
            }
		}
#pragma warning restore 0169, 0219
	}
}
