/*
 * Gives one ApiLog-derived nested type of DX10PayloadLoader its parent id, object id and 64-bit
 * return value fields.
 */
using System;

namespace Database.Liaisons.DX10
{
    public partial class DX10PayloadLoader
    {
        #region Function Abstractions

        public partial class ID3D10EFFECTSTRINGVARIABLE_ASBLEND : ApiLog
		{
			public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt64 Return;

		}

        #endregion  // Function Abstractions
    }
}
