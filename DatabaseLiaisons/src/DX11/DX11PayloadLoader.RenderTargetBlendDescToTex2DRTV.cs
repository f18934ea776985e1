/*
 * Converts Direct3D 11 description records to and from a flat binary stream, with one static Load
 * method and one Encode method per record type on the partial DX11PayloadLoader class. Each Load
 * method builds a new record and fills its fields in a fixed order from a BinaryReader, using the
 * shared Load overloads for plain fields and ReadUInt32 with a cast for enum fields. The matching
 * Encode method writes the same fields in the same order with a BinaryWriter. No tags, field names
 * or lengths are stored, so the stream can be read back only if each Load consumes exactly what
 * its Encode produced, field for field. The view descriptions (render target and shader resource)
 * hold several alternative sub-records, and the caller's dim argument chooses which single
 * sub-loader or sub-encoder runs after the two header fields.
 */
namespace Database.Liaisons.DX11 {

public partial class DX11PayloadLoader {
    /// <summary>
    /// Reads a blend description in the order BlendEnable, SrcBlend, DestBlend, BlendOp,
    /// SrcBlendAlpha, DestBlendAlpha, BlendOpAlpha, RenderTargetWriteMask, which must match
    /// EncodeD3D11_RENDER_TARGET_BLEND_DESC exactly.
    /// </summary>
    public static Database.Liaisons.DX11.DX11PayloadLoader.D3D11_RENDER_TARGET_BLEND_DESC LoadD3D11_RENDER_TARGET_BLEND_DESC(System.IO.BinaryReader rdr) {
        Database.Liaisons.DX11.DX11PayloadLoader.D3D11_RENDER_TARGET_BLEND_DESC retVal = new Database.Liaisons.DX11.DX11PayloadLoader.D3D11_RENDER_TARGET_BLEND_DESC();
        uint blendEnableValue = 0;
        // The boolean is carried as an unsigned integer, the form the encoder writes (0 or 1), and
        // not as a bool.
        Load( ref blendEnableValue, rdr );
        // Any nonzero value counts as enabled, so a stored 1 and a stored 7 both load as true;
        // only 0 gives false.
        if (blendEnableValue == 0) {retVal.BlendEnable = false;} else {retVal.BlendEnable = true;}
        // The cast to the enum does not check the value, so a number that matches no named member
        // is still accepted and stored.
        retVal.SrcBlend = (Database.Liaisons.DX11.DX11PayloadLoader.D3D11_BLEND)rdr.ReadUInt32();
        retVal.DestBlend = (Database.Liaisons.DX11.DX11PayloadLoader.D3D11_BLEND)rdr.ReadUInt32();
        retVal.BlendOp = (Database.Liaisons.DX11.DX11PayloadLoader.D3D11_BLEND_OP)rdr.ReadUInt32();
        retVal.SrcBlendAlpha = (Database.Liaisons.DX11.DX11PayloadLoader.D3D11_BLEND)rdr.ReadUInt32();
        retVal.DestBlendAlpha = (Database.Liaisons.DX11.DX11PayloadLoader.D3D11_BLEND)rdr.ReadUInt32();
        retVal.BlendOpAlpha = (Database.Liaisons.DX11.DX11PayloadLoader.D3D11_BLEND_OP)rdr.ReadUInt32();
        // The write mask is read last through the Load overload for its field type, so its width
        // in the stream follows that type.
        Load( ref retVal.RenderTargetWriteMask, rdr );
        return( retVal );
    }

    /// <summary>
    /// With BlendEnable true this writes 1, then the six enum fields as 4-byte unsigned values,
    /// which is 28 bytes in all before RenderTargetWriteMask.
    /// </summary>
    public static void EncodeD3D11_RENDER_TARGET_BLEND_DESC( System.IO.BinaryWriter wrw, Database.Liaisons.DX11.DX11PayloadLoader.D3D11_RENDER_TARGET_BLEND_DESC in_pObject) {
        uint blendEnableValue = 0;
        // False becomes 0 and true becomes 1, so after a round trip through the loader a record
        // keeps its original flag.
        if (in_pObject.BlendEnable == false) {blendEnableValue = 0;} else {blendEnableValue = 1;}
        wrw.Write(blendEnableValue);
        wrw.Write((System.UInt32)in_pObject.SrcBlend);
        wrw.Write((System.UInt32)in_pObject.DestBlend);
        wrw.Write((System.UInt32)in_pObject.BlendOp);
        wrw.Write((System.UInt32)in_pObject.SrcBlendAlpha);
        wrw.Write((System.UInt32)in_pObject.DestBlendAlpha);
        wrw.Write((System.UInt32)in_pObject.BlendOpAlpha);
        // Written through the Write overload for the field's own type, which must be the same type
        // the loader's Load call reads.
        wrw.Write(in_pObject.RenderTargetWriteMask);
    }

