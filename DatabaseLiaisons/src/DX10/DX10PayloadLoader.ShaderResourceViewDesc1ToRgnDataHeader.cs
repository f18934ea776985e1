/*
 * Defines value records for Direct3D 10 and DXGI descriptor structures, each with an EncodeSize
 * property giving its encoded byte count. Most sizes are static and built by adding fixed field
 * widths in declaration order. Records that embed other records add the embedded record's
 * EncodeSize; for example, the swap-chain description adds the mode description, which in turn
 * adds the rational. Only the shader-resource-view description has an instance size, because the
 * view member it counts is chosen by ViewDimension. Several encoded sizes exceed the sum of the
 * declared fields, so these sizes cannot be derived from the field lists alone.
 */
using System;


namespace Database.Liaisons.DX10
{
    public partial class DX10PayloadLoader
    {
		/// <summary>
		/// Only the view branch picked by ViewDimension counts toward the size; which of the member
		/// fields are non-null has no effect on it.
		/// </summary>
		public class D3D10_SHADER_RESOURCE_VIEW_DESC1
		{
			public DXGI_FORMAT Format = new DXGI_FORMAT();
			public D3D_SRV_DIMENSION ViewDimension = new D3D_SRV_DIMENSION();
			public D3D10_BUFFER_SRV Buffer = null;
			public D3D10_TEX1D_SRV Texture1D = null;
			public D3D10_TEX1D_ARRAY_SRV Texture1DArray = null;
			public D3D10_TEX2D_SRV Texture2D = null;
			public D3D10_TEX2D_ARRAY_SRV Texture2DArray = null;
			public D3D10_TEX2DMS_SRV Texture2DMS = null;
			public D3D10_TEX2DMS_ARRAY_SRV Texture2DMSArray = null;
			public D3D10_TEX3D_SRV Texture3D = null;
			public D3D10_TEXCUBE_SRV TextureCube = null;
			public D3D10_TEXCUBE_ARRAY_SRV1 TextureCubeArray = null;

			/// <summary>
			/// This is an instance property because the result depends on ViewDimension: 4 bytes
			/// for Format, 4 for ViewDimension, then one view size. For example, TEXTURE2D gives 8
			/// + 16 = 24 and TEXTURE2DMS gives 8 + 16 = 24.
			/// </summary>
			public uint EncodeSize
			{
				get
				{
					uint iSize = 0;
					iSize += 4;
					iSize += 4;
					switch (ViewDimension)
					{
					case D3D_SRV_DIMENSION.D3D10_SRV_DIMENSION_BUFFER:
					// BUFFER and any ViewDimension value not listed below both take the buffer
					// view size, so an unexpected value still adds a view size rather than
					// nothing.
					default:
						iSize += D3D10_BUFFER_SRV.EncodeSize;
						break;
					case D3D_SRV_DIMENSION.D3D10_SRV_DIMENSION_TEXTURE1D:
						iSize += D3D10_TEX1D_SRV.EncodeSize;
						break;
					case D3D_SRV_DIMENSION.D3D10_SRV_DIMENSION_TEXTURE1DARRAY:
						iSize += D3D10_TEX1D_ARRAY_SRV.EncodeSize;
						break;
					case D3D_SRV_DIMENSION.D3D10_SRV_DIMENSION_TEXTURE2D:
						iSize += D3D10_TEX2D_SRV.EncodeSize;
						break;
					case D3D_SRV_DIMENSION.D3D10_SRV_DIMENSION_TEXTURE2DARRAY:
						iSize += D3D10_TEX2D_ARRAY_SRV.EncodeSize;
						break;
					case D3D_SRV_DIMENSION.D3D10_SRV_DIMENSION_TEXTURE2DMS:
						iSize += D3D10_TEX2DMS_SRV.EncodeSize;
						break;
					case D3D_SRV_DIMENSION.D3D10_SRV_DIMENSION_TEXTURE2DMSARRAY:
						iSize += D3D10_TEX2DMS_ARRAY_SRV.EncodeSize;
						break;
					case D3D_SRV_DIMENSION.D3D10_SRV_DIMENSION_TEXTURE3D:
						iSize += D3D10_TEX3D_SRV.EncodeSize;
						break;
					case D3D_SRV_DIMENSION.D3D10_SRV_DIMENSION_TEXTURECUBE:
						iSize += D3D10_TEXCUBE_SRV.EncodeSize;
						break;
					// The cube-array case uses the SRV1 record, 16 bytes, which matches the
					// TextureCubeArray field's type.
					case D3D_SRV_DIMENSION.D3D10_SRV_DIMENSION_TEXTURECUBEARRAY:
						iSize += D3D10_TEXCUBE_ARRAY_SRV1.EncodeSize;
						break;
					}
					return iSize;
				} // END EncodeSize
			}
		}

