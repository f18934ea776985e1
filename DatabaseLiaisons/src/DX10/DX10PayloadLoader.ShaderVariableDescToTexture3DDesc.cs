/*
 * Converts D3D10 descriptor structs to and from a binary stream: each struct has a Load method
 * that reads its fields from a BinaryReader and, in most cases, an Encode method that writes them
 * to a BinaryWriter. A Load and its Encode visit the fields in the same order, and that order is
 * the whole layout. No tags or field names are stored, so a payload can only be read back by the
 * loader for the struct that wrote it. Scalar fields go through the class's Load overloads and
 * BinaryWriter.Write, enum fields travel as 4-byte UInt32 values, and nested structs and byte
 * masks are passed to the helper for their type. Nothing is validated on the way in; if the stream
 * ends early, BinaryReader throws EndOfStreamException and the partly filled struct is never
 * returned.
 */
using System;
using System.IO;

namespace Database.Liaisons.DX10
{
	public partial class DX10PayloadLoader
	{
		/// <summary>
		/// Writes the six fields in declaration order, Name first and DefaultValue last. Each field
		/// goes through the BinaryWriter.Write overload picked by its compile-time type, so the
		/// width of every field follows from that type. Any reader must consume the fields in this
		/// order with matching widths.
		/// </summary>
		public static void EncodeD3D10_SHADER_VARIABLE_DESC(BinaryWriter wrw, D3D10_SHADER_VARIABLE_DESC in_pObject)
		{
			wrw.Write(in_pObject.Name);
			wrw.Write(in_pObject.StartOffset);
			wrw.Write(in_pObject.Size);
			wrw.Write(in_pObject.uFlags);
			wrw.Write(in_pObject.Align);
			wrw.Write(in_pObject.DefaultValue);
		}

		/// <summary>
		/// Reads the fields in exactly the order EncodeD3D10_SIGNATURE_PARAMETER_DESC writes them.
		/// Swapping two lines on either side would shift every later field and load wrong values
		/// without raising any error.
		/// </summary>
		public static D3D10_SIGNATURE_PARAMETER_DESC LoadD3D10_SIGNATURE_PARAMETER_DESC(BinaryReader rdr)
		{
			D3D10_SIGNATURE_PARAMETER_DESC it= new D3D10_SIGNATURE_PARAMETER_DESC();

			Load(ref it.SemanticName, rdr);
			Load(ref it.SemanticIndex, rdr);
			Load(ref it.Register, rdr);
			// Enum fields are read as a raw 4-byte unsigned value and then cast. A C# enum cast
			// does not check that the value is a defined member, so an unknown number from the
			// stream is kept as it is.
			it.SystemValueType= (D3D_NAME)rdr.ReadUInt32();
			it.ComponentType= (D3D_REGISTER_COMPONENT_TYPE)rdr.ReadUInt32();
			Load(ref it.Mask, rdr);
			Load(ref it.ReadWriteMask, rdr);
			Load(ref it.Align, rdr);
			return it;
		}
		
		public static void EncodeD3D10_SIGNATURE_PARAMETER_DESC(BinaryWriter wrw, D3D10_SIGNATURE_PARAMETER_DESC in_pObject)
		{
			wrw.Write(in_pObject.SemanticName);
			wrw.Write(in_pObject.SemanticIndex);
			wrw.Write(in_pObject.Register);
			// Casting to UInt32 picks the 4-byte Write overload whatever the enum's own underlying
			// type is, which matches the ReadUInt32 the loader uses.
			wrw.Write((UInt32)in_pObject.SystemValueType);
			wrw.Write((UInt32)in_pObject.ComponentType);
			wrw.Write(in_pObject.Mask);
			wrw.Write(in_pObject.ReadWriteMask);
			wrw.Write(in_pObject.Align);
		}

		/// <summary>
		/// Reads five fields, SemanticName first and OutputSlot last, in the order
		/// EncodeD3D10_SO_DECLARATION_ENTRY writes them.
		/// </summary>
		public static D3D10_SO_DECLARATION_ENTRY LoadD3D10_SO_DECLARATION_ENTRY(BinaryReader rdr)
		{
			D3D10_SO_DECLARATION_ENTRY it= new D3D10_SO_DECLARATION_ENTRY();

			Load(ref it.SemanticName, rdr);
			Load(ref it.SemanticIndex, rdr);
			Load(ref it.StartComponent, rdr);
			Load(ref it.ComponentCount, rdr);
			Load(ref it.OutputSlot, rdr);
			return it;
		}
		