    /// <summary>
    /// Same scheme as the plain blend description, with two flags at the start and LogicOp added
    /// after BlendOpAlpha, so this record layout does not share a prefix with
    /// D3D11_RENDER_TARGET_BLEND_DESC past the first flag.
    /// </summary>
    public static Database.Liaisons.DX11.DX11PayloadLoader.D3D11_RENDER_TARGET_BLEND_DESC1 LoadD3D11_RENDER_TARGET_BLEND_DESC1(System.IO.BinaryReader rdr) {
        Database.Liaisons.DX11.DX11PayloadLoader.D3D11_RENDER_TARGET_BLEND_DESC1 retVal = new Database.Liaisons.DX11.DX11PayloadLoader.D3D11_RENDER_TARGET_BLEND_DESC1();
        uint blendEnableValue = 0;
        Load( ref blendEnableValue, rdr );
        if (blendEnableValue == 0) {retVal.BlendEnable = false;} else {retVal.BlendEnable = true;}
        // LogicOpEnable comes straight after BlendEnable in the stream, before any of the blend
        // enums; reading it later would shift every following field by 4 bytes.
        uint logicOpEnableValue = 0;
        Load( ref logicOpEnableValue, rdr );
        if (logicOpEnableValue == 0) {retVal.LogicOpEnable = false;} else {retVal.LogicOpEnable = true;}
        retVal.SrcBlend = (Database.Liaisons.DX11.DX11PayloadLoader.D3D11_BLEND)rdr.ReadUInt32();
        retVal.DestBlend = (Database.Liaisons.DX11.DX11PayloadLoader.D3D11_BLEND)rdr.ReadUInt32();
        retVal.BlendOp = (Database.Liaisons.DX11.DX11PayloadLoader.D3D11_BLEND_OP)rdr.ReadUInt32();
        retVal.SrcBlendAlpha = (Database.Liaisons.DX11.DX11PayloadLoader.D3D11_BLEND)rdr.ReadUInt32();
        retVal.DestBlendAlpha = (Database.Liaisons.DX11.DX11PayloadLoader.D3D11_BLEND)rdr.ReadUInt32();
        retVal.BlendOpAlpha = (Database.Liaisons.DX11.DX11PayloadLoader.D3D11_BLEND_OP)rdr.ReadUInt32();
        // LogicOp sits after all six blend enums and before the write mask, which matches the
        // encoder's order.
        retVal.LogicOp = (Database.Liaisons.DX11.DX11PayloadLoader.D3D11_LOGIC_OP)rdr.ReadUInt32();
        Load( ref retVal.RenderTargetWriteMask, rdr );
        return( retVal );
    }

    /// <summary>
    /// Layout: two 0/1 flags, six blend enums and LogicOp, each 4 bytes, so 36 bytes precede
    /// RenderTargetWriteMask.
    /// </summary>
    public static void EncodeD3D11_RENDER_TARGET_BLEND_DESC1( System.IO.BinaryWriter wrw, Database.Liaisons.DX11.DX11PayloadLoader.D3D11_RENDER_TARGET_BLEND_DESC1 in_pObject) {
        uint blendEnableValue = 0;
        if (in_pObject.BlendEnable == false) {blendEnableValue = 0;} else {blendEnableValue = 1;}
        wrw.Write(blendEnableValue);
        uint logicOpEnableValue = 0;
        if (in_pObject.LogicOpEnable == false) {logicOpEnableValue = 0;} else {logicOpEnableValue = 1;}
        wrw.Write(logicOpEnableValue);
        wrw.Write((System.UInt32)in_pObject.SrcBlend);
        wrw.Write((System.UInt32)in_pObject.DestBlend);
        wrw.Write((System.UInt32)in_pObject.BlendOp);
        wrw.Write((System.UInt32)in_pObject.SrcBlendAlpha);
        wrw.Write((System.UInt32)in_pObject.DestBlendAlpha);
        wrw.Write((System.UInt32)in_pObject.BlendOpAlpha);
        // LogicOp goes after BlendOpAlpha, not beside LogicOpEnable; moving it would break reading
        // by LoadD3D11_RENDER_TARGET_BLEND_DESC1.
        wrw.Write((System.UInt32)in_pObject.LogicOp);
        wrw.Write(in_pObject.RenderTargetWriteMask);
    }

    /// <summary>
    /// The dim parameter, not the ViewDimension value read from the stream, decides which
    /// sub-record follows, so the caller must pass the same dim that was given to
    /// EncodeD3D11_RENDER_TARGET_VIEW_DESC for this record.
    /// </summary>
    public static Database.Liaisons.DX11.DX11PayloadLoader.D3D11_RENDER_TARGET_VIEW_DESC LoadD3D11_RENDER_TARGET_VIEW_DESC(System.IO.BinaryReader rdr,  uint dim) {
        Database.Liaisons.DX11.DX11PayloadLoader.D3D11_RENDER_TARGET_VIEW_DESC retVal = new Database.Liaisons.DX11.DX11PayloadLoader.D3D11_RENDER_TARGET_VIEW_DESC();
        retVal.Format = (Database.Liaisons.DX11.DX11PayloadLoader.DXGI_FORMAT)(uint)rdr.ReadUInt32();
        // ViewDimension is read and stored but has no part in choosing the branch below.
        retVal.ViewDimension = (Database.Liaisons.DX11.DX11PayloadLoader.D3D11_RTV_DIMENSION)rdr.ReadUInt32();
        // Values 1 to 8 each read one sub-record into the matching member; for example dim 4 calls
        // LoadD3D11_TEX2D_RTV, which reads a single MipSlice after the 8 bytes of Format and
        // ViewDimension. For any other dim nothing more is read, and the members keep the values
        // the newly built record has.
        switch ( dim ) {
        case (uint)(1): {
            retVal.Buffer = LoadD3D11_BUFFER_RTV( rdr );
            }
            break;
        case (uint)(2): {
            retVal.Texture1D = LoadD3D11_TEX1D_RTV( rdr );
            }
            break;
        case (uint)(3): {
            retVal.Texture1DArray = LoadD3D11_TEX1D_ARRAY_RTV( rdr );
            }
            break;
        case (uint)(4): {
            retVal.Texture2D = LoadD3D11_TEX2D_RTV( rdr );
            }
            break;
        case (uint)(5): {
            retVal.Texture2DArray = LoadD3D11_TEX2D_ARRAY_RTV( rdr );
            }
            break;
        case (uint)(6): {
            retVal.Texture2DMS = LoadD3D11_TEX2DMS_RTV( rdr );
            }
            break;
        case (uint)(7): {
            retVal.Texture2DMSArray = LoadD3D11_TEX2DMS_ARRAY_RTV( rdr );
            }
            break;
        case (uint)(8): {
            retVal.Texture3D = LoadD3D11_TEX3D_RTV( rdr );
            }
            break;
        }
        // Only the member picked by dim has been filled from the stream; the other view members
        // are still as constructed.
        return( retVal );
    }

