/*
 * Computes the encoded byte length of a logged 3D texture creation record: 30 fixed bytes, plus
 * the volume description when bpDescPtr is set, plus one D3D10_SUBRESOURCE_DATA entry per mip
 * level when bpInitialDataPtr is set. The element count is taken from pDesc, not from the length
 * of pInitialData.
 */
namespace Database.Liaisons.DX10
{
	public partial class DX10PayloadLoader
	{
#pragma warning disable 0169, 0219, 1591

		public class ID3D10DEVICE1_CREATETEXTURE3D : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
			public bool bpDescPtr;
			public D3D10_TEXTURE3D_DESC pDesc;
			public bool bpInitialDataPtr;
			public D3D10_SUBRESOURCE_DATA[] pInitialData;
			public uint ppTexture3D;
        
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
                        cumulativeOffset += D3D10_TEXTURE3D_DESC.EncodeSize;
                    
                    }

                    cumulativeOffset += 1;
                    if (bpInitialDataPtr)
                    {
                     	// For example, MipLevels 6 gives (6 × size) / size = 6 entries; if
                     	// bpDescPtr is false the count is 0, whatever bpInitialDataPtr says.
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