		public static void EncodeD3D10_SO_DECLARATION_ENTRY(BinaryWriter wrw, D3D10_SO_DECLARATION_ENTRY in_pObject)
		{
			wrw.Write(in_pObject.SemanticName);
			wrw.Write(in_pObject.SemanticIndex);
			wrw.Write(in_pObject.StartComponent);
			wrw.Write(in_pObject.ComponentCount);
			wrw.Write(in_pObject.OutputSlot);
		}

		/// <summary>
		/// Reads the mask as single values mixed with byte arrays. For each of the VS, GS and PS
		/// stages, the stage field comes first, followed by three arrays sized from bit counts 16,
		/// 128 and 14. Then comes one more 16-bit array for IAVertexBuffers and eleven single
		/// fields from IAIndexBuffer to Predication, making ten arrays in all. Array sizes are
		/// never read from the stream; they come from D3D10_BYTES_FROM_BITS, so this method and
		/// EncodeD3D10_STATE_BLOCK_MASK must use the same bit counts or the two sides fall out of
		/// step.
		/// </summary>
		public static D3D10_STATE_BLOCK_MASK LoadD3D10_STATE_BLOCK_MASK(BinaryReader rdr)
		{
			// nCount is reused for every array and only holds the byte length computed for the
			// array being handled at that point.
			UInt32 nCount= 0;
			D3D10_STATE_BLOCK_MASK it= new D3D10_STATE_BLOCK_MASK();

			Load(ref it.VS, rdr);
			nCount= D3D10_BYTES_FROM_BITS(16u);
			// When the computed byte count is zero, no array is allocated and nothing is consumed
			// from the stream, so the field keeps the value new D3D10_STATE_BLOCK_MASK gave it.
			if(nCount != 0)
			{
				// The array is allocated with length nCount before LoadArray fills it, so its
				// length always equals the byte count derived from 16 bits.
				it.VSSamplers= new byte[nCount];
				LoadArray(ref it.VSSamplers, nCount, rdr);
			}
			nCount= D3D10_BYTES_FROM_BITS(128u);
			if(nCount != 0)
			{
				it.VSShaderResources= new byte[nCount];
				LoadArray(ref it.VSShaderResources, nCount, rdr);
			}
			nCount= D3D10_BYTES_FROM_BITS(14u);
			if(nCount != 0)
			{
				it.VSConstantBuffers= new byte[nCount];
				LoadArray(ref it.VSConstantBuffers, nCount, rdr);
			}
			Load(ref it.GS, rdr);
			nCount= D3D10_BYTES_FROM_BITS(16u);
			if(nCount != 0)
			{
				it.GSSamplers= new byte[nCount];
				LoadArray(ref it.GSSamplers, nCount, rdr);
			}
			nCount= D3D10_BYTES_FROM_BITS(128u);
			if(nCount != 0)
			{
				it.GSShaderResources= new byte[nCount];
				LoadArray(ref it.GSShaderResources, nCount, rdr);
			}
			nCount= D3D10_BYTES_FROM_BITS(14u);
			if(nCount != 0)
			{
				it.GSConstantBuffers= new byte[nCount];
				LoadArray(ref it.GSConstantBuffers, nCount, rdr);
			}
			Load(ref it.PS, rdr);
			nCount= D3D10_BYTES_FROM_BITS(16u);
			if(nCount != 0)
			{
				it.PSSamplers= new byte[nCount];
				LoadArray(ref it.PSSamplers, nCount, rdr);
			}
			nCount= D3D10_BYTES_FROM_BITS(128u);
			if(nCount != 0)
			{
				it.PSShaderResources= new byte[nCount];
				LoadArray(ref it.PSShaderResources, nCount, rdr);
			}
			nCount= D3D10_BYTES_FROM_BITS(14u);
			if(nCount != 0)
			{
				it.PSConstantBuffers= new byte[nCount];
				LoadArray(ref it.PSConstantBuffers, nCount, rdr);
			}
			// IAVertexBuffers has no stage field in front of it, unlike the three shader stages.
			// It sits between the PS arrays and IAIndexBuffer in the stream.
			nCount= D3D10_BYTES_FROM_BITS(16u);
			if(nCount != 0)
			{
				it.IAVertexBuffers= new byte[nCount];
				LoadArray(ref it.IAVertexBuffers, nCount, rdr);
			}
			// The remaining eleven fields are single values read back to back, in the order the
			// encoder writes them from IAIndexBuffer on.
			Load(ref it.IAIndexBuffer, rdr);
			Load(ref it.IAInputLayout, rdr);
			Load(ref it.IAPrimitiveTopology, rdr);
			Load(ref it.OMRenderTargets, rdr);
			Load(ref it.OMDepthStencilState, rdr);
			Load(ref it.OMBlendState, rdr);
			Load(ref it.RSViewports, rdr);
			Load(ref it.RSScissorRects, rdr);
			Load(ref it.RSRasterizerState, rdr);
			Load(ref it.SOBuffers, rdr);
			Load(ref it.Predication, rdr);
			return it;
		}
		