    /// <summary>
    /// Writes Format and ViewDimension as 4-byte values, then only the sub-record picked by dim;
    /// the other members of in_pObject are not written.
    /// </summary>
    public static void EncodeD3D11_RENDER_TARGET_VIEW_DESC( System.IO.BinaryWriter wrw, Database.Liaisons.DX11.DX11PayloadLoader.D3D11_RENDER_TARGET_VIEW_DESC in_pObject, uint dim) {
        wrw.Write((System.UInt32)in_pObject.Format);
        wrw.Write((System.UInt32)in_pObject.ViewDimension);
        // The case numbers must map to the same members as in LoadD3D11_RENDER_TARGET_VIEW_DESC;
        // for a dim outside 1 to 8 only the 8-byte header is written.
        switch (dim) {
            case (uint)(1):{
                EncodeD3D11_BUFFER_RTV( wrw, in_pObject.Buffer );
                } break;
            case (uint)(2):{
                EncodeD3D11_TEX1D_RTV( wrw, in_pObject.Texture1D );
                } break;
            case (uint)(3):{
                EncodeD3D11_TEX1D_ARRAY_RTV( wrw, in_pObject.Texture1DArray );
                } break;
            case (uint)(4):{
                EncodeD3D11_TEX2D_RTV( wrw, in_pObject.Texture2D );
                } break;
            case (uint)(5):{
                EncodeD3D11_TEX2D_ARRAY_RTV( wrw, in_pObject.Texture2DArray );
                } break;
            case (uint)(6):{
                EncodeD3D11_TEX2DMS_RTV( wrw, in_pObject.Texture2DMS );
                } break;
            case (uint)(7):{
                EncodeD3D11_TEX2DMS_ARRAY_RTV( wrw, in_pObject.Texture2DMSArray );
                } break;
            case (uint)(8):{
                EncodeD3D11_TEX3D_RTV( wrw, in_pObject.Texture3D );
                } break;
        }
    }

    /// <summary>
    /// Reads the sampler fields in the order Filter, three address modes, MipLODBias,
    /// MaxAnisotropy, ComparisonFunc, BorderColor, MinLOD, MaxLOD.
    /// </summary>
    public static Database.Liaisons.DX11.DX11PayloadLoader.D3D11_SAMPLER_DESC LoadD3D11_SAMPLER_DESC(System.IO.BinaryReader rdr) {
        uint borderColorCount = 0;
        Database.Liaisons.DX11.DX11PayloadLoader.D3D11_SAMPLER_DESC retVal = new Database.Liaisons.DX11.DX11PayloadLoader.D3D11_SAMPLER_DESC();
        retVal.Filter = (Database.Liaisons.DX11.DX11PayloadLoader.D3D11_FILTER)rdr.ReadUInt32();
        retVal.AddressU = (Database.Liaisons.DX11.DX11PayloadLoader.D3D11_TEXTURE_ADDRESS_MODE)rdr.ReadUInt32();
        retVal.AddressV = (Database.Liaisons.DX11.DX11PayloadLoader.D3D11_TEXTURE_ADDRESS_MODE)rdr.ReadUInt32();
        retVal.AddressW = (Database.Liaisons.DX11.DX11PayloadLoader.D3D11_TEXTURE_ADDRESS_MODE)rdr.ReadUInt32();
        // MipLODBias and MaxAnisotropy go through the typed Load overloads, so their widths follow
        // the field types and not the 4-byte enum reads around them.
        Load( ref retVal.MipLODBias, rdr );
        Load( ref retVal.MaxAnisotropy, rdr );
        retVal.ComparisonFunc = (Database.Liaisons.DX11.DX11PayloadLoader.D3D11_COMPARISON_FUNC)rdr.ReadUInt32();
        // The border color length is fixed at 4 and is not read from the stream, so the check
        // below always passes and four elements are always expected.
        borderColorCount = 4;
        if (borderColorCount != 0 ) 
        {
            // A new array replaces any earlier BorderColor, and LoadArray then fills its four
            // slots from the stream.
            retVal.BorderColor = new float[borderColorCount];
            LoadArray( ref retVal.BorderColor, borderColorCount, rdr );
        }
        // MinLOD and MaxLOD come after the border colors, so a change in the border color count
        // would misplace both.
        Load( ref retVal.MinLOD, rdr );
        Load( ref retVal.MaxLOD, rdr );
        return( retVal );
    }

    /// <summary>
    /// Mirrors LoadD3D11_SAMPLER_DESC field for field, with the enums written as 4-byte unsigned
    /// values.
    /// </summary>
    public static void EncodeD3D11_SAMPLER_DESC( System.IO.BinaryWriter wrw, Database.Liaisons.DX11.DX11PayloadLoader.D3D11_SAMPLER_DESC in_pObject) {
        uint borderColorCount = 0;
        wrw.Write((System.UInt32)in_pObject.Filter);
        wrw.Write((System.UInt32)in_pObject.AddressU);
        wrw.Write((System.UInt32)in_pObject.AddressV);
        wrw.Write((System.UInt32)in_pObject.AddressW);
        wrw.Write(in_pObject.MipLODBias);
        wrw.Write(in_pObject.MaxAnisotropy);
        wrw.Write((System.UInt32)in_pObject.ComparisonFunc);
        // The count is the same constant 4 the loader uses; this method writes no count of its
        // own, so both sides rely on that fixed value.
        borderColorCount = 4;
        if (borderColorCount != 0 ) 
        {
            // EncodeArray is told to write four elements of BorderColor, the number LoadArray
            // reads back.
            EncodeArray( wrw, in_pObject.BorderColor, borderColorCount );
        }
        wrw.Write(in_pObject.MinLOD);
        wrw.Write(in_pObject.MaxLOD);
    }

