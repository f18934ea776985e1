/*
 * Converts Direct3D 11 and DXGI descriptor structures, and a few exported call records, to and
 * from a flat little-endian binary form. Each structure has a Load method that fills a new
 * instance field by field from a BinaryReader, and an Encode method that writes the same fields in
 * the same order with a BinaryWriter. The two must be changed together, or a round trip will
 * misalign every later field. Stream-based pairs advance a reader or writer owned by the caller.
 * Composite structures nest by calling the pair for an inner structure at the matching position.
 * The byte[] pairs near the end wrap their own MemoryStream, and their encoders write into a
 * buffer preallocated from EncodeSize.
 */
using System;

namespace Database.Liaisons.DX11
{
    /// <summary>
    ///   PayloadLoader implements decoding and encoding methods for payload data structures.
    /// </summary>
    public partial class DX11PayloadLoader
    {
        /// <summary>
        /// Writes only MipSlice, so a reader of this record must consume exactly that one field and
        /// nothing more.
        /// </summary>
        public static void EncodeD3D11_TEX2D_RTV(System.IO.BinaryWriter wrw, DX11PayloadLoader.D3D11_TEX2D_RTV in_pObject)
        {
            wrw.Write(in_pObject.MipSlice);
            return;
        }

        /// <summary>
        /// Reads MostDetailedMip before MipLevels, which is the order EncodeD3D11_TEX2D_SRV writes
        /// them in.
        /// </summary>
        public static D3D11_TEX2D_SRV LoadD3D11_TEX2D_SRV(System.IO.BinaryReader rdr)
        {
            D3D11_TEX2D_SRV obj = new D3D11_TEX2D_SRV();
            Load(ref obj.MostDetailedMip, rdr);
            Load(ref obj.MipLevels, rdr);
            return obj;
        }

        public static void EncodeD3D11_TEX2D_SRV(System.IO.BinaryWriter wrw, DX11PayloadLoader.D3D11_TEX2D_SRV in_pObject)
        {
            wrw.Write(in_pObject.MostDetailedMip);
            wrw.Write(in_pObject.MipLevels);
            return;
        }

        /// <summary>
        /// Reads a single MipSlice. The unordered access view loader calls this when its dim
        /// argument is 4.
        /// </summary>
        public static D3D11_TEX2D_UAV LoadD3D11_TEX2D_UAV(System.IO.BinaryReader rdr)
        {
            D3D11_TEX2D_UAV obj = new D3D11_TEX2D_UAV();
            Load(ref obj.MipSlice, rdr);
            return obj;
        }

        public static void EncodeD3D11_TEX2D_UAV(System.IO.BinaryWriter wrw, DX11PayloadLoader.D3D11_TEX2D_UAV in_pObject)
        {
            wrw.Write(in_pObject.MipSlice);
            return;
        }

        /// <summary>
        /// Reads one field, ArraySlice, mirroring EncodeD3D11_TEX2D_VDOV.
        /// </summary>
        public static D3D11_TEX2D_VDOV LoadD3D11_TEX2D_VDOV(System.IO.BinaryReader rdr)
        {
            D3D11_TEX2D_VDOV obj = new D3D11_TEX2D_VDOV();
            Load(ref obj.ArraySlice, rdr);
            return obj;
        }

        public static void EncodeD3D11_TEX2D_VDOV(System.IO.BinaryWriter wrw, DX11PayloadLoader.D3D11_TEX2D_VDOV in_pObject)
        {
            wrw.Write(in_pObject.ArraySlice);
            return;
        }

        /// <summary>
        /// Reads MipSlice before ArraySlice. Swapping these two calls without swapping the encoder
        /// would silently exchange the two values on a round trip.
        /// </summary>
        public static D3D11_TEX2D_VPIV LoadD3D11_TEX2D_VPIV(System.IO.BinaryReader rdr)
        {
            D3D11_TEX2D_VPIV obj = new D3D11_TEX2D_VPIV();
            Load(ref obj.MipSlice, rdr);
            Load(ref obj.ArraySlice, rdr);
            return obj;
        }

        public static void EncodeD3D11_TEX2D_VPIV(System.IO.BinaryWriter wrw, DX11PayloadLoader.D3D11_TEX2D_VPIV in_pObject)
        {
            wrw.Write(in_pObject.MipSlice);
            wrw.Write(in_pObject.ArraySlice);
            return;
        }

        /// <summary>
        /// Reads only MipSlice, matching the single write in EncodeD3D11_TEX2D_VPOV.
        /// </summary>
        public static D3D11_TEX2D_VPOV LoadD3D11_TEX2D_VPOV(System.IO.BinaryReader rdr)
        {
            D3D11_TEX2D_VPOV obj = new D3D11_TEX2D_VPOV();
            Load(ref obj.MipSlice, rdr);
            return obj;
        }

        public static void EncodeD3D11_TEX2D_VPOV(System.IO.BinaryWriter wrw, DX11PayloadLoader.D3D11_TEX2D_VPOV in_pObject)
        {
            wrw.Write(in_pObject.MipSlice);
            return;
        }

