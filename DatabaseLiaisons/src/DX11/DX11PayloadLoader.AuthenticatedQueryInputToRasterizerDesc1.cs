// remove "old style" directory structure declarations
#pragma warning disable 1587

using System;
using System.IO;

#pragma warning disable 1591

namespace Database.Liaisons.DX11
{
    public partial class DX11PayloadLoader
    {
        /// <summary>
        /// Converts Direct3D 11 description and query structures to and from a binary stream, with
        /// one static Load/Encode pair per structure. Each Load method creates a default instance
        /// and fills its fields from the BinaryReader in a fixed order. Its Encode partner writes
        /// the same fields in the same order, so the two must always be changed together, or every
        /// later field will be read from the wrong bytes. Enum fields travel as 32-bit unsigned
        /// words and bool fields as 32-bit words holding 0 or 1. Nested pieces such as GUIDs, the
        /// OMAC tag, stencil-op pairs and texture-view variants are handed to their own Load/Encode
        /// helpers. Array lengths are constants in the code rather than counts read from the
        /// stream, and the depth-stencil view variant is chosen by a selector the caller passes in.
        /// </summary>
        public static DX11PayloadLoader.D3D11_AUTHENTICATED_QUERY_INPUT LoadD3D11_AUTHENTICATED_QUERY_INPUT(System.IO.BinaryReader rdr)
        {
            DX11PayloadLoader.D3D11_AUTHENTICATED_QUERY_INPUT obj = new DX11PayloadLoader.D3D11_AUTHENTICATED_QUERY_INPUT();

            // The GUID is read first, and the encoder writes it first, so the channel and sequence
            // number that follow sit at the same offsets on both sides.
            obj.QueryType = LoadGUID(rdr);

            Load(ref obj.hChannel, rdr);

            Load(ref obj.SequenceNumber, rdr);

            return obj;
        }

        /// <summary>
        /// Writes the GUID, channel and sequence number in the loader's order. BinaryWriter.Write
        /// picks its overload from each field's declared type, which sets how many bytes the last
        /// two fields take.
        /// </summary>
        public static void EncodeD3D11_AUTHENTICATED_QUERY_INPUT(System.IO.BinaryWriter wrw, DX11PayloadLoader.D3D11_AUTHENTICATED_QUERY_INPUT in_pObject)
        {
            EncodeGUID(wrw, in_pObject.QueryType);

            wrw.Write(in_pObject.hChannel);

            wrw.Write(in_pObject.SequenceNumber);

        }

        /// <summary>
        /// The output record begins with the OMAC tag from LoadD3D11_OMAC. It then repeats the
        /// input record's GUID, channel and sequence number and ends with ReturnCode.
        /// </summary>
        public static DX11PayloadLoader.D3D11_AUTHENTICATED_QUERY_OUTPUT LoadD3D11_AUTHENTICATED_QUERY_OUTPUT(System.IO.BinaryReader rdr)
        {
            DX11PayloadLoader.D3D11_AUTHENTICATED_QUERY_OUTPUT obj = new DX11PayloadLoader.D3D11_AUTHENTICATED_QUERY_OUTPUT();

            // The OMAC is read before anything else, so the GUID starts right after the tag's
            // fixed sixteen elements.
            obj.omac = LoadD3D11_OMAC(rdr);

            obj.QueryType = LoadGUID(rdr);

            Load(ref obj.hChannel, rdr);

            Load(ref obj.SequenceNumber, rdr);

            Load(ref obj.ReturnCode, rdr);

            return obj;
        }

        /// <summary>
        /// Writes the five parts in the loader's order. Putting the OMAC anywhere but first would
        /// shift every later field, and stored records would no longer load.
        /// </summary>
        public static void EncodeD3D11_AUTHENTICATED_QUERY_OUTPUT(System.IO.BinaryWriter wrw, DX11PayloadLoader.D3D11_AUTHENTICATED_QUERY_OUTPUT in_pObject)
        {
            EncodeD3D11_OMAC(wrw, in_pObject.omac);

            EncodeGUID(wrw, in_pObject.QueryType);

            wrw.Write(in_pObject.hChannel);

            wrw.Write(in_pObject.SequenceNumber);

            wrw.Write(in_pObject.ReturnCode);

        }

        /// <summary>
        /// Reads two 32-bit flag words, alpha-to-coverage and then independent blend, followed by a
        /// fixed run of render-target blend entries.
        /// </summary>
        public static DX11PayloadLoader.D3D11_BLEND_DESC LoadD3D11_BLEND_DESC(System.IO.BinaryReader rdr)
        {
            UInt32 dim = 0;
            DX11PayloadLoader.D3D11_BLEND_DESC obj = new DX11PayloadLoader.D3D11_BLEND_DESC();

            // Any nonzero word counts as enabled. For example, a stored 5 loads as true and is
            // written back as 1, so a load-then-encode round trip turns the flag into 0 or 1.
            UInt32 alphaToCoverageTmp = 0;
            Load(ref alphaToCoverageTmp, rdr);
            if (alphaToCoverageTmp == 0) { obj.AlphaToCoverageEnable = false; } else { obj.AlphaToCoverageEnable = true; }

            UInt32 independentTmp = 0;
            Load(ref independentTmp, rdr);
            if (independentTmp == 0) { obj.IndependentBlendEnable = false; } else { obj.IndependentBlendEnable = true; }

            // The count is a constant and is not read from the stream, so exactly eight
            // render-target entries are read. The array is allocated at that size before LoadArray
            // fills it.
            dim = 8;
            if (dim != 0)
            {
                obj.RenderTarget = new DX11PayloadLoader.D3D11_RENDER_TARGET_BLEND_DESC[dim];
                LoadArray(ref obj.RenderTarget, dim, rdr);
            }

            return obj;
        }

