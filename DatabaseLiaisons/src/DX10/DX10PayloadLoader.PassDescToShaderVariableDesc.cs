/*
 * Converts Direct3D 10 description structures to and from a binary stream through BinaryReader and
 * BinaryWriter. Each Load method creates a fresh struct and fills it field by field in a fixed
 * order. Each Encode method writes fields in the same order its Load counterpart reads them, so
 * any reordering on one side misaligns every later field. Enum fields travel as raw 32-bit
 * unsigned values, and some boolean flags are widened to a uint of 0 or 1. Fixed-size arrays use a
 * hard-coded count of four. The view descriptions pick which nested union member to read or write
 * from a caller-supplied dimension rather than from the stream.
 */
using System;
using System.IO;

namespace Database.Liaisons.DX10
{
	public partial class DX10PayloadLoader
	{
		/// <summary>
		/// Writes the pass description's scalar fields in declaration order, then BlendFactor as
		/// four trailing elements. A reader must consume the fields in exactly this order and
		/// expect the same element count.
		/// </summary>
		public static void EncodeD3D10_PASS_DESC(BinaryWriter wrw, D3D10_PASS_DESC in_pObject)
		{
		    uint count = 0;
		    wrw.Write(in_pObject.Name);
		    wrw.Write(in_pObject.Annotations);
		    wrw.Write(in_pObject.Align);
		    wrw.Write(in_pObject.pIAInputSignature);
		    wrw.Write(in_pObject.IAInputSignatureSize);
		    wrw.Write(in_pObject.StencilRef);
		    wrw.Write(in_pObject.SampleMask);
		    // The count is a constant set just before use, so the non-zero guard on the next line
		    // always passes. Changing this number changes the encoded size and must be matched by
		    // whatever reads the data back.
		    count = 4;
		    if (count != 0) { EncodeArray(wrw, in_pObject.BlendFactor, count); }
		}

		/// <summary>
		/// Reads the three fields in the order EncodeD3D10_PASS_SHADER_DESC writes them. The Load
		/// overload is chosen by each field's declared type, so the bytes consumed follow those
		/// declarations.
		/// </summary>
		public static D3D10_PASS_SHADER_DESC LoadD3D10_PASS_SHADER_DESC(BinaryReader rdr)
		{
		    D3D10_PASS_SHADER_DESC nReturn = new D3D10_PASS_SHADER_DESC();
		    Load(ref nReturn.pShaderVariable, rdr);
		    Load(ref nReturn.ShaderIndex, rdr);
		    Load(ref nReturn.Align, rdr);
		    return nReturn;
		}

		/// <summary>
		/// Mirrors LoadD3D10_PASS_SHADER_DESC field for field. Adding a field here needs the same
		/// addition at the same position in the loader.
		/// </summary>
		public static void EncodeD3D10_PASS_SHADER_DESC(BinaryWriter wrw, D3D10_PASS_SHADER_DESC in_pObject)
		{
		    wrw.Write(in_pObject.pShaderVariable);
		    wrw.Write(in_pObject.ShaderIndex);
		    wrw.Write(in_pObject.Align);
		}

		/// <summary>
		/// The query kind is read as a raw uint and cast to the enum. A C# enum cast does no range
		/// check, so an unknown value is kept as is and re-encoded unchanged.
		/// </summary>
		public static D3D10_QUERY_DESC LoadD3D10_QUERY_DESC(BinaryReader rdr)
		{
		    D3D10_QUERY_DESC nReturn = new D3D10_QUERY_DESC();
		    nReturn.Query = (D3D10_QUERY)rdr.ReadUInt32();
		    Load(ref nReturn.MiscFlags, rdr);
		    return nReturn;
		}

		/// <summary>
		/// Writes the enum as a uint so it occupies the same four bytes that LoadD3D10_QUERY_DESC
		/// reads with ReadUInt32.
		/// </summary>
		public static void EncodeD3D10_QUERY_DESC(BinaryWriter wrw, D3D10_QUERY_DESC in_pObject)
		{
		    wrw.Write((uint)in_pObject.Query);
		    wrw.Write(in_pObject.MiscFlags);
		}

		/// <summary>
		/// Reads two enums as uints, then three scalar fields through Load overloads, then four
		/// flags stored as uints and turned into booleans. Any non-zero stored flag becomes true.
		/// </summary>
		public static D3D10_RASTERIZER_DESC LoadD3D10_RASTERIZER_DESC(BinaryReader rdr)
		{
		    D3D10_RASTERIZER_DESC nReturn = new D3D10_RASTERIZER_DESC();
		    nReturn.FillMode = (D3D10_FILL_MODE)rdr.ReadUInt32();
		    nReturn.CullMode = (D3D10_CULL_MODE)rdr.ReadUInt32();
		    // Unlike the four flags below, this flag goes straight through a Load overload without
		    // a temporary uint, so its encoded width follows its field type.
		    Load(ref nReturn.FrontCounterClockwise, rdr);
		    Load(ref nReturn.DepthBias, rdr);
		    Load(ref nReturn.DepthBiasClamp, rdr);
		    Load(ref nReturn.SlopeScaledDepthBias, rdr);
		    // Each flag is read into a uint first because the stream holds it as four bytes. For
		    // example, a stored 2 loads as true and is written back as 1, so a round trip
		    // normalizes non-zero values.
		    uint temp_DepthClipEnable = 0;
		    Load(ref temp_DepthClipEnable, rdr);
		    if (temp_DepthClipEnable == 0) { nReturn.DepthClipEnable = false; } else { nReturn.DepthClipEnable = true; }
		    uint temp_ScissorEnable = 0;
		    Load(ref temp_ScissorEnable, rdr);
		    if (temp_ScissorEnable == 0) { nReturn.ScissorEnable = false; } else { nReturn.ScissorEnable = true; }
		    uint temp_MultisampleEnable = 0;
		    Load(ref temp_MultisampleEnable, rdr);
		    if (temp_MultisampleEnable == 0) { nReturn.MultisampleEnable = false; } else { nReturn.MultisampleEnable = true; }
		    uint temp_AntialiasedLineEnable = 0;
		    Load(ref temp_AntialiasedLineEnable, rdr);
		    if (temp_AntialiasedLineEnable == 0) { nReturn.AntialiasedLineEnable = false; } else { nReturn.AntialiasedLineEnable = true; }
		    return nReturn;
		}