		/// <summary>
		/// 28 bytes from seven 4-byte widths; the Class and Type enums each count as 4 bytes.
		/// </summary>
		public class D3D10_SHADER_TYPE_DESC
		{
			public D3D_SHADER_VARIABLE_CLASS Class = new D3D_SHADER_VARIABLE_CLASS();
			public D3D_SHADER_VARIABLE_TYPE Type = new D3D_SHADER_VARIABLE_TYPE();
			public uint Rows = 0;
			public uint Columns = 0;
			public uint Elements = 0;
			public uint Members = 0;
			public uint Offset = 0;

			public static uint EncodeSize
			{
				get
				{
					uint iSize = 0;
					iSize += 4;
					iSize += 4;
					iSize += 4;
					iSize += 4;
					iSize += 4;
					iSize += 4;
					iSize += 4;
					return iSize;
				} // END EncodeSize
			}
		}

		/// <summary>
		/// 32 bytes: Name and DefaultValue are 64-bit values at 8 bytes each, and the four uint
		/// fields take 4 each.
		/// </summary>
		public class D3D10_SHADER_VARIABLE_DESC
		{
			public UInt64 Name = new UInt64();
			public uint StartOffset = 0;
			public uint Size = 0;
			public uint uFlags = 0;
			public uint Align = 0;
			public UInt64 DefaultValue = new UInt64();

			public static uint EncodeSize
			{
				get
				{
					uint iSize = 0;
					iSize += 8;
					iSize += 4;
					iSize += 4;
					iSize += 4;
					iSize += 4;
					iSize += 8;
					return iSize;
				} // END EncodeSize
			}
		}

		/// <summary>
		/// 30 bytes: the two mask bytes count 1 each, so the total is not a multiple of 4.
		/// </summary>
		public class D3D10_SIGNATURE_PARAMETER_DESC
		{
			public UInt64 SemanticName = new UInt64();
			public uint SemanticIndex = 0;
			public uint Register = 0;
			public D3D_NAME SystemValueType = new D3D_NAME();
			public D3D_REGISTER_COMPONENT_TYPE ComponentType = new D3D_REGISTER_COMPONENT_TYPE();
			public byte Mask = 0;
			public byte ReadWriteMask = 0;
			public uint Align = 0;

			public static uint EncodeSize
			{
				get
				{
					uint iSize = 0;
					iSize += 8;
					iSize += 4;
					iSize += 4;
					iSize += 4;
					iSize += 4;
					iSize += 1;
					iSize += 1;
					iSize += 4;
					return iSize;
				} // END EncodeSize
			}
		}

		/// <summary>
		/// Sums to 16 bytes from six widths: 8 + 4 + 1 + 1 + 1 + 1.
		/// </summary>
		public class D3D10_SO_DECLARATION_ENTRY
		{
			public UInt64 SemanticName = new UInt64();
			public uint SemanticIndex = 0;
			public byte StartComponent = 0;
			public byte ComponentCount = 0;
			public byte OutputSlot = 0;

			public static uint EncodeSize
			{
				get
				{
					uint iSize = 0;
					iSize += 8;
					iSize += 4;
					iSize += 1;
					iSize += 1;
					iSize += 1;
					iSize += 1;
					return iSize;
				} // END EncodeSize
			}
		}