        /// <summary>
        /// Writes each flag as a 32-bit word, 0 for false and 1 for true, then the render-target
        /// entries through EncodeArray.
        /// </summary>
        public static void EncodeD3D11_BLEND_DESC(System.IO.BinaryWriter wrw, DX11PayloadLoader.D3D11_BLEND_DESC in_pObject)
        {
            UInt32 dim = 0;

            UInt32 alphaToCoverageTmp = 0;
            if (in_pObject.AlphaToCoverageEnable == false) { alphaToCoverageTmp = 0; } else { alphaToCoverageTmp = 1; }
            wrw.Write(alphaToCoverageTmp);

            UInt32 independentTmp = 0;
            if (in_pObject.IndependentBlendEnable == false) { independentTmp = 0; } else { independentTmp = 1; }
            wrw.Write(independentTmp);

            // The count passed to EncodeArray is the constant 8, not RenderTarget.Length, so the
            // number of entries written matches the eight the loader reads back.
            dim = 8;
            if (dim != 0)
            {
                EncodeArray(wrw, in_pObject.RenderTarget, dim);
            }

        }

        /// <summary>
        /// Uses the same layout as LoadD3D11_BLEND_DESC: two 32-bit flag words, then eight entries.
        /// The only difference is that the entries are of the D3D11_RENDER_TARGET_BLEND_DESC1 type.
        /// </summary>
        public static DX11PayloadLoader.D3D11_BLEND_DESC1 LoadD3D11_BLEND_DESC1(System.IO.BinaryReader rdr)
        {
            UInt32 dim = 0;
            DX11PayloadLoader.D3D11_BLEND_DESC1 obj = new DX11PayloadLoader.D3D11_BLEND_DESC1();

            UInt32 alphaToCoverageTmp = 0;
            Load(ref alphaToCoverageTmp, rdr);
            // Any nonzero word loads as true. The encoder writes back 1, so values other than 0
            // and 1 do not survive a round trip.
            if (alphaToCoverageTmp == 0) { obj.AlphaToCoverageEnable = false; } else { obj.AlphaToCoverageEnable = true; }

            UInt32 independentTmp = 0;
            Load(ref independentTmp, rdr);
            if (independentTmp == 0) { obj.IndependentBlendEnable = false; } else { obj.IndependentBlendEnable = true; }

            // The count is fixed at eight, matching EncodeD3D11_BLEND_DESC1, so both sides agree
            // on the record length without storing it.
            dim = 8;
            if (dim != 0)
            {
                obj.RenderTarget = new DX11PayloadLoader.D3D11_RENDER_TARGET_BLEND_DESC1[dim];
                LoadArray(ref obj.RenderTarget, dim, rdr);
            }

            return obj;
        }

        /// <summary>
        /// Counterpart of LoadD3D11_BLEND_DESC1. It writes the two flag words and then eight
        /// render-target entries, in the order the loader reads them.
        /// </summary>
        public static void EncodeD3D11_BLEND_DESC1(System.IO.BinaryWriter wrw, DX11PayloadLoader.D3D11_BLEND_DESC1 in_pObject)
        {
            UInt32 dim = 0;

            UInt32 alphaToCoverageTmp = 0;
            if (in_pObject.AlphaToCoverageEnable == false) { alphaToCoverageTmp = 0; } else { alphaToCoverageTmp = 1; }
            wrw.Write(alphaToCoverageTmp);

            UInt32 independentTmp = 0;
            if (in_pObject.IndependentBlendEnable == false) { independentTmp = 0; } else { independentTmp = 1; }
            wrw.Write(independentTmp);

            dim = 8;
            if (dim != 0)
            {
                EncodeArray(wrw, in_pObject.RenderTarget, dim);
            }

        }

        /// <summary>
        /// Reads the box edges in the order left, top, front, right, bottom, back. EncodeD3D11_BOX
        /// writes them in that same order, so reordering one side swaps coordinates on the next
        /// load.
        /// </summary>
        public static DX11PayloadLoader.D3D11_BOX LoadD3D11_BOX(System.IO.BinaryReader rdr)
        {
            DX11PayloadLoader.D3D11_BOX obj = new DX11PayloadLoader.D3D11_BOX();

            Load(ref obj.left, rdr);

            Load(ref obj.top, rdr);

            Load(ref obj.front, rdr);

            Load(ref obj.right, rdr);

            Load(ref obj.bottom, rdr);

            Load(ref obj.back, rdr);

            return obj;
        }

        public static void EncodeD3D11_BOX(System.IO.BinaryWriter wrw, DX11PayloadLoader.D3D11_BOX in_pObject)
        {
            wrw.Write(in_pObject.left);

            wrw.Write(in_pObject.top);

            wrw.Write(in_pObject.front);

            wrw.Write(in_pObject.right);

            wrw.Write(in_pObject.bottom);

            wrw.Write(in_pObject.back);

        }

        /// <summary>
        /// Reads three fields, first element, element count and flags, with no check on the count's
        /// range. The encoder writes them in the same order.
        /// </summary>
        public static DX11PayloadLoader.D3D11_BUFFEREX_SRV LoadD3D11_BUFFEREX_SRV(System.IO.BinaryReader rdr)
        {
            DX11PayloadLoader.D3D11_BUFFEREX_SRV obj = new DX11PayloadLoader.D3D11_BUFFEREX_SRV();

            Load(ref obj.FirstElement, rdr);

            Load(ref obj.NumElements, rdr);

            Load(ref obj.Flags, rdr);

            return obj;
        }