    /// <summary>
    /// Works the same way as LoadD3D11_RENDER_TARGET_VIEW_DESC but covers eleven alternatives; dim
    /// chooses the sub-record, and the ViewDimension read from the stream does not.
    /// </summary>
    public static Database.Liaisons.DX11.DX11PayloadLoader.D3D11_SHADER_RESOURCE_VIEW_DESC LoadD3D11_SHADER_RESOURCE_VIEW_DESC(System.IO.BinaryReader rdr,  uint dim) {
        Database.Liaisons.DX11.DX11PayloadLoader.D3D11_SHADER_RESOURCE_VIEW_DESC retVal = new Database.Liaisons.DX11.DX11PayloadLoader.D3D11_SHADER_RESOURCE_VIEW_DESC();
        retVal.Format = (Database.Liaisons.DX11.DX11PayloadLoader.DXGI_FORMAT)(uint)rdr.ReadUInt32();
        retVal.ViewDimension = (Database.Liaisons.DX11.DX11PayloadLoader.D3D_SRV_DIMENSION)rdr.ReadUInt32();
        // For example dim 5 calls LoadD3D11_TEX2D_ARRAY_SRV, which reads MostDetailedMip,
        // MipLevels, FirstArraySlice and ArraySize after Format and ViewDimension; a dim of 0 or
        // above 11 reads no sub-record.
        switch ( dim ) {
        case (uint)(1): {
            retVal.Buffer = LoadD3D11_BUFFER_SRV( rdr );
            }
            break;
        case (uint)(2): {
            retVal.Texture1D = LoadD3D11_TEX1D_SRV( rdr );
            }
            break;
        case (uint)(3): {
            retVal.Texture1DArray = LoadD3D11_TEX1D_ARRAY_SRV( rdr );
            }
            break;
        case (uint)(4): {
            retVal.Texture2D = LoadD3D11_TEX2D_SRV( rdr );
            }
            break;
        case (uint)(5): {
            retVal.Texture2DArray = LoadD3D11_TEX2D_ARRAY_SRV( rdr );
            }
            break;
        case (uint)(6): {
            retVal.Texture2DMS = LoadD3D11_TEX2DMS_SRV( rdr );
            }
            break;
        case (uint)(7): {
            retVal.Texture2DMSArray = LoadD3D11_TEX2DMS_ARRAY_SRV( rdr );
            }
            break;
        case (uint)(8): {
            retVal.Texture3D = LoadD3D11_TEX3D_SRV( rdr );
            }
            break;
        // Cases 9 and 10 (cube and cube array) exist only for shader resource views; the render
        // target loader stops at 8.
        case (uint)(9): {
            retVal.TextureCube = LoadD3D11_TEXCUBE_SRV( rdr );
            }
            break;
        case (uint)(10): {
            retVal.TextureCubeArray = LoadD3D11_TEXCUBE_ARRAY_SRV( rdr );
            }
            break;
        // Case 11 fills BufferEx, which is separate from the Buffer member filled by case 1.
        case (uint)(11): {
            retVal.BufferEx = LoadD3D11_BUFFEREX_SRV( rdr );
            }
            break;
        }
        return( retVal );
    }

    /// <summary>
    /// Writes the 8-byte header and then one sub-record chosen by dim, and the same dim must later
    /// be passed to LoadD3D11_SHADER_RESOURCE_VIEW_DESC.
    /// </summary>
    public static void EncodeD3D11_SHADER_RESOURCE_VIEW_DESC( System.IO.BinaryWriter wrw, Database.Liaisons.DX11.DX11PayloadLoader.D3D11_SHADER_RESOURCE_VIEW_DESC in_pObject, uint dim) {
        wrw.Write((System.UInt32)in_pObject.Format);
        wrw.Write((System.UInt32)in_pObject.ViewDimension);
        // The case numbers and their target members match the loader's switch one for one; if they
        // differ, a sub-record is read with the wrong layout.
        switch (dim) {
            case (uint)(1):{
                EncodeD3D11_BUFFER_SRV( wrw, in_pObject.Buffer );
                } break;
            case (uint)(2):{
                EncodeD3D11_TEX1D_SRV( wrw, in_pObject.Texture1D );
                } break;
            case (uint)(3):{
                EncodeD3D11_TEX1D_ARRAY_SRV( wrw, in_pObject.Texture1DArray );
                } break;
            case (uint)(4):{
                EncodeD3D11_TEX2D_SRV( wrw, in_pObject.Texture2D );
                } break;
            case (uint)(5):{
                EncodeD3D11_TEX2D_ARRAY_SRV( wrw, in_pObject.Texture2DArray );
                } break;
            case (uint)(6):{
                EncodeD3D11_TEX2DMS_SRV( wrw, in_pObject.Texture2DMS );
                } break;
            case (uint)(7):{
                EncodeD3D11_TEX2DMS_ARRAY_SRV( wrw, in_pObject.Texture2DMSArray );
                } break;
            case (uint)(8):{
                EncodeD3D11_TEX3D_SRV( wrw, in_pObject.Texture3D );
                } break;
            case (uint)(9):{
                EncodeD3D11_TEXCUBE_SRV( wrw, in_pObject.TextureCube );
                } break;
            case (uint)(10):{
                EncodeD3D11_TEXCUBE_ARRAY_SRV( wrw, in_pObject.TextureCubeArray );
                } break;
            // With a dim outside 1 to 11 no case runs and the record ends after ViewDimension.
            case (uint)(11):{
                EncodeD3D11_BUFFEREX_SRV( wrw, in_pObject.BufferEx );
                } break;
        }
    }

    /// <summary>
    /// Reads the seven entry fields in declaration order, each through the Load overload for its
    /// type.
    /// </summary>
    public static Database.Liaisons.DX11.DX11PayloadLoader.D3D11_SO_DECLARATION_ENTRY LoadD3D11_SO_DECLARATION_ENTRY(System.IO.BinaryReader rdr) {
        Database.Liaisons.DX11.DX11PayloadLoader.D3D11_SO_DECLARATION_ENTRY retVal = new Database.Liaisons.DX11.DX11PayloadLoader.D3D11_SO_DECLARATION_ENTRY();
        Load( ref retVal.Stream, rdr );
        Load( ref retVal.Align, rdr );
        // SemanticName goes through the same Load mechanism as the numbers, so its stream form is
        // set by that overload and must match what BinaryWriter.Write emits for the field's type
        // in the encoder.
        Load( ref retVal.SemanticName, rdr );
        Load( ref retVal.SemanticIndex, rdr );
        Load( ref retVal.StartComponent, rdr );
        Load( ref retVal.ComponentCount, rdr );
        Load( ref retVal.OutputSlot, rdr );
        return( retVal );
    }