		/// <summary>
		/// Mirrors LoadD3D10_STATE_BLOCK_MASK step for step: for VS, GS and PS it writes the stage
		/// field and then its three arrays, and it ends with IAVertexBuffers and the eleven single
		/// fields. EncodeArray is given nCount from D3D10_BYTES_FROM_BITS rather than each array's
		/// own Length, which is the same count the loader passes to LoadArray.
		/// </summary>
		public static void EncodeD3D10_STATE_BLOCK_MASK(BinaryWriter wrw, D3D10_STATE_BLOCK_MASK in_pObject)
		{
			UInt32 nCount= 0;
			wrw.Write(in_pObject.VS);
			
			nCount= D3D10_BYTES_FROM_BITS(16u);
			// A zero count writes nothing here, matching the loader, which also reads nothing for
			// a zero count, so both sides stay aligned.
			if(nCount != 0)
			{
				EncodeArray(wrw, in_pObject.VSSamplers, nCount);
			}
			
			nCount= D3D10_BYTES_FROM_BITS(128u);
			if(nCount != 0)
			{
				EncodeArray(wrw, in_pObject.VSShaderResources, nCount);
			}
			
			nCount= D3D10_BYTES_FROM_BITS(14u);
			if(nCount != 0)
			{
				EncodeArray(wrw, in_pObject.VSConstantBuffers, nCount);
			}
			wrw.Write(in_pObject.GS);
			
			nCount= D3D10_BYTES_FROM_BITS(16u);
			if(nCount != 0)
			{
				EncodeArray(wrw, in_pObject.GSSamplers, nCount);
			}
			
			nCount= D3D10_BYTES_FROM_BITS(128u);
			if(nCount != 0)
			{
				EncodeArray(wrw, in_pObject.GSShaderResources, nCount);
			}
			
			nCount= D3D10_BYTES_FROM_BITS(14u);
			if(nCount != 0)
			{
				EncodeArray(wrw, in_pObject.GSConstantBuffers, nCount);
			}
			wrw.Write(in_pObject.PS);
			
			nCount= D3D10_BYTES_FROM_BITS(16u);
			if(nCount != 0)
			{
				EncodeArray(wrw, in_pObject.PSSamplers, nCount);
			}
			
			nCount= D3D10_BYTES_FROM_BITS(128u);
			if(nCount != 0)
			{
				EncodeArray(wrw, in_pObject.PSShaderResources, nCount);
			}
			
			nCount= D3D10_BYTES_FROM_BITS(14u);
			if(nCount != 0)
			{
				EncodeArray(wrw, in_pObject.PSConstantBuffers, nCount);
			}
			
			nCount= D3D10_BYTES_FROM_BITS(16u);
			if(nCount != 0)
			{
				EncodeArray(wrw, in_pObject.IAVertexBuffers, nCount);
			}
			wrw.Write(in_pObject.IAIndexBuffer);
			wrw.Write(in_pObject.IAInputLayout);
			wrw.Write(in_pObject.IAPrimitiveTopology);
			wrw.Write(in_pObject.OMRenderTargets);
			wrw.Write(in_pObject.OMDepthStencilState);
			wrw.Write(in_pObject.OMBlendState);
			wrw.Write(in_pObject.RSViewports);
			wrw.Write(in_pObject.RSScissorRects);
			wrw.Write(in_pObject.RSRasterizerState);
			wrw.Write(in_pObject.SOBuffers);
			wrw.Write(in_pObject.Predication);
		}

		/// <summary>
		/// Reads pSysMem, SysMemPitch and SysMemSlicePitch in that order. Whatever the Load
		/// overload for pSysMem's type consumes must equal what the Write overload for that type
		/// produces in EncodeD3D10_SUBRESOURCE_DATA.
		/// </summary>
		public static D3D10_SUBRESOURCE_DATA LoadD3D10_SUBRESOURCE_DATA(BinaryReader rdr)
		{
			D3D10_SUBRESOURCE_DATA it= new D3D10_SUBRESOURCE_DATA();

			Load(ref it.pSysMem, rdr);
			Load(ref it.SysMemPitch, rdr);
			Load(ref it.SysMemSlicePitch, rdr);
			return it;
		}
		