        /// <summary>
        /// Reads MipSlice, FirstWSlice and WSize in that order. The TEX3D UAV pair uses the same
        /// sequence of field names.
        /// </summary>
        public static D3D11_TEX3D_RTV LoadD3D11_TEX3D_RTV(System.IO.BinaryReader rdr)
        {
            D3D11_TEX3D_RTV obj = new D3D11_TEX3D_RTV();
            Load(ref obj.MipSlice, rdr);
            Load(ref obj.FirstWSlice, rdr);
            Load(ref obj.WSize, rdr);
            return obj;
        }

        public static void EncodeD3D11_TEX3D_RTV(System.IO.BinaryWriter wrw, DX11PayloadLoader.D3D11_TEX3D_RTV in_pObject)
        {
            wrw.Write(in_pObject.MipSlice);
            wrw.Write(in_pObject.FirstWSlice);
            wrw.Write(in_pObject.WSize);
            return;
        }

        /// <summary>
        /// Reads the two mip fields in the same order as the 2D and cube SRV loaders.
        /// </summary>
        public static D3D11_TEX3D_SRV LoadD3D11_TEX3D_SRV(System.IO.BinaryReader rdr)
        {
            D3D11_TEX3D_SRV obj = new D3D11_TEX3D_SRV();
            Load(ref obj.MostDetailedMip, rdr);
            Load(ref obj.MipLevels, rdr);
            return obj;
        }

        public static void EncodeD3D11_TEX3D_SRV(System.IO.BinaryWriter wrw, DX11PayloadLoader.D3D11_TEX3D_SRV in_pObject)
        {
            wrw.Write(in_pObject.MostDetailedMip);
            wrw.Write(in_pObject.MipLevels);
            return;
        }

        /// <summary>
        /// The unordered access view loader calls this when dim is 6. It reads MipSlice,
        /// FirstWSlice and WSize in the order the matching encoder writes them.
        /// </summary>
        public static D3D11_TEX3D_UAV LoadD3D11_TEX3D_UAV(System.IO.BinaryReader rdr)
        {
            D3D11_TEX3D_UAV obj = new D3D11_TEX3D_UAV();
            Load(ref obj.MipSlice, rdr);
            Load(ref obj.FirstWSlice, rdr);
            Load(ref obj.WSize, rdr);
            return obj;
        }

        public static void EncodeD3D11_TEX3D_UAV(System.IO.BinaryWriter wrw, DX11PayloadLoader.D3D11_TEX3D_UAV in_pObject)
        {
            wrw.Write(in_pObject.MipSlice);
            wrw.Write(in_pObject.FirstWSlice);
            wrw.Write(in_pObject.WSize);
            return;
        }

        /// <summary>
        /// Reads four fields. The first two calls repeat the TEXCUBE SRV sequence, and
        /// First2DArrayFace and NumCubes follow them.
        /// </summary>
        public static D3D11_TEXCUBE_ARRAY_SRV LoadD3D11_TEXCUBE_ARRAY_SRV(System.IO.BinaryReader rdr)
        {
            D3D11_TEXCUBE_ARRAY_SRV obj = new D3D11_TEXCUBE_ARRAY_SRV();
            Load(ref obj.MostDetailedMip, rdr);
            Load(ref obj.MipLevels, rdr);
            Load(ref obj.First2DArrayFace, rdr);
            Load(ref obj.NumCubes, rdr);
            return obj;
        }

        /// <summary>
        /// Writes the four fields in exactly the order LoadD3D11_TEXCUBE_ARRAY_SRV reads them.
        /// </summary>
        public static void EncodeD3D11_TEXCUBE_ARRAY_SRV(System.IO.BinaryWriter wrw, DX11PayloadLoader.D3D11_TEXCUBE_ARRAY_SRV in_pObject)
        {
            wrw.Write(in_pObject.MostDetailedMip);
            wrw.Write(in_pObject.MipLevels);
            wrw.Write(in_pObject.First2DArrayFace);
            wrw.Write(in_pObject.NumCubes);
            return;
        }

        public static D3D11_TEXCUBE_SRV LoadD3D11_TEXCUBE_SRV(System.IO.BinaryReader rdr)
        {
            D3D11_TEXCUBE_SRV obj = new D3D11_TEXCUBE_SRV();
            Load(ref obj.MostDetailedMip, rdr);
            Load(ref obj.MipLevels, rdr);
            return obj;
        }

        public static void EncodeD3D11_TEXCUBE_SRV(System.IO.BinaryWriter wrw, DX11PayloadLoader.D3D11_TEXCUBE_SRV in_pObject)
        {
            wrw.Write(in_pObject.MostDetailedMip);
            wrw.Write(in_pObject.MipLevels);
            return;
        }