    /// <summary>
    /// Writes the fields in the same order the loader reads them: Stream, Align, SemanticName,
    /// SemanticIndex, StartComponent, ComponentCount, OutputSlot.
    /// </summary>
    public static void EncodeD3D11_SO_DECLARATION_ENTRY( System.IO.BinaryWriter wrw, Database.Liaisons.DX11.DX11PayloadLoader.D3D11_SO_DECLARATION_ENTRY in_pObject) {
        wrw.Write(in_pObject.Stream);
        wrw.Write(in_pObject.Align);
        wrw.Write(in_pObject.SemanticName);
        wrw.Write(in_pObject.SemanticIndex);
        wrw.Write(in_pObject.StartComponent);
        wrw.Write(in_pObject.ComponentCount);
        wrw.Write(in_pObject.OutputSlot);
    }

    /// <summary>
    /// Reads pSysMem, SysMemPitch and SysMemSlicePitch in that order.
    /// </summary>
    public static Database.Liaisons.DX11.DX11PayloadLoader.D3D11_SUBRESOURCE_DATA LoadD3D11_SUBRESOURCE_DATA(System.IO.BinaryReader rdr) {
        Database.Liaisons.DX11.DX11PayloadLoader.D3D11_SUBRESOURCE_DATA retVal = new Database.Liaisons.DX11.DX11PayloadLoader.D3D11_SUBRESOURCE_DATA();
        // pSysMem is handled like any other field, through the Load overload for its declared
        // type.
        Load( ref retVal.pSysMem, rdr );
        Load( ref retVal.SysMemPitch, rdr );
        Load( ref retVal.SysMemSlicePitch, rdr );
        return( retVal );
    }

    /// <summary>
    /// Writes the three fields in the loader's order; the data that pSysMem refers to is not walked
    /// here, and only the field value itself is written.
    /// </summary>
    public static void EncodeD3D11_SUBRESOURCE_DATA( System.IO.BinaryWriter wrw, Database.Liaisons.DX11.DX11PayloadLoader.D3D11_SUBRESOURCE_DATA in_pObject) {
        wrw.Write(in_pObject.pSysMem);
        wrw.Write(in_pObject.SysMemPitch);
        wrw.Write(in_pObject.SysMemSlicePitch);
    }

    /// <summary>
    /// The depth-stencil, render-target, UAV and the later VPOV array sub-records share the layout
    /// MipSlice, FirstArraySlice, ArraySize, and each has its own Load and Encode pair.
    /// </summary>
    public static Database.Liaisons.DX11.DX11PayloadLoader.D3D11_TEX1D_ARRAY_DSV LoadD3D11_TEX1D_ARRAY_DSV(System.IO.BinaryReader rdr) {
        Database.Liaisons.DX11.DX11PayloadLoader.D3D11_TEX1D_ARRAY_DSV retVal = new Database.Liaisons.DX11.DX11PayloadLoader.D3D11_TEX1D_ARRAY_DSV();
        Load( ref retVal.MipSlice, rdr );
        Load( ref retVal.FirstArraySlice, rdr );
        Load( ref retVal.ArraySize, rdr );
        return( retVal );
    }

    public static void EncodeD3D11_TEX1D_ARRAY_DSV( System.IO.BinaryWriter wrw, Database.Liaisons.DX11.DX11PayloadLoader.D3D11_TEX1D_ARRAY_DSV in_pObject) {
        wrw.Write(in_pObject.MipSlice);
        wrw.Write(in_pObject.FirstArraySlice);
        wrw.Write(in_pObject.ArraySize);
    }

    /// <summary>
    /// Used by LoadD3D11_RENDER_TARGET_VIEW_DESC when dim is 3.
    /// </summary>
    public static Database.Liaisons.DX11.DX11PayloadLoader.D3D11_TEX1D_ARRAY_RTV LoadD3D11_TEX1D_ARRAY_RTV(System.IO.BinaryReader rdr) {
        Database.Liaisons.DX11.DX11PayloadLoader.D3D11_TEX1D_ARRAY_RTV retVal = new Database.Liaisons.DX11.DX11PayloadLoader.D3D11_TEX1D_ARRAY_RTV();
        Load( ref retVal.MipSlice, rdr );
        Load( ref retVal.FirstArraySlice, rdr );
        Load( ref retVal.ArraySize, rdr );
        return( retVal );
    }

    public static void EncodeD3D11_TEX1D_ARRAY_RTV( System.IO.BinaryWriter wrw, Database.Liaisons.DX11.DX11PayloadLoader.D3D11_TEX1D_ARRAY_RTV in_pObject) {
        wrw.Write(in_pObject.MipSlice);
        wrw.Write(in_pObject.FirstArraySlice);
        wrw.Write(in_pObject.ArraySize);
    }

    /// <summary>
    /// Shader resource array records begin with MostDetailedMip and MipLevels before the two array
    /// fields, so they take four fields, where the render target form takes three.
    /// </summary>
    public static Database.Liaisons.DX11.DX11PayloadLoader.D3D11_TEX1D_ARRAY_SRV LoadD3D11_TEX1D_ARRAY_SRV(System.IO.BinaryReader rdr) {
        Database.Liaisons.DX11.DX11PayloadLoader.D3D11_TEX1D_ARRAY_SRV retVal = new Database.Liaisons.DX11.DX11PayloadLoader.D3D11_TEX1D_ARRAY_SRV();
        Load( ref retVal.MostDetailedMip, rdr );
        Load( ref retVal.MipLevels, rdr );
        Load( ref retVal.FirstArraySlice, rdr );
        Load( ref retVal.ArraySize, rdr );
        return( retVal );
    }

    public static void EncodeD3D11_TEX1D_ARRAY_SRV( System.IO.BinaryWriter wrw, Database.Liaisons.DX11.DX11PayloadLoader.D3D11_TEX1D_ARRAY_SRV in_pObject) {
        wrw.Write(in_pObject.MostDetailedMip);
        wrw.Write(in_pObject.MipLevels);
        wrw.Write(in_pObject.FirstArraySlice);
        wrw.Write(in_pObject.ArraySize);
    }

