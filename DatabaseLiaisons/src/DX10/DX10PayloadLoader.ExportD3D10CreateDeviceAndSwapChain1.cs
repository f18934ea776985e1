/*
 * Holds one logged device-and-swap-chain creation call with a requested feature level, and
 * computes its encoded size. It matches the record without a feature level plus 4 bytes for
 * HardwareLevel, placed before the flag byte. The total is 61 bytes without a swap-chain
 * description and 133 when bpSwapChainDescPtr adds its 72 bytes.
 */
using System;

namespace Database.Liaisons.DX10
{
    public partial class DX10PayloadLoader
    {
		public class EXPORT_D3D10CREATEDEVICEANDSWAPCHAIN1 : DX10PayloadLoader.ApiLog
		{
			public uint ParentId = 0;
			public uint Return = 0;
			public uint pAdapter = 0;
			public D3D10_DRIVER_TYPE DriverType = new D3D10_DRIVER_TYPE();
			public UInt64 Software = new UInt64();
			public uint Flags = 0;
			public D3D10_FEATURE_LEVEL1 HardwareLevel = new D3D10_FEATURE_LEVEL1();
			public uint SDKVersion = 0;
			public Boolean bpSwapChainDescPtr = false;
			public DXGI_SWAP_CHAIN_DESC pSwapChainDesc = null;
			public uint ppSwapChain = 0;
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
					iSize += 1;
					if (bpSwapChainDescPtr)
					{
					iSize += DXGI_SWAP_CHAIN_DESC.EncodeSize;
					}
					iSize += 8;
					iSize += 8;
					return iSize;
				} // END EncodeSize
			}
		}
	}
}
