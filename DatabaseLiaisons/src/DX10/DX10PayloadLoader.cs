/*
 * Reads and writes Direct3D 10 descriptor structures as flat binary records. Each Load method
 * reads fields from a BinaryReader in a fixed order, and the matching Encode method writes the
 * same fields in the same order to a BinaryWriter, so a change to one side of a pair must be made
 * to the other. Booleans are stored as 32-bit 0 or 1, enum fields as little-endian UInt32, and
 * some records have fixed element counts or zero padding bytes. The EncodeArray overloads run an
 * element encoder a caller-given number of times, and small helpers copy between 32- and 64-bit
 * arrays and remap entry codes.
 */
using System;
using System.IO;
namespace Database.Liaisons.DX10
{
    public partial class DX10PayloadLoader
    {
        /// <summary>
        /// Writes each message ID as a 4-byte UInt32. The count comes from size, not val.Length, so
        /// val must hold at least size elements or the loop throws IndexOutOfRangeException; a size
        /// of 0 writes nothing.
        /// </summary>
        public static void EncodeArray(BinaryWriter wrw,  D3D10_MESSAGE_ID [] val,UInt32 size)
        {
            for(UInt32 i = 0; i < size;i++)
            {
                wrw.Write((UInt32)val[i]);
            }
        }
        /// <summary>
        /// Same layout as the message ID overload: one 4-byte UInt32 per severity, size entries in
        /// all, with no separator between them.
        /// </summary>
        public static void EncodeArray(BinaryWriter wrw,  D3D10_MESSAGE_SEVERITY [] val,UInt32 size)
        {
           
            for(UInt32 i = 0; i < size;i++)
            {
                wrw.Write((UInt32)val[i]);
            }
        }
        /// <summary>
        /// The bytes for each viewport are whatever EncodeD3D10_VIEWPORT writes, placed back to
        /// back with nothing between elements.
        /// </summary>
        public static void EncodeArray(BinaryWriter wrw,  D3D10_VIEWPORT [] val,UInt32 size)
        {
            for(UInt32 i = 0; i < size;i++)
            {
                  EncodeD3D10_VIEWPORT(wrw,val[i]);
            }
        }
        /// <summary>
        /// Unlike most overloads here, each stream-output entry is followed by one zero byte. A
        /// reader of this array must skip one byte after every entry, not once at the end.
        /// </summary>
        public static void EncodeArray(BinaryWriter wrw,  D3D10_SO_DECLARATION_ENTRY [] val,UInt32 size)
        {
             // The zero pad byte written after every entry. It is declared once outside the loop
             // because its value never changes.
             byte Entry = 0;
             for(UInt32 i = 0; i < size;i++)
            {
                 EncodeD3D10_SO_DECLARATION_ENTRY(wrw,val[i]);
                 wrw.Write(Entry);
            }
        }
        /// <summary>
        /// Each filter becomes an allow-list descriptor followed by a deny-list descriptor, through
        /// EncodeD3D10_INFO_QUEUE_FILTER.
        /// </summary>
        public static void EncodeArray(BinaryWriter wrw,  D3D10_INFO_QUEUE_FILTER [] val,UInt32 size)
        {
            for(UInt32 i = 0; i < size;i++)
            {
                  EncodeD3D10_INFO_QUEUE_FILTER(wrw,val[i]);
            }
        }
        /// <summary>
        /// Messages are written back to back in the layout of EncodeD3D10_MESSAGE.
        /// </summary>
        public static void EncodeArray(BinaryWriter wrw,  D3D10_MESSAGE [] val,UInt32 size)
        {
            for(UInt32 i = 0; i < size;i++)
            {
                  EncodeD3D10_MESSAGE(wrw,val[i]);
            }
        }
        /// <summary>
        /// Input element descriptors are written back to back in the layout of
        /// EncodeD3D10_INPUT_ELEMENT_DESC.
        /// </summary>
        public static void EncodeArray(BinaryWriter wrw,  D3D10_INPUT_ELEMENT_DESC [] val,UInt32 size)
        {
            for(UInt32 i = 0; i < size;i++)
            {
                  EncodeD3D10_INPUT_ELEMENT_DESC(wrw,val[i]);
            }
        }
        /// <summary>
        /// Each render-target blend record is followed by three zero bytes. For the 8 targets that
        /// EncodeD3D10_BLEND_DESC1 passes, that adds 8 × 3 = 24 padding bytes on top of the record
        /// data.
        /// </summary>
        public static void EncodeArray(BinaryWriter wrw,  D3D10_RENDER_TARGET_BLEND_DESC1 [] val,UInt32 size)
        {
            // A new byte array is zero-filled, so this one buffer gives the three pad bytes and
            // can be reused for every element.
            byte [] padding = new byte [3];
            for(UInt32 i = 0; i < size;i++)
            {
                  EncodeD3D10_RENDER_TARGET_BLEND_DESC1(wrw,val[i]);
                  wrw.Write(padding);
            }
        }
        /// <summary>
        /// Subresource records are written back to back in the layout of
        /// EncodeD3D10_SUBRESOURCE_DATA.
        /// </summary>
        public static void EncodeArray(BinaryWriter wrw,  D3D10_SUBRESOURCE_DATA [] val,UInt32 size)
        {
            for(UInt32 i = 0; i < size;i++)
            {
                  EncodeD3D10_SUBRESOURCE_DATA(wrw,val[i]);
            }
        }
        /// <summary>
        /// Debug output variable records are written back to back in the layout of
        /// EncodeD3D10_SHADER_DEBUG_OUTPUTVAR.
        /// </summary>
        public static void EncodeArray(BinaryWriter wrw,  D3D10_SHADER_DEBUG_OUTPUTVAR [] val,UInt32 size)
        {
            for(UInt32 i = 0; i < size;i++)
            {
                  EncodeD3D10_SHADER_DEBUG_OUTPUTVAR(wrw,val[i]);
            }
        }
        /// <summary>
        /// Narrows the first size values of Src into Dst. Dst is not resized, so it must already
        /// hold at least size elements.
        /// </summary>
        public static void CopyArray64to32(UInt64 [] Src, ref UInt32 [] Dst, UInt32 size)
        {
            for(UInt32 i = 0; i < size;i++)
            {
                // In the default unchecked context the cast keeps only the low 32 bits. For
                // example 0x100000005 becomes 5. Under a checked context the same value would
                // throw OverflowException instead.
                Dst[i] = (UInt32)Src[i];
            }
        }
        /// <summary>
        /// Widens the first size values of Src into Dst, which must already be allocated with at
        /// least size elements. Every UInt32 fits in a UInt64, so the values are kept exactly.
        /// </summary>
        public static void CopyArray32to64(UInt32 [] Src,ref UInt64 [] Dst, UInt32 size)
        {
            for(UInt32 i = 0; i < size;i++)
            {
                Dst[i] = Src[i];
            }
        }
        /// <summary>
        /// Maps a 16-bit entry type code to a fixed replacement value through a lookup switch. The
        /// recognized inputs fall in two runs, 0x0020–0x002A and 0x0221–0x022A. For example, 0x0021
        /// returns 8938 and 0x0221 returns 8972.
        /// </summary>
        public static UInt16 RemapErgToken(UInt16 inApiEntryType)
        {
            switch (inApiEntryType)
            {
                case 0x0020:
                    return 8939;
                case 0x0021:
                    return 8938;
                case 0x0221:
                    return 8972;
                case 0x0022:
                    return 8912;
                case 0x0023:
                    return 8911;
                case 0x0024:
                    return 8931;
                case 0x0025:
                    return 8917;
                case 0x0026:
                    return 8918;
                case 0x0222:
                    return 8937;
                case 0x0027:
                    return 8936;
                case 0x0028:
                    return 8935;
                case 0x0223:
                    return 8973;
                case 0x0029:
                    return 8941;
                case 0x0224:
                    return 9020;
                case 0x0225:
                    return 9088;
                case 0x0226:
                    return 8842;
                case 0x0227:
                    return 9040;
                case 0x0228:
                    return 9100;
                case 0x0229:
                    return 9104;
                case 0x002A:
                    return 8940;
                case 0x022A:
                    return 8924;
                // Any code not listed returns 0, so callers get 0 as the "no mapping" result
                // rather than an exception.
                default:
                    return 0;
            }
        }
        /// <summary>
        /// Reads, in order, the alpha-to-coverage flag as a UInt32, 8 BlendEnable flags as UInt32
        /// values, six blend enums as UInt32 each, and then 8 render-target write masks.
        /// </summary>
        public static D3D10_BLEND_DESC LoadD3D10_BLEND_DESC(BinaryReader rdr)
        {
            UInt32 outsize = 0;
            D3D10_BLEND_DESC outp = new D3D10_BLEND_DESC();
            UInt32 local_temp46 = 0;
            Load(ref local_temp46,rdr);
            // Any nonzero value counts as true, so a stored 5 loads as true and is written back by
            // the encoder as 1.
            if(local_temp46 == 0)
            {
            	outp.AlphaToCoverageEnable = false;
            }
            else
            {
            	outp.AlphaToCoverageEnable = true;
            }
            // The element count is a constant 8, not a value read from the stream, so the record
            // always holds exactly 8 blend flags.
            outsize = 8;
            if(outsize != 0)
            {
                // The flags are read as 32-bit integers into a temporary array and then turned
                // into bools one by one. The in-memory bool array therefore does not match the
                // 4-byte stored width.
                UInt32 [] local_temp47 = new UInt32 [(long)outsize];
                LoadArray(ref local_temp47,outsize,rdr);
                outp.BlendEnable = new bool[(long)outsize];
                for(UInt32 i = 0; i < outsize;i++)
                {
                    if(local_temp47[i] == 0)
                    {
                    outp.BlendEnable[i] = false;
                    }
                    else
                    {
                    outp.BlendEnable[i] = true;
                    }
                }
            }
            // The order of these six reads is source blend, destination blend and operation, first
            // for color and then for alpha. It must match the six writes in
            // EncodeD3D10_BLEND_DESC.
            outp.SrcBlend = (D3D10_BLEND)rdr.ReadUInt32();
            outp.DestBlend = (D3D10_BLEND)rdr.ReadUInt32();
            outp.BlendOp = (D3D10_BLEND_OP)rdr.ReadUInt32();
            outp.SrcBlendAlpha = (D3D10_BLEND)rdr.ReadUInt32();
            outp.DestBlendAlpha = (D3D10_BLEND)rdr.ReadUInt32();
            outp.BlendOpAlpha = (D3D10_BLEND_OP)rdr.ReadUInt32();
            // The write masks are also a fixed 8 entries and are loaded directly into the
            // structure's byte array.
            outsize = 8;
            if(outsize != 0)
            {
            	outp.RenderTargetWriteMask = new byte [(long)outsize];
                LoadArray(ref outp.RenderTargetWriteMask,outsize,rdr);
            }
            return outp;
        }
        /// <summary>
        /// Writes the same layout that LoadD3D10_BLEND_DESC reads, turning every bool into a UInt32
        /// of 0 or 1.
        /// </summary>
        public static void EncodeD3D10_BLEND_DESC(BinaryWriter wrw, D3D10_BLEND_DESC in_pObject)
        {
            UInt32 outsize = 0;
            UInt32 local_temp48 = 0;
            if(in_pObject.AlphaToCoverageEnable == false)
            {
                local_temp48 = 0;
            }
            else
            {
            	local_temp48 = 1;
            }
        	wrw.Write(local_temp48);
            outsize = 8;
            if(outsize != 0)
            {
                // A temporary UInt32 array holds the flags so they are written at 4 bytes each.
                // BlendEnable must have at least 8 entries, or indexing it throws.
                UInt32 [] local_temp47 = new UInt32 [(long)outsize];
                for(UInt32 i = 0; i < outsize;i++)
                {
                    if(in_pObject.BlendEnable[i] == false)
                    {
                    local_temp47[i] = 0;
                    }
                    else
                    {
                    local_temp47[i] = 1;
                    }
                }
                EncodeArray(wrw, local_temp47,outsize);
            }
            // The six enums are written in the same color-then-alpha order that the loader reads
            // them.
            wrw.Write((UInt32)in_pObject.SrcBlend);
            wrw.Write((UInt32)in_pObject.DestBlend);
            wrw.Write((UInt32)in_pObject.BlendOp);
            wrw.Write((UInt32)in_pObject.SrcBlendAlpha);
            wrw.Write((UInt32)in_pObject.DestBlendAlpha);
            wrw.Write((UInt32)in_pObject.BlendOpAlpha);
            outsize = 8;
            if(outsize != 0)
            {
            	// RenderTargetWriteMask must hold at least 8 entries, because the count passed
            	// here is fixed rather than taken from the array.
            	EncodeArray(wrw,in_pObject.RenderTargetWriteMask,outsize);
            }
        }
        /// <summary>
        /// Reads two UInt32 flags, for alpha-to-coverage and independent blend, and then a fixed 8
        /// render-target blend records.
        /// </summary>
        public static D3D10_BLEND_DESC1 LoadD3D10_BLEND_DESC1(BinaryReader rdr)
        {
            UInt32 outsize = 0;
            D3D10_BLEND_DESC1 outp = new D3D10_BLEND_DESC1();
            UInt32 local_temp49 = 0;
            Load(ref local_temp49,rdr);
            if(local_temp49 == 0)
            {
            	outp.AlphaToCoverageEnable = false;
            }
            else
            {
            	outp.AlphaToCoverageEnable = true;
            }
            UInt32 local_temp50 = 0;
            Load(ref local_temp50,rdr);
            if(local_temp50 == 0)
            {
            	outp.IndependentBlendEnable = false;
            }
            else
            {
            	outp.IndependentBlendEnable = true;
            }
            outsize = 8;
            if(outsize != 0)
            {
            	// The array is created with 8 slots before LoadArray fills it, so the structure
            	// always ends up with 8 render targets.
            	outp.RenderTarget = new D3D10_RENDER_TARGET_BLEND_DESC1 [(long)outsize];
                LoadArray(ref outp.RenderTarget,outsize,rdr);
            }
            return outp;
        }
        /// <summary>
        /// Writes the mirror of LoadD3D10_BLEND_DESC1: two 0/1 flags, then 8 render-target records.
        /// </summary>
        public static void EncodeD3D10_BLEND_DESC1(BinaryWriter wrw, D3D10_BLEND_DESC1 in_pObject)
        {
            UInt32 outsize = 0;
            UInt32 local_temp51 = 0;
            if(in_pObject.AlphaToCoverageEnable == false)
            {
                local_temp51 = 0;
            }
            else
            {
            	local_temp51 = 1;
            }
        	wrw.Write(local_temp51);
            UInt32 local_temp52 = 0;
            if(in_pObject.IndependentBlendEnable == false)
            {
                local_temp52 = 0;
            }
            else
            {
            	local_temp52 = 1;
            }
        	wrw.Write(local_temp52);
            outsize = 8;
            if(outsize != 0)
            {
            	// This goes through the render-target EncodeArray overload above, so each of the 8
            	// records is followed by three zero bytes.
            	EncodeArray(wrw,in_pObject.RenderTarget,outsize);
            }
        }
        /// <summary>
        /// The six box coordinates are read in the order left, top, front, right, bottom, back,
        /// which is the minimum corner first and then the maximum. Swapping any two of them would
        /// silently corrupt the box.
        /// </summary>
        public static D3D10_BOX LoadD3D10_BOX(BinaryReader rdr)
        {
            D3D10_BOX outp = new D3D10_BOX();
            Load(ref outp.left,rdr);
            Load(ref outp.top,rdr);
            Load(ref outp.front,rdr);
            Load(ref outp.right,rdr);
            Load(ref outp.bottom,rdr);
            Load(ref outp.back,rdr);
            return outp;
        }
        public static void EncodeD3D10_BOX(BinaryWriter wrw, D3D10_BOX in_pObject)
        {
            wrw.Write(in_pObject.left);
            wrw.Write(in_pObject.top);
            wrw.Write(in_pObject.front);
            wrw.Write(in_pObject.right);
            wrw.Write(in_pObject.bottom);
            wrw.Write(in_pObject.back);
        }
        /// <summary>
        /// The usage field is read as a raw UInt32 and cast, so a value outside the enum still
        /// loads without error.
        /// </summary>
        public static D3D10_BUFFER_DESC LoadD3D10_BUFFER_DESC(BinaryReader rdr)
        {
            D3D10_BUFFER_DESC outp = new D3D10_BUFFER_DESC();
            Load(ref outp.ByteWidth,rdr);
            outp.Usage = (D3D10_USAGE)rdr.ReadUInt32();
            Load(ref outp.BindFlags,rdr);
            Load(ref outp.CPUAccessFlags,rdr);
            Load(ref outp.MiscFlags,rdr);
            return outp;
        }
        /// <summary>
        /// Writes ByteWidth, usage, bind flags, CPU access flags and misc flags in the same order
        /// the loader reads them.
        /// </summary>
        public static void EncodeD3D10_BUFFER_DESC(BinaryWriter wrw, D3D10_BUFFER_DESC in_pObject)
        {
            wrw.Write(in_pObject.ByteWidth);
            wrw.Write((UInt32)in_pObject.Usage);
            wrw.Write(in_pObject.BindFlags);
            wrw.Write(in_pObject.CPUAccessFlags);
            wrw.Write(in_pObject.MiscFlags);
        }
        /// <summary>
        /// Holds two fields, first element and element count. The shader-resource variant below has
        /// the same stream layout.
        /// </summary>
        public static D3D10_BUFFER_RTV LoadD3D10_BUFFER_RTV(BinaryReader rdr)
        {
            D3D10_BUFFER_RTV outp = new D3D10_BUFFER_RTV();
            Load(ref outp.FirstElement,rdr);
            Load(ref outp.NumElements,rdr);
            return outp;
        }
        public static void EncodeD3D10_BUFFER_RTV(BinaryWriter wrw, D3D10_BUFFER_RTV in_pObject)
        {
            wrw.Write(in_pObject.FirstElement);
            wrw.Write(in_pObject.NumElements);
        }
        public static D3D10_BUFFER_SRV LoadD3D10_BUFFER_SRV(BinaryReader rdr)
        {
            D3D10_BUFFER_SRV outp = new D3D10_BUFFER_SRV();
            Load(ref outp.FirstElement,rdr);
            Load(ref outp.NumElements,rdr);
            return outp;
        }
        public static void EncodeD3D10_BUFFER_SRV(BinaryWriter wrw, D3D10_BUFFER_SRV in_pObject)
        {
            wrw.Write(in_pObject.FirstElement);
            wrw.Write(in_pObject.NumElements);
        }
        /// <summary>
        /// Reads the counter enum as a UInt32, followed by its misc flags.
        /// </summary>
        public static D3D10_COUNTER_DESC LoadD3D10_COUNTER_DESC(BinaryReader rdr)
        {
            D3D10_COUNTER_DESC outp = new D3D10_COUNTER_DESC();
            outp.Counter = (D3D10_COUNTER)rdr.ReadUInt32();
            Load(ref outp.MiscFlags,rdr);
            return outp;
        }
        public static void EncodeD3D10_COUNTER_DESC(BinaryWriter wrw, D3D10_COUNTER_DESC in_pObject)
        {
            wrw.Write((UInt32)in_pObject.Counter);
            wrw.Write(in_pObject.MiscFlags);
        }
        /// <summary>
        /// Reads the last device-dependent counter enum, then the simultaneous counter count, then
        /// the parallel unit count.
        /// </summary>
        public static D3D10_COUNTER_INFO LoadD3D10_COUNTER_INFO(BinaryReader rdr)
        {
            D3D10_COUNTER_INFO outp = new D3D10_COUNTER_INFO();
            outp.LastDeviceDependentCounter = (D3D10_COUNTER)rdr.ReadUInt32();
            Load(ref outp.NumSimultaneousCounters,rdr);
            Load(ref outp.NumDetectableParallelUnits,rdr);
            return outp;
        }
        public static void EncodeD3D10_COUNTER_INFO(BinaryWriter wrw, D3D10_COUNTER_INFO in_pObject)
        {
            wrw.Write((UInt32)in_pObject.LastDeviceDependentCounter);
            wrw.Write(in_pObject.NumSimultaneousCounters);
            wrw.Write(in_pObject.NumDetectableParallelUnits);
        }
        /// <summary>
        /// Reads four enum values as UInt32 each: stencil fail, depth fail, pass, and then the
        /// comparison function.
        /// </summary>
        public static D3D10_DEPTH_STENCILOP_DESC LoadD3D10_DEPTH_STENCILOP_DESC(BinaryReader rdr)
        {
            D3D10_DEPTH_STENCILOP_DESC outp = new D3D10_DEPTH_STENCILOP_DESC();
            outp.StencilFailOp = (D3D10_STENCIL_OP)rdr.ReadUInt32();
            outp.StencilDepthFailOp = (D3D10_STENCIL_OP)rdr.ReadUInt32();
            outp.StencilPassOp = (D3D10_STENCIL_OP)rdr.ReadUInt32();
            outp.StencilFunc = (D3D10_COMPARISON_FUNC)rdr.ReadUInt32();
            return outp;
        }
        public static void EncodeD3D10_DEPTH_STENCILOP_DESC(BinaryWriter wrw, D3D10_DEPTH_STENCILOP_DESC in_pObject)
        {
            wrw.Write((UInt32)in_pObject.StencilFailOp);
            wrw.Write((UInt32)in_pObject.StencilDepthFailOp);
            wrw.Write((UInt32)in_pObject.StencilPassOp);
            wrw.Write((UInt32)in_pObject.StencilFunc);
        }
        /// <summary>
        /// Reads the depth flag, depth write mask, depth function, stencil flag, both stencil
        /// masks, two padding bytes, and then the front-face and back-face stencil records.
        /// </summary>
        public static D3D10_DEPTH_STENCIL_DESC LoadD3D10_DEPTH_STENCIL_DESC(BinaryReader rdr)
        {
            D3D10_DEPTH_STENCIL_DESC outp = new D3D10_DEPTH_STENCIL_DESC();
            UInt32 local_temp53 = 0;
            Load(ref local_temp53,rdr);
            if(local_temp53 == 0)
            {
            	outp.DepthEnable = false;
            }
            else
            {
            	outp.DepthEnable = true;
            }
            outp.DepthWriteMask = (D3D10_DEPTH_WRITE_MASK)rdr.ReadUInt32();
            outp.DepthFunc = (D3D10_COMPARISON_FUNC)rdr.ReadUInt32();
            UInt32 local_temp54 = 0;
            Load(ref local_temp54,rdr);
            if(local_temp54 == 0)
            {
            	outp.StencilEnable = false;
            }
            else
            {
            	outp.StencilEnable = true;
            }
            Load(ref outp.StencilReadMask,rdr);
            Load(ref outp.StencilWriteMask,rdr);
            // These two bytes are padding written by the encoder as zeros. They are read and
            // discarded so that the face records that follow start at the right offset.
            rdr.ReadByte();
            rdr.ReadByte();
            // Front face comes before back face. EncodeD3D10_DEPTH_STENCIL_DESC writes them in the
            // same order.
            outp.FrontFace = LoadD3D10_DEPTH_STENCILOP_DESC(rdr);
            outp.BackFace = LoadD3D10_DEPTH_STENCILOP_DESC(rdr);
            return outp;
        }
        public static void EncodeD3D10_DEPTH_STENCIL_DESC(BinaryWriter wrw, D3D10_DEPTH_STENCIL_DESC in_pObject)
        {
            UInt32 local_temp55 = 0;
            if(in_pObject.DepthEnable == false)
            {
                local_temp55 = 0;
            }
            else
            {
            	local_temp55 = 1;
            }
        	// DepthEnable is stored as a 4-byte 0 or 1, matching the flag width the loader reads.
        	wrw.Write(local_temp55);
            wrw.Write((UInt32)in_pObject.DepthWriteMask);
            wrw.Write((UInt32)in_pObject.DepthFunc);
            UInt32 local_temp56 = 0;
            if(in_pObject.StencilEnable == false)
            {
                local_temp56 = 0;
            }
            else
            {
            	local_temp56 = 1;
            }
        	wrw.Write(local_temp56);
            wrw.Write(in_pObject.StencilReadMask);
            wrw.Write(in_pObject.StencilWriteMask);
            // Two zero bytes written after the stencil masks. They match the two ReadByte calls in
            // the loader and keep both sides at the same offset.
            byte Entry = 0;
            wrw.Write(Entry);
            wrw.Write(Entry);
            EncodeD3D10_DEPTH_STENCILOP_DESC(wrw,in_pObject.FrontFace);
            EncodeD3D10_DEPTH_STENCILOP_DESC(wrw,in_pObject.BackFace);
        }
        /// <summary>
        /// The dim argument, not the ViewDimension value read from the stream, decides which
        /// texture sub-record follows. The caller must pass the same dim that was used when
        /// encoding.
        /// </summary>
        public static D3D10_DEPTH_STENCIL_VIEW_DESC LoadD3D10_DEPTH_STENCIL_VIEW_DESC(BinaryReader rdr, UInt32 dim)
        {
            D3D10_DEPTH_STENCIL_VIEW_DESC outp = new D3D10_DEPTH_STENCIL_VIEW_DESC();
            outp.Format = (DXGI_FORMAT)rdr.ReadUInt32();
            outp.ViewDimension = (D3D10_DSV_DIMENSION)rdr.ReadUInt32();
            // Values 1 through 6 pick Texture1D, Texture1DArray, Texture2D, Texture2DArray,
            // Texture2DMS and Texture2DMSArray. For example, dim 3 reads a Texture2D record. Any
            // other value reads only Format and ViewDimension, and the sub-record keeps its
            // default value.
            switch(dim)
            {
                case 1:
                    outp.Texture1D = LoadD3D10_TEX1D_DSV(rdr);
                    break;
                case 2:
                    outp.Texture1DArray = LoadD3D10_TEX1D_ARRAY_DSV(rdr);
                    break;
                case 3:
                    outp.Texture2D = LoadD3D10_TEX2D_DSV(rdr);
                    break;
                case 4:
                    outp.Texture2DArray = LoadD3D10_TEX2D_ARRAY_DSV(rdr);
                    break;
                case 5:
                    outp.Texture2DMS = LoadD3D10_TEX2DMS_DSV(rdr);
                    break;
                case 6:
                    outp.Texture2DMSArray = LoadD3D10_TEX2DMS_ARRAY_DSV(rdr);
                    break;
            }
            return outp;
        }
        /// <summary>
        /// Mirrors the loader. If dim is outside 1–6, only the 8 bytes of format and view dimension
        /// are written.
        /// </summary>
        public static void EncodeD3D10_DEPTH_STENCIL_VIEW_DESC(BinaryWriter wrw, D3D10_DEPTH_STENCIL_VIEW_DESC in_pObject, UInt32 dim)
        {
            wrw.Write((UInt32)in_pObject.Format);
            wrw.Write((UInt32)in_pObject.ViewDimension);
            switch(dim)
            {
                case 1:
                    EncodeD3D10_TEX1D_DSV(wrw,in_pObject.Texture1D);
                    break;
                case 2:
                    EncodeD3D10_TEX1D_ARRAY_DSV(wrw,in_pObject.Texture1DArray);
                    break;
                case 3:
                    EncodeD3D10_TEX2D_DSV(wrw,in_pObject.Texture2D);
                    break;
                case 4:
                    EncodeD3D10_TEX2D_ARRAY_DSV(wrw,in_pObject.Texture2DArray);
                    break;
                case 5:
                    EncodeD3D10_TEX2DMS_DSV(wrw,in_pObject.Texture2DMS);
                    break;
                case 6:
                    EncodeD3D10_TEX2DMS_ARRAY_DSV(wrw,in_pObject.Texture2DMSArray);
                    break;
            }
        }
        /// <summary>
        /// Reads the child-effect flag and five counts, for constant buffers, shared constant
        /// buffers, globals, shared globals and techniques, in a fixed order.
        /// </summary>
        public static D3D10_EFFECT_DESC LoadD3D10_EFFECT_DESC(BinaryReader rdr)
        {
            D3D10_EFFECT_DESC outp = new D3D10_EFFECT_DESC();
            Load(ref outp.IsChildEffect,rdr);
            Load(ref outp.ConstantBuffers,rdr);
            Load(ref outp.SharedConstantBuffers,rdr);
            Load(ref outp.GlobalVariables,rdr);
            Load(ref outp.SharedGlobalVariables,rdr);
            Load(ref outp.Techniques,rdr);
            return outp;
        }
        public static void EncodeD3D10_EFFECT_DESC(BinaryWriter wrw, D3D10_EFFECT_DESC in_pObject)
        {
            wrw.Write(in_pObject.IsChildEffect);
            wrw.Write(in_pObject.ConstantBuffers);
            wrw.Write(in_pObject.SharedConstantBuffers);
            wrw.Write(in_pObject.GlobalVariables);
            wrw.Write(in_pObject.SharedGlobalVariables);
            wrw.Write(in_pObject.Techniques);
        }
        /// <summary>
        /// The Align and Align2 fields are read like data fields, so they take up space in the
        /// stream. Removing either one would shift every field after it.
        /// </summary>
        public static D3D10_EFFECT_SHADER_DESC LoadD3D10_EFFECT_SHADER_DESC(BinaryReader rdr)
        {
            D3D10_EFFECT_SHADER_DESC outp = new D3D10_EFFECT_SHADER_DESC();
            Load(ref outp.pInputSignature,rdr);
            Load(ref outp.IsInline,rdr);
            Load(ref outp.Align,rdr);
            Load(ref outp.pBytecode,rdr);
            Load(ref outp.BytecodeLength,rdr);
            Load(ref outp.Align2,rdr);
            Load(ref outp.SODecl,rdr);
            Load(ref outp.NumInputSignatureEntries,rdr);
            Load(ref outp.NumOutputSignatureEntries,rdr);
            return outp;
        }
        public static void EncodeD3D10_EFFECT_SHADER_DESC(BinaryWriter wrw, D3D10_EFFECT_SHADER_DESC in_pObject)
        {
            wrw.Write(in_pObject.pInputSignature);
            wrw.Write(in_pObject.IsInline);
            wrw.Write(in_pObject.Align);
            wrw.Write(in_pObject.pBytecode);
            wrw.Write(in_pObject.BytecodeLength);
            wrw.Write(in_pObject.Align2);
            wrw.Write(in_pObject.SODecl);
            wrw.Write(in_pObject.NumInputSignatureEntries);
            wrw.Write(in_pObject.NumOutputSignatureEntries);
        }
        /// <summary>
        /// Reads the type name, then the class and type enums as UInt32, then the element, member,
        /// row and column counts, and then the size, stride and alignment fields.
        /// </summary>
        public static D3D10_EFFECT_TYPE_DESC LoadD3D10_EFFECT_TYPE_DESC(BinaryReader rdr)
        {
            D3D10_EFFECT_TYPE_DESC outp = new D3D10_EFFECT_TYPE_DESC();
            Load(ref outp.TypeName,rdr);
            outp.Class = (D3D_SHADER_VARIABLE_CLASS)rdr.ReadUInt32();
            outp.Type = (D3D_SHADER_VARIABLE_TYPE)rdr.ReadUInt32();
            Load(ref outp.Elements,rdr);
            Load(ref outp.Members,rdr);
            Load(ref outp.Rows,rdr);
            Load(ref outp.Columns,rdr);
            Load(ref outp.PackedSize,rdr);
            Load(ref outp.UnpackedSize,rdr);
            Load(ref outp.Stride,rdr);
            Load(ref outp.Align,rdr);
            return outp;
        }
        public static void EncodeD3D10_EFFECT_TYPE_DESC(BinaryWriter wrw, D3D10_EFFECT_TYPE_DESC in_pObject)
        {
            wrw.Write(in_pObject.TypeName);
            wrw.Write((UInt32)in_pObject.Class);
            wrw.Write((UInt32)in_pObject.Type);
            wrw.Write(in_pObject.Elements);
            wrw.Write(in_pObject.Members);
            wrw.Write(in_pObject.Rows);
            wrw.Write(in_pObject.Columns);
            wrw.Write(in_pObject.PackedSize);
            wrw.Write(in_pObject.UnpackedSize);
            wrw.Write(in_pObject.Stride);
            wrw.Write(in_pObject.Align);
        }
        /// <summary>
        /// Reads name, semantic, flags, annotation count, buffer offset and explicit bind point,
        /// matching the encoder's order.
        /// </summary>
        public static D3D10_EFFECT_VARIABLE_DESC LoadD3D10_EFFECT_VARIABLE_DESC(BinaryReader rdr)
        {
            D3D10_EFFECT_VARIABLE_DESC outp = new D3D10_EFFECT_VARIABLE_DESC();
            Load(ref outp.Name,rdr);
            Load(ref outp.Semantic,rdr);
            Load(ref outp.Flags,rdr);
            Load(ref outp.Annotations,rdr);
            Load(ref outp.BufferOffset,rdr);
            Load(ref outp.ExplicitBindPoint,rdr);
            return outp;
        }
        public static void EncodeD3D10_EFFECT_VARIABLE_DESC(BinaryWriter wrw, D3D10_EFFECT_VARIABLE_DESC in_pObject)
        {
            wrw.Write(in_pObject.Name);
            wrw.Write(in_pObject.Semantic);
            wrw.Write(in_pObject.Flags);
            wrw.Write(in_pObject.Annotations);
            wrw.Write(in_pObject.BufferOffset);
            wrw.Write(in_pObject.ExplicitBindPoint);
        }
        /// <summary>
        /// For categories, severities and IDs in turn, reads a count, an Align field and a list
        /// field. The Align fields are part of the layout and are kept on both sides.
        /// </summary>
        public static D3D10_INFO_QUEUE_FILTER_DESC LoadD3D10_INFO_QUEUE_FILTER_DESC(BinaryReader rdr)
        {
            D3D10_INFO_QUEUE_FILTER_DESC outp = new D3D10_INFO_QUEUE_FILTER_DESC();
            Load(ref outp.NumCategories,rdr);
            Load(ref outp.Align,rdr);
            Load(ref outp.pCategoryList,rdr);
            Load(ref outp.NumSeverities,rdr);
            Load(ref outp.Align2,rdr);
            Load(ref outp.pSeverityList,rdr);
            Load(ref outp.NumIDs,rdr);
            Load(ref outp.Align3,rdr);
            Load(ref outp.pIDList,rdr);
            return outp;
        }
        public static void EncodeD3D10_INFO_QUEUE_FILTER_DESC(BinaryWriter wrw, D3D10_INFO_QUEUE_FILTER_DESC in_pObject)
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
        /// A filter is an allow-list descriptor followed by a deny-list descriptor. Swapping the
        /// two calls would swap the meaning of the lists.
        /// </summary>
        public static D3D10_INFO_QUEUE_FILTER LoadD3D10_INFO_QUEUE_FILTER(BinaryReader rdr)
        {
            D3D10_INFO_QUEUE_FILTER outp = new D3D10_INFO_QUEUE_FILTER();
            outp.AllowList = LoadD3D10_INFO_QUEUE_FILTER_DESC(rdr);
            outp.DenyList = LoadD3D10_INFO_QUEUE_FILTER_DESC(rdr);
            return outp;
        }
        public static void EncodeD3D10_INFO_QUEUE_FILTER(BinaryWriter wrw, D3D10_INFO_QUEUE_FILTER in_pObject)
        {
            EncodeD3D10_INFO_QUEUE_FILTER_DESC(wrw,in_pObject.AllowList);
            EncodeD3D10_INFO_QUEUE_FILTER_DESC(wrw,in_pObject.DenyList);
        }
        /// <summary>
        /// Reads the semantic name and index, the format as a UInt32, the slot and byte offset, the
        /// slot class as a UInt32, and then the step rate.
        /// </summary>
        public static D3D10_INPUT_ELEMENT_DESC LoadD3D10_INPUT_ELEMENT_DESC(BinaryReader rdr)
        {
            D3D10_INPUT_ELEMENT_DESC outp = new D3D10_INPUT_ELEMENT_DESC();
            Load(ref outp.SemanticName,rdr);
            Load(ref outp.SemanticIndex,rdr);
            outp.Format = (DXGI_FORMAT)rdr.ReadUInt32();
            Load(ref outp.InputSlot,rdr);
            Load(ref outp.AlignedByteOffset,rdr);
            outp.InputSlotClass = (D3D10_INPUT_CLASSIFICATION)rdr.ReadUInt32();
            Load(ref outp.InstanceDataStepRate,rdr);
            return outp;
        }
        public static void EncodeD3D10_INPUT_ELEMENT_DESC(BinaryWriter wrw, D3D10_INPUT_ELEMENT_DESC in_pObject)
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
        /// Reads category, severity and ID as UInt32 enums, then an Align field, the description
        /// field and its byte length. EncodeD3D10_MESSAGE writes them in the same order.
        /// </summary>
        public static D3D10_MESSAGE LoadD3D10_MESSAGE(BinaryReader rdr)
        {
            D3D10_MESSAGE outp = new D3D10_MESSAGE();
            outp.Category = (D3D10_MESSAGE_CATEGORY)rdr.ReadUInt32();
            outp.Severity = (D3D10_MESSAGE_SEVERITY)rdr.ReadUInt32();
            outp.ID = (D3D10_MESSAGE_ID)rdr.ReadUInt32();
            Load(ref outp.Align,rdr);
            Load(ref outp.pDescription,rdr);
            Load(ref outp.DescriptionByteLength,rdr);
            return outp;
        }
        public static void EncodeD3D10_MESSAGE(BinaryWriter wrw, D3D10_MESSAGE in_pObject)
        {
            wrw.Write((UInt32)in_pObject.Category);
            wrw.Write((UInt32)in_pObject.Severity);
            wrw.Write((UInt32)in_pObject.ID);
            wrw.Write(in_pObject.Align);
            wrw.Write(in_pObject.pDescription);
            wrw.Write(in_pObject.DescriptionByteLength);
        }
        /// <summary>
        /// Reads name, annotation count, an Align field, the input-signature field and its size,
        /// the stencil reference and the sample mask, and then a fixed block of blend factor
        /// floats.
        /// </summary>
        public static D3D10_PASS_DESC LoadD3D10_PASS_DESC(BinaryReader rdr)
        {
            UInt32 outsize = 0;
            D3D10_PASS_DESC outp = new D3D10_PASS_DESC();
            Load(ref outp.Name,rdr);
            Load(ref outp.Annotations,rdr);
            Load(ref outp.Align,rdr);
            Load(ref outp.pIAInputSignature,rdr);
            Load(ref outp.IAInputSignatureSize,rdr);
            Load(ref outp.StencilRef,rdr);
            Load(ref outp.SampleMask,rdr);
            // The blend factor always holds 4 floats, so the array is created with 4 slots before
            // LoadArray fills it.
            outsize = 4;
            if(outsize != 0)
            {
            	outp.BlendFactor = new float [(long)outsize];
                LoadArray(ref outp.BlendFactor,outsize,rdr);
            }
            return outp;
        }
    }
}