    /// <summary>
    /// Same three-field layout as the other 1D array sub-records.
    /// </summary>
    public static Database.Liaisons.DX11.DX11PayloadLoader.D3D11_TEX1D_ARRAY_UAV LoadD3D11_TEX1D_ARRAY_UAV(System.IO.BinaryReader rdr) {
        Database.Liaisons.DX11.DX11PayloadLoader.D3D11_TEX1D_ARRAY_UAV retVal = new Database.Liaisons.DX11.DX11PayloadLoader.D3D11_TEX1D_ARRAY_UAV();
        Load( ref retVal.MipSlice, rdr );
        Load( ref retVal.FirstArraySlice, rdr );
        Load( ref retVal.ArraySize, rdr );
        return( retVal );
    }

    public static void EncodeD3D11_TEX1D_ARRAY_UAV( System.IO.BinaryWriter wrw, Database.Liaisons.DX11.DX11PayloadLoader.D3D11_TEX1D_ARRAY_UAV in_pObject) {
        wrw.Write(in_pObject.MipSlice);
        wrw.Write(in_pObject.FirstArraySlice);
        wrw.Write(in_pObject.ArraySize);
    }

    /// <summary>
    /// Single-texture sub-records without an array range carry only MipSlice.
    /// </summary>
    public static Database.Liaisons.DX11.DX11PayloadLoader.D3D11_TEX1D_DSV LoadD3D11_TEX1D_DSV(System.IO.BinaryReader rdr) {
        Database.Liaisons.DX11.DX11PayloadLoader.D3D11_TEX1D_DSV retVal = new Database.Liaisons.DX11.DX11PayloadLoader.D3D11_TEX1D_DSV();
        Load( ref retVal.MipSlice, rdr );
        return( retVal );
    }

    public static void EncodeD3D11_TEX1D_DSV( System.IO.BinaryWriter wrw, Database.Liaisons.DX11.DX11PayloadLoader.D3D11_TEX1D_DSV in_pObject) {
        wrw.Write(in_pObject.MipSlice);
    }

    /// <summary>
    /// Used by LoadD3D11_RENDER_TARGET_VIEW_DESC when dim is 2.
    /// </summary>
    public static Database.Liaisons.DX11.DX11PayloadLoader.D3D11_TEX1D_RTV LoadD3D11_TEX1D_RTV(System.IO.BinaryReader rdr) {
        Database.Liaisons.DX11.DX11PayloadLoader.D3D11_TEX1D_RTV retVal = new Database.Liaisons.DX11.DX11PayloadLoader.D3D11_TEX1D_RTV();
        Load( ref retVal.MipSlice, rdr );
        return( retVal );
    }

    public static void EncodeD3D11_TEX1D_RTV( System.IO.BinaryWriter wrw, Database.Liaisons.DX11.DX11PayloadLoader.D3D11_TEX1D_RTV in_pObject) {
        wrw.Write(in_pObject.MipSlice);
    }

    /// <summary>
    /// The shader resource 1D form holds a mip range (MostDetailedMip, MipLevels) and not a single
    /// MipSlice.
    /// </summary>
    public static Database.Liaisons.DX11.DX11PayloadLoader.D3D11_TEX1D_SRV LoadD3D11_TEX1D_SRV(System.IO.BinaryReader rdr) {
        Database.Liaisons.DX11.DX11PayloadLoader.D3D11_TEX1D_SRV retVal = new Database.Liaisons.DX11.DX11PayloadLoader.D3D11_TEX1D_SRV();
        Load( ref retVal.MostDetailedMip, rdr );
        Load( ref retVal.MipLevels, rdr );
        return( retVal );
    }

    public static void EncodeD3D11_TEX1D_SRV( System.IO.BinaryWriter wrw, Database.Liaisons.DX11.DX11PayloadLoader.D3D11_TEX1D_SRV in_pObject) {
        wrw.Write(in_pObject.MostDetailedMip);
        wrw.Write(in_pObject.MipLevels);
    }

    public static Database.Liaisons.DX11.DX11PayloadLoader.D3D11_TEX1D_UAV LoadD3D11_TEX1D_UAV(System.IO.BinaryReader rdr) {
        Database.Liaisons.DX11.DX11PayloadLoader.D3D11_TEX1D_UAV retVal = new Database.Liaisons.DX11.DX11PayloadLoader.D3D11_TEX1D_UAV();
        Load( ref retVal.MipSlice, rdr );
        return( retVal );
    }

    public static void EncodeD3D11_TEX1D_UAV( System.IO.BinaryWriter wrw, Database.Liaisons.DX11.DX11PayloadLoader.D3D11_TEX1D_UAV in_pObject) {
        wrw.Write(in_pObject.MipSlice);
    }

    /// <summary>
    /// Multisampled array sub-records have no mip field and hold only FirstArraySlice and
    /// ArraySize.
    /// </summary>
    public static Database.Liaisons.DX11.DX11PayloadLoader.D3D11_TEX2DMS_ARRAY_DSV LoadD3D11_TEX2DMS_ARRAY_DSV(System.IO.BinaryReader rdr) {
        Database.Liaisons.DX11.DX11PayloadLoader.D3D11_TEX2DMS_ARRAY_DSV retVal = new Database.Liaisons.DX11.DX11PayloadLoader.D3D11_TEX2DMS_ARRAY_DSV();
        Load( ref retVal.FirstArraySlice, rdr );
        Load( ref retVal.ArraySize, rdr );
        return( retVal );
    }

    public static void EncodeD3D11_TEX2DMS_ARRAY_DSV( System.IO.BinaryWriter wrw, Database.Liaisons.DX11.DX11PayloadLoader.D3D11_TEX2DMS_ARRAY_DSV in_pObject) {
        wrw.Write(in_pObject.FirstArraySlice);
        wrw.Write(in_pObject.ArraySize);
    }