        /// <summary>
        /// Reads Width, MipLevels and ArraySize first, then the two enum fields, then the three
        /// flag fields.
        /// </summary>
        public static D3D11_TEXTURE1D_DESC LoadD3D11_TEXTURE1D_DESC(System.IO.BinaryReader rdr)
        {
            D3D11_TEXTURE1D_DESC obj = new D3D11_TEXTURE1D_DESC();
            Load(ref obj.Width, rdr);
            Load(ref obj.MipLevels, rdr);
            Load(ref obj.ArraySize, rdr);
            // Format and Usage are stored as raw 32-bit unsigned values and cast without a range
            // check. A number with no named enum member is therefore kept as is rather than
            // rejected. For example, a stored value of 0xFFFF yields a Format equal to
            // (DXGI_FORMAT)0xFFFF.
            obj.Format = ((DX11PayloadLoader.DXGI_FORMAT)(rdr.ReadUInt32()));
            obj.Usage = ((DX11PayloadLoader.D3D11_USAGE)(rdr.ReadUInt32()));
            Load(ref obj.BindFlags, rdr);
            Load(ref obj.CPUAccessFlags, rdr);
            Load(ref obj.MiscFlags, rdr);
            return obj;
        }

        public static void EncodeD3D11_TEXTURE1D_DESC(System.IO.BinaryWriter wrw, DX11PayloadLoader.D3D11_TEXTURE1D_DESC in_pObject)
        {
            wrw.Write(in_pObject.Width);
            wrw.Write(in_pObject.MipLevels);
            wrw.Write(in_pObject.ArraySize);
            // Each enum is cast to uint before writing, so it always takes exactly four bytes.
            // That matches the ReadUInt32 calls in the loader, whatever the enum's declared
            // underlying type.
            wrw.Write(((uint)(in_pObject.Format)));
            wrw.Write(((uint)(in_pObject.Usage)));
            wrw.Write(in_pObject.BindFlags);
            wrw.Write(in_pObject.CPUAccessFlags);
            wrw.Write(in_pObject.MiscFlags);
            return;
        }

        public static D3D11_TEXTURE2D_DESC LoadD3D11_TEXTURE2D_DESC(System.IO.BinaryReader rdr)
        {
            D3D11_TEXTURE2D_DESC obj = new D3D11_TEXTURE2D_DESC();
            Load(ref obj.Width, rdr);
            Load(ref obj.Height, rdr);
            Load(ref obj.MipLevels, rdr);
            Load(ref obj.ArraySize, rdr);
            obj.Format = ((DX11PayloadLoader.DXGI_FORMAT)(rdr.ReadUInt32()));
            // The nested sample description sits between Format and Usage, so its fields are read
            // at this point rather than at the end. The encoder writes it at the same position.
            obj.SampleDesc = LoadDXGI_SAMPLE_DESC(rdr);
            obj.Usage = ((DX11PayloadLoader.D3D11_USAGE)(rdr.ReadUInt32()));
            Load(ref obj.BindFlags, rdr);
            Load(ref obj.CPUAccessFlags, rdr);
            Load(ref obj.MiscFlags, rdr);
            return obj;
        }

        public static void EncodeD3D11_TEXTURE2D_DESC(System.IO.BinaryWriter wrw, DX11PayloadLoader.D3D11_TEXTURE2D_DESC in_pObject)
        {
            wrw.Write(in_pObject.Width);
            wrw.Write(in_pObject.Height);
            wrw.Write(in_pObject.MipLevels);
            wrw.Write(in_pObject.ArraySize);
            wrw.Write(((uint)(in_pObject.Format)));
            // Delegates so that the nested fields land where LoadD3D11_TEXTURE2D_DESC expects
            // them, between Format and Usage.
            EncodeDXGI_SAMPLE_DESC(wrw, in_pObject.SampleDesc);
            wrw.Write(((uint)(in_pObject.Usage)));
            wrw.Write(in_pObject.BindFlags);
            wrw.Write(in_pObject.CPUAccessFlags);
            wrw.Write(in_pObject.MiscFlags);
            return;
        }

        /// <summary>
        /// Differs from the 2D layout: Depth is read after Height, and there is neither an
        /// ArraySize nor a sample description. The two descriptors therefore cannot be decoded with
        /// each other's loader.
        /// </summary>
        public static D3D11_TEXTURE3D_DESC LoadD3D11_TEXTURE3D_DESC(System.IO.BinaryReader rdr)
        {
            D3D11_TEXTURE3D_DESC obj = new D3D11_TEXTURE3D_DESC();
            Load(ref obj.Width, rdr);
            Load(ref obj.Height, rdr);
            Load(ref obj.Depth, rdr);
            Load(ref obj.MipLevels, rdr);
            obj.Format = ((DX11PayloadLoader.DXGI_FORMAT)(rdr.ReadUInt32()));
            obj.Usage = ((DX11PayloadLoader.D3D11_USAGE)(rdr.ReadUInt32()));
            Load(ref obj.BindFlags, rdr);
            Load(ref obj.CPUAccessFlags, rdr);
            Load(ref obj.MiscFlags, rdr);
            return obj;
        }