		public static void EncodeD3D10_SUBRESOURCE_DATA(BinaryWriter wrw, D3D10_SUBRESOURCE_DATA in_pObject)
		{
			wrw.Write(in_pObject.pSysMem);
			wrw.Write(in_pObject.SysMemPitch);
			wrw.Write(in_pObject.SysMemSlicePitch);
		}

		/// <summary>
		/// Reads Name, Passes and then Annotations, the same order EncodeD3D10_TECHNIQUE_DESC uses.
		/// </summary>
		public static D3D10_TECHNIQUE_DESC LoadD3D10_TECHNIQUE_DESC(BinaryReader rdr)
		{
			D3D10_TECHNIQUE_DESC it= new D3D10_TECHNIQUE_DESC();

			Load(ref it.Name, rdr);
			Load(ref it.Passes, rdr);
			Load(ref it.Annotations, rdr);
			return it;
		}
		
		public static void EncodeD3D10_TECHNIQUE_DESC(BinaryWriter wrw, D3D10_TECHNIQUE_DESC in_pObject)
		{
			wrw.Write(in_pObject.Name);
			wrw.Write(in_pObject.Passes);
			wrw.Write(in_pObject.Annotations);
		}

		/// <summary>
		/// The 1D array DSV and RTV loaders read the same three fields, MipSlice, FirstArraySlice
		/// and ArraySize, in the same order. Their payloads therefore have the same shape and carry
		/// no mark of which view they describe, so the caller must know which loader to call.
		/// </summary>
		public static D3D10_TEX1D_ARRAY_DSV LoadD3D10_TEX1D_ARRAY_DSV(BinaryReader rdr)
		{
			D3D10_TEX1D_ARRAY_DSV it= new D3D10_TEX1D_ARRAY_DSV();

			Load(ref it.MipSlice, rdr);
			Load(ref it.FirstArraySlice, rdr);
			Load(ref it.ArraySize, rdr);
			return it;
		}
		
		public static void EncodeD3D10_TEX1D_ARRAY_DSV(BinaryWriter wrw, D3D10_TEX1D_ARRAY_DSV in_pObject)
		{
			wrw.Write(in_pObject.MipSlice);
			wrw.Write(in_pObject.FirstArraySlice);
			wrw.Write(in_pObject.ArraySize);
		}

		public static D3D10_TEX1D_ARRAY_RTV LoadD3D10_TEX1D_ARRAY_RTV(BinaryReader rdr)
		{
			D3D10_TEX1D_ARRAY_RTV it= new D3D10_TEX1D_ARRAY_RTV();

			Load(ref it.MipSlice, rdr);
			Load(ref it.FirstArraySlice, rdr);
			Load(ref it.ArraySize, rdr);
			return it;
		}
		
		public static void EncodeD3D10_TEX1D_ARRAY_RTV(BinaryWriter wrw, D3D10_TEX1D_ARRAY_RTV in_pObject)
		{
			wrw.Write(in_pObject.MipSlice);
			wrw.Write(in_pObject.FirstArraySlice);
			wrw.Write(in_pObject.ArraySize);
		}

		/// <summary>
		/// Shader-resource variants store MostDetailedMip and MipLevels ahead of the array range,
		/// while the DSV and RTV variants start with a single MipSlice.
		/// </summary>
		public static D3D10_TEX1D_ARRAY_SRV LoadD3D10_TEX1D_ARRAY_SRV(BinaryReader rdr)
		{
			D3D10_TEX1D_ARRAY_SRV it= new D3D10_TEX1D_ARRAY_SRV();

			Load(ref it.MostDetailedMip, rdr);
			Load(ref it.MipLevels, rdr);
			Load(ref it.FirstArraySlice, rdr);
			Load(ref it.ArraySize, rdr);
			return it;
		}
		
		public static void EncodeD3D10_TEX1D_ARRAY_SRV(BinaryWriter wrw, D3D10_TEX1D_ARRAY_SRV in_pObject)
		{
			wrw.Write(in_pObject.MostDetailedMip);
			wrw.Write(in_pObject.MipLevels);
			wrw.Write(in_pObject.FirstArraySlice);
			wrw.Write(in_pObject.ArraySize);
		}