		/// <summary>
		/// Writes fields in the same order LoadD3D10_RASTERIZER_DESC reads them. Enums are cast to
		/// uint, and the four trailing booleans are widened to a uint of 0 or 1.
		/// </summary>
		public static void EncodeD3D10_RASTERIZER_DESC(BinaryWriter wrw, D3D10_RASTERIZER_DESC in_pObject)
		{
		    wrw.Write((uint)in_pObject.FillMode);
		    wrw.Write((uint)in_pObject.CullMode);
		    wrw.Write(in_pObject.FrontCounterClockwise);
		    wrw.Write(in_pObject.DepthBias);
		    wrw.Write(in_pObject.DepthBiasClamp);
		    wrw.Write(in_pObject.SlopeScaledDepthBias);
		    // The flag is widened to a uint so it fills the four bytes the loader reads with a
		    // uint Load. False becomes 0 and true becomes 1.
		    uint temp_DepthClipEnable = 0;
		    if (in_pObject.DepthClipEnable == false) { temp_DepthClipEnable = 0; } else { temp_DepthClipEnable = 1; }
		    wrw.Write(temp_DepthClipEnable);
		    uint temp_ScissorEnable = 0;
		    if (in_pObject.ScissorEnable == false) { temp_ScissorEnable = 0; } else { temp_ScissorEnable = 1; }
		    wrw.Write(temp_ScissorEnable);
		    uint temp_MultisampleEnable = 0;
		    if (in_pObject.MultisampleEnable == false) { temp_MultisampleEnable = 0; } else { temp_MultisampleEnable = 1; }
		    wrw.Write(temp_MultisampleEnable);
		    uint temp_AntialiasedLineEnable = 0;
		    if (in_pObject.AntialiasedLineEnable == false) { temp_AntialiasedLineEnable = 0; } else { temp_AntialiasedLineEnable = 1; }
		    wrw.Write(temp_AntialiasedLineEnable);
		}

		/// <summary>
		/// BlendEnable comes first as a uint where any non-zero value means true. It is followed by
		/// six blend enums, each read as a raw uint, and the write mask through a Load overload.
		/// </summary>
		public static D3D10_RENDER_TARGET_BLEND_DESC1 LoadD3D10_RENDER_TARGET_BLEND_DESC1(BinaryReader rdr)
		{
		    D3D10_RENDER_TARGET_BLEND_DESC1 nReturn = new D3D10_RENDER_TARGET_BLEND_DESC1();
		    uint temp_BlendEnable = 0;
		    Load(ref temp_BlendEnable, rdr);
		    if (temp_BlendEnable == 0) { nReturn.BlendEnable = false; } else { nReturn.BlendEnable = true; }
		    nReturn.SrcBlend = (D3D10_BLEND)rdr.ReadUInt32();
		    nReturn.DestBlend = (D3D10_BLEND)rdr.ReadUInt32();
		    nReturn.BlendOp = (D3D10_BLEND_OP)rdr.ReadUInt32();
		    nReturn.SrcBlendAlpha = (D3D10_BLEND)rdr.ReadUInt32();
		    nReturn.DestBlendAlpha = (D3D10_BLEND)rdr.ReadUInt32();
		    nReturn.BlendOpAlpha = (D3D10_BLEND_OP)rdr.ReadUInt32();
		    // The write mask goes through the overload matching its field type rather than
		    // ReadUInt32, so its width follows that declaration.
		    Load(ref nReturn.RenderTargetWriteMask, rdr);
		    return nReturn;
		}

		/// <summary>
		/// Mirrors LoadD3D10_RENDER_TARGET_BLEND_DESC1. BlendEnable becomes a uint of 0 or 1, and
		/// each blend enum is written as its uint value in the same sequence.
		/// </summary>
		public static void EncodeD3D10_RENDER_TARGET_BLEND_DESC1(BinaryWriter wrw, D3D10_RENDER_TARGET_BLEND_DESC1 in_pObject)
		{
		    uint temp_BlendEnable = 0;
		    if (in_pObject.BlendEnable == false) { temp_BlendEnable = 0; } else { temp_BlendEnable = 1; }
		    wrw.Write(temp_BlendEnable);
		    wrw.Write((uint)in_pObject.SrcBlend);
		    wrw.Write((uint)in_pObject.DestBlend);
		    wrw.Write((uint)in_pObject.BlendOp);
		    wrw.Write((uint)in_pObject.SrcBlendAlpha);
		    wrw.Write((uint)in_pObject.DestBlendAlpha);
		    wrw.Write((uint)in_pObject.BlendOpAlpha);
		    wrw.Write(in_pObject.RenderTargetWriteMask);
		}

