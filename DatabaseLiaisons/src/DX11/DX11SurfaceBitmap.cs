/*
 * Adapts DX11 texture descriptors so that the DX10 surface image code can decode them. Each
 * constructor first turns its 1D, 2D or 3D D3D11 descriptor into the matching D3D10 descriptor
 * through a ConvertDesc overload. It then hands that descriptor, the raw surface bytes, and the
 * chosen array index or slice and mip level to the DX10SurfaceBitmap base, which does all further
 * work. The class keeps no state of its own.
 */
using System;
using System.Drawing.Imaging;
using static Database.Liaisons.DX11.DX11PayloadLoader;
using DX10PayloadLoader = Database.Liaisons.DX10.DX10PayloadLoader;
using D3DDDIFORMAT = DX9PayloadLoader.D3DDDIFORMAT;
using Database.Liaisons.DX10;
using Database.Liaisons.DX9;

namespace Database.Liaisons.DX11
{
    /// <summary>
    /// An image, based on a DX11 surface
    /// </summary>
    class DX11SurfaceBitmap : DX10SurfaceBitmap
    {
        public DX11SurfaceBitmap(D3D11_TEXTURE1D_DESC in_SurfaceDesc, byte[] in_SurfaceData, UInt32 in_arrayIndex, UInt32 in_MipLevel)
            :base(ConvertDesc(in_SurfaceDesc), in_SurfaceData, in_arrayIndex, in_MipLevel)
        {
            
        }

        public DX11SurfaceBitmap(D3D11_TEXTURE2D_DESC in_SurfaceDesc, byte[] in_SurfaceData, UInt32 in_arrayIndex, UInt32 in_MipLevel)
            :base(ConvertDesc(in_SurfaceDesc), in_SurfaceData, in_arrayIndex, in_MipLevel)
        {
        }

        public DX11SurfaceBitmap(D3D11_TEXTURE2D_DESC in_SurfaceDesc, byte[] in_SurfaceData)
            :base(ConvertDesc(in_SurfaceDesc), in_SurfaceData)
        {
        }

        /// <summary>
        /// For volume textures the third argument picks a depth slice, and it goes to the base in
        /// the position that the other overloads use for the array index.
        /// </summary>
        public DX11SurfaceBitmap(D3D11_TEXTURE3D_DESC in_SurfaceDesc, byte[] in_SurfaceData, UInt32 in_slice, UInt32 in_MipLevel)
            :base(ConvertDesc(in_SurfaceDesc), in_SurfaceData, in_slice, in_MipLevel)
        {
        }

        /// <summary>
        /// Builds a new D3D10 descriptor field by field; sizes and flag words pass through
        /// unchanged.
        /// </summary>
        static DX10PayloadLoader.D3D10_TEXTURE1D_DESC ConvertDesc(D3D11_TEXTURE1D_DESC in_SurfaceDesc)
        {
            DX10PayloadLoader.D3D10_TEXTURE1D_DESC rtDesc = new DX10PayloadLoader.D3D10_TEXTURE1D_DESC();
            rtDesc.Width = in_SurfaceDesc.Width;
            rtDesc.MipLevels = in_SurfaceDesc.MipLevels;
            rtDesc.ArraySize = in_SurfaceDesc.ArraySize;
            //our enums don't line up, so do a cast first
            rtDesc.Format = (DX10PayloadLoader.DXGI_FORMAT)((UInt64)in_SurfaceDesc.Format);
            rtDesc.Usage = (DX10PayloadLoader.D3D10_USAGE)((UInt64)in_SurfaceDesc.Usage);
            rtDesc.BindFlags = in_SurfaceDesc.BindFlags;
            rtDesc.CPUAccessFlags = in_SurfaceDesc.CPUAccessFlags;
            rtDesc.MiscFlags = in_SurfaceDesc.MiscFlags;
            return rtDesc;
        }


        static DX10PayloadLoader.D3D10_TEXTURE2D_DESC ConvertDesc(D3D11_TEXTURE2D_DESC in_SurfaceDesc)
        {
            DX10PayloadLoader.D3D10_TEXTURE2D_DESC rtDesc = new DX10PayloadLoader.D3D10_TEXTURE2D_DESC();
            rtDesc.Width = in_SurfaceDesc.Width;
            rtDesc.Height = in_SurfaceDesc.Height;
            rtDesc.MipLevels = in_SurfaceDesc.MipLevels;
            rtDesc.ArraySize = in_SurfaceDesc.ArraySize;
            //our enums don't line up, so do a cast first
            rtDesc.Format = (DX10PayloadLoader.DXGI_FORMAT)((UInt64)in_SurfaceDesc.Format);
            // No sample description is carried over, so the base receives this 2D descriptor with
            // SampleDesc set to null.
            rtDesc.SampleDesc = null;
            rtDesc.Usage = (DX10PayloadLoader.D3D10_USAGE)((UInt64)in_SurfaceDesc.Usage);
            rtDesc.BindFlags = in_SurfaceDesc.BindFlags;
            rtDesc.CPUAccessFlags = in_SurfaceDesc.CPUAccessFlags;
            rtDesc.MiscFlags = in_SurfaceDesc.MiscFlags;
            return rtDesc;
        }

        /// <summary>
        /// Depth takes the place of the array size that the 1D and 2D overloads copy.
        /// </summary>
        static DX10PayloadLoader.D3D10_TEXTURE3D_DESC ConvertDesc(D3D11_TEXTURE3D_DESC in_SurfaceDesc)
        {
            DX10PayloadLoader.D3D10_TEXTURE3D_DESC rtDesc = new DX10PayloadLoader.D3D10_TEXTURE3D_DESC();
            rtDesc.Width = in_SurfaceDesc.Width;
            rtDesc.Height = in_SurfaceDesc.Height;
            rtDesc.Depth = in_SurfaceDesc.Depth;
            rtDesc.MipLevels = in_SurfaceDesc.MipLevels;
            //our enums don't line up, so do a cast first
            rtDesc.Format = (DX10PayloadLoader.DXGI_FORMAT)((UInt64)in_SurfaceDesc.Format);
            rtDesc.Usage = (DX10PayloadLoader.D3D10_USAGE)((UInt64)in_SurfaceDesc.Usage);
            rtDesc.BindFlags = in_SurfaceDesc.BindFlags;
            rtDesc.CPUAccessFlags = in_SurfaceDesc.CPUAccessFlags;
            rtDesc.MiscFlags = in_SurfaceDesc.MiscFlags;
            return rtDesc;
        }
    }
}