		/// <summary>
		/// The payload holds a single field, MipSlice.
		/// </summary>
		public static D3D10_TEX1D_DSV LoadD3D10_TEX1D_DSV(BinaryReader rdr)
		{
			D3D10_TEX1D_DSV it= new D3D10_TEX1D_DSV();

			Load(ref it.MipSlice, rdr);
			return it;
		}
		
		public static void EncodeD3D10_TEX1D_DSV(BinaryWriter wrw, D3D10_TEX1D_DSV in_pObject)
		{
			wrw.Write(in_pObject.MipSlice);
		}

		public static D3D10_TEX1D_RTV LoadD3D10_TEX1D_RTV(BinaryReader rdr)
		{
			D3D10_TEX1D_RTV it= new D3D10_TEX1D_RTV();

			Load(ref it.MipSlice, rdr);
			return it;
		}
		
		public static void EncodeD3D10_TEX1D_RTV(BinaryWriter wrw, D3D10_TEX1D_RTV in_pObject)
		{
			wrw.Write(in_pObject.MipSlice);
		}

		public static D3D10_TEX1D_SRV LoadD3D10_TEX1D_SRV(BinaryReader rdr)
		{
			D3D10_TEX1D_SRV it= new D3D10_TEX1D_SRV();

			Load(ref it.MostDetailedMip, rdr);
			Load(ref it.MipLevels, rdr);
			return it;
		}
		
		public static void EncodeD3D10_TEX1D_SRV(BinaryWriter wrw, D3D10_TEX1D_SRV in_pObject)
		{
			wrw.Write(in_pObject.MostDetailedMip);
			wrw.Write(in_pObject.MipLevels);
		}

		/// <summary>
		/// Multisampled array views have no mip field, so only FirstArraySlice and ArraySize are
		/// stored, in that order.
		/// </summary>
		public static D3D10_TEX2DMS_ARRAY_DSV LoadD3D10_TEX2DMS_ARRAY_DSV(BinaryReader rdr)
		{
			D3D10_TEX2DMS_ARRAY_DSV it= new D3D10_TEX2DMS_ARRAY_DSV();

			Load(ref it.FirstArraySlice, rdr);
			Load(ref it.ArraySize, rdr);
			return it;
		}
		
		public static void EncodeD3D10_TEX2DMS_ARRAY_DSV(BinaryWriter wrw, D3D10_TEX2DMS_ARRAY_DSV in_pObject)
		{
			wrw.Write(in_pObject.FirstArraySlice);
			wrw.Write(in_pObject.ArraySize);
		}

		public static D3D10_TEX2DMS_ARRAY_RTV LoadD3D10_TEX2DMS_ARRAY_RTV(BinaryReader rdr)
		{
			D3D10_TEX2DMS_ARRAY_RTV it= new D3D10_TEX2DMS_ARRAY_RTV();

			Load(ref it.FirstArraySlice, rdr);
			Load(ref it.ArraySize, rdr);
			return it;
		}
		
		public static void EncodeD3D10_TEX2DMS_ARRAY_RTV(BinaryWriter wrw, D3D10_TEX2DMS_ARRAY_RTV in_pObject)
		{
			wrw.Write(in_pObject.FirstArraySlice);
			wrw.Write(in_pObject.ArraySize);
		}

		public static D3D10_TEX2DMS_ARRAY_SRV LoadD3D10_TEX2DMS_ARRAY_SRV(BinaryReader rdr)
		{
			D3D10_TEX2DMS_ARRAY_SRV it= new D3D10_TEX2DMS_ARRAY_SRV();

			Load(ref it.FirstArraySlice, rdr);
			Load(ref it.ArraySize, rdr);
			return it;
		}
		
		public static void EncodeD3D10_TEX2DMS_ARRAY_SRV(BinaryWriter wrw, D3D10_TEX2DMS_ARRAY_SRV in_pObject)
		{
			wrw.Write(in_pObject.FirstArraySlice);
			wrw.Write(in_pObject.ArraySize);
		}

		/// <summary>
		/// The struct's only field is a placeholder, yet it is still read. This makes the loader
		/// consume exactly what EncodeD3D10_TEX2DMS_DSV writes, so the next item in the stream
		/// starts at the right place.
		/// </summary>
		public static D3D10_TEX2DMS_DSV LoadD3D10_TEX2DMS_DSV(BinaryReader rdr)
		{
			D3D10_TEX2DMS_DSV it= new D3D10_TEX2DMS_DSV();

			Load(ref it.UnusedField_NothingToDefine, rdr);
			return it;
		}
		