		/// <summary>
		/// The size is static, so it depends only on the bit counts passed to D3D10_BYTES_FROM_BITS
		/// and never on the lengths of the byte arrays actually stored.
		/// </summary>
		public class D3D10_STATE_BLOCK_MASK
		{
			public byte VS = 0;
			public byte[] VSSamplers = null;
			public byte[] VSShaderResources = null;
			public byte[] VSConstantBuffers = null;
			public byte GS = 0;
			public byte[] GSSamplers = null;
			public byte[] GSShaderResources = null;
			public byte[] GSConstantBuffers = null;
			public byte PS = 0;
			public byte[] PSSamplers = null;
			public byte[] PSShaderResources = null;
			public byte[] PSConstantBuffers = null;
			public byte[] IAVertexBuffers = null;
			public byte IAIndexBuffer = 0;
			public byte IAInputLayout = 0;
			public byte IAPrimitiveTopology = 0;
			public byte OMRenderTargets = 0;
			public byte OMDepthStencilState = 0;
			public byte OMBlendState = 0;
			public byte RSViewports = 0;
			public byte RSScissorRects = 0;
			public byte RSRasterizerState = 0;
			public byte SOBuffers = 0;
			public byte Predication = 0;

			public static uint EncodeSize
			{
				get
				{
					uint iSize = 0;
					uint count = 0;
					// Each shader stage group is one stage byte followed by byte arrays sized from
					// 16, 128 and 14 bits, in the same order for VS, GS and PS.
					iSize += 1;
					count = D3D10_BYTES_FROM_BITS(16);
					iSize += count;
					count = D3D10_BYTES_FROM_BITS(128);
					iSize += count;
					count = D3D10_BYTES_FROM_BITS(14);
					iSize += count;
					iSize += 1;
					count = D3D10_BYTES_FROM_BITS(16);
					iSize += count;
					count = D3D10_BYTES_FROM_BITS(128);
					iSize += count;
					count = D3D10_BYTES_FROM_BITS(14);
					iSize += count;
					iSize += 1;
					count = D3D10_BYTES_FROM_BITS(16);
					iSize += count;
					count = D3D10_BYTES_FROM_BITS(128);
					iSize += count;
					count = D3D10_BYTES_FROM_BITS(14);
					iSize += count;
					// IAVertexBuffers is sized from 16 bits. The eleven lines after it add one
					// byte each for the remaining single-byte fields, IAIndexBuffer through
					// Predication.
					count = D3D10_BYTES_FROM_BITS(16);
					iSize += count;
					iSize += 1;
					iSize += 1;
					iSize += 1;
					iSize += 1;
					iSize += 1;
					iSize += 1;
					iSize += 1;
					iSize += 1;
					iSize += 1;
					iSize += 1;
					iSize += 1;
					return iSize;
				} // END EncodeSize
			}
		}

		/// <summary>
		/// 16 bytes: pSysMem takes 8 and the two pitches take 4 each.
		/// </summary>
		public class D3D10_SUBRESOURCE_DATA
		{
			public UInt64 pSysMem = new UInt64();
			public uint SysMemPitch = 0;
			public uint SysMemSlicePitch = 0;

			public static uint EncodeSize
			{
				get
				{
					uint iSize = 0;
					iSize += 8;
					iSize += 4;
					iSize += 4;
					return iSize;
				} // END EncodeSize
			}
		}

		/// <summary>
		/// 16 bytes: 8 for Name and 4 for each of the two counts.
		/// </summary>
		public class D3D10_TECHNIQUE_DESC
		{
			public UInt64 Name = new UInt64();
			public uint Passes = 0;
			public uint Annotations = 0;

			public static uint EncodeSize
			{
				get
				{
					uint iSize = 0;
					iSize += 8;
					iSize += 4;
					iSize += 4;
					return iSize;
				} // END EncodeSize
			}
		}

		/// <summary>
		/// 12 bytes, one 4-byte width per field; the 1D array RTV, 2D array DSV, 2D array RTV and
		/// 3D RTV records have the same size.
		/// </summary>
		public class D3D10_TEX1D_ARRAY_DSV
		{
			public uint MipSlice = 0;
			public uint FirstArraySlice = 0;
			public uint ArraySize = 0;