        public static void EncodeD3D11_BUFFEREX_SRV(System.IO.BinaryWriter wrw, DX11PayloadLoader.D3D11_BUFFEREX_SRV in_pObject)
        {
            wrw.Write(in_pObject.FirstElement);

            wrw.Write(in_pObject.NumElements);

            wrw.Write(in_pObject.Flags);

        }

        /// <summary>
        /// Reads the buffer description as six consecutive fields. Only Usage is read directly as a
        /// raw 32-bit word; the rest go through Load with their declared types.
        /// </summary>
        public static DX11PayloadLoader.D3D11_BUFFER_DESC LoadD3D11_BUFFER_DESC(System.IO.BinaryReader rdr)
        {
            DX11PayloadLoader.D3D11_BUFFER_DESC obj = new DX11PayloadLoader.D3D11_BUFFER_DESC();

            Load(ref obj.ByteWidth, rdr);

            // The word is cast to the enum without any range check, so a value outside the named
            // members is kept as an unnamed enum value rather than rejected.
            obj.Usage = (DX11PayloadLoader.D3D11_USAGE)(int)rdr.ReadUInt32();

            Load(ref obj.BindFlags, rdr);

            Load(ref obj.CPUAccessFlags, rdr);

            Load(ref obj.MiscFlags, rdr);

            Load(ref obj.StructureByteStride, rdr);

            return obj;
        }

        public static void EncodeD3D11_BUFFER_DESC(System.IO.BinaryWriter wrw, DX11PayloadLoader.D3D11_BUFFER_DESC in_pObject)
        {
            wrw.Write(in_pObject.ByteWidth);

            // Writes Usage back as a 4-byte unsigned word, matching the ReadUInt32 the loader uses
            // for it.
            wrw.Write((UInt32)in_pObject.Usage);

            wrw.Write(in_pObject.BindFlags);

            wrw.Write(in_pObject.CPUAccessFlags);

            wrw.Write(in_pObject.MiscFlags);

            wrw.Write(in_pObject.StructureByteStride);

        }

        /// <summary>
        /// Reads only the first-element and element-count fields; the RTV buffer record has no
        /// flags word.
        /// </summary>
        public static DX11PayloadLoader.D3D11_BUFFER_RTV LoadD3D11_BUFFER_RTV(System.IO.BinaryReader rdr)
        {
            DX11PayloadLoader.D3D11_BUFFER_RTV obj = new DX11PayloadLoader.D3D11_BUFFER_RTV();

            Load(ref obj.FirstElement, rdr);

            Load(ref obj.NumElements, rdr);

            return obj;
        }

        public static void EncodeD3D11_BUFFER_RTV(System.IO.BinaryWriter wrw, DX11PayloadLoader.D3D11_BUFFER_RTV in_pObject)
        {
            wrw.Write(in_pObject.FirstElement);

            wrw.Write(in_pObject.NumElements);

        }

        /// <summary>
        /// Has the same two-field layout as the RTV buffer reader but is a separate method, so a
        /// layout change in one does not reach the other.
        /// </summary>
        public static DX11PayloadLoader.D3D11_BUFFER_SRV LoadD3D11_BUFFER_SRV(System.IO.BinaryReader rdr)
        {
            DX11PayloadLoader.D3D11_BUFFER_SRV obj = new DX11PayloadLoader.D3D11_BUFFER_SRV();

            Load(ref obj.FirstElement, rdr);

            Load(ref obj.NumElements, rdr);

            return obj;
        }

        public static void EncodeD3D11_BUFFER_SRV(System.IO.BinaryWriter wrw, DX11PayloadLoader.D3D11_BUFFER_SRV in_pObject)
        {
            wrw.Write(in_pObject.FirstElement);

            wrw.Write(in_pObject.NumElements);

        }

        /// <summary>
        /// Reads the same first two fields as the SRV and RTV buffer readers, followed by a Flags
        /// field that they lack.
        /// </summary>
        public static DX11PayloadLoader.D3D11_BUFFER_UAV LoadD3D11_BUFFER_UAV(System.IO.BinaryReader rdr)
        {
            DX11PayloadLoader.D3D11_BUFFER_UAV obj = new DX11PayloadLoader.D3D11_BUFFER_UAV();

            Load(ref obj.FirstElement, rdr);

            Load(ref obj.NumElements, rdr);

            Load(ref obj.Flags, rdr);

            return obj;
        }

        public static void EncodeD3D11_BUFFER_UAV(System.IO.BinaryWriter wrw, DX11PayloadLoader.D3D11_BUFFER_UAV in_pObject)
        {
            wrw.Write(in_pObject.FirstElement);

            wrw.Write(in_pObject.NumElements);

            wrw.Write(in_pObject.Flags);

        }

        /// <summary>
        /// Reads eight fields in the order instance id, instance index, type id, constant buffer,
        /// base offset, base texture, base sampler, created. The encoder repeats that order
        /// exactly.
        /// </summary>
        public static DX11PayloadLoader.D3D11_CLASS_INSTANCE_DESC LoadD3D11_CLASS_INSTANCE_DESC(System.IO.BinaryReader rdr)
        {
            DX11PayloadLoader.D3D11_CLASS_INSTANCE_DESC obj = new DX11PayloadLoader.D3D11_CLASS_INSTANCE_DESC();

            Load(ref obj.InstanceId, rdr);

            Load(ref obj.InstanceIndex, rdr);

            Load(ref obj.TypeId, rdr);

            Load(ref obj.ConstantBuffer, rdr);

            Load(ref obj.BaseConstantBufferOffset, rdr);

            Load(ref obj.BaseTexture, rdr);

            Load(ref obj.BaseSampler, rdr);

            Load(ref obj.Created, rdr);

            return obj;
        }