		/// <summary>
		/// Format and ViewDimension are always read first. The union member is then chosen by the
		/// caller's dim, not by the ViewDimension just read, so the data must have been encoded
		/// with the same dim.
		/// </summary>
		public static D3D10_RENDER_TARGET_VIEW_DESC LoadD3D10_RENDER_TARGET_VIEW_DESC(BinaryReader rdr, uint dim)
		{
		    D3D10_RENDER_TARGET_VIEW_DESC nReturn = new D3D10_RENDER_TARGET_VIEW_DESC();
		    nReturn.Format = (DXGI_FORMAT)rdr.ReadUInt32();
		    nReturn.ViewDimension = (D3D10_RTV_DIMENSION)rdr.ReadUInt32();
		    // If dim matches none of the cases, nothing past the two leading uints is read, and
		    // every union member keeps its default. For example, an unmatched dim consumes exactly
		    // eight bytes.
		    switch (dim)
		    {
		    case (uint)D3D10_RTV_DIMENSION.D3D10_RTV_DIMENSION_BUFFER:
		       nReturn.Buffer = LoadD3D10_BUFFER_RTV(rdr);
		       break;
		    case (uint)D3D10_RTV_DIMENSION.D3D10_RTV_DIMENSION_TEXTURE1D:
		       nReturn.Texture1D = LoadD3D10_TEX1D_RTV(rdr);
		       break;
		    case (uint)D3D10_RTV_DIMENSION.D3D10_RTV_DIMENSION_TEXTURE1DARRAY:
		       nReturn.Texture1DArray = LoadD3D10_TEX1D_ARRAY_RTV(rdr);
		       break;
		    case (uint)D3D10_RTV_DIMENSION.D3D10_RTV_DIMENSION_TEXTURE2D:
		       nReturn.Texture2D = LoadD3D10_TEX2D_RTV(rdr);
		       break;
		    case (uint)D3D10_RTV_DIMENSION.D3D10_RTV_DIMENSION_TEXTURE2DARRAY:
		       nReturn.Texture2DArray = LoadD3D10_TEX2D_ARRAY_RTV(rdr);
		       break;
		    case (uint)D3D10_RTV_DIMENSION.D3D10_RTV_DIMENSION_TEXTURE2DMS:
		       nReturn.Texture2DMS = LoadD3D10_TEX2DMS_RTV(rdr);
		       break;
		    case (uint)D3D10_RTV_DIMENSION.D3D10_RTV_DIMENSION_TEXTURE2DMSARRAY:
		       nReturn.Texture2DMSArray = LoadD3D10_TEX2DMS_ARRAY_RTV(rdr);
		       break;
		    case (uint)D3D10_RTV_DIMENSION.D3D10_RTV_DIMENSION_TEXTURE3D:
		       nReturn.Texture3D = LoadD3D10_TEX3D_RTV(rdr);
		       break;
		    }
		    return nReturn;
		}

		/// <summary>
		/// Always writes Format and ViewDimension as uints, then the single union member selected
		/// by dim. An unmatched dim produces only those eight bytes.
		/// </summary>
		public static void EncodeD3D10_RENDER_TARGET_VIEW_DESC(BinaryWriter wrw, D3D10_RENDER_TARGET_VIEW_DESC in_pObject, uint dim)
		{
		    wrw.Write((uint)in_pObject.Format);
		    wrw.Write((uint)in_pObject.ViewDimension);
		    // The branch taken must match the dim later passed to
		    // LoadD3D10_RENDER_TARGET_VIEW_DESC. A mismatch makes the loader read a different
		    // member's layout from the same bytes.
		    switch (dim)
		    {
		    case (uint)D3D10_RTV_DIMENSION.D3D10_RTV_DIMENSION_BUFFER:
		        EncodeD3D10_BUFFER_RTV(wrw, in_pObject.Buffer);
		        break;
		    case (uint)D3D10_RTV_DIMENSION.D3D10_RTV_DIMENSION_TEXTURE1D:
		        EncodeD3D10_TEX1D_RTV(wrw, in_pObject.Texture1D);
		        break;
		    case (uint)D3D10_RTV_DIMENSION.D3D10_RTV_DIMENSION_TEXTURE1DARRAY:
		        EncodeD3D10_TEX1D_ARRAY_RTV(wrw, in_pObject.Texture1DArray);
		        break;
		    case (uint)D3D10_RTV_DIMENSION.D3D10_RTV_DIMENSION_TEXTURE2D:
		        EncodeD3D10_TEX2D_RTV(wrw, in_pObject.Texture2D);
		        break;
		    case (uint)D3D10_RTV_DIMENSION.D3D10_RTV_DIMENSION_TEXTURE2DARRAY:
		        EncodeD3D10_TEX2D_ARRAY_RTV(wrw, in_pObject.Texture2DArray);
		        break;
		    case (uint)D3D10_RTV_DIMENSION.D3D10_RTV_DIMENSION_TEXTURE2DMS:
		        EncodeD3D10_TEX2DMS_RTV(wrw, in_pObject.Texture2DMS);
		        break;
		    case (uint)D3D10_RTV_DIMENSION.D3D10_RTV_DIMENSION_TEXTURE2DMSARRAY:
		        EncodeD3D10_TEX2DMS_ARRAY_RTV(wrw, in_pObject.Texture2DMSArray);
		        break;
		    case (uint)D3D10_RTV_DIMENSION.D3D10_RTV_DIMENSION_TEXTURE3D:
		        EncodeD3D10_TEX3D_RTV(wrw, in_pObject.Texture3D);
		        break;
		    }
		}

		/// <summary>
		/// Reads the filter and three address modes as uints, then bias, anisotropy and comparison
		/// function, then a four-element BorderColor, and finally MinLOD and MaxLOD.
		/// </summary>
		public static D3D10_SAMPLER_DESC LoadD3D10_SAMPLER_DESC(BinaryReader rdr)
		{
		    uint count = 0;
		    D3D10_SAMPLER_DESC nReturn = new D3D10_SAMPLER_DESC();
		    nReturn.Filter = (D3D10_FILTER)rdr.ReadUInt32();
		    nReturn.AddressU = (D3D10_TEXTURE_ADDRESS_MODE)rdr.ReadUInt32();
		    nReturn.AddressV = (D3D10_TEXTURE_ADDRESS_MODE)rdr.ReadUInt32();
		    nReturn.AddressW = (D3D10_TEXTURE_ADDRESS_MODE)rdr.ReadUInt32();
		    Load(ref nReturn.MipLODBias, rdr);
		    Load(ref nReturn.MaxAnisotropy, rdr);
		    nReturn.ComparisonFunc = (D3D10_COMPARISON_FUNC)rdr.ReadUInt32();
		    // The border colour length is a fixed 4, not a value taken from the stream, so the
		    // guard below is always true.
		    count = 4;
		    // A new float array of the fixed length is created before LoadArray runs. The loaded
		    // struct therefore always carries its own four-element BorderColor rather than the
		    // default null.
		    if (count != 0) { nReturn.BorderColor = new float[count];  LoadArray(ref nReturn.BorderColor, count, rdr); }
		    Load(ref nReturn.MinLOD, rdr);
		    Load(ref nReturn.MaxLOD, rdr);
		    return nReturn;
		}