		/// <summary>
		/// Writes the placeholder value so the payload matches what LoadD3D10_TEX2DMS_DSV reads
		/// back.
		/// </summary>
		public static void EncodeD3D10_TEX2DMS_DSV(BinaryWriter wrw, D3D10_TEX2DMS_DSV in_pObject)
		{
			wrw.Write(in_pObject.UnusedField_NothingToDefine);
		}

		public static D3D10_TEX2DMS_RTV LoadD3D10_TEX2DMS_RTV(BinaryReader rdr)
		{
			D3D10_TEX2DMS_RTV it= new D3D10_TEX2DMS_RTV();

			Load(ref it.UnusedField_NothingToDefine, rdr);
			return it;
		}
		
		public static void EncodeD3D10_TEX2DMS_RTV(BinaryWriter wrw, D3D10_TEX2DMS_RTV in_pObject)
		{
			wrw.Write(in_pObject.UnusedField_NothingToDefine);
		}

		public static D3D10_TEX2DMS_SRV LoadD3D10_TEX2DMS_SRV(BinaryReader rdr)
		{
			D3D10_TEX2DMS_SRV it= new D3D10_TEX2DMS_SRV();

			Load(ref it.UnusedField_NothingToDefine, rdr);
			return it;
		}
		
		public static void EncodeD3D10_TEX2DMS_SRV(BinaryWriter wrw, D3D10_TEX2DMS_SRV in_pObject)
		{
			wrw.Write(in_pObject.UnusedField_NothingToDefine);
		}

		/// <summary>
		/// Uses the same three-field order as the 1D array views: MipSlice, FirstArraySlice,
		/// ArraySize.
		/// </summary>
		public static D3D10_TEX2D_ARRAY_DSV LoadD3D10_TEX2D_ARRAY_DSV(BinaryReader rdr)
		{
			D3D10_TEX2D_ARRAY_DSV it= new D3D10_TEX2D_ARRAY_DSV();

			Load(ref it.MipSlice, rdr);
			Load(ref it.FirstArraySlice, rdr);
			Load(ref it.ArraySize, rdr);
			return it;
		}
		
		public static void EncodeD3D10_TEX2D_ARRAY_DSV(BinaryWriter wrw, D3D10_TEX2D_ARRAY_DSV in_pObject)
		{
			wrw.Write(in_pObject.MipSlice);
			wrw.Write(in_pObject.FirstArraySlice);
			wrw.Write(in_pObject.ArraySize);
		}

		public static D3D10_TEX2D_ARRAY_RTV LoadD3D10_TEX2D_ARRAY_RTV(BinaryReader rdr)
		{
			D3D10_TEX2D_ARRAY_RTV it= new D3D10_TEX2D_ARRAY_RTV();

			Load(ref it.MipSlice, rdr);
			Load(ref it.FirstArraySlice, rdr);
			Load(ref it.ArraySize, rdr);
			return it;
		}
		
		public static void EncodeD3D10_TEX2D_ARRAY_RTV(BinaryWriter wrw, D3D10_TEX2D_ARRAY_RTV in_pObject)
		{
			wrw.Write(in_pObject.MipSlice);
			wrw.Write(in_pObject.FirstArraySlice);
			wrw.Write(in_pObject.ArraySize);
		}

		/// <summary>
		/// Stores the mip range first and then the array range, the same four-field order as the 1D
		/// array SRV.
		/// </summary>
		public static D3D10_TEX2D_ARRAY_SRV LoadD3D10_TEX2D_ARRAY_SRV(BinaryReader rdr)
		{
			D3D10_TEX2D_ARRAY_SRV it= new D3D10_TEX2D_ARRAY_SRV();

			Load(ref it.MostDetailedMip, rdr);
			Load(ref it.MipLevels, rdr);
			Load(ref it.FirstArraySlice, rdr);
			Load(ref it.ArraySize, rdr);
			return it;
		}
		
		public static void EncodeD3D10_TEX2D_ARRAY_SRV(BinaryWriter wrw, D3D10_TEX2D_ARRAY_SRV in_pObject)
		{
			wrw.Write(in_pObject.MostDetailedMip);
			wrw.Write(in_pObject.MipLevels);
			wrw.Write(in_pObject.FirstArraySlice);
			wrw.Write(in_pObject.ArraySize);
		}

		public static D3D10_TEX2D_DSV LoadD3D10_TEX2D_DSV(BinaryReader rdr)
		{
			D3D10_TEX2D_DSV it= new D3D10_TEX2D_DSV();

			Load(ref it.MipSlice, rdr);
			return it;
		}
		