        public static void EncodeD3D11_CLASS_INSTANCE_DESC(System.IO.BinaryWriter wrw, DX11PayloadLoader.D3D11_CLASS_INSTANCE_DESC in_pObject)
        {
            wrw.Write(in_pObject.InstanceId);

            wrw.Write(in_pObject.InstanceIndex);

            wrw.Write(in_pObject.TypeId);

            wrw.Write(in_pObject.ConstantBuffer);

            wrw.Write(in_pObject.BaseConstantBufferOffset);

            wrw.Write(in_pObject.BaseTexture);

            wrw.Write(in_pObject.BaseSampler);

            wrw.Write(in_pObject.Created);

        }

        /// <summary>
        /// Reads the counter kind as a raw 32-bit word cast to the enum without validation,
        /// followed by MiscFlags.
        /// </summary>
        public static DX11PayloadLoader.D3D11_COUNTER_DESC LoadD3D11_COUNTER_DESC(System.IO.BinaryReader rdr)
        {
            DX11PayloadLoader.D3D11_COUNTER_DESC obj = new DX11PayloadLoader.D3D11_COUNTER_DESC();

            obj.Counter = (DX11PayloadLoader.D3D11_COUNTER)(int)rdr.ReadUInt32();

            Load(ref obj.MiscFlags, rdr);

            return obj;
        }

        public static void EncodeD3D11_COUNTER_DESC(System.IO.BinaryWriter wrw, DX11PayloadLoader.D3D11_COUNTER_DESC in_pObject)
        {
            wrw.Write((UInt32)in_pObject.Counter);

            wrw.Write(in_pObject.MiscFlags);

        }

        /// <summary>
        /// The last device-dependent counter comes first as a raw 32-bit word, then the two unit
        /// counts through Load.
        /// </summary>
        public static DX11PayloadLoader.D3D11_COUNTER_INFO LoadD3D11_COUNTER_INFO(System.IO.BinaryReader rdr)
        {
            DX11PayloadLoader.D3D11_COUNTER_INFO obj = new DX11PayloadLoader.D3D11_COUNTER_INFO();

            obj.LastDeviceDependentCounter = (DX11PayloadLoader.D3D11_COUNTER)(int)rdr.ReadUInt32();

            Load(ref obj.NumSimultaneousCounters, rdr);

            Load(ref obj.NumDetectableParallelUnits, rdr);

            return obj;
        }

        public static void EncodeD3D11_COUNTER_INFO(System.IO.BinaryWriter wrw, DX11PayloadLoader.D3D11_COUNTER_INFO in_pObject)
        {
            wrw.Write((UInt32)in_pObject.LastDeviceDependentCounter);

            wrw.Write(in_pObject.NumSimultaneousCounters);

            wrw.Write(in_pObject.NumDetectableParallelUnits);

        }

        public static DX11PayloadLoader.D3D11_DEPTH_STENCILOP_DESC LoadD3D11_DEPTH_STENCILOP_DESC(System.IO.BinaryReader rdr)
        {
            // Object-initializer members are evaluated in textual order, so the four 32-bit words
            // are read as fail op, depth-fail op, pass op and comparison function. This is the
            // same order EncodeD3D11_DEPTH_STENCILOP_DESC writes them.
            return new DX11PayloadLoader.D3D11_DEPTH_STENCILOP_DESC
            {
                StencilFailOp = (DX11PayloadLoader.D3D11_STENCIL_OP)(int)rdr.ReadUInt32(),
                StencilDepthFailOp = (DX11PayloadLoader.D3D11_STENCIL_OP)(int)rdr.ReadUInt32(),
                StencilPassOp = (DX11PayloadLoader.D3D11_STENCIL_OP)(int)rdr.ReadUInt32(),
                StencilFunc = (DX11PayloadLoader.D3D11_COMPARISON_FUNC)(int)rdr.ReadUInt32(),
            };
        }

        /// <summary>
        /// Writes the four enum fields as 32-bit unsigned words in the initializer order of the
        /// loader, giving a 16-byte record.
        /// </summary>
        public static void EncodeD3D11_DEPTH_STENCILOP_DESC(System.IO.BinaryWriter wrw, DX11PayloadLoader.D3D11_DEPTH_STENCILOP_DESC in_pObject)
        {
            wrw.Write((UInt32)in_pObject.StencilFailOp);

            wrw.Write((UInt32)in_pObject.StencilDepthFailOp);

            wrw.Write((UInt32)in_pObject.StencilPassOp);

            wrw.Write((UInt32)in_pObject.StencilFunc);

        }