    public static Database.Liaisons.DX11.DX11PayloadLoader.D3D11_TEX2DMS_ARRAY_RTV LoadD3D11_TEX2DMS_ARRAY_RTV(System.IO.BinaryReader rdr) {
        Database.Liaisons.DX11.DX11PayloadLoader.D3D11_TEX2DMS_ARRAY_RTV retVal = new Database.Liaisons.DX11.DX11PayloadLoader.D3D11_TEX2DMS_ARRAY_RTV();
        Load( ref retVal.FirstArraySlice, rdr );
        Load( ref retVal.ArraySize, rdr );
        return( retVal );
    }

    public static void EncodeD3D11_TEX2DMS_ARRAY_RTV( System.IO.BinaryWriter wrw, Database.Liaisons.DX11.DX11PayloadLoader.D3D11_TEX2DMS_ARRAY_RTV in_pObject) {
        wrw.Write(in_pObject.FirstArraySlice);
        wrw.Write(in_pObject.ArraySize);
    }

    public static Database.Liaisons.DX11.DX11PayloadLoader.D3D11_TEX2DMS_ARRAY_SRV LoadD3D11_TEX2DMS_ARRAY_SRV(System.IO.BinaryReader rdr) {
        Database.Liaisons.DX11.DX11PayloadLoader.D3D11_TEX2DMS_ARRAY_SRV retVal = new Database.Liaisons.DX11.DX11PayloadLoader.D3D11_TEX2DMS_ARRAY_SRV();
        Load( ref retVal.FirstArraySlice, rdr );
        Load( ref retVal.ArraySize, rdr );
        return( retVal );
    }

    public static void EncodeD3D11_TEX2DMS_ARRAY_SRV( System.IO.BinaryWriter wrw, Database.Liaisons.DX11.DX11PayloadLoader.D3D11_TEX2DMS_ARRAY_SRV in_pObject) {
        wrw.Write(in_pObject.FirstArraySlice);
        wrw.Write(in_pObject.ArraySize);
    }

    /// <summary>
    /// Multisampled non-array sub-records hold one field, which is still read and written, so each
    /// one takes up space in the stream and the loader and encoder stay aligned.
    /// </summary>
    public static Database.Liaisons.DX11.DX11PayloadLoader.D3D11_TEX2DMS_DSV LoadD3D11_TEX2DMS_DSV(System.IO.BinaryReader rdr) {
        Database.Liaisons.DX11.DX11PayloadLoader.D3D11_TEX2DMS_DSV retVal = new Database.Liaisons.DX11.DX11PayloadLoader.D3D11_TEX2DMS_DSV();
        // Whatever value is stored is read back unchanged; nothing else depends on it here.
        Load( ref retVal.UnusedField_NothingToDefine, rdr );
        return( retVal );
    }

    /// <summary>
    /// Writes the single field so the stream matches LoadD3D11_TEX2DMS_DSV.
    /// </summary>
    public static void EncodeD3D11_TEX2DMS_DSV( System.IO.BinaryWriter wrw, Database.Liaisons.DX11.DX11PayloadLoader.D3D11_TEX2DMS_DSV in_pObject) {
        wrw.Write(in_pObject.UnusedField_NothingToDefine);
    }

    public static Database.Liaisons.DX11.DX11PayloadLoader.D3D11_TEX2DMS_RTV LoadD3D11_TEX2DMS_RTV(System.IO.BinaryReader rdr) {
        Database.Liaisons.DX11.DX11PayloadLoader.D3D11_TEX2DMS_RTV retVal = new Database.Liaisons.DX11.DX11PayloadLoader.D3D11_TEX2DMS_RTV();
        Load( ref retVal.UnusedField_NothingToDefine, rdr );
        return( retVal );
    }

    public static void EncodeD3D11_TEX2DMS_RTV( System.IO.BinaryWriter wrw, Database.Liaisons.DX11.DX11PayloadLoader.D3D11_TEX2DMS_RTV in_pObject) {
        wrw.Write(in_pObject.UnusedField_NothingToDefine);
    }

    public static Database.Liaisons.DX11.DX11PayloadLoader.D3D11_TEX2DMS_SRV LoadD3D11_TEX2DMS_SRV(System.IO.BinaryReader rdr) {
        Database.Liaisons.DX11.DX11PayloadLoader.D3D11_TEX2DMS_SRV retVal = new Database.Liaisons.DX11.DX11PayloadLoader.D3D11_TEX2DMS_SRV();
        Load( ref retVal.UnusedField_NothingToDefine, rdr );
        return( retVal );
    }

    public static void EncodeD3D11_TEX2DMS_SRV( System.IO.BinaryWriter wrw, Database.Liaisons.DX11.DX11PayloadLoader.D3D11_TEX2DMS_SRV in_pObject) {
        wrw.Write(in_pObject.UnusedField_NothingToDefine);
    }

    /// <summary>
    /// Follows the shared MipSlice, FirstArraySlice, ArraySize order.
    /// </summary>
    public static Database.Liaisons.DX11.DX11PayloadLoader.D3D11_TEX2D_ARRAY_DSV LoadD3D11_TEX2D_ARRAY_DSV(System.IO.BinaryReader rdr) {
        Database.Liaisons.DX11.DX11PayloadLoader.D3D11_TEX2D_ARRAY_DSV retVal = new Database.Liaisons.DX11.DX11PayloadLoader.D3D11_TEX2D_ARRAY_DSV();
        Load( ref retVal.MipSlice, rdr );
        Load( ref retVal.FirstArraySlice, rdr );
        Load( ref retVal.ArraySize, rdr );
        return( retVal );
    }

    public static void EncodeD3D11_TEX2D_ARRAY_DSV( System.IO.BinaryWriter wrw, Database.Liaisons.DX11.DX11PayloadLoader.D3D11_TEX2D_ARRAY_DSV in_pObject) {
        wrw.Write(in_pObject.MipSlice);
        wrw.Write(in_pObject.FirstArraySlice);
        wrw.Write(in_pObject.ArraySize);
    }