			public static uint EncodeSize
			{
				get
				{
					uint iSize = 0;
					iSize += 4;
					iSize += 4;
					iSize += 4;
					return iSize;
				} // END EncodeSize
			}
		}

		public class D3D10_TEX1D_ARRAY_RTV
		{
			public uint MipSlice = 0;
			public uint FirstArraySlice = 0;
			public uint ArraySize = 0;

			public static uint EncodeSize
			{
				get
				{
					uint iSize = 0;
					iSize += 4;
					iSize += 4;
					iSize += 4;
					return iSize;
				} // END EncodeSize
			}
		}

		public class D3D10_TEX1D_ARRAY_SRV
		{
			public uint MostDetailedMip = 0;
			public uint MipLevels = 0;
			public uint FirstArraySlice = 0;
			public uint ArraySize = 0;

			public static uint EncodeSize
			{
				get
				{
					uint iSize = 0;
					iSize += 4;
					iSize += 4;
					iSize += 4;
					iSize += 4;
					return iSize;
				} // END EncodeSize
			}
		}

		/// <summary>
		/// 12 bytes: 4 for MipSlice and then 8 further bytes. The same 4 + 8 pattern appears in the
		/// other single-field DSV and RTV records.
		/// </summary>
		public class D3D10_TEX1D_DSV
		{
			public uint MipSlice = 0;

			public static uint EncodeSize
			{
				get
				{
					uint iSize = 0;
					iSize += 4;
					iSize += 8;
					return iSize;
				} // END EncodeSize
			}
		}

		public class D3D10_TEX1D_RTV
		{
			public uint MipSlice = 0;

			public static uint EncodeSize
			{
				get
				{
					uint iSize = 0;
					iSize += 4;
					iSize += 8;
					return iSize;
				} // END EncodeSize
			}
		}

		/// <summary>
		/// 16 bytes: the two uint fields plus 8 further bytes, the same layout as the 2D, 3D and
		/// cube SRV records.
		/// </summary>
		public class D3D10_TEX1D_SRV
		{
			public uint MostDetailedMip = 0;
			public uint MipLevels = 0;

			public static uint EncodeSize
			{
				get
				{
					uint iSize = 0;
					iSize += 4;
					iSize += 4;
					iSize += 8;
					return iSize;
				} // END EncodeSize
			}
		}

		/// <summary>
		/// 8 bytes, exactly its two 4-byte fields.
		/// </summary>
		public class D3D10_TEX2DMS_ARRAY_DSV
		{
			public uint FirstArraySlice = 0;
			public uint ArraySize = 0;

			public static uint EncodeSize
			{
				get
				{
					uint iSize = 0;
					iSize += 4;
					iSize += 4;
					return iSize;
				} // END EncodeSize
			}
		}

		/// <summary>
		/// 12 bytes, from three 4-byte widths added for its two declared fields.
		/// </summary>
		public class D3D10_TEX2DMS_ARRAY_RTV
		{
			public uint FirstArraySlice = 0;
			public uint ArraySize = 0;

			public static uint EncodeSize
			{
				get
				{
					uint iSize = 0;
					iSize += 4;
					iSize += 4;
					iSize += 4;
					return iSize;
				} // END EncodeSize
			}
		}

		/// <summary>
		/// 16 bytes: the two fields plus 8 further bytes.
		/// </summary>
		public class D3D10_TEX2DMS_ARRAY_SRV
		{
			public uint FirstArraySlice = 0;
			public uint ArraySize = 0;

			public static uint EncodeSize
			{
				get
				{
					uint iSize = 0;
					iSize += 4;
					iSize += 4;
					iSize += 8;
					return iSize;
				} // END EncodeSize
			}
		}

		/// <summary>
		/// UnusedField_NothingToDefine is the record's only field; the size is 4 + 8 = 12
		/// regardless of its value.
		/// </summary>
		public class D3D10_TEX2DMS_DSV
		{
			public uint UnusedField_NothingToDefine = 0;

