/*
 * Computes the encoded byte length of one logged shader-resource-view creation record: fixed slots
 * totalling 37 bytes, plus the view description when bpDescPtr is set. Nothing is serialized; the
 * value is a pure sum of constant widths.
 */
namespace Database.Liaisons.DX10
{
	public partial class DX10PayloadLoader
	{
#pragma warning disable 0169, 0219, 1591

		public class ID3D10DEVICE1_CREATESHADERRESOURCEVIEW : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
			public uint pResource;
			public bool bpDescPtr;
			public D3D10_SHADER_RESOURCE_VIEW_DESC pDesc;
			public uint ppSRView;
        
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

                    cumulativeOffset += 8;

                    cumulativeOffset += 1;
                    if (bpDescPtr)
                    {
                        // A default D3D10_SHADER_RESOURCE_VIEW_DESC is built only to read its
                        // EncodeSize, so the count does not depend on what pDesc holds.
                        var defaultObj = new D3D10_SHADER_RESOURCE_VIEW_DESC();
                        cumulativeOffset +=  defaultObj.EncodeSize;
                    
                    }

                    cumulativeOffset+=8;
                    return cumulativeOffset;

                }
            }
		}
#pragma warning restore 0169, 0219
	}
}