		/// <summary>
		/// Writes fields in the loader's order, with BorderColor placed between ComparisonFunc and
		/// MinLOD.
		/// </summary>
		public static void EncodeD3D10_SAMPLER_DESC(BinaryWriter wrw, D3D10_SAMPLER_DESC in_pObject)
		{
		    uint count = 0;
		    wrw.Write((uint)in_pObject.Filter);
		    wrw.Write((uint)in_pObject.AddressU);
		    wrw.Write((uint)in_pObject.AddressV);
		    wrw.Write((uint)in_pObject.AddressW);
		    wrw.Write(in_pObject.MipLODBias);
		    wrw.Write(in_pObject.MaxAnisotropy);
		    wrw.Write((uint)in_pObject.ComparisonFunc);
		    // Uses the same constant 4 as LoadD3D10_SAMPLER_DESC, so the two sides agree on how
		    // many colour elements sit before MinLOD.
		    count = 4;
		    if (count != 0) { EncodeArray(wrw, in_pObject.BorderColor, count); }
		    wrw.Write(in_pObject.MinLOD);
		    wrw.Write(in_pObject.MaxLOD);
		}

		/// <summary>
		/// Name is followed by the buffer type enum as a raw uint, then Variables, Size and uFlags
		/// through Load overloads, matching EncodeD3D10_SHADER_BUFFER_DESC.
		/// </summary>
		public static D3D10_SHADER_BUFFER_DESC LoadD3D10_SHADER_BUFFER_DESC(BinaryReader rdr)
		{
		    D3D10_SHADER_BUFFER_DESC nReturn = new D3D10_SHADER_BUFFER_DESC();
		    Load(ref nReturn.Name, rdr);
		    nReturn.Type = (D3D_CBUFFER_TYPE)rdr.ReadUInt32();
		    Load(ref nReturn.Variables, rdr);
		    Load(ref nReturn.Size, rdr);
		    Load(ref nReturn.uFlags, rdr);
		    return nReturn;
		}

		/// <summary>
		/// Writes the buffer type as its uint value between Name and Variables, the same position
		/// the loader reads it from.
		/// </summary>
		public static void EncodeD3D10_SHADER_BUFFER_DESC(BinaryWriter wrw, D3D10_SHADER_BUFFER_DESC in_pObject)
		{
		    wrw.Write(in_pObject.Name);
		    wrw.Write((uint)in_pObject.Type);
		    wrw.Write(in_pObject.Variables);
		    wrw.Write(in_pObject.Size);
		    wrw.Write(in_pObject.uFlags);
		}

		/// <summary>
		/// The register set enum comes first, then two scalar fields. Two fixed four-element
		/// arrays, component values and output variables, follow, and IndexReg and IndexComp close
		/// the record.
		/// </summary>
		public static D3D10_SHADER_DEBUG_OUTPUTREG_INFO LoadD3D10_SHADER_DEBUG_OUTPUTREG_INFO(BinaryReader rdr)
		{
		    uint count = 0;
		    D3D10_SHADER_DEBUG_OUTPUTREG_INFO nReturn = new D3D10_SHADER_DEBUG_OUTPUTREG_INFO();
		    nReturn.OutputRegisterSet = (D3D10_SHADER_DEBUG_REGTYPE)rdr.ReadUInt32();
		    Load(ref nReturn.OutputReg, rdr);
		    Load(ref nReturn.TempArrayReg, rdr);
		    count = 4;
		    // A fresh uint array of length 4 is created before filling, so the result never keeps
		    // a default null here.
		    if (count != 0) { nReturn.OutputComponents = new uint[count];  LoadArray(ref nReturn.OutputComponents, count, rdr); }
		    count = 4;
		    // The output variables are also a fixed set of four. Each element is filled by
		    // LoadArray into a newly allocated array of that length.
		    if (count != 0) { nReturn.OutputVars = new D3D10_SHADER_DEBUG_OUTPUTVAR[count];  LoadArray(ref nReturn.OutputVars, count, rdr); }
		    Load(ref nReturn.IndexReg, rdr);
		    Load(ref nReturn.IndexComp, rdr);
		    return nReturn;
		}

		/// <summary>
		/// Writes fields in the same order LoadD3D10_SHADER_DEBUG_OUTPUTREG_INFO reads them, with
		/// both four-element arrays between TempArrayReg and IndexReg.
		/// </summary>
		public static void EncodeD3D10_SHADER_DEBUG_OUTPUTREG_INFO(BinaryWriter wrw, D3D10_SHADER_DEBUG_OUTPUTREG_INFO in_pObject)
		{
		    uint count = 0;
		    wrw.Write((uint)in_pObject.OutputRegisterSet);
		    wrw.Write(in_pObject.OutputReg);
		    wrw.Write(in_pObject.TempArrayReg);
		    // Both arrays use the constant 4 so the encoded layout matches the loader. Changing
		    // one count on this side alone would shift IndexReg and IndexComp.
		    count = 4;
		    if (count != 0) { EncodeArray(wrw, in_pObject.OutputComponents, count); }
		    count = 4;
		    if (count != 0) { EncodeArray(wrw, in_pObject.OutputVars, count); }
		    wrw.Write(in_pObject.IndexReg);
		    wrw.Write(in_pObject.IndexComp);
		}

