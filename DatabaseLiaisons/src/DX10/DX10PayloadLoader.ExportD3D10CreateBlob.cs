/*
 * Holds one logged blob-creation call. Its encoded size is 21 fixed bytes plus, when bppBufferPtr
 * is set, NumBytes rounded down to a multiple of 4; NumBytes 10 adds 8, giving 29.
 */
using System;

namespace Database.Liaisons.DX10
{
    public partial class DX10PayloadLoader
    {
		public class EXPORT_D3D10CREATEBLOB : DX10PayloadLoader.ApiLog
		{
			public uint ParentId = 0;
			public uint Return = 0;
			public UInt64 NumBytes = 0;
			public Boolean bppBufferPtr = false;
			public uint[] ppBuffer = null;

			public uint EncodeSize
			{
				get
				{
					uint iSize = 0;
					uint count = 0;
					iSize += 8;
					iSize += 4;
					iSize += 8;
					iSize += 1;
					if (bppBufferPtr)
					{
						count = (uint) NumBytes/(4);
						iSize += (count * 4);
					}
					return iSize;
				} // END EncodeSize
			}
		}
	}
}
