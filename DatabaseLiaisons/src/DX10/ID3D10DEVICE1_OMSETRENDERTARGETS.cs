/*
 * Computes the encoded byte length of a logged render-target set call: 29 fixed bytes, plus 8
 * bytes per view when bppRenderTargetViewsPtr is set. For example, NumViews 2 gives 45; with the
 * flag clear the size is 29 for any NumViews.
 */
namespace Database.Liaisons.DX10
{
	public partial class DX10PayloadLoader
	{
#pragma warning disable 0169, 0219, 1591

		public class ID3D10DEVICE1_OMSETRENDERTARGETS : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint NumViews;
			public bool bppRenderTargetViewsPtr;
			public uint[] ppRenderTargetViews;
			public uint pDepthStencilView;
        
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
                     	// NumViews alone gives the element count, and each view is sized as a
                     	// ulong.
                     	modifiedNumElements = ((NumViews * sizeof(ulong)) / sizeof(ulong));
						cumulativeOffset += modifiedNumElements * sizeof(ulong);
						
                    
                    }

                    // The trailing 8-byte slot comes after the optional view array and is always
                    // counted.
                    cumulativeOffset += 8;

                    return cumulativeOffset;

                }
            }
		}
#pragma warning restore 0169, 0219
	}
}
