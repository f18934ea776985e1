/*
 * Computes the encoded byte length of a logged 1D texture creation record: 30 fixed bytes, the
 * texture description when bpDescPtr is set, and one D3D10_SUBRESOURCE_DATA entry per mip level
 * when bpInitialDataPtr is set. The entry count is read from pDesc, so initial data is only
 * counted when a description was captured as well.
 */
namespace Database.Liaisons.DX10
{
	public partial class DX10PayloadLoader
	{
#pragma warning disable 0169, 0219, 1591

		public class ID3D10DEVICE1_CREATETEXTURE1D : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
			public bool bpDescPtr;
			public D3D10_TEXTURE1D_DESC pDesc;
			public bool bpInitialDataPtr;
			public D3D10_SUBRESOURCE_DATA[] pInitialData;
			public uint ppTexture1D;
        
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

                    // ref count diff
                    cumulativeOffset += 4;

                    cumulativeOffset += 1;
                    if (bpDescPtr)
                    {
                        cumulativeOffset += D3D10_TEXTURE1D_DESC.EncodeSize;
                    
                    }

                    cumulativeOffset += 1;
                    if (bpInitialDataPtr)
                    {
                     	// Multiplying by the entry size and dividing back yields pDesc.MipLevels;
                     	// for example MipLevels 5 gives 5 entries, while a clear bpDescPtr gives 0
                     	// even with initial data flagged.
                     	modifiedNumElements = ((bpDescPtr == false) ? 0 : (pDesc.MipLevels*D3D10_SUBRESOURCE_DATA.EncodeSize)) / D3D10_SUBRESOURCE_DATA.EncodeSize;
						cumulativeOffset += modifiedNumElements * D3D10_SUBRESOURCE_DATA.EncodeSize;
						
                    
                    }

                    cumulativeOffset+=8;
                    return cumulativeOffset;

                }
            }
		}
#pragma warning restore 0169, 0219
	}
}