        /// <summary>
        /// Reads the depth settings, then the stencil settings and masks, then two padding bytes,
        /// and finally the front-face and back-face stencil-op records.
        /// </summary>
        public static DX11PayloadLoader.D3D11_DEPTH_STENCIL_DESC LoadD3D11_DEPTH_STENCIL_DESC(System.IO.BinaryReader rdr)
        {
            DX11PayloadLoader.D3D11_DEPTH_STENCIL_DESC obj = new DX11PayloadLoader.D3D11_DEPTH_STENCIL_DESC();

            UInt32 depthEnableTmp = 0;
            Load(ref depthEnableTmp, rdr);
            // Any nonzero word enables depth testing. The encoder writes back 1, so nonzero values
            // other than 1 become 1 after a round trip.
            if (depthEnableTmp == 0) { obj.DepthEnable = false; } else { obj.DepthEnable = true; }

            // DepthWriteMask and DepthFunc are raw 32-bit words cast to their enums without range
            // checks.
            obj.DepthWriteMask = (DX11PayloadLoader.D3D11_DEPTH_WRITE_MASK)(int)rdr.ReadUInt32();

            obj.DepthFunc = (DX11PayloadLoader.D3D11_COMPARISON_FUNC)(int)rdr.ReadUInt32();

            UInt32 stencilEnableTmp = 0;
            Load(ref stencilEnableTmp, rdr);
            if (stencilEnableTmp == 0) { obj.StencilEnable = false; } else { obj.StencilEnable = true; }

            Load(ref obj.StencilReadMask, rdr);

            Load(ref obj.StencilWriteMask, rdr);

            // Two bytes are read here and thrown away. They keep the stream position matched with
            // the encoder, which writes two zero bytes at this point; dropping them on one side
            // would shift both stencil-op records.
            byte prepad0 = rdr.ReadByte();

            byte prepad1 = rdr.ReadByte();

            // The front face is read before the back face, and each consumes four 32-bit words
            // through LoadD3D11_DEPTH_STENCILOP_DESC.
            obj.FrontFace = LoadD3D11_DEPTH_STENCILOP_DESC(rdr);

            obj.BackFace = LoadD3D11_DEPTH_STENCILOP_DESC(rdr);

            return obj;
        }

        /// <summary>
        /// Writes the fields in the loader's order. The two bytes after the stencil masks are
        /// always zero, whatever the loader discarded at that position.
        /// </summary>
        public static void EncodeD3D11_DEPTH_STENCIL_DESC(System.IO.BinaryWriter wrw, DX11PayloadLoader.D3D11_DEPTH_STENCIL_DESC in_pObject)
        {
            UInt32 depthEnableTmp = 0;
            if (in_pObject.DepthEnable == false) { depthEnableTmp = 0; } else { depthEnableTmp = 1; }
            wrw.Write(depthEnableTmp);

            wrw.Write((UInt32)in_pObject.DepthWriteMask);

            wrw.Write((UInt32)in_pObject.DepthFunc);

            UInt32 stencilEnableTmp = 0;
            if (in_pObject.StencilEnable == false) { stencilEnableTmp = 0; } else { stencilEnableTmp = 1; }
            wrw.Write(stencilEnableTmp);

            wrw.Write(in_pObject.StencilReadMask);

            wrw.Write(in_pObject.StencilWriteMask);

            // The zero padding bytes must stay between the stencil masks and the face records,
            // because LoadD3D11_DEPTH_STENCIL_DESC skips exactly two bytes at this point.
            byte prepad0 = 0;
            wrw.Write(prepad0);

            byte prepad1 = 0;
            wrw.Write(prepad1);

            EncodeD3D11_DEPTH_STENCILOP_DESC(wrw, in_pObject.FrontFace);

            EncodeD3D11_DEPTH_STENCILOP_DESC(wrw, in_pObject.BackFace);

        }

        /// <summary>
        /// The dim parameter picks which union member follows the Format, ViewDimension and Flags
        /// header. ViewDimension is read from the stream but does not steer the switch, so the
        /// caller must pass a dim that matches what was encoded.
        /// </summary>
        public static DX11PayloadLoader.D3D11_DEPTH_STENCIL_VIEW_DESC LoadD3D11_DEPTH_STENCIL_VIEW_DESC(System.IO.BinaryReader rdr, UInt32 dim)
        {
            DX11PayloadLoader.D3D11_DEPTH_STENCIL_VIEW_DESC obj = new DX11PayloadLoader.D3D11_DEPTH_STENCIL_VIEW_DESC();

            obj.Format = (DX11PayloadLoader.DXGI_FORMAT)rdr.ReadUInt32();

            obj.ViewDimension = (DX11PayloadLoader.D3D11_DSV_DIMENSION)(int)rdr.ReadUInt32();

            Load(ref obj.Flags, rdr);

            // Values 1 to 6 select, in order, the 1D, 1D array, 2D, 2D array, 2D multisample and
            // 2D multisample array views. Any other value, 0 included, reads nothing more, so
            // every union member keeps its default and the stream stops right after Flags.
            switch (dim)
            {
                case 1:
                    {
                        obj.Texture1D = LoadD3D11_TEX1D_DSV(rdr);
                        break;
                    }
                case 2:
                    {
                        obj.Texture1DArray = LoadD3D11_TEX1D_ARRAY_DSV(rdr);
                        break;
                    }
                case 3:
                    {
                        obj.Texture2D = LoadD3D11_TEX2D_DSV(rdr);
                        break;
                    }
                case 4:
                    {
                        obj.Texture2DArray = LoadD3D11_TEX2D_ARRAY_DSV(rdr);
                        break;
                    }
                case 5:
                    {
                        obj.Texture2DMS = LoadD3D11_TEX2DMS_DSV(rdr);
                        break;
                    }
                case 6:
                    {
                        obj.Texture2DMSArray = LoadD3D11_TEX2DMS_ARRAY_DSV(rdr);
                        break;
                    }

            }
            return obj;
        }

