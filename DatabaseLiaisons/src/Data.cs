/*
 * Declares the conversions each concrete data liaison must supply to turn its stored data into
 * typed views such as constants, matrices, lights, bitmaps, shader and effect data, viewports and
 * vertex elements. The one shared method splits a diff into patch pieces from a header table and a
 * packed data block.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Database.Liaisons
{
    /// <summary>
    /// Abstract Data Liaison class.
    /// </summary>
    public abstract class Data : LiaisonsBase
    {
        public Data(DBCommon.ID elementId)
            : base(elementId)
        {
        }

        public abstract ConstantRegisterData ConvertToConstantRegisterData();

        public abstract ConstantRegisterChunkData ConvertToConstantRegisterChunkData(Type type);

        public abstract ConstantBufferData ConvertToConstantBufferData();

        public abstract List<PatchPiece> ConvertToPatches();

        public abstract MatrixSet ConvertToMatrixSet();

        public abstract PaletteData ConvertToPaletteData();

        public abstract ClipPlaneData ConvertToClipPlaneData();

        public abstract LightData ConvertToLights();

        public abstract SurfaceBitmap ConvertToBitmap(Resource resource, bool useCounterFormat, bool bAutoScale);
        public abstract SurfaceBitmap ConvertToDepthStencilBitmap(Resource resource, uint width, uint height);

        public abstract Database.Liaisons.SurfaceBitmap[] ConvertToBitmapArray(Resource resource, bool useCounterFormat);

        public abstract Database.Liaisons.SurfaceBitmap[][] ConvertTextureToBitmapCollection(Resource resource, bool useCounterFormat);

        public abstract ShaderData ConvertToShaderData();

        public abstract EffectData ConvertToEffectData();

        public abstract ShaderDefine ConvertToShaderDefine();

        public abstract CaptureFileSystemInfo ConvertToCaptureFileSystemInfo();

        public abstract Viewport ConvertToViewportData();

        /// <summary>
        /// Format, input slot and aligned byte offset of one vertex element, as returned by
        /// ConvertAndGetVertexElements.
        /// </summary>
        public struct VertexElementDesc
        {
            public DXGI.DXGIPayloadLoader.DXGI_FORMAT Format;
            public uint InputSlot;
            public uint AlignedByteOffset;
        };

        public abstract List<VertexElementDesc> ConvertAndGetVertexElements();

        /// <summary>
        /// headers is a table of 8-byte records, each a 32-bit offset then a 32-bit size in the
        /// machine's byte order; data holds the piece bytes back to back in header order. For
        /// example, headers (16, 4) and (100, 2) with 6 data bytes give bytes 0-3 at offset 16 and
        /// bytes 4-5 at offset 100. Empty headers give an empty list.
        /// </summary>
        protected static List<PatchPiece> ExtractPiecesFromGenDataDiff(byte[] headers,
            byte[] data)
        {
            List<PatchPiece> patchPieces = new List<PatchPiece>();

            uint additiveOffset = 0;
            // The loop condition skips a trailing record shorter than 8 bytes.
            for (int i = 0; (i+1) * 8 <= headers.Length; ++i)
            {
                uint offset = BitConverter.ToUInt32(headers, i * 8);
                uint size = BitConverter.ToUInt32(headers, (i * 8) + 4);
                // Stops at the first piece that would run past the end of data, keeping the pieces
                // already built.
                if (additiveOffset + size > data.Length)
                    break;
                byte[] currData = new byte[size];
                Array.Copy(data, additiveOffset, currData, 0, size);
                // Running read position in data; the header offset is never used for reading, only
                // stored in the piece.
                additiveOffset += size;

                patchPieces.Add(new PatchPiece(currData, (int)offset));
            }
            return patchPieces;
        }
    }
}