		public static void EncodeD3D10_TEX2D_DSV(BinaryWriter wrw, D3D10_TEX2D_DSV in_pObject)
		{
			wrw.Write(in_pObject.MipSlice);
		}

		public static D3D10_TEX2D_RTV LoadD3D10_TEX2D_RTV(BinaryReader rdr)
		{
			D3D10_TEX2D_RTV it= new D3D10_TEX2D_RTV();

			Load(ref it.MipSlice, rdr);
			return it;
		}
		
		public static void EncodeD3D10_TEX2D_RTV(BinaryWriter wrw, D3D10_TEX2D_RTV in_pObject)
		{
			wrw.Write(in_pObject.MipSlice);
		}

		public static D3D10_TEX2D_SRV LoadD3D10_TEX2D_SRV(BinaryReader rdr)
		{
			D3D10_TEX2D_SRV it= new D3D10_TEX2D_SRV();

			Load(ref it.MostDetailedMip, rdr);
			Load(ref it.MipLevels, rdr);
			return it;
		}
		
		public static void EncodeD3D10_TEX2D_SRV(BinaryWriter wrw, D3D10_TEX2D_SRV in_pObject)
		{
			wrw.Write(in_pObject.MostDetailedMip);
			wrw.Write(in_pObject.MipLevels);
		}

		/// <summary>
		/// FirstWSlice and WSize follow MipSlice and give the depth range of the view, where array
		/// views store FirstArraySlice and ArraySize.
		/// </summary>
		public static D3D10_TEX3D_RTV LoadD3D10_TEX3D_RTV(BinaryReader rdr)
		{
			D3D10_TEX3D_RTV it= new D3D10_TEX3D_RTV();

			Load(ref it.MipSlice, rdr);
			Load(ref it.FirstWSlice, rdr);
			Load(ref it.WSize, rdr);
			return it;
		}
		
		public static void EncodeD3D10_TEX3D_RTV(BinaryWriter wrw, D3D10_TEX3D_RTV in_pObject)
		{
			wrw.Write(in_pObject.MipSlice);
			wrw.Write(in_pObject.FirstWSlice);
			wrw.Write(in_pObject.WSize);
		}

		public static D3D10_TEX3D_SRV LoadD3D10_TEX3D_SRV(BinaryReader rdr)
		{
			D3D10_TEX3D_SRV it= new D3D10_TEX3D_SRV();

			Load(ref it.MostDetailedMip, rdr);
			Load(ref it.MipLevels, rdr);
			return it;
		}
		
		public static void EncodeD3D10_TEX3D_SRV(BinaryWriter wrw, D3D10_TEX3D_SRV in_pObject)
		{
			wrw.Write(in_pObject.MostDetailedMip);
			wrw.Write(in_pObject.MipLevels);
		}

		/// <summary>
		/// Reads four fields: the mip range, then First2DArrayFace and NumCubes, in the order
		/// EncodeD3D10_TEXCUBE_ARRAY_SRV1 writes them.
		/// </summary>
		public static D3D10_TEXCUBE_ARRAY_SRV1 LoadD3D10_TEXCUBE_ARRAY_SRV1(BinaryReader rdr)
		{
			D3D10_TEXCUBE_ARRAY_SRV1 it= new D3D10_TEXCUBE_ARRAY_SRV1();

			Load(ref it.MostDetailedMip, rdr);
			Load(ref it.MipLevels, rdr);
			Load(ref it.First2DArrayFace, rdr);
			Load(ref it.NumCubes, rdr);
			return it;
		}
		
		public static void EncodeD3D10_TEXCUBE_ARRAY_SRV1(BinaryWriter wrw, D3D10_TEXCUBE_ARRAY_SRV1 in_pObject)
		{
			wrw.Write(in_pObject.MostDetailedMip);
			wrw.Write(in_pObject.MipLevels);
			wrw.Write(in_pObject.First2DArrayFace);
			wrw.Write(in_pObject.NumCubes);
		}

		public static D3D10_TEXCUBE_SRV LoadD3D10_TEXCUBE_SRV(BinaryReader rdr)
		{
			D3D10_TEXCUBE_SRV it= new D3D10_TEXCUBE_SRV();

			Load(ref it.MostDetailedMip, rdr);
			Load(ref it.MipLevels, rdr);
			return it;
		}
		
		public static void EncodeD3D10_TEXCUBE_SRV(BinaryWriter wrw, D3D10_TEXCUBE_SRV in_pObject)
		{
			wrw.Write(in_pObject.MostDetailedMip);
			wrw.Write(in_pObject.MipLevels);
		}