        /// <summary>
        /// Writes the same three header fields and then only the union member selected by dim. The
        /// loader must be given the same dim, or it will read a different variant's bytes.
        /// </summary>
        public static void EncodeD3D11_DEPTH_STENCIL_VIEW_DESC(System.IO.BinaryWriter wrw, DX11PayloadLoader.D3D11_DEPTH_STENCIL_VIEW_DESC in_pObject, UInt32 dim)
        {
            wrw.Write((UInt32)in_pObject.Format);

            wrw.Write((UInt32)in_pObject.ViewDimension);

            wrw.Write(in_pObject.Flags);

            // For example, dim 3 writes Texture2D through EncodeD3D11_TEX2D_DSV, and dim 7 writes
            // no variant at all, leaving the record at header length.
            switch (dim)
            {
                case 1:
                    {
                        EncodeD3D11_TEX1D_DSV(wrw, in_pObject.Texture1D);
                        break;
                    }
                case 2:
                    {
                        EncodeD3D11_TEX1D_ARRAY_DSV(wrw, in_pObject.Texture1DArray);
                        break;
                    }
                case 3:
                    {
                        EncodeD3D11_TEX2D_DSV(wrw, in_pObject.Texture2D);
                        break;
                    }
                case 4:
                    {
                        EncodeD3D11_TEX2D_ARRAY_DSV(wrw, in_pObject.Texture2DArray);
                        break;
                    }
                case 5:
                    {
                        EncodeD3D11_TEX2DMS_DSV(wrw, in_pObject.Texture2DMS);
                        break;
                    }
                case 6:
                    {
                        EncodeD3D11_TEX2DMS_ARRAY_DSV(wrw, in_pObject.Texture2DMSArray);
                        break;
                    }

            }

        }

        /// <summary>
        /// Reads three fields that describe the encrypted block: bytes encrypted at the start,
        /// skip-pattern length and encrypt-pattern length. The encoder uses the same order.
        /// </summary>
        public static DX11PayloadLoader.D3D11_ENCRYPTED_BLOCK_INFO LoadD3D11_ENCRYPTED_BLOCK_INFO(System.IO.BinaryReader rdr)
        {
            DX11PayloadLoader.D3D11_ENCRYPTED_BLOCK_INFO obj = new DX11PayloadLoader.D3D11_ENCRYPTED_BLOCK_INFO();

            Load(ref obj.NumEncryptedBytesAtBeginning, rdr);

            Load(ref obj.NumBytesInSkipPattern, rdr);

            Load(ref obj.NumBytesInEncryptPattern, rdr);

            return obj;
        }

        public static void EncodeD3D11_ENCRYPTED_BLOCK_INFO(System.IO.BinaryWriter wrw, DX11PayloadLoader.D3D11_ENCRYPTED_BLOCK_INFO in_pObject)
        {
            wrw.Write(in_pObject.NumEncryptedBytesAtBeginning);

            wrw.Write(in_pObject.NumBytesInSkipPattern);

            wrw.Write(in_pObject.NumBytesInEncryptPattern);

        }

        /// <summary>
        /// Reads three groups, each a count, an alignment field and a list field, for categories,
        /// severities and IDs.
        /// </summary>
        public static DX11PayloadLoader.D3D11_INFO_QUEUE_FILTER_DESC LoadD3D11_INFO_QUEUE_FILTER_DESC(System.IO.BinaryReader rdr)
        {
            DX11PayloadLoader.D3D11_INFO_QUEUE_FILTER_DESC obj = new DX11PayloadLoader.D3D11_INFO_QUEUE_FILTER_DESC();

            Load(ref obj.NumCategories, rdr);

            Load(ref obj.Align, rdr);

            // The list field is read as a single value, and no list elements are read here
            // whatever NumCategories says. The same holds for the severity and ID lists.
            Load(ref obj.pCategoryList, rdr);

            Load(ref obj.NumSeverities, rdr);

            Load(ref obj.Align2, rdr);

            Load(ref obj.pSeverityList, rdr);

            Load(ref obj.NumIDs, rdr);

            Load(ref obj.Align3, rdr);

            Load(ref obj.pIDList, rdr);

            return obj;
        }

        /// <summary>
        /// Writes the nine fields as single values in the loader's order, including the three
        /// alignment fields, so the byte layout matches on reload.
        /// </summary>
        public static void EncodeD3D11_INFO_QUEUE_FILTER_DESC(System.IO.BinaryWriter wrw, DX11PayloadLoader.D3D11_INFO_QUEUE_FILTER_DESC in_pObject)
        {
            wrw.Write(in_pObject.NumCategories);

            wrw.Write(in_pObject.Align);

            wrw.Write(in_pObject.pCategoryList);

            wrw.Write(in_pObject.NumSeverities);

            wrw.Write(in_pObject.Align2);

            wrw.Write(in_pObject.pSeverityList);

            wrw.Write(in_pObject.NumIDs);

            wrw.Write(in_pObject.Align3);

            wrw.Write(in_pObject.pIDList);

        }

        /// <summary>
        /// Mixes Load calls for the plain fields with direct 32-bit reads for the two enum fields,
        /// Format and InputSlotClass. The encoder writes the same seven fields in the same order.
        /// </summary>
        public static DX11PayloadLoader.D3D11_INPUT_ELEMENT_DESC LoadD3D11_INPUT_ELEMENT_DESC(System.IO.BinaryReader rdr)
        {
            DX11PayloadLoader.D3D11_INPUT_ELEMENT_DESC obj = new DX11PayloadLoader.D3D11_INPUT_ELEMENT_DESC();

            Load(ref obj.SemanticName, rdr);

            Load(ref obj.SemanticIndex, rdr);

            obj.Format = (DX11PayloadLoader.DXGI_FORMAT)rdr.ReadUInt32();

            Load(ref obj.InputSlot, rdr);

            Load(ref obj.AlignedByteOffset, rdr);

            // InputSlotClass is read as a raw 32-bit word and cast without validation, like the
            // other enum fields in this class.
            obj.InputSlotClass = (DX11PayloadLoader.D3D11_INPUT_CLASSIFICATION)(int)rdr.ReadUInt32();

            Load(ref obj.InstanceDataStepRate, rdr);

            return obj;
        }