		/// <summary>
		/// Reads nine fields in a fixed sequence: the variable index, unsigned, signed and float
		/// ranges, then the NaN and infinity flags. The flags go through Load overloads without any
		/// 0 or 1 conversion.
		/// </summary>
		public static D3D10_SHADER_DEBUG_OUTPUTVAR LoadD3D10_SHADER_DEBUG_OUTPUTVAR(BinaryReader rdr)
		{
		    D3D10_SHADER_DEBUG_OUTPUTVAR nReturn = new D3D10_SHADER_DEBUG_OUTPUTVAR();
		    Load(ref nReturn.Var, rdr);
		    Load(ref nReturn.uValueMin, rdr);
		    Load(ref nReturn.uValueMax, rdr);
		    Load(ref nReturn.iValueMin, rdr);
		    Load(ref nReturn.iValueMax, rdr);
		    Load(ref nReturn.fValueMin, rdr);
		    Load(ref nReturn.fValueMax, rdr);
		    Load(ref nReturn.bNaNPossible, rdr);
		    Load(ref nReturn.bInfPossible, rdr);
		    return nReturn;
		}

		/// <summary>
		/// Writes the nine fields in exactly the loader's order, each through the BinaryWriter
		/// overload for its field type.
		/// </summary>
		public static void EncodeD3D10_SHADER_DEBUG_OUTPUTVAR(BinaryWriter wrw, D3D10_SHADER_DEBUG_OUTPUTVAR in_pObject)
		{
		    wrw.Write(in_pObject.Var);
		    wrw.Write(in_pObject.uValueMin);
		    wrw.Write(in_pObject.uValueMax);
		    wrw.Write(in_pObject.iValueMin);
		    wrw.Write(in_pObject.iValueMax);
		    wrw.Write(in_pObject.fValueMin);
		    wrw.Write(in_pObject.fValueMax);
		    wrw.Write(in_pObject.bNaNPossible);
		    wrw.Write(in_pObject.bInfPossible);
		}

		/// <summary>
		/// Reads a long run of scalar counters through Load overloads, in the same order
		/// EncodeD3D10_SHADER_DESC writes them. Inserting or dropping one field on either side
		/// shifts every later value.
		/// </summary>
		public static D3D10_SHADER_DESC LoadD3D10_SHADER_DESC(BinaryReader rdr)
		{
		    D3D10_SHADER_DESC nReturn = new D3D10_SHADER_DESC();
		    Load(ref nReturn.Version, rdr);
		    Load(ref nReturn.Align, rdr);
		    Load(ref nReturn.Creator, rdr);
		    Load(ref nReturn.Flags, rdr);
		    Load(ref nReturn.ConstantBuffers, rdr);
		    Load(ref nReturn.BoundResources, rdr);
		    Load(ref nReturn.InputParameters, rdr);
		    Load(ref nReturn.OutputParameters, rdr);
		    Load(ref nReturn.InstructionCount, rdr);
		    Load(ref nReturn.TempRegisterCount, rdr);
		    Load(ref nReturn.TempArrayCount, rdr);
		    Load(ref nReturn.DefCount, rdr);
		    Load(ref nReturn.DclCount, rdr);
		    Load(ref nReturn.TextureNormalInstructions, rdr);
		    Load(ref nReturn.TextureLoadInstructions, rdr);
		    Load(ref nReturn.TextureCompInstructions, rdr);
		    Load(ref nReturn.TextureBiasInstructions, rdr);
		    Load(ref nReturn.TextureGradientInstructions, rdr);
		    Load(ref nReturn.FloatInstructionCount, rdr);
		    Load(ref nReturn.IntInstructionCount, rdr);
		    Load(ref nReturn.UintInstructionCount, rdr);
		    Load(ref nReturn.StaticFlowControlCount, rdr);
		    Load(ref nReturn.DynamicFlowControlCount, rdr);
		    Load(ref nReturn.MacroInstructionCount, rdr);
		    Load(ref nReturn.ArrayInstructionCount, rdr);
		    Load(ref nReturn.CutInstructionCount, rdr);
		    Load(ref nReturn.EmitInstructionCount, rdr);
		    // The geometry-shader output topology is read as a raw uint and cast without
		    // validation, just before the final vertex count.
		    nReturn.GSOutputTopology = (D3D_PRIMITIVE_TOPOLOGY)rdr.ReadUInt32();
		    Load(ref nReturn.GSMaxOutputVertexCount, rdr);
		    return nReturn;
		}

		/// <summary>
		/// Writes every field in the loader's sequence, with only GSOutputTopology cast to uint.
		/// </summary>
		public static void EncodeD3D10_SHADER_DESC(BinaryWriter wrw, D3D10_SHADER_DESC in_pObject)
		{
		    wrw.Write(in_pObject.Version);
		    wrw.Write(in_pObject.Align);
		    wrw.Write(in_pObject.Creator);
		    wrw.Write(in_pObject.Flags);
		    wrw.Write(in_pObject.ConstantBuffers);
		    wrw.Write(in_pObject.BoundResources);
		    wrw.Write(in_pObject.InputParameters);
		    wrw.Write(in_pObject.OutputParameters);
		    wrw.Write(in_pObject.InstructionCount);
		    wrw.Write(in_pObject.TempRegisterCount);
		    wrw.Write(in_pObject.TempArrayCount);
		    wrw.Write(in_pObject.DefCount);
		    wrw.Write(in_pObject.DclCount);
		    wrw.Write(in_pObject.TextureNormalInstructions);
		    wrw.Write(in_pObject.TextureLoadInstructions);
		    wrw.Write(in_pObject.TextureCompInstructions);
		    wrw.Write(in_pObject.TextureBiasInstructions);
		    wrw.Write(in_pObject.TextureGradientInstructions);
		    wrw.Write(in_pObject.FloatInstructionCount);
		    wrw.Write(in_pObject.IntInstructionCount);
		    wrw.Write(in_pObject.UintInstructionCount);
		    wrw.Write(in_pObject.StaticFlowControlCount);
		    wrw.Write(in_pObject.DynamicFlowControlCount);
		    wrw.Write(in_pObject.MacroInstructionCount);
		    wrw.Write(in_pObject.ArrayInstructionCount);
		    wrw.Write(in_pObject.CutInstructionCount);
		    wrw.Write(in_pObject.EmitInstructionCount);
		    wrw.Write((uint)in_pObject.GSOutputTopology);
		    wrw.Write(in_pObject.GSMaxOutputVertexCount);
		}