			public static uint EncodeSize
			{
				get
				{
					uint iSize = 0;
					iSize += 4;
					iSize += 8;
					return iSize;
				} // END EncodeSize
			}
		}

		public class D3D10_TEX2DMS_RTV
		{
			public uint UnusedField_NothingToDefine = 0;

			public static uint EncodeSize
			{
				get
				{
					uint iSize = 0;
					iSize += 4;
					iSize += 8;
					return iSize;
				} // END EncodeSize
			}
		}

		/// <summary>
		/// 16 bytes, 4 + 12, which is four more than the multisample DSV and RTV records.
		/// </summary>
		public class D3D10_TEX2DMS_SRV
		{
			public uint UnusedField_NothingToDefine = 0;

			public static uint EncodeSize
			{
				get
				{
					uint iSize = 0;
					iSize += 4;
					iSize += 12;
					return iSize;
				} // END EncodeSize
			}
		}

		public class D3D10_TEX2D_ARRAY_DSV
		{
			public uint MipSlice = 0;
			public uint FirstArraySlice = 0;
			public uint ArraySize = 0;

			public static uint EncodeSize
			{
				get
				{
					uint iSize = 0;
					iSize += 4;
					iSize += 4;
					iSize += 4;
					return iSize;
				} // END EncodeSize
			}
		}

		public class D3D10_TEX2D_ARRAY_RTV
		{
			public uint MipSlice = 0;
			public uint FirstArraySlice = 0;
			public uint ArraySize = 0;

			public static uint EncodeSize
			{
				get
				{
					uint iSize = 0;
					iSize += 4;
					iSize += 4;
					iSize += 4;
					return iSize;
				} // END EncodeSize
			}
		}

		/// <summary>
		/// 16 bytes, one 4-byte width per field, the same as the 1D array SRV and the cube-array
		/// SRV1.
		/// </summary>
		public class D3D10_TEX2D_ARRAY_SRV
		{
			public uint MostDetailedMip = 0;
			public uint MipLevels = 0;
			public uint FirstArraySlice = 0;
			public uint ArraySize = 0;

			public static uint EncodeSize
			{
				get
				{
					uint iSize = 0;
					iSize += 4;
					iSize += 4;
					iSize += 4;
					iSize += 4;
					return iSize;
				} // END EncodeSize
			}
		}

		public class D3D10_TEX2D_DSV
		{
			public uint MipSlice = 0;

			public static uint EncodeSize
			{
				get
				{
					uint iSize = 0;
					iSize += 4;
					iSize += 8;
					return iSize;
				} // END EncodeSize
			}
		}

		public class D3D10_TEX2D_RTV
		{
			public uint MipSlice = 0;

			public static uint EncodeSize
			{
				get
				{
					uint iSize = 0;
					iSize += 4;
					iSize += 8;
					return iSize;
				} // END EncodeSize
			}
		}

		public class D3D10_TEX2D_SRV
		{
			public uint MostDetailedMip = 0;
			public uint MipLevels = 0;

			public static uint EncodeSize
			{
				get
				{
					uint iSize = 0;
					iSize += 4;
					iSize += 4;
					iSize += 8;
					return iSize;
				} // END EncodeSize
			}
		}

		public class D3D10_TEX3D_RTV
		{
			public uint MipSlice = 0;
			public uint FirstWSlice = 0;
			public uint WSize = 0;

			public static uint EncodeSize
			{
				get
				{
					uint iSize = 0;
					iSize += 4;
					iSize += 4;
					iSize += 4;
					return iSize;
				} // END EncodeSize
			}
		}

		public class D3D10_TEX3D_SRV
		{
			public uint MostDetailedMip = 0;
			public uint MipLevels = 0;

			public static uint EncodeSize
			{
				get
				{
					uint iSize = 0;
					iSize += 4;
					iSize += 4;
					iSize += 8;
					return iSize;
				} // END EncodeSize
			}
		}

		/// <summary>
		/// 16 bytes; this is what the cube-array case of the view description adds after its 8
		/// header bytes, giving 24.
		/// </summary>
		public class D3D10_TEXCUBE_ARRAY_SRV1
		{
			public uint MostDetailedMip = 0;
			public uint MipLevels = 0;
			public uint First2DArrayFace = 0;
			public uint NumCubes = 0;

