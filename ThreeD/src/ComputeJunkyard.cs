/*
 * Defines a primitive topology enum whose several naming schemes alias the same integer values,
 * plus plain structs of raw integer fields describing buffers, input layout elements and 1D, 2D
 * and 3D textures together with their shader resource views. The types hold only data and have no
 * methods, so each integer must carry the matching graphics API code.
 */
using System;

using SlimDX.Direct3D11;

namespace ThreeD
{
    public enum Topology : int { Undefined, PointList, LineList, LineStrip, TriList, TriStrip, LineListAdj, LineStripAdj, TriListAdj, TriStripAdj, TriFan, PatchListBase,
        /// <summary>
        /// Each alias group restarts at Undefined (0), so for example _4_TRIANGLELIST,
        /// D3DPT_TRIANGLELIST, TRIANGLELIST, TRIANGLE_LIST and Triangles all equal TriList, 4.
        /// </summary>
        _0_UNDEFINED = Undefined, _1_POINTLIST, _2_LINELIST, _3_LINESTRIP, _4_TRIANGLELIST, _5_TRIANGLESTRIP, _6_LINELIST_ADJ, _7_LINESTRIP_ADJ, _8_TRIANGLELIST_ADJ, _9_TRIANGLESTRIP_ADJ,
        D3DPT_UNKNOWN = Undefined, D3DPT_POINTLIST, D3DPT_LINELIST, D3DPT_LINESTRIP, D3DPT_TRIANGLELIST, D3DPT_TRIANGLESTRIP, D3DPT_LINELIST_ADJ, D3DPT_LINESTRIP_ADJ, D3DPT_TRIANGLELIST_ADJ, D3DPT_TRIANGLESTRIP_ADJ,
        /// <summary>
        /// TRIANGLE_FAN follows TRIANGLESTRIP_ADJ and equals TriFan, 10; PatchListBase is 11, so
        /// ONE_CONTROL_POINT_PATCHLIST is 12.
        /// </summary>
        UNDEFINED_TOPOLOGY = Undefined, POINTLIST, LINELIST, LINESTRIP, TRIANGLELIST, TRIANGLESTRIP, LINELIST_ADJ, LINESTRIP_ADJ, TRIANGLELIST_ADJ, TRIANGLESTRIP_ADJ, TRIANGLE_FAN, ONE_CONTROL_POINT_PATCHLIST = PatchListBase + 1,
        NONE = Undefined, POINT_LIST, LINE_LIST, LINE_STRIP, TRIANGLE_LIST, TRIANGLE_STRIP,
        Invalid = Undefined, Points, Lines, LineStrips, Triangles, TriangleStrips,
        TriangleFan = TriFan, Unknown = Undefined };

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

    /// <summary>
    /// Unlike BufferDesc, the view is described by a first element, an element count and flags
    /// instead of an element width.
    /// </summary>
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
        /// <summary>
        /// A raw format code, not a typed enum.
        /// </summary>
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
        /// <summary>
        /// Cube count for cube-array views, alongside the first array face.
        /// </summary>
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
