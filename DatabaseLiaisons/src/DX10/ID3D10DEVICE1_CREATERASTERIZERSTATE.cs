namespace Database.Liaisons.DX10
{
	public partial class DX10PayloadLoader
	{
#pragma warning disable 0169, 0219, 1591

		public partial class ID3D10DEVICE1_CREATERASTERIZERSTATE : ApiLog
		{
            /// <summary>
            /// Byte size of this record once encoded: fixed header fields, a presence byte for the
            /// descriptor, the descriptor when present, and a trailing 8-byte field.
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
                    cumulativeOffset += 4;

                    // One presence byte is always written, so a null descriptor still costs 1
                    // byte.
                    cumulativeOffset += 1;
                    if (bpRasterizerDescPtr)
                    {
                        cumulativeOffset += D3D10_RASTERIZER_DESC.EncodeSize;
                    
                    }

                    // Trailing 8-byte slot, counted whether or not the descriptor is present.
                    cumulativeOffset+=8;
                    return cumulativeOffset;

                }
            }
		}
#pragma warning restore 0169, 0219
	}
}