        /// <summary>
        /// Writes fields in the same order as LoadD3D11_TEXTURE3D_DESC, with the enums narrowed to
        /// four-byte values.
        /// </summary>
        public static void EncodeD3D11_TEXTURE3D_DESC(System.IO.BinaryWriter wrw, DX11PayloadLoader.D3D11_TEXTURE3D_DESC in_pObject)
        {
            wrw.Write(in_pObject.Width);
            wrw.Write(in_pObject.Height);
            wrw.Write(in_pObject.Depth);
            wrw.Write(in_pObject.MipLevels);
            wrw.Write(((uint)(in_pObject.Format)));
            wrw.Write(((uint)(in_pObject.Usage)));
            wrw.Write(in_pObject.BindFlags);
            wrw.Write(in_pObject.CPUAccessFlags);
            wrw.Write(in_pObject.MiscFlags);
            return;
        }

        /// <summary>
        /// Decodes a view description whose body is a union. After the common Format and
        /// ViewDimension, one variant at most is read. The caller's dim argument chooses it, not
        /// the ViewDimension value just decoded. For example, dim 5 reads a TEX2D_ARRAY_UAV into
        /// Texture2DArray, while dim 0 or 7 reads nothing more and leaves every variant at its
        /// default.
        /// </summary>
        public static D3D11_UNORDERED_ACCESS_VIEW_DESC LoadD3D11_UNORDERED_ACCESS_VIEW_DESC(System.IO.BinaryReader rdr, uint dim)
        {
            D3D11_UNORDERED_ACCESS_VIEW_DESC obj = new D3D11_UNORDERED_ACCESS_VIEW_DESC();
            obj.Format = ((DX11PayloadLoader.DXGI_FORMAT)(rdr.ReadUInt32()));
            obj.ViewDimension = ((DX11PayloadLoader.D3D11_UAV_DIMENSION)(rdr.ReadUInt32()));
            // dim must equal the value the encoder was given. A different value reads the wrong
            // variant or none, and every later read from rdr then starts at a shifted offset.
            switch (dim)
            {
                case 1: // Buffer
                    {
                        obj.Buffer = LoadD3D11_BUFFER_UAV(rdr);
                        break;
                    }
                case 2: // Texture1D
                    {
                        obj.Texture1D = LoadD3D11_TEX1D_UAV(rdr);
                        break;
                    }
                case 3: // Texture1DArray
                    {
                        obj.Texture1DArray = LoadD3D11_TEX1D_ARRAY_UAV(rdr);
                        break;
                    }
                case 4: // Texture2D
                    {
                        obj.Texture2D = LoadD3D11_TEX2D_UAV(rdr);
                        break;
                    }
                case 5: // Texture2DArray
                    {
                        obj.Texture2DArray = LoadD3D11_TEX2D_ARRAY_UAV(rdr);
                        break;
                    }
                case 6: // Texture3D
                    {
                        obj.Texture3D = LoadD3D11_TEX3D_UAV(rdr);
                        break;
                    }
            }
            return obj;
        }

        /// <summary>
        /// Writes the same two header values as four-byte numbers each, then the single variant
        /// selected by dim. For a dim outside 1 to 6, only those eight header bytes are written.
        /// </summary>
        public static void EncodeD3D11_UNORDERED_ACCESS_VIEW_DESC(System.IO.BinaryWriter wrw, DX11PayloadLoader.D3D11_UNORDERED_ACCESS_VIEW_DESC in_pObject, uint dim)
        {
            wrw.Write(((uint)(in_pObject.Format)));
            wrw.Write(((uint)(in_pObject.ViewDimension)));
            switch (dim)
            {
                case 1: // Buffer
                    {
                        EncodeD3D11_BUFFER_UAV(wrw, in_pObject.Buffer);
                        break;
                    }
                case 2: // Texture1D
                    {
                        EncodeD3D11_TEX1D_UAV(wrw, in_pObject.Texture1D);
                        break;
                    }
                case 3: // Texture1DArray
                    {
                        EncodeD3D11_TEX1D_ARRAY_UAV(wrw, in_pObject.Texture1DArray);
                        break;
                    }
                case 4: // Texture2D
                    {
                        EncodeD3D11_TEX2D_UAV(wrw, in_pObject.Texture2D);
                        break;
                    }
                case 5: // Texture2DArray
                    {
                        EncodeD3D11_TEX2D_ARRAY_UAV(wrw, in_pObject.Texture2DArray);
                        break;
                    }
                case 6: // Texture3D
                    {
                        EncodeD3D11_TEX3D_UAV(wrw, in_pObject.Texture3D);
                        break;
                    }
            }
            return;
        }

        /// <summary>
        /// Reads the channels in R, G, B, A order, the same order the encoder writes.
        /// </summary>
        public static D3D11_VIDEO_COLOR_RGBA LoadD3D11_VIDEO_COLOR_RGBA(System.IO.BinaryReader rdr)
        {
            D3D11_VIDEO_COLOR_RGBA obj = new D3D11_VIDEO_COLOR_RGBA();
            Load(ref obj.R, rdr);
            Load(ref obj.G, rdr);
            Load(ref obj.B, rdr);
            Load(ref obj.A, rdr);
            return obj;
        }

        public static void EncodeD3D11_VIDEO_COLOR_RGBA(System.IO.BinaryWriter wrw, DX11PayloadLoader.D3D11_VIDEO_COLOR_RGBA in_pObject)
        {
            wrw.Write(in_pObject.R);
            wrw.Write(in_pObject.G);
            wrw.Write(in_pObject.B);
            wrw.Write(in_pObject.A);
            return;
        }