		/// <summary>
		/// Three enums are interleaved with scalar fields: Type after Name, then ReturnType and
		/// Dimension after uFlags. Each is read as a raw uint.
		/// </summary>
		public static D3D10_SHADER_INPUT_BIND_DESC LoadD3D10_SHADER_INPUT_BIND_DESC(BinaryReader rdr)
		{
		    D3D10_SHADER_INPUT_BIND_DESC nReturn = new D3D10_SHADER_INPUT_BIND_DESC();
		    Load(ref nReturn.Name, rdr);
		    nReturn.Type = (D3D_SHADER_INPUT_TYPE)rdr.ReadUInt32();
		    Load(ref nReturn.BindPoint, rdr);
		    Load(ref nReturn.BindCount, rdr);
		    Load(ref nReturn.uFlags, rdr);
		    nReturn.ReturnType = (D3D_RESOURCE_RETURN_TYPE)rdr.ReadUInt32();
		    nReturn.Dimension = (D3D_SRV_DIMENSION)rdr.ReadUInt32();
		    Load(ref nReturn.NumSamples, rdr);
		    Load(ref nReturn.Align, rdr);
		    return nReturn;
		}

		/// <summary>
		/// Writes the binding fields in the loader's order, casting each of the three enums to uint
		/// at its fixed position.
		/// </summary>
		public static void EncodeD3D10_SHADER_INPUT_BIND_DESC(BinaryWriter wrw, D3D10_SHADER_INPUT_BIND_DESC in_pObject)
		{
		    wrw.Write(in_pObject.Name);
		    wrw.Write((uint)in_pObject.Type);
		    wrw.Write(in_pObject.BindPoint);
		    wrw.Write(in_pObject.BindCount);
		    wrw.Write(in_pObject.uFlags);
		    wrw.Write((uint)in_pObject.ReturnType);
		    wrw.Write((uint)in_pObject.Dimension);
		    wrw.Write(in_pObject.NumSamples);
		    wrw.Write(in_pObject.Align);
		}

		/// <summary>
		/// Reads Name then Definition, the same order EncodeD3D_SHADER_MACRO writes them.
		/// </summary>
		public static D3D_SHADER_MACRO LoadD3D_SHADER_MACRO(BinaryReader rdr)
		{
		    D3D_SHADER_MACRO nReturn = new D3D_SHADER_MACRO();
		    Load(ref nReturn.Name, rdr);
		    Load(ref nReturn.Definition, rdr);
		    return nReturn;
		}

		public static void EncodeD3D_SHADER_MACRO(BinaryWriter wrw, D3D_SHADER_MACRO in_pObject)
		{
		    wrw.Write(in_pObject.Name);
		    wrw.Write(in_pObject.Definition);
		}

		/// <summary>
		/// Works like the render-target view loader, but with the shader-resource dimension set,
		/// which adds a cube-texture case. The union member is chosen by the caller's dim, and an
		/// unmatched dim reads only Format and ViewDimension.
		/// </summary>
		public static D3D10_SHADER_RESOURCE_VIEW_DESC LoadD3D10_SHADER_RESOURCE_VIEW_DESC(BinaryReader rdr, uint dim)
		{
		    D3D10_SHADER_RESOURCE_VIEW_DESC nReturn = new D3D10_SHADER_RESOURCE_VIEW_DESC();
		    nReturn.Format = (DXGI_FORMAT)rdr.ReadUInt32();
		    nReturn.ViewDimension = (D3D_SRV_DIMENSION)rdr.ReadUInt32();
		    switch (dim)
		    {
		    case (uint)D3D_SRV_DIMENSION.D3D_SRV_DIMENSION_BUFFER:
		       nReturn.Buffer = LoadD3D10_BUFFER_SRV(rdr);
		       break;
		    case (uint)D3D_SRV_DIMENSION.D3D_SRV_DIMENSION_TEXTURE1D:
		       nReturn.Texture1D = LoadD3D10_TEX1D_SRV(rdr);
		       break;
		    case (uint)D3D_SRV_DIMENSION.D3D_SRV_DIMENSION_TEXTURE1DARRAY:
		       nReturn.Texture1DArray = LoadD3D10_TEX1D_ARRAY_SRV(rdr);
		       break;
		    case (uint)D3D_SRV_DIMENSION.D3D_SRV_DIMENSION_TEXTURE2D:
		       nReturn.Texture2D = LoadD3D10_TEX2D_SRV(rdr);
		       break;
		    case (uint)D3D_SRV_DIMENSION.D3D_SRV_DIMENSION_TEXTURE2DARRAY:
		       nReturn.Texture2DArray = LoadD3D10_TEX2D_ARRAY_SRV(rdr);
		       break;
		    case (uint)D3D_SRV_DIMENSION.D3D_SRV_DIMENSION_TEXTURE2DMS:
		       nReturn.Texture2DMS = LoadD3D10_TEX2DMS_SRV(rdr);
		       break;
		    case (uint)D3D_SRV_DIMENSION.D3D_SRV_DIMENSION_TEXTURE2DMSARRAY:
		       nReturn.Texture2DMSArray = LoadD3D10_TEX2DMS_ARRAY_SRV(rdr);
		       break;
		    case (uint)D3D_SRV_DIMENSION.D3D_SRV_DIMENSION_TEXTURE3D:
		       nReturn.Texture3D = LoadD3D10_TEX3D_SRV(rdr);
		       break;
		    case (uint)D3D_SRV_DIMENSION.D3D_SRV_DIMENSION_TEXTURECUBE:
		       nReturn.TextureCube = LoadD3D10_TEXCUBE_SRV(rdr);
		       break;
		    }
		    return nReturn;
		}

