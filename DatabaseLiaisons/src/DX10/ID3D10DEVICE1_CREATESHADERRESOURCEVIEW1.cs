/*
 * Computes the encoded byte length of one logged shader-resource-view creation record that uses
 * the DESC1 description: 37 fixed bytes, plus the description when bpDescPtr is set. The total is
 * a sum of constant widths and reads no field values apart from the flag.
 */
namespace Database.Liaisons.DX10
{
	public partial class DX10PayloadLoader
	{
#pragma warning disable 0169, 0219, 1591

		public class ID3D10DEVICE1_CREATESHADERRESOURCEVIEW1 : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
			public uint pResource;
			public bool bpDescPtr;
			public D3D10_SHADER_RESOURCE_VIEW_DESC1 pDesc;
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
                        // The default D3D10_SHADER_RESOURCE_VIEW_DESC1 serves only as a size
                        // source, so pDesc's contents never change the result.
                        var defaultObj = new D3D10_SHADER_RESOURCE_VIEW_DESC1();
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