        /// <summary>
        /// Luma comes first, then the two chroma components, then alpha.
        /// EncodeD3D11_VIDEO_COLOR_YCbCrA shares this order.
        /// </summary>
        public static D3D11_VIDEO_COLOR_YCbCrA LoadD3D11_VIDEO_COLOR_YCbCrA(System.IO.BinaryReader rdr)
        {
            D3D11_VIDEO_COLOR_YCbCrA obj = new D3D11_VIDEO_COLOR_YCbCrA();
            Load(ref obj.Y, rdr);
            Load(ref obj.Cb, rdr);
            Load(ref obj.Cr, rdr);
            Load(ref obj.A, rdr);
            return obj;
        }

        public static void EncodeD3D11_VIDEO_COLOR_YCbCrA(System.IO.BinaryWriter wrw, DX11PayloadLoader.D3D11_VIDEO_COLOR_YCbCrA in_pObject)
        {
            wrw.Write(in_pObject.Y);
            wrw.Write(in_pObject.Cb);
            wrw.Write(in_pObject.Cr);
            wrw.Write(in_pObject.A);
            return;
        }

        /// <summary>
        /// Reads the six viewport fields as origin, then extent, then depth range.
        /// </summary>
        public static D3D11_VIEWPORT LoadD3D11_VIEWPORT(System.IO.BinaryReader rdr)
        {
            D3D11_VIEWPORT obj = new D3D11_VIEWPORT();
            Load(ref obj.TopLeftX, rdr);
            Load(ref obj.TopLeftY, rdr);
            Load(ref obj.Width, rdr);
            Load(ref obj.Height, rdr);
            Load(ref obj.MinDepth, rdr);
            Load(ref obj.MaxDepth, rdr);
            return obj;
        }

        public static void EncodeD3D11_VIEWPORT(System.IO.BinaryWriter wrw, DX11PayloadLoader.D3D11_VIEWPORT in_pObject)
        {
            wrw.Write(in_pObject.TopLeftX);
            wrw.Write(in_pObject.TopLeftY);
            wrw.Write(in_pObject.Width);
            wrw.Write(in_pObject.Height);
            wrw.Write(in_pObject.MinDepth);
            wrw.Write(in_pObject.MaxDepth);
            return;
        }

        /// <summary>
        /// The refresh rate is a nested rational read between Height and Format. Three enum values
        /// follow as raw 32-bit numbers, cast without validation.
        /// </summary>
        public static DXGI_MODE_DESC LoadDXGI_MODE_DESC(System.IO.BinaryReader rdr)
        {
            DXGI_MODE_DESC obj = new DXGI_MODE_DESC();
            Load(ref obj.Width, rdr);
            Load(ref obj.Height, rdr);
            obj.RefreshRate = LoadDXGI_RATIONAL(rdr);
            obj.Format = ((DX11PayloadLoader.DXGI_FORMAT)(rdr.ReadUInt32()));
            obj.ScanlineOrdering = ((DX11PayloadLoader.DXGI_MODE_SCANLINE_ORDER)(rdr.ReadUInt32()));
            obj.Scaling = ((DX11PayloadLoader.DXGI_MODE_SCALING)(rdr.ReadUInt32()));
            return obj;
        }

        public static void EncodeDXGI_MODE_DESC(System.IO.BinaryWriter wrw, DX11PayloadLoader.DXGI_MODE_DESC in_pObject)
        {
            wrw.Write(in_pObject.Width);
            wrw.Write(in_pObject.Height);
            EncodeDXGI_RATIONAL(wrw, in_pObject.RefreshRate);
            wrw.Write(((uint)(in_pObject.Format)));
            wrw.Write(((uint)(in_pObject.ScanlineOrdering)));
            wrw.Write(((uint)(in_pObject.Scaling)));
            return;
        }

        /// <summary>
        /// Numerator precedes Denominator. Nothing here checks that the denominator is nonzero, so
        /// code that divides by it must handle a zero read from the stream.
        /// </summary>
        public static DXGI_RATIONAL LoadDXGI_RATIONAL(System.IO.BinaryReader rdr)
        {
            DXGI_RATIONAL obj = new DXGI_RATIONAL();
            Load(ref obj.Numerator, rdr);
            Load(ref obj.Denominator, rdr);
            return obj;
        }

        public static void EncodeDXGI_RATIONAL(System.IO.BinaryWriter wrw, DX11PayloadLoader.DXGI_RATIONAL in_pObject)
        {
            wrw.Write(in_pObject.Numerator);
            wrw.Write(in_pObject.Denominator);
            return;
        }

        public static DXGI_RGB LoadDXGI_RGB(System.IO.BinaryReader rdr)
        {
            DXGI_RGB obj = new DXGI_RGB();
            Load(ref obj.Red, rdr);
            Load(ref obj.Green, rdr);
            Load(ref obj.Blue, rdr);
            return obj;
        }

