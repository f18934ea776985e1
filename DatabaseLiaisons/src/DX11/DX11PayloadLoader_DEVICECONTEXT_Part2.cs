/*
 * Gives the fixed encoded size of a logged query End call. The parent id, object id and async
 * pointer each count as 8 bytes although they are held in UInt32 fields, so the total is 24 bytes
 * whatever the fields hold.
 */
using System;

namespace Database.Liaisons.DX11
{
    public partial class DX11PayloadLoader
    {
        #region Queries

        public class ID3D11DEVICECONTEXT1_END : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 pAsync;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 encodeSize = 0;
                    encodeSize += sizeof(UInt64); // Parent
                    encodeSize += sizeof(UInt64); // Object
                    encodeSize += sizeof(UInt64); // Memory address of our asynchronous
                    return encodeSize;
                }
            }
        }
        #endregion
    }
}
