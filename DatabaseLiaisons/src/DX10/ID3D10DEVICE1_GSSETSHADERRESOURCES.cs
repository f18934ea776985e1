/*
 * Computes the encoded byte length of a logged geometry-shader resource-view set call: 25 fixed
 * bytes, plus 8 bytes per view when bppShaderResourceViewsPtr is set. For example, NumViews 2
 * gives 41, while a clear flag gives 25 for any NumViews.
 */
namespace Database.Liaisons.DX10
{
	public partial class DX10PayloadLoader
	{
#pragma warning disable 0169, 0219, 1591

		public class ID3D10DEVICE1_GSSETSHADERRESOURCES : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint StartSlot;
			public uint NumViews;
			public bool bppShaderResourceViewsPtr;
			public uint[] ppShaderResourceViews;
        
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

                    cumulativeOffset += 4;

                    cumulativeOffset += 1;
                    if (bppShaderResourceViewsPtr)
                    {
                     	// The number of entries comes from NumViews, not the array's length, with
                     	// one 8-byte slot per view.
                     	modifiedNumElements = ((NumViews * sizeof(ulong)) / sizeof(ulong));
						cumulativeOffset += modifiedNumElements * sizeof(ulong);
						
                    
                    }

                    return cumulativeOffset;

                }
            }
		}
#pragma warning restore 0169, 0219
	}
}