        public static void EncodeDXGI_RGB(System.IO.BinaryWriter wrw, DX11PayloadLoader.DXGI_RGB in_pObject)
        {
            wrw.Write(in_pObject.Red);
            wrw.Write(in_pObject.Green);
            wrw.Write(in_pObject.Blue);
            return;
        }

        /// <summary>
        /// Count precedes Quality. This pair is also used inside the 2D texture description, so
        /// changing it shifts that layout too.
        /// </summary>
        public static DXGI_SAMPLE_DESC LoadDXGI_SAMPLE_DESC(System.IO.BinaryReader rdr)
        {
            DXGI_SAMPLE_DESC obj = new DXGI_SAMPLE_DESC();
            Load(ref obj.Count, rdr);
            Load(ref obj.Quality, rdr);
            return obj;
        }

        public static void EncodeDXGI_SAMPLE_DESC(System.IO.BinaryWriter wrw, DX11PayloadLoader.DXGI_SAMPLE_DESC in_pObject)
        {
            wrw.Write(in_pObject.Count);
            wrw.Write(in_pObject.Quality);
            return;
        }

        /// <summary>
        /// Reads the three leading fields one by one, then a fixed-length Data4 tail.
        /// </summary>
        public static GUID LoadGUID(System.IO.BinaryReader rdr)
        {
            uint arrSz = 0;
            GUID obj = new GUID();
            Load(ref obj.Data1, rdr);
            Load(ref obj.Data2, rdr);
            Load(ref obj.Data3, rdr);
            // The tail length is a constant, not a value read from the stream, so no length field
            // for Data4 is read.
            arrSz = 8;
            if (arrSz > 0)
            {
                // A new array is allocated on each call, so the returned GUID does not share Data4
                // storage with an earlier result.
                obj.Data4 = new byte[arrSz];
                LoadArray(ref obj.Data4, arrSz, rdr);
            }
            return obj;
        }

        public static void EncodeGUID(System.IO.BinaryWriter wrw, DX11PayloadLoader.GUID in_pObject)
        {
            uint arrSz = 0;
            wrw.Write(in_pObject.Data1);
            wrw.Write(in_pObject.Data2);
            wrw.Write(in_pObject.Data3);
            // Uses the same constant as LoadGUID, and no length for Data4 is written here. Data4
            // is expected to supply the eight bytes the loader will consume.
            arrSz = 8;
            if (arrSz > 0)
            {
                EncodeArray(wrw, in_pObject.Data4, arrSz);
            }
            return;
        }

        /// <summary>
        /// LowPart precedes HighPart, matching EncodeLUID.
        /// </summary>
        public static LUID LoadLUID(System.IO.BinaryReader rdr)
        {
            LUID obj = new LUID();
            Load(ref obj.LowPart, rdr);
            Load(ref obj.HighPart, rdr);
            return obj;
        }

        public static void EncodeLUID(System.IO.BinaryWriter wrw, DX11PayloadLoader.LUID in_pObject)
        {
            wrw.Write(in_pObject.LowPart);
            wrw.Write(in_pObject.HighPart);
            return;
        }

        /// <summary>
        /// Reads the edges in left, top, right, bottom order. No check is made that right is at
        /// least left or that bottom is at least top.
        /// </summary>
        public static RECT LoadRECT(System.IO.BinaryReader rdr)
        {
            RECT obj = new RECT();
            Load(ref obj.left, rdr);
            Load(ref obj.top, rdr);
            Load(ref obj.right, rdr);
            Load(ref obj.bottom, rdr);
            return obj;
        }

        public static void EncodeRECT(System.IO.BinaryWriter wrw, DX11PayloadLoader.RECT in_pObject)
        {
            wrw.Write(in_pObject.left);
            wrw.Write(in_pObject.top);
            wrw.Write(in_pObject.right);
            wrw.Write(in_pObject.bottom);
            return;
        }

        /// <summary>
        /// Reads the four scalar header fields, then the bounding rectangle through LoadRECT, so
        /// the record ends with the RECT layout.
        /// </summary>
        public static RGNDATAHEADER LoadRGNDATAHEADER(System.IO.BinaryReader rdr)
        {
            RGNDATAHEADER obj = new RGNDATAHEADER();
            Load(ref obj.dwSize, rdr);
            Load(ref obj.iType, rdr);
            Load(ref obj.nCount, rdr);
            Load(ref obj.nRgnSize, rdr);
            obj.rcBound = LoadRECT(rdr);
            return obj;
        }

        public static void EncodeRGNDATAHEADER(System.IO.BinaryWriter wrw, DX11PayloadLoader.RGNDATAHEADER in_pObject)
        {
            wrw.Write(in_pObject.dwSize);
            wrw.Write(in_pObject.iType);
            wrw.Write(in_pObject.nCount);
            wrw.Write(in_pObject.nRgnSize);
            EncodeRECT(wrw, in_pObject.rcBound);
            return;
        }

