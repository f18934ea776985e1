/*
 * Holds one logged device-and-swap-chain creation call and computes its encoded size. A 1-byte
 * flag records whether a swap-chain description follows. The description's 72 bytes count only
 * when bpSwapChainDescPtr is true, so the total is 57 bytes without it and 129 with it.
 */
using System;

namespace Database.Liaisons.DX10
{
    public partial class DX10PayloadLoader
    {
		public class EXPORT_D3D10CREATEDEVICEANDSWAPCHAIN : DX10PayloadLoader.ApiLog
		{
			public uint ParentId = 0;
			public uint Return = 0;
			public uint pAdapter = 0;
			public D3D10_DRIVER_TYPE DriverType = new D3D10_DRIVER_TYPE();
			public UInt64 Software = new UInt64();
			public uint Flags = 0;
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
