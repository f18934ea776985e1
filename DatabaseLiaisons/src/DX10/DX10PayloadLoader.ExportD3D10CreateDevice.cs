/*
 * Holds one logged device-creation call and reports its encoded byte size. The size never depends
 * on field values: eight fixed widths sum to 48 bytes for every instance.
 */
using System;

namespace Database.Liaisons.DX10
{
    public partial class DX10PayloadLoader
    {
		public class EXPORT_D3D10CREATEDEVICE : DX10PayloadLoader.ApiLog
		{
			public uint ParentId = 0;
			public uint Return = 0;
			public uint pAdapter = 0;
			public D3D10_DRIVER_TYPE DriverType = new D3D10_DRIVER_TYPE();
			public UInt64 Software = new UInt64();
			public uint Flags = 0;
			public uint SDKVersion = 0;
			public uint ppDevice = 0;

			public uint EncodeSize
			{
				get
				{
					uint iSize = 0;
					iSize += 8;
					iSize += 4;
					iSize += 8;
					iSize += 4;
					iSize += 8;
					iSize += 4;
					iSize += 4;
					iSize += 8;
					return iSize;
				} // END EncodeSize
			}
		}
	}
}