        /// <summary>
        /// Decodes a record made of two length-prefixed byte arrays from a whole buffer. Each size
        /// field is read first, and its value drives the allocation and read of the bytes that
        /// follow. For example, sizes 5 and 3 give a 5-byte ShaderClassName and a 3-byte
        /// ShaderClassTypeName. A size of zero yields an empty array rather than null.
        /// </summary>
        public static ClassInstance11 LoadClassInstance11(byte[] in_Data)
        {
            uint arrSz = 0;
            // The stream wraps in_Data directly over its full length, so reads start at offset 0,
            // and in_Data must not be null because its Length is taken here.
            System.IO.MemoryStream strm = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader rdr = new System.IO.BinaryReader(strm);
            ClassInstance11 obj = new ClassInstance11();
            Load(ref obj.ShaderClassNameSize, rdr);
            arrSz = obj.ShaderClassNameSize;
            obj.ShaderClassName = new byte[arrSz];
            LoadArray(ref obj.ShaderClassName, arrSz, rdr);
            Load(ref obj.ShaderClassTypeNameSize, rdr);
            arrSz = obj.ShaderClassTypeNameSize;
            obj.ShaderClassTypeName = new byte[arrSz];
            LoadArray(ref obj.ShaderClassTypeName, arrSz, rdr);
            return obj;
        }

        /// <summary>
        /// Writes the two size fields and the arrays they count into a buffer of exactly EncodeSize
        /// bytes. Each array's count comes from its Size field, not from the array's Length, so the
        /// two must be kept in agreement.
        /// </summary>
        public static byte[] EncodeClassInstance11(ClassInstance11 in_pObject)
        {
            byte[] outValue = new byte[in_pObject.EncodeSize];
            uint arrSz = 0;
            // A MemoryStream over a given array cannot grow. Writing more than EncodeSize bytes
            // throws NotSupportedException, and writing fewer leaves trailing zero bytes in
            // outValue.
            System.IO.MemoryStream strm = new System.IO.MemoryStream(outValue, 0, outValue.Length);
            System.IO.BinaryWriter wrw = new System.IO.BinaryWriter(strm);
            wrw.Write(in_pObject.ShaderClassNameSize);
            arrSz = in_pObject.ShaderClassNameSize;
            EncodeArray(wrw, in_pObject.ShaderClassName, arrSz);
            wrw.Write(in_pObject.ShaderClassTypeNameSize);
            arrSz = in_pObject.ShaderClassTypeNameSize;
            EncodeArray(wrw, in_pObject.ShaderClassTypeName, arrSz);
            return outValue;
        }

        /// <summary>
        /// Reads an eight-byte parent id, then Return, then col, then the name. The name uses a
        /// three-argument Load overload, unlike the plain field loads.
        /// </summary>
        public static EXPORT_D3DPERF_BEGINEVENT LoadEXPORT_D3DPERF_BEGINEVENT(byte[] in_Data)
        {
            System.IO.MemoryStream strm = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader rdr = new System.IO.BinaryReader(strm);
            EXPORT_D3DPERF_BEGINEVENT obj = new EXPORT_D3DPERF_BEGINEVENT();
            // The parent id occupies eight bytes in the data but is kept as 32 bits, so the cast
            // keeps only the low half. For example, a stored 0x0000000100000007 becomes ParentId
            // 7.
            ulong tmp = 0;
            Load(ref tmp, rdr);
            obj.ParentId = ((uint)(tmp));
            Load(ref obj.Return, rdr);
            Load(ref obj.col, rdr);
            Load(ref obj.wszName, rdr, true);
            return obj;
        }

        /// <summary>
        /// The output size comes from EncodeSize, which has to cover the eight-byte id, Return, col
        /// and the prefixed name. A smaller value makes one of the writes below throw.
        /// </summary>
        public static byte[] EncodeEXPORT_D3DPERF_BEGINEVENT(EXPORT_D3DPERF_BEGINEVENT in_pObject)
        {
            byte[] outValue = new byte[in_pObject.EncodeSize];
            System.IO.MemoryStream strm = new System.IO.MemoryStream(outValue, 0, outValue.Length);
            System.IO.BinaryWriter wrw = new System.IO.BinaryWriter(strm);
            // The id is widened to ulong so it takes eight bytes, the width
            // LoadEXPORT_D3DPERF_BEGINEVENT reads before truncating.
            ulong tmp = in_pObject.ParentId;
            wrw.Write(tmp);
            wrw.Write(in_pObject.Return);
            wrw.Write(in_pObject.col);
// Writes a four-byte int prefix equal to the UTF-16 byte count plus two for the terminating zero
// character. For example, the name "Draw" encodes to 8 bytes, so the prefix is 10. A null wszName
// makes GetByteCount throw ArgumentNullException.
wrw.Write(System.Text.Encoding.Unicode.GetByteCount(in_pObject.wszName) + 2);
// The UTF-16 bytes of the name and a zero follow the prefix. EncodeSize has to account for the prefix
// and these bytes.
wrw.Write(System.Text.Encoding.Unicode.GetBytes(in_pObject.wszName + "\0"));
            return outValue;
        }