			public static uint EncodeSize
			{
				get
				{
					uint iSize = 0;
					iSize += 4;
					iSize += 4;
					iSize += 4;
					iSize += 4;
					return iSize;
				} // END EncodeSize
			}
		}

		public class D3D10_TEXCUBE_SRV
		{
			public uint MostDetailedMip = 0;
			public uint MipLevels = 0;

			public static uint EncodeSize
			{
				get
				{
					uint iSize = 0;
					iSize += 4;
					iSize += 4;
					iSize += 8;
					return iSize;
				} // END EncodeSize
			}
		}

		/// <summary>
		/// 32 bytes: every field counts 4, including Format and Usage.
		/// </summary>
		public class D3D10_TEXTURE1D_DESC
		{
			public uint Width = 0;
			public uint MipLevels = 0;
			public uint ArraySize = 0;
			public DXGI_FORMAT Format = new DXGI_FORMAT();
			public D3D10_USAGE Usage = new D3D10_USAGE();
			public uint BindFlags = 0;
			public uint CPUAccessFlags = 0;
			public uint MiscFlags = 0;

			public static uint EncodeSize
			{
				get
				{
					uint iSize = 0;
					iSize += 4;
					iSize += 4;
					iSize += 4;
					iSize += 4;
					iSize += 4;
					iSize += 4;
					iSize += 4;
					iSize += 4;
					return iSize;
				} // END EncodeSize
			}
		}

		/// <summary>
		/// 44 bytes: 20 for the five fields up to Format, the embedded sample description's 8, then
		/// 16 for the last four fields. A null SampleDesc does not matter because the size is
		/// static.
		/// </summary>
		public class D3D10_TEXTURE2D_DESC
		{
			public uint Width = 0;
			public uint Height = 0;
			public uint MipLevels = 0;
			public uint ArraySize = 0;
			public DXGI_FORMAT Format = new DXGI_FORMAT();
			public DXGI_SAMPLE_DESC SampleDesc = null;
			public D3D10_USAGE Usage = new D3D10_USAGE();
			public uint BindFlags = 0;
			public uint CPUAccessFlags = 0;
			public uint MiscFlags = 0;

			public static uint EncodeSize
			{
				get
				{
					uint iSize = 0;
					iSize += 4;
					iSize += 4;
					iSize += 4;
					iSize += 4;
					iSize += 4;
					iSize += DXGI_SAMPLE_DESC.EncodeSize;
					iSize += 4;
					iSize += 4;
					iSize += 4;
					iSize += 4;
					return iSize;
				} // END EncodeSize
			}
		}

		/// <summary>
		/// 36 bytes from nine 4-byte fields.
		/// </summary>
		public class D3D10_TEXTURE3D_DESC
		{
			public uint Width = 0;
			public uint Height = 0;
			public uint Depth = 0;
			public uint MipLevels = 0;
			public DXGI_FORMAT Format = new DXGI_FORMAT();
			public D3D10_USAGE Usage = new D3D10_USAGE();
			public uint BindFlags = 0;
			public uint CPUAccessFlags = 0;
			public uint MiscFlags = 0;

			public static uint EncodeSize
			{
				get
				{
					uint iSize = 0;
					iSize += 4;
					iSize += 4;
					iSize += 4;
					iSize += 4;
					iSize += 4;
					iSize += 4;
					iSize += 4;
					iSize += 4;
					iSize += 4;
					return iSize;
				} // END EncodeSize
			}
		}

		/// <summary>
		/// 24 bytes: the signed coordinates, uint sizes and Single depths each take 4.
		/// </summary>
		public class D3D10_VIEWPORT
		{
			public Int32 TopLeftX = 0;
			public Int32 TopLeftY = 0;
			public uint Width = 0;
			public uint Height = 0;
			public Single MinDepth = 0;
			public Single MaxDepth = 0;