    public static Database.Liaisons.DX11.DX11PayloadLoader.D3D11_TEX2D_ARRAY_RTV LoadD3D11_TEX2D_ARRAY_RTV(System.IO.BinaryReader rdr) {
        Database.Liaisons.DX11.DX11PayloadLoader.D3D11_TEX2D_ARRAY_RTV retVal = new Database.Liaisons.DX11.DX11PayloadLoader.D3D11_TEX2D_ARRAY_RTV();
        Load( ref retVal.MipSlice, rdr );
        Load( ref retVal.FirstArraySlice, rdr );
        Load( ref retVal.ArraySize, rdr );
        return( retVal );
    }

    public static void EncodeD3D11_TEX2D_ARRAY_RTV( System.IO.BinaryWriter wrw, Database.Liaisons.DX11.DX11PayloadLoader.D3D11_TEX2D_ARRAY_RTV in_pObject) {
        wrw.Write(in_pObject.MipSlice);
        wrw.Write(in_pObject.FirstArraySlice);
        wrw.Write(in_pObject.ArraySize);
    }

    /// <summary>
    /// Used by LoadD3D11_SHADER_RESOURCE_VIEW_DESC when dim is 5, reading four fields in the order
    /// the encoder below writes them.
    /// </summary>
    public static Database.Liaisons.DX11.DX11PayloadLoader.D3D11_TEX2D_ARRAY_SRV LoadD3D11_TEX2D_ARRAY_SRV(System.IO.BinaryReader rdr) {
        Database.Liaisons.DX11.DX11PayloadLoader.D3D11_TEX2D_ARRAY_SRV retVal = new Database.Liaisons.DX11.DX11PayloadLoader.D3D11_TEX2D_ARRAY_SRV();
        Load( ref retVal.MostDetailedMip, rdr );
        Load( ref retVal.MipLevels, rdr );
        Load( ref retVal.FirstArraySlice, rdr );
        Load( ref retVal.ArraySize, rdr );
        return( retVal );
    }

    public static void EncodeD3D11_TEX2D_ARRAY_SRV( System.IO.BinaryWriter wrw, Database.Liaisons.DX11.DX11PayloadLoader.D3D11_TEX2D_ARRAY_SRV in_pObject) {
        wrw.Write(in_pObject.MostDetailedMip);
        wrw.Write(in_pObject.MipLevels);
        wrw.Write(in_pObject.FirstArraySlice);
        wrw.Write(in_pObject.ArraySize);
    }

    public static Database.Liaisons.DX11.DX11PayloadLoader.D3D11_TEX2D_ARRAY_UAV LoadD3D11_TEX2D_ARRAY_UAV(System.IO.BinaryReader rdr) {
        Database.Liaisons.DX11.DX11PayloadLoader.D3D11_TEX2D_ARRAY_UAV retVal = new Database.Liaisons.DX11.DX11PayloadLoader.D3D11_TEX2D_ARRAY_UAV();
        Load( ref retVal.MipSlice, rdr );
        Load( ref retVal.FirstArraySlice, rdr );
        Load( ref retVal.ArraySize, rdr );
        return( retVal );
    }

    public static void EncodeD3D11_TEX2D_ARRAY_UAV( System.IO.BinaryWriter wrw, Database.Liaisons.DX11.DX11PayloadLoader.D3D11_TEX2D_ARRAY_UAV in_pObject) {
        wrw.Write(in_pObject.MipSlice);
        wrw.Write(in_pObject.FirstArraySlice);
        wrw.Write(in_pObject.ArraySize);
    }

    /// <summary>
    /// Same three-field layout as the other 2D array sub-records.
    /// </summary>
    public static Database.Liaisons.DX11.DX11PayloadLoader.D3D11_TEX2D_ARRAY_VPOV LoadD3D11_TEX2D_ARRAY_VPOV(System.IO.BinaryReader rdr) {
        Database.Liaisons.DX11.DX11PayloadLoader.D3D11_TEX2D_ARRAY_VPOV retVal = new Database.Liaisons.DX11.DX11PayloadLoader.D3D11_TEX2D_ARRAY_VPOV();
        Load( ref retVal.MipSlice, rdr );
        Load( ref retVal.FirstArraySlice, rdr );
        Load( ref retVal.ArraySize, rdr );
        return( retVal );
    }

    public static void EncodeD3D11_TEX2D_ARRAY_VPOV( System.IO.BinaryWriter wrw, Database.Liaisons.DX11.DX11PayloadLoader.D3D11_TEX2D_ARRAY_VPOV in_pObject) {
        wrw.Write(in_pObject.MipSlice);
        wrw.Write(in_pObject.FirstArraySlice);
        wrw.Write(in_pObject.ArraySize);
    }

    /// <summary>
    /// Reads only MipSlice, like the other single 2D sub-records.
    /// </summary>
    public static Database.Liaisons.DX11.DX11PayloadLoader.D3D11_TEX2D_DSV LoadD3D11_TEX2D_DSV(System.IO.BinaryReader rdr) {
        Database.Liaisons.DX11.DX11PayloadLoader.D3D11_TEX2D_DSV retVal = new Database.Liaisons.DX11.DX11PayloadLoader.D3D11_TEX2D_DSV();
        Load( ref retVal.MipSlice, rdr );
        return( retVal );
    }

    public static void EncodeD3D11_TEX2D_DSV( System.IO.BinaryWriter wrw, Database.Liaisons.DX11.DX11PayloadLoader.D3D11_TEX2D_DSV in_pObject) {
        wrw.Write(in_pObject.MipSlice);
    }

    /// <summary>
    /// Used by LoadD3D11_RENDER_TARGET_VIEW_DESC when dim is 4, and reads the single MipSlice field
    /// that EncodeD3D11_TEX2D_RTV writes.
    /// </summary>
    public static Database.Liaisons.DX11.DX11PayloadLoader.D3D11_TEX2D_RTV LoadD3D11_TEX2D_RTV(System.IO.BinaryReader rdr) {
        Database.Liaisons.DX11.DX11PayloadLoader.D3D11_TEX2D_RTV retVal = new Database.Liaisons.DX11.DX11PayloadLoader.D3D11_TEX2D_RTV();
        Load( ref retVal.MipSlice, rdr );
        return( retVal );
    }
}

}