        /// <summary>
        /// Decodes the shortest record form: an eight-byte parent id followed by Return, with
        /// nothing after it.
        /// </summary>
        public static EXPORT_D3DPERF_ENDEVENT LoadEXPORT_D3DPERF_ENDEVENT(byte[] in_Data)
        {
            System.IO.MemoryStream strm = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader rdr = new System.IO.BinaryReader(strm);
            EXPORT_D3DPERF_ENDEVENT obj = new EXPORT_D3DPERF_ENDEVENT();
            ulong tmp = 0;
            Load(ref tmp, rdr);
            obj.ParentId = ((uint)(tmp));
            Load(ref obj.Return, rdr);
            return obj;
        }

        /// <summary>
        /// Mirrors the loader by widening the id to eight bytes before writing Return. EncodeSize
        /// must be at least that total, or the write throws.
        /// </summary>
        public static byte[] EncodeEXPORT_D3DPERF_ENDEVENT(EXPORT_D3DPERF_ENDEVENT in_pObject)
        {
            byte[] outValue = new byte[in_pObject.EncodeSize];
            System.IO.MemoryStream strm = new System.IO.MemoryStream(outValue, 0, outValue.Length);
            System.IO.BinaryWriter wrw = new System.IO.BinaryWriter(strm);
            ulong tmp = in_pObject.ParentId;
            wrw.Write(tmp);
            wrw.Write(in_pObject.Return);
            return outValue;
        }

        /// <summary>
        /// Uses the same two-field layout as the ENDEVENT record; only the result type differs.
        /// </summary>
        public static EXPORT_D3DPERF_GETSTATUS LoadEXPORT_D3DPERF_GETSTATUS(byte[] in_Data)
        {
            System.IO.MemoryStream strm = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader rdr = new System.IO.BinaryReader(strm);
            EXPORT_D3DPERF_GETSTATUS obj = new EXPORT_D3DPERF_GETSTATUS();
            ulong tmp = 0;
            Load(ref tmp, rdr);
            obj.ParentId = ((uint)(tmp));
            Load(ref obj.Return, rdr);
            return obj;
        }

        /// <summary>
        /// Writes the eight-byte id and Return into the EncodeSize buffer. Any bytes beyond them
        /// stay zero.
        /// </summary>
        public static byte[] EncodeEXPORT_D3DPERF_GETSTATUS(EXPORT_D3DPERF_GETSTATUS in_pObject)
        {
            byte[] outValue = new byte[in_pObject.EncodeSize];
            System.IO.MemoryStream strm = new System.IO.MemoryStream(outValue, 0, outValue.Length);
            System.IO.BinaryWriter wrw = new System.IO.BinaryWriter(strm);
            ulong tmp = in_pObject.ParentId;
            wrw.Write(tmp);
            wrw.Write(in_pObject.Return);
            return outValue;
        }

        /// <summary>
        /// Shares the id-plus-Return layout of the ENDEVENT and GETSTATUS records, including the
        /// truncation of the id to 32 bits.
        /// </summary>
        public static EXPORT_D3DPERF_QUERYREPEATFRAME LoadEXPORT_D3DPERF_QUERYREPEATFRAME(byte[] in_Data)
        {
            System.IO.MemoryStream strm = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader rdr = new System.IO.BinaryReader(strm);
            EXPORT_D3DPERF_QUERYREPEATFRAME obj = new EXPORT_D3DPERF_QUERYREPEATFRAME();
            ulong tmp = 0;
            Load(ref tmp, rdr);
            obj.ParentId = ((uint)(tmp));
            Load(ref obj.Return, rdr);
            return obj;
        }

        /// <summary>
        /// Produces bytes laid out exactly as LoadEXPORT_D3DPERF_QUERYREPEATFRAME consumes them.
        /// </summary>
        public static byte[] EncodeEXPORT_D3DPERF_QUERYREPEATFRAME(EXPORT_D3DPERF_QUERYREPEATFRAME in_pObject)
        {
            byte[] outValue = new byte[in_pObject.EncodeSize];
            System.IO.MemoryStream strm = new System.IO.MemoryStream(outValue, 0, outValue.Length);
            System.IO.BinaryWriter wrw = new System.IO.BinaryWriter(strm);
            ulong tmp = in_pObject.ParentId;
            wrw.Write(tmp);
            wrw.Write(in_pObject.Return);
            return outValue;
        }

        /// <summary>
        /// Unlike BEGINEVENT, no Return field sits between the id and col, so the colour is read
        /// right after the eight-byte id. Passing a BEGINEVENT buffer here would misread every
        /// field after the id.
        /// </summary>
        public static EXPORT_D3DPERF_SETMARKER LoadEXPORT_D3DPERF_SETMARKER(byte[] in_Data)
        {
            System.IO.MemoryStream strm = new System.IO.MemoryStream(in_Data, 0, in_Data.Length);
            System.IO.BinaryReader rdr = new System.IO.BinaryReader(strm);
            EXPORT_D3DPERF_SETMARKER obj = new EXPORT_D3DPERF_SETMARKER();
            ulong tmp = 0;
            Load(ref tmp, rdr);
            // The same low-half truncation as in the other record loaders applies: only the lower
            // 32 bits of the stored id survive.
            obj.ParentId = ((uint)(tmp));
            Load(ref obj.col, rdr);
            Load(ref obj.wszName, rdr, true);
            return obj;
        }
    }
}