		/// <summary>
		/// Writes Format and ViewDimension, then the member selected by dim. The same dim must be
		/// given to LoadD3D10_SHADER_RESOURCE_VIEW_DESC to read the data back.
		/// </summary>
		public static void EncodeD3D10_SHADER_RESOURCE_VIEW_DESC(BinaryWriter wrw, D3D10_SHADER_RESOURCE_VIEW_DESC in_pObject, uint dim)
		{
		    wrw.Write((uint)in_pObject.Format);
		    wrw.Write((uint)in_pObject.ViewDimension);
		    switch (dim)
		    {
		    case (uint)D3D_SRV_DIMENSION.D3D_SRV_DIMENSION_BUFFER:
		        EncodeD3D10_BUFFER_SRV(wrw, in_pObject.Buffer);
		        break;
		    case (uint)D3D_SRV_DIMENSION.D3D_SRV_DIMENSION_TEXTURE1D:
		        EncodeD3D10_TEX1D_SRV(wrw, in_pObject.Texture1D);
		        break;
		    case (uint)D3D_SRV_DIMENSION.D3D_SRV_DIMENSION_TEXTURE1DARRAY:
		        EncodeD3D10_TEX1D_ARRAY_SRV(wrw, in_pObject.Texture1DArray);
		        break;
		    case (uint)D3D_SRV_DIMENSION.D3D_SRV_DIMENSION_TEXTURE2D:
		        EncodeD3D10_TEX2D_SRV(wrw, in_pObject.Texture2D);
		        break;
		    case (uint)D3D_SRV_DIMENSION.D3D_SRV_DIMENSION_TEXTURE2DARRAY:
		        EncodeD3D10_TEX2D_ARRAY_SRV(wrw, in_pObject.Texture2DArray);
		        break;
		    case (uint)D3D_SRV_DIMENSION.D3D_SRV_DIMENSION_TEXTURE2DMS:
		        EncodeD3D10_TEX2DMS_SRV(wrw, in_pObject.Texture2DMS);
		        break;
		    case (uint)D3D_SRV_DIMENSION.D3D_SRV_DIMENSION_TEXTURE2DMSARRAY:
		        EncodeD3D10_TEX2DMS_ARRAY_SRV(wrw, in_pObject.Texture2DMSArray);
		        break;
		    case (uint)D3D_SRV_DIMENSION.D3D_SRV_DIMENSION_TEXTURE3D:
		        EncodeD3D10_TEX3D_SRV(wrw, in_pObject.Texture3D);
		        break;
		    case (uint)D3D_SRV_DIMENSION.D3D_SRV_DIMENSION_TEXTURECUBE:
		        EncodeD3D10_TEXCUBE_SRV(wrw, in_pObject.TextureCube);
		        break;
		    }
		}

		/// <summary>
		/// Same layout as LoadD3D10_SHADER_RESOURCE_VIEW_DESC, plus a cube-array case. Every other
		/// member uses the same helpers as the non-1 description.
		/// </summary>
		public static D3D10_SHADER_RESOURCE_VIEW_DESC1 LoadD3D10_SHADER_RESOURCE_VIEW_DESC1(BinaryReader rdr, uint dim)
		{
		    D3D10_SHADER_RESOURCE_VIEW_DESC1 nReturn = new D3D10_SHADER_RESOURCE_VIEW_DESC1();
		    nReturn.Format = (DXGI_FORMAT)rdr.ReadUInt32();
		    nReturn.ViewDimension = (D3D_SRV_DIMENSION)rdr.ReadUInt32();
		    switch (dim)
		    {
		    case (uint)D3D_SRV_DIMENSION.D3D_SRV_DIMENSION_BUFFER:
		       nReturn.Buffer = LoadD3D10_BUFFER_SRV(rdr);
		       break;
		    case (uint)D3D_SRV_DIMENSION.D3D_SRV_DIMENSION_TEXTURE1D:
		       nReturn.Texture1D = LoadD3D10_TEX1D_SRV(rdr);
		       break;
		    case (uint)D3D_SRV_DIMENSION.D3D_SRV_DIMENSION_TEXTURE1DARRAY:
		       nReturn.Texture1DArray = LoadD3D10_TEX1D_ARRAY_SRV(rdr);
		       break;
		    case (uint)D3D_SRV_DIMENSION.D3D_SRV_DIMENSION_TEXTURE2D:
		       nReturn.Texture2D = LoadD3D10_TEX2D_SRV(rdr);
		       break;
		    case (uint)D3D_SRV_DIMENSION.D3D_SRV_DIMENSION_TEXTURE2DARRAY:
		       nReturn.Texture2DArray = LoadD3D10_TEX2D_ARRAY_SRV(rdr);
		       break;
		    case (uint)D3D_SRV_DIMENSION.D3D_SRV_DIMENSION_TEXTURE2DMS:
		       nReturn.Texture2DMS = LoadD3D10_TEX2DMS_SRV(rdr);
		       break;
		    case (uint)D3D_SRV_DIMENSION.D3D_SRV_DIMENSION_TEXTURE2DMSARRAY:
		       nReturn.Texture2DMSArray = LoadD3D10_TEX2DMS_ARRAY_SRV(rdr);
		       break;
		    case (uint)D3D_SRV_DIMENSION.D3D_SRV_DIMENSION_TEXTURE3D:
		       nReturn.Texture3D = LoadD3D10_TEX3D_SRV(rdr);
		       break;
		    case (uint)D3D_SRV_DIMENSION.D3D_SRV_DIMENSION_TEXTURECUBE:
		       nReturn.TextureCube = LoadD3D10_TEXCUBE_SRV(rdr);
		       break;
		    // Only the cube-array member uses the SRV1 helper. This case is the layout difference
		    // from the plain shader-resource view description.
		    case (uint)D3D_SRV_DIMENSION.D3D_SRV_DIMENSION_TEXTURECUBEARRAY:
		       nReturn.TextureCubeArray = LoadD3D10_TEXCUBE_ARRAY_SRV1(rdr);
		       break;
		    }
		    return nReturn;
		}