			public static uint EncodeSize
			{
				get
				{
					uint iSize = 0;
					iSize += 4;
					iSize += 4;
					iSize += 4;
					iSize += 4;
					iSize += 4;
					iSize += 4;
					return iSize;
				} // END EncodeSize
			}
		}

		/// <summary>
		/// 36 bytes: six uint fields and three enum fields at 4 each.
		/// </summary>
		public class D3DX10_IMAGE_INFO
		{
			public uint Width = 0;
			public uint Height = 0;
			public uint Depth = 0;
			public uint ArraySize = 0;
			public uint MipLevels = 0;
			public uint MiscFlags = 0;
			public DXGI_FORMAT Format = new DXGI_FORMAT();
			public D3D10_RESOURCE_DIMENSION ResourceDimension = new D3D10_RESOURCE_DIMENSION();
			public D3DX10_IMAGE_FILE_FORMAT ImageFileFormat = new D3DX10_IMAGE_FILE_FORMAT();

			public static uint EncodeSize
			{
				get
				{
					uint iSize = 0;
					iSize += 4;
					iSize += 4;
					iSize += 4;
					iSize += 4;
					iSize += 4;
					iSize += 4;
					iSize += 4;
					iSize += 4;
					iSize += 4;
					return iSize;
				} // END EncodeSize
			}
		}

		/// <summary>
		/// 56 bytes: twelve 4-byte fields, then 8 for pSrcInfo.
		/// </summary>
		public class D3DX10_IMAGE_LOAD_INFO
		{
			public uint Width = 0;
			public uint Height = 0;
			public uint Depth = 0;
			public uint FirstMipLevel = 0;
			public uint MipLevels = 0;
			public D3D10_USAGE Usage = new D3D10_USAGE();
			public uint BindFlags = 0;
			public uint CpuAccessFlags = 0;
			public uint MiscFlags = 0;
			public DXGI_FORMAT Format = new DXGI_FORMAT();
			public uint Filter = 0;
			public uint MipFilter = 0;
			public UInt64 pSrcInfo = new UInt64();

			public static uint EncodeSize
			{
				get
				{
					uint iSize = 0;
					iSize += 4;
					iSize += 4;
					iSize += 4;
					iSize += 4;
					iSize += 4;
					iSize += 4;
					iSize += 4;
					iSize += 4;
					iSize += 4;
					iSize += 4;
					iSize += 4;
					iSize += 4;
					iSize += 8;
					return iSize;
				} // END EncodeSize
			}
		}

		/// <summary>
		/// 28 bytes: Width and Height, the 8-byte rational, then three 4-byte enums.
		/// </summary>
		public class DXGI_MODE_DESC
		{
			public uint Width = 0;
			public uint Height = 0;
			public DXGI_RATIONAL RefreshRate = null;
			public DXGI_FORMAT Format = new DXGI_FORMAT();
			public DXGI_MODE_SCANLINE_ORDER ScanlineOrdering = new DXGI_MODE_SCANLINE_ORDER();
			public DXGI_MODE_SCALING Scaling = new DXGI_MODE_SCALING();

			public static uint EncodeSize
			{
				get
				{
					uint iSize = 0;
					iSize += 4;
					iSize += 4;
					iSize += DXGI_RATIONAL.EncodeSize;
					iSize += 4;
					iSize += 4;
					iSize += 4;
					return iSize;
				} // END EncodeSize
			}
		}

		/// <summary>
		/// 8 bytes. The mode description includes this size, so changing it also changes the
		/// swap-chain description and the device-and-swap-chain records.
		/// </summary>
		public class DXGI_RATIONAL
		{
			public uint Numerator = 0;
			public uint Denominator = 0;

			public static uint EncodeSize
			{
				get
				{
					uint iSize = 0;
					iSize += 4;
					iSize += 4;
					return iSize;
				} // END EncodeSize
			}
		}

		/// <summary>
		/// 12 bytes, three 4-byte Single channels.
		/// </summary>
		public class DXGI_RGB
		{
			public Single Red = 0;
			public Single Green = 0;
			public Single Blue = 0;

