using System;

using SlimDX.Direct3D11;

namespace ThreeD
{
    public enum Topology : int { Undefined, PointList, LineList, LineStrip, TriList, TriStrip, LineListAdj, LineStripAdj, TriListAdj, TriStripAdj, TriFan, PatchListBase };

    /// <summary>
    /// Plain integer fields; Format and Dimension hold raw enum values rather than typed ones.
    /// </summary>
    public struct BufferDesc
    {
        public Int32 ByteWidth;
        public Int32 StructureByteStride;
        public Int32 SRVFormat;
        public Int32 SRVDimension;
        public Int32 BufferSRVNumElements;
        public Int32 BufferSRVElementWidth;
    };

    public struct BufferExDesc
    {
        public int ByteWidth;
        public int StructureByteStride;
        public int SRVFormat;
        public int SRVDimension;
        public int SRVFirstElement;
        public int SRVNumElements;
        public int SRVFlags;
    };

    public struct SimpleInputLayoutElement
    {
        public string semanticName;
        public int semanticIndex;
        public int dxgiFormat;
    };

    /// <summary>
    /// SRV fields describe the shader resource view to create over the texture.
    /// </summary>
    public struct TextureDesc1D
    {
        public int Width;
        public int MipLevels;
        public int ArraySize;
        public int Format;
        public int SRVDimension;
        public int SRVFormat;
        public int SRVMostDetailedMip;
        public int SRVFirstArraySlice;
    };

    public struct TextureDesc2D
    {
        public int Width;
        public int Height;
        public int MipLevels;
        public int ArraySize;
        public int Format;
        public int SampleCount;
        public int SampleQuality;
        public int MiscFlags;
        public int SRVDimension;
        public int SRVFormat;
        public int SRVMostDetailedMip;
        public int SRVFirstArraySlice;
        public int SRVNumCubes;
        public int SRVFirst2DArrayFace;
    };

    public struct TextureDesc3D
    {
        public int Width;
        public int Height;
        public int Depth;
        public int MipLevels;
        public int Format;
        public int SRVDimension;
        public int SRVFormat;
        public int SRVMostDetailedMip;
    };
}