        public static void EncodeD3D11_INPUT_ELEMENT_DESC(System.IO.BinaryWriter wrw, DX11PayloadLoader.D3D11_INPUT_ELEMENT_DESC in_pObject)
        {
            wrw.Write(in_pObject.SemanticName);

            wrw.Write(in_pObject.SemanticIndex);

            wrw.Write((UInt32)in_pObject.Format);

            wrw.Write(in_pObject.InputSlot);

            wrw.Write(in_pObject.AlignedByteOffset);

            wrw.Write((UInt32)in_pObject.InputSlotClass);

            wrw.Write(in_pObject.InstanceDataStepRate);

        }

        /// <summary>
        /// The tag length is fixed at sixteen elements. A byte array of that size is allocated
        /// before LoadArray fills it, so Omac is never null after this call.
        /// </summary>
        public static DX11PayloadLoader.D3D11_OMAC LoadD3D11_OMAC(System.IO.BinaryReader rdr)
        {
            UInt32 dim = 0;
            DX11PayloadLoader.D3D11_OMAC obj = new DX11PayloadLoader.D3D11_OMAC();

            dim = 16;
            if (dim != 0)
            {
                obj.Omac = new byte[dim];
                LoadArray(ref obj.Omac, dim, rdr);
            }

            return obj;
        }

        /// <summary>
        /// Writes the constant sixteen elements through EncodeArray, matching the length
        /// LoadD3D11_OMAC reads back.
        /// </summary>
        public static void EncodeD3D11_OMAC(System.IO.BinaryWriter wrw, DX11PayloadLoader.D3D11_OMAC in_pObject)
        {
            UInt32 dim = 0;

            dim = 16;
            if (dim != 0)
            {
                EncodeArray(wrw, in_pObject.Omac, dim);
            }

        }

        /// <summary>
        /// Reads the query kind as a raw 32-bit word cast to the enum, followed by MiscFlags.
        /// </summary>
        public static DX11PayloadLoader.D3D11_QUERY_DESC LoadD3D11_QUERY_DESC(System.IO.BinaryReader rdr)
        {
            DX11PayloadLoader.D3D11_QUERY_DESC obj = new DX11PayloadLoader.D3D11_QUERY_DESC();

            obj.Query = (DX11PayloadLoader.D3D11_QUERY)(int)rdr.ReadUInt32();

            Load(ref obj.MiscFlags, rdr);

            return obj;
        }

        public static void EncodeD3D11_QUERY_DESC(System.IO.BinaryWriter wrw, DX11PayloadLoader.D3D11_QUERY_DESC in_pObject)
        {
            wrw.Write((UInt32)in_pObject.Query);

            wrw.Write(in_pObject.MiscFlags);

        }

        /// <summary>
        /// Reads FillMode and CullMode as raw 32-bit words and FrontCounterClockwise and the three
        /// depth-bias fields through Load with their declared types. The last four flags are 32-bit
        /// words turned into bools.
        /// </summary>
        public static DX11PayloadLoader.D3D11_RASTERIZER_DESC LoadD3D11_RASTERIZER_DESC(System.IO.BinaryReader rdr)
        {
            DX11PayloadLoader.D3D11_RASTERIZER_DESC obj = new DX11PayloadLoader.D3D11_RASTERIZER_DESC();

            obj.FillMode = (DX11PayloadLoader.D3D11_FILL_MODE)(int)rdr.ReadUInt32();

            obj.CullMode = (DX11PayloadLoader.D3D11_CULL_MODE)(int)rdr.ReadUInt32();

            // FrontCounterClockwise goes through Load as it stands, unlike the four enable flags
            // below, which are read as words and converted by a zero test.
            Load(ref obj.FrontCounterClockwise, rdr);

            Load(ref obj.DepthBias, rdr);

            Load(ref obj.DepthBiasClamp, rdr);

            Load(ref obj.SlopeScaledDepthBias, rdr);

            // Each enable flag becomes true for any nonzero word. The encoder writes back 1 or 0,
            // so a stored 2 loads as true and is written as 1.
            UInt32 depthClipEnableTmp = 0;
            Load(ref depthClipEnableTmp, rdr);
            if (depthClipEnableTmp == 0) { obj.DepthClipEnable = false; } else { obj.DepthClipEnable = true; }

            UInt32 scissorEnableTmp = 0;
            Load(ref scissorEnableTmp, rdr);
            if (scissorEnableTmp == 0) { obj.ScissorEnable = false; } else { obj.ScissorEnable = true; }

            UInt32 multisampleEnableTmp = 0;
            Load(ref multisampleEnableTmp, rdr);
            if (multisampleEnableTmp == 0) { obj.MultisampleEnable = false; } else { obj.MultisampleEnable = true; }

            UInt32 antialiasedLineEnableTmp = 0;
            Load(ref antialiasedLineEnableTmp, rdr);
            if (antialiasedLineEnableTmp == 0) { obj.AntialiasedLineEnable = false; } else { obj.AntialiasedLineEnable = true; }

            return obj;
        }

