/*
 * Computes the encoded byte size of a logged domain-shader resource-view binding record from its
 * fields. The fixed part is 25 bytes, and the ids are counted as 8 bytes each even though they are
 * held in UInt32 fields. When the presence flag is set, 8 bytes are added for each view.
 */
using System;

namespace Database.Liaisons.DX11
{
    public partial class DX11PayloadLoader
    {
        #region Domain Shader

        public class ID3D11DEVICECONTEXT1_DSSETSHADERRESOURCES : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 StartSlot;
            public UInt32 NumViews;
            public Boolean bppShaderResourceViewsPtr;
            public UInt32[] ppShaderResourceViews;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 encodeSize = 0;
                    UInt32 pSize = 0;
                    encodeSize += sizeof(UInt64); // Parent
                    encodeSize += sizeof(UInt64); // Object
                    encodeSize += sizeof(UInt32); // StartSlot
                    encodeSize += sizeof(UInt32); // NumViews
                    encodeSize += sizeof(Boolean);
                    if (bppShaderResourceViewsPtr)
                    {
                        // sizeof(long) / sizeof(Int64) is 8 / 8, so pSize equals NumViews. For
                        // NumViews 3 the total is 25 + 24 = 49 bytes, and the length of the views
                        // array is never read.
                        pSize = NumViews * sizeof(long) / sizeof(Int64);

                        encodeSize += pSize * sizeof(long);
                    }
                    return encodeSize;
                }
            }
        }
        #endregion
    }
}