		/// <summary>
		/// Mirrors LoadD3D10_SHADER_RESOURCE_VIEW_DESC1, adding the cube-array branch to the plain
		/// description's cases. An unmatched dim writes only the two leading uints.
		/// </summary>
		public static void EncodeD3D10_SHADER_RESOURCE_VIEW_DESC1(BinaryWriter wrw, D3D10_SHADER_RESOURCE_VIEW_DESC1 in_pObject, uint dim)
		{
		    wrw.Write((uint)in_pObject.Format);
		    wrw.Write((uint)in_pObject.ViewDimension);
		    switch (dim)
		    {
		    case (uint)D3D_SRV_DIMENSION.D3D_SRV_DIMENSION_BUFFER:
		        EncodeD3D10_BUFFER_SRV(wrw, in_pObject.Buffer);
		        break;
		    case (uint)D3D_SRV_DIMENSION.D3D_SRV_DIMENSION_TEXTURE1D:
		        EncodeD3D10_TEX1D_SRV(wrw, in_pObject.Texture1D);
		        break;
		    case (uint)D3D_SRV_DIMENSION.D3D_SRV_DIMENSION_TEXTURE1DARRAY:
		        EncodeD3D10_TEX1D_ARRAY_SRV(wrw, in_pObject.Texture1DArray);
		        break;
		    case (uint)D3D_SRV_DIMENSION.D3D_SRV_DIMENSION_TEXTURE2D:
		        EncodeD3D10_TEX2D_SRV(wrw, in_pObject.Texture2D);
		        break;
		    case (uint)D3D_SRV_DIMENSION.D3D_SRV_DIMENSION_TEXTURE2DARRAY:
		        EncodeD3D10_TEX2D_ARRAY_SRV(wrw, in_pObject.Texture2DArray);
		        break;
		    case (uint)D3D_SRV_DIMENSION.D3D_SRV_DIMENSION_TEXTURE2DMS:
		        EncodeD3D10_TEX2DMS_SRV(wrw, in_pObject.Texture2DMS);
		        break;
		    case (uint)D3D_SRV_DIMENSION.D3D_SRV_DIMENSION_TEXTURE2DMSARRAY:
		        EncodeD3D10_TEX2DMS_ARRAY_SRV(wrw, in_pObject.Texture2DMSArray);
		        break;
		    case (uint)D3D_SRV_DIMENSION.D3D_SRV_DIMENSION_TEXTURE3D:
		        EncodeD3D10_TEX3D_SRV(wrw, in_pObject.Texture3D);
		        break;
		    case (uint)D3D_SRV_DIMENSION.D3D_SRV_DIMENSION_TEXTURECUBE:
		        EncodeD3D10_TEXCUBE_SRV(wrw, in_pObject.TextureCube);
		        break;
		    case (uint)D3D_SRV_DIMENSION.D3D_SRV_DIMENSION_TEXTURECUBEARRAY:
		        EncodeD3D10_TEXCUBE_ARRAY_SRV1(wrw, in_pObject.TextureCubeArray);
		        break;
		    }
		}

		/// <summary>
		/// Reads the variable class and type enums as raw uints, then five dimension and offset
		/// fields through Load overloads, matching EncodeD3D10_SHADER_TYPE_DESC.
		/// </summary>
		public static D3D10_SHADER_TYPE_DESC LoadD3D10_SHADER_TYPE_DESC(BinaryReader rdr)
		{
		    D3D10_SHADER_TYPE_DESC nReturn = new D3D10_SHADER_TYPE_DESC();
		    nReturn.Class = (D3D_SHADER_VARIABLE_CLASS)rdr.ReadUInt32();
		    nReturn.Type = (D3D_SHADER_VARIABLE_TYPE)rdr.ReadUInt32();
		    Load(ref nReturn.Rows, rdr);
		    Load(ref nReturn.Columns, rdr);
		    Load(ref nReturn.Elements, rdr);
		    Load(ref nReturn.Members, rdr);
		    Load(ref nReturn.Offset, rdr);
		    return nReturn;
		}

		/// <summary>
		/// Writes the two enums as uints, followed by Rows, Columns, Elements, Members and Offset
		/// in the loader's order.
		/// </summary>
		public static void EncodeD3D10_SHADER_TYPE_DESC(BinaryWriter wrw, D3D10_SHADER_TYPE_DESC in_pObject)
		{
		    wrw.Write((uint)in_pObject.Class);
		    wrw.Write((uint)in_pObject.Type);
		    wrw.Write(in_pObject.Rows);
		    wrw.Write(in_pObject.Columns);
		    wrw.Write(in_pObject.Elements);
		    wrw.Write(in_pObject.Members);
		    wrw.Write(in_pObject.Offset);
		}

		/// <summary>
		/// Reads six fields in fixed order, ending with DefaultValue. Each goes through the Load
		/// overload for its declared type, so the bytes consumed follow the struct definition.
		/// </summary>
		public static D3D10_SHADER_VARIABLE_DESC LoadD3D10_SHADER_VARIABLE_DESC(BinaryReader rdr)
		{
		    D3D10_SHADER_VARIABLE_DESC nReturn = new D3D10_SHADER_VARIABLE_DESC();
		    Load(ref nReturn.Name, rdr);
		    Load(ref nReturn.StartOffset, rdr);
		    Load(ref nReturn.Size, rdr);
		    Load(ref nReturn.uFlags, rdr);
		    Load(ref nReturn.Align, rdr);
		    Load(ref nReturn.DefaultValue, rdr);
		    return nReturn;
		}
	}
}