			public static uint EncodeSize
			{
				get
				{
					uint iSize = 0;
					iSize += 4;
					iSize += 4;
					iSize += 4;
					return iSize;
				} // END EncodeSize
			}
		}

		/// <summary>
		/// 8 bytes; embedded in both the 2D texture description and the swap-chain description.
		/// </summary>
		public class DXGI_SAMPLE_DESC
		{
			public uint Count = 0;
			public uint Quality = 0;

			public static uint EncodeSize
			{
				get
				{
					uint iSize = 0;
					iSize += 4;
					iSize += 4;
					return iSize;
				} // END EncodeSize
			}
		}

		/// <summary>
		/// 72 bytes: mode description 28, sample description 8, then 36 bytes of scalars, with
		/// OutputWindow at 8 and Align and Align2 counted like any other uint. This is the size the
		/// device-and-swap-chain records add when their description flag is set.
		/// </summary>
		public class DXGI_SWAP_CHAIN_DESC
		{
			public DXGI_MODE_DESC BufferDesc = null;
			public DXGI_SAMPLE_DESC SampleDesc = null;
			public uint BufferUsage = 0;
			public uint BufferCount = 0;
			public uint Align = 0;
			public UInt64 OutputWindow = 0;
			public uint Windowed = 0;
			public DXGI_SWAP_EFFECT SwapEffect = new DXGI_SWAP_EFFECT();
			public uint Flags = 0;
			public uint Align2 = 0;

			public static uint EncodeSize
			{
				get
				{
					uint iSize = 0;
					iSize += DXGI_MODE_DESC.EncodeSize;
					iSize += DXGI_SAMPLE_DESC.EncodeSize;
					iSize += 4;
					iSize += 4;
					iSize += 4;
					iSize += 8;
					iSize += 4;
					iSize += 4;
					iSize += 4;
					iSize += 4;
					return iSize;
				} // END EncodeSize
			}
		}

		/// <summary>
		/// 16 bytes: 4 + 2 + 2, plus a fixed 8 for Data4. The 8 does not read Data4's length, so a
		/// null Data4 still reports 16.
		/// </summary>
		public class GUID
		{
			public uint Data1 = 0;
			public ushort Data2 = 0;
			public ushort Data3 = 0;
			public byte[] Data4 = null;

			public static uint EncodeSize
			{
				get
				{
					uint iSize = 0;
					uint count = 0;
					iSize += 4;
					iSize += 2;
					iSize += 2;
					count = 8;
					iSize += count;
					return iSize;
				} // END EncodeSize
			}
		}

		/// <summary>
		/// 8 bytes: the unsigned low part and the signed high part at 4 each.
		/// </summary>
		public class LUID
		{
			public uint LowPart = 0;
			public Int32 HighPart = 0;

			public static uint EncodeSize
			{
				get
				{
					uint iSize = 0;
					iSize += 4;
					iSize += 4;
					return iSize;
				} // END EncodeSize
			}
		}

		/// <summary>
		/// 16 bytes from four signed 4-byte edges; embedded in RGNDATAHEADER.
		/// </summary>
		public class RECT
		{
			public Int32 left = 0;
			public Int32 top = 0;
			public Int32 right = 0;
			public Int32 bottom = 0;

			public static uint EncodeSize
			{
				get
				{
					uint iSize = 0;
					iSize += 4;
					iSize += 4;
					iSize += 4;
					iSize += 4;
					return iSize;
				} // END EncodeSize
			}
		}

		/// <summary>
		/// 32 bytes: four uint header fields, then the 16-byte bounding rectangle added through
		/// RECT.EncodeSize.
		/// </summary>
		public class RGNDATAHEADER
		{
			public uint dwSize = 0;
			public uint iType = 0;
			public uint nCount = 0;
			public uint nRgnSize = 0;
			public RECT rcBound = null;

			public static uint EncodeSize
			{
				get
				{
					uint iSize = 0;
					iSize += 4;
					iSize += 4;
					iSize += 4;
					iSize += 4;
					iSize += RECT.EncodeSize;
					return iSize;
				} // END EncodeSize
			}
		}
	}
} // END OF NAMESPACE Database.Liaisons.DX10
