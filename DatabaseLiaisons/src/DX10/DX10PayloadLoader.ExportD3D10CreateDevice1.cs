/*
 * Holds one logged device-creation call that also carries a requested feature level. Its encoded
 * size is fixed: the same widths as the plain device-creation record plus 4 bytes for
 * HardwareLevel, 52 bytes in total.
 */
using System;

namespace Database.Liaisons.DX10
{
    public partial class DX10PayloadLoader
    {
		public class EXPORT_D3D10CREATEDEVICE1 : DX10PayloadLoader.ApiLog
		{
			public uint ParentId = 0;
			public uint Return = 0;
			public uint pAdapter = 0;
			public D3D10_DRIVER_TYPE DriverType = new D3D10_DRIVER_TYPE();
			public UInt64 Software = new UInt64();
			public uint Flags = 0;
			public D3D10_FEATURE_LEVEL1 HardwareLevel = new D3D10_FEATURE_LEVEL1();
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
					iSize += 4;
					iSize += 8;
					return iSize;
				} // END EncodeSize
			}
		}
	}
}
