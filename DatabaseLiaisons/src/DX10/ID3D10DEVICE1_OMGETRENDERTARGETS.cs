/*
 * Computes the encoded byte length of a logged render-target query: 29 fixed bytes, plus 8 bytes
 * per view when bppRenderTargetViewsPtr is set. For example, NumViews 4 gives 29 + 32 = 61.
 */
namespace Database.Liaisons.DX10
{
	public partial class DX10PayloadLoader
	{
#pragma warning disable 0169, 0219, 1591

		public class ID3D10DEVICE1_OMGETRENDERTARGETS : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint NumViews;
			public bool bppRenderTargetViewsPtr;
			public uint[] ppRenderTargetViews;
			public uint ppDepthStencilView;
        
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

                    cumulativeOffset += 1;
                    if (bppRenderTargetViewsPtr)
                    {
                     	// The view count comes from NumViews rather than from
                     	// ppRenderTargetViews.Length.
                     	modifiedNumElements = ((NumViews * sizeof(ulong)) / sizeof(ulong));
						cumulativeOffset += modifiedNumElements * sizeof(ulong);
						
                    
                    }

                    // This 8-byte slot follows the optional array and is counted in every record.
                    cumulativeOffset += 8;

                    return cumulativeOffset;

                }
            }
		}
#pragma warning restore 0169, 0219
	}
}