		/// <summary>
		/// Reads Width, MipLevels and ArraySize, then Format and Usage as 4-byte values, then the
		/// three flag fields. For example, any DXGI_FORMAT value takes exactly 4 bytes here
		/// whatever the enum's declared size.
		/// </summary>
		public static D3D10_TEXTURE1D_DESC LoadD3D10_TEXTURE1D_DESC(BinaryReader rdr)
		{
			D3D10_TEXTURE1D_DESC it= new D3D10_TEXTURE1D_DESC();

			Load(ref it.Width, rdr);
			Load(ref it.MipLevels, rdr);
			Load(ref it.ArraySize, rdr);
			it.Format= (DXGI_FORMAT)rdr.ReadUInt32();
			it.Usage= (D3D10_USAGE)rdr.ReadUInt32();
			Load(ref it.BindFlags, rdr);
			Load(ref it.CPUAccessFlags, rdr);
			Load(ref it.MiscFlags, rdr);
			return it;
		}
		
		public static void EncodeD3D10_TEXTURE1D_DESC(BinaryWriter wrw, D3D10_TEXTURE1D_DESC in_pObject)
		{
			wrw.Write(in_pObject.Width);
			wrw.Write(in_pObject.MipLevels);
			wrw.Write(in_pObject.ArraySize);
			wrw.Write((UInt32)in_pObject.Format);
			wrw.Write((UInt32)in_pObject.Usage);
			wrw.Write(in_pObject.BindFlags);
			wrw.Write(in_pObject.CPUAccessFlags);
			wrw.Write(in_pObject.MiscFlags);
		}

		public static D3D10_TEXTURE2D_DESC LoadD3D10_TEXTURE2D_DESC(BinaryReader rdr)
		{
			D3D10_TEXTURE2D_DESC it= new D3D10_TEXTURE2D_DESC();

			Load(ref it.Width, rdr);
			Load(ref it.Height, rdr);
			Load(ref it.MipLevels, rdr);
			Load(ref it.ArraySize, rdr);
			it.Format= (DXGI_FORMAT)rdr.ReadUInt32();
			// The nested sample description is read in place between Format and Usage, so its
			// bytes sit inside the texture record. LoadDXGI_SAMPLE_DESC must consume exactly what
			// EncodeDXGI_SAMPLE_DESC writes at this point.
			it.SampleDesc= LoadDXGI_SAMPLE_DESC(rdr);
			it.Usage= (D3D10_USAGE)rdr.ReadUInt32();
			Load(ref it.BindFlags, rdr);
			Load(ref it.CPUAccessFlags, rdr);
			Load(ref it.MiscFlags, rdr);
			return it;
		}
		
		public static void EncodeD3D10_TEXTURE2D_DESC(BinaryWriter wrw, D3D10_TEXTURE2D_DESC in_pObject)
		{
			wrw.Write(in_pObject.Width);
			wrw.Write(in_pObject.Height);
			wrw.Write(in_pObject.MipLevels);
			wrw.Write(in_pObject.ArraySize);
			wrw.Write((UInt32)in_pObject.Format);
			// Sits in the same place as the loader's LoadDXGI_SAMPLE_DESC call, between Format and
			// Usage.
			EncodeDXGI_SAMPLE_DESC(wrw, in_pObject.SampleDesc);
			wrw.Write((UInt32)in_pObject.Usage);
			wrw.Write(in_pObject.BindFlags);
			wrw.Write(in_pObject.CPUAccessFlags);
			wrw.Write(in_pObject.MiscFlags);
		}

		/// <summary>
		/// Depth comes right after Height and before MipLevels, there is no ArraySize, and no
		/// SampleDesc follows Format. A 3D payload therefore has a different layout from the 1D and
		/// 2D ones and must be read with this loader.
		/// </summary>
		public static D3D10_TEXTURE3D_DESC LoadD3D10_TEXTURE3D_DESC(BinaryReader rdr)
		{
			D3D10_TEXTURE3D_DESC it= new D3D10_TEXTURE3D_DESC();

			Load(ref it.Width, rdr);
			Load(ref it.Height, rdr);
			Load(ref it.Depth, rdr);
			Load(ref it.MipLevels, rdr);
			it.Format= (DXGI_FORMAT)rdr.ReadUInt32();
			it.Usage= (D3D10_USAGE)rdr.ReadUInt32();
			Load(ref it.BindFlags, rdr);
			Load(ref it.CPUAccessFlags, rdr);
			Load(ref it.MiscFlags, rdr);
			return it;
		}
	}
}