        /// <summary>
        /// Writes the fields in the loader's order. Each bool flag is turned into a 32-bit word, 0
        /// for false and 1 for true, so the loader's zero test reads it back unchanged.
        /// </summary>
        public static void EncodeD3D11_RASTERIZER_DESC(System.IO.BinaryWriter wrw, DX11PayloadLoader.D3D11_RASTERIZER_DESC in_pObject)
        {
            wrw.Write((UInt32)in_pObject.FillMode);

            wrw.Write((UInt32)in_pObject.CullMode);

            wrw.Write(in_pObject.FrontCounterClockwise);

            wrw.Write(in_pObject.DepthBias);

            wrw.Write(in_pObject.DepthBiasClamp);

            wrw.Write(in_pObject.SlopeScaledDepthBias);

            UInt32 depthClipEnableTmp = 0;
            if (in_pObject.DepthClipEnable == false) { depthClipEnableTmp = 0; } else { depthClipEnableTmp = 1; }
            wrw.Write(depthClipEnableTmp);

            UInt32 scissorEnableTmp = 0;
            if (in_pObject.ScissorEnable == false) { scissorEnableTmp = 0; } else { scissorEnableTmp = 1; }
            wrw.Write(scissorEnableTmp);

            UInt32 multisampleEnableTmp = 0;
            if (in_pObject.MultisampleEnable == false) { multisampleEnableTmp = 0; } else { multisampleEnableTmp = 1; }
            wrw.Write(multisampleEnableTmp);

            UInt32 antialiasedLineEnableTmp = 0;
            if (in_pObject.AntialiasedLineEnable == false) { antialiasedLineEnableTmp = 0; } else { antialiasedLineEnableTmp = 1; }
            wrw.Write(antialiasedLineEnableTmp);

        }

        /// <summary>
        /// Reads the same fields in the same order as LoadD3D11_RASTERIZER_DESC, then
        /// ForcedSampleCount as the final field.
        /// </summary>
        public static DX11PayloadLoader.D3D11_RASTERIZER_DESC1 LoadD3D11_RASTERIZER_DESC1(System.IO.BinaryReader rdr)
        {
            DX11PayloadLoader.D3D11_RASTERIZER_DESC1 obj = new DX11PayloadLoader.D3D11_RASTERIZER_DESC1();

            obj.FillMode = (DX11PayloadLoader.D3D11_FILL_MODE)(int)rdr.ReadUInt32();

            obj.CullMode = (DX11PayloadLoader.D3D11_CULL_MODE)(int)rdr.ReadUInt32();

            Load(ref obj.FrontCounterClockwise, rdr);

            Load(ref obj.DepthBias, rdr);

            Load(ref obj.DepthBiasClamp, rdr);

            Load(ref obj.SlopeScaledDepthBias, rdr);

            UInt32 depthClipEnableTmp = 0;
            Load(ref depthClipEnableTmp, rdr);
            // The enable flags use the same zero test as LoadD3D11_RASTERIZER_DESC: zero is false
            // and anything else is true.
            if (depthClipEnableTmp == 0) { obj.DepthClipEnable = false; } else { obj.DepthClipEnable = true; }

            UInt32 scissorEnableTmp = 0;
            Load(ref scissorEnableTmp, rdr);
            if (scissorEnableTmp == 0) { obj.ScissorEnable = false; } else { obj.ScissorEnable = true; }

            UInt32 multisampleEnableTmp = 0;
            Load(ref multisampleEnableTmp, rdr);
            if (multisampleEnableTmp == 0) { obj.MultisampleEnable = false; } else { obj.MultisampleEnable = true; }

            UInt32 antialiasedLineEnableTmp = 0;
            Load(ref antialiasedLineEnableTmp, rdr);
            if (antialiasedLineEnableTmp == 0) { obj.AntialiasedLineEnable = false; } else { obj.AntialiasedLineEnable = true; }

            // ForcedSampleCount is read last, after the antialiased-line flag word, matching where
            // EncodeD3D11_RASTERIZER_DESC1 writes it.
            Load(ref obj.ForcedSampleCount, rdr);

            return obj;
        }

        /// <summary>
        /// Writes the fields in the loader's order, turning the four bool flags into 0 or 1 words,
        /// with ForcedSampleCount at the end.
        /// </summary>
        public static void EncodeD3D11_RASTERIZER_DESC1(System.IO.BinaryWriter wrw, DX11PayloadLoader.D3D11_RASTERIZER_DESC1 in_pObject)
        {
            wrw.Write((UInt32)in_pObject.FillMode);

            wrw.Write((UInt32)in_pObject.CullMode);

            wrw.Write(in_pObject.FrontCounterClockwise);

            wrw.Write(in_pObject.DepthBias);

            wrw.Write(in_pObject.DepthBiasClamp);

            wrw.Write(in_pObject.SlopeScaledDepthBias);

            UInt32 depthClipEnableTmp = 0;
            if (in_pObject.DepthClipEnable == false) { depthClipEnableTmp = 0; } else { depthClipEnableTmp = 1; }
            wrw.Write(depthClipEnableTmp);

            UInt32 scissorEnableTmp = 0;
            if (in_pObject.ScissorEnable == false) { scissorEnableTmp = 0; } else { scissorEnableTmp = 1; }
            wrw.Write(scissorEnableTmp);

            UInt32 multisampleEnableTmp = 0;
            if (in_pObject.MultisampleEnable == false) { multisampleEnableTmp = 0; } else { multisampleEnableTmp = 1; }
            wrw.Write(multisampleEnableTmp);

            UInt32 antialiasedLineEnableTmp = 0;
            if (in_pObject.AntialiasedLineEnable == false) { antialiasedLineEnableTmp = 0; } else { antialiasedLineEnableTmp = 1; }
            wrw.Write(antialiasedLineEnableTmp);

            // ForcedSampleCount is written last, matching its position in
            // LoadD3D11_RASTERIZER_DESC1.
            wrw.Write(in_pObject.ForcedSampleCount);

        }
    }
}
