/*
 * Holds the DX11 pipeline state block, the stream-output declaration and the viewport list as
 * plain field containers, and works out the byte size of each in encoded form. Each EncodeSize
 * getter walks its fields in declaration order and adds a fixed byte count per field. For the
 * state block the total is constant, because every array is counted at a fixed slot count. The
 * stream-output and viewport sizes grow with the counts stored in their own fields.
 */
using System;

namespace Database.Liaisons.DX11
{
	public partial class DX11PayloadLoader
	{
		/// <summary>
		/// Every binding slot of every shader stage, plus the input-assembler, rasterizer,
		/// output-merger and predicate state, is kept as numeric IDs, slot arrays and counts.
		/// </summary>
		public class StateBlockD3D11 : StateBlock
		{
			/// <summary>
			/// EncodeSize counts this as D3D11_VS_INPUT_REGISTER_COUNT entries of 4 bytes each,
			/// whatever length the array actually has.
			/// </summary>
			public uint[] DirtyFlags;

			// IA
			public uint IndexBufferID;
			public uint Format;
			public uint Offset;
			public uint InputLayoutID;
			public uint PrimitiveTopology;
			/// <summary>
			/// VertexBufferIDs, VertexBufferStrides and VertexBufferOffsets are each counted at
			/// D3D11_VS_INPUT_REGISTER_COUNT entries, with 8 bytes per ID and 4 bytes per stride or
			/// offset.
			/// </summary>
			public uint[] VertexBufferIDs;
			public uint[] VertexBufferStrides;
			public uint[] VertexBufferOffsets;

			//	VertexShader
			public uint[] VertexShaderConstantBuffersIDs;
			public uint[] VertexShaderSamplerStateIDs;
			public uint VertexShaderID;
			public uint[] VertexShaderResourceIDs;
			/// <summary>
			/// The class-instance arrays of every stage are counted at 256 entries, independent of
			/// the matching NumClassInstances value.
			/// </summary>
			public uint[] VertexShaderClassInstanceIDs;
			public uint VertexShaderNumClassInstances;

			//	HullShader
			public uint[] HullShaderConstantBuffersIDs;
			public uint[] HullShaderSamplerStateIDs;
			public uint HullShaderID;
			public uint[] HullShaderResourceIDs;
			public uint[] HullShaderClassInstanceIDs;
			public uint HullShaderNumClassInstances;

			//	DomainShader
			public uint[] DomainShaderConstantBuffersIDs;
			public uint[] DomainShaderSamplerStateIDs;
			public uint DomainShaderID;
			public uint[] DomainShaderResourceIDs;
			public uint[] DomainShaderClassInstanceIDs;
			public uint DomainShaderNumClassInstances;

			//	GeometryShader
			public uint[] GeometryShaderConstantBuffersIDs;
			public uint[] GeometryShaderSamplerStateIDs;
			public uint GeometryShaderID;
			public uint[] GeometryShaderResourceIDs;
			public uint[] GeometryShaderClassInstanceIDs;
			public uint GeometryShaderNumClassInstances;

			//	GeometryShaderSO
			public uint[] SOTargetIDs;
			/// <summary>
			/// The three stream-output arrays are each counted at 4 entries.
			/// </summary>
			public uint[] SOTargetOffsets;
			public uint[] SOPrimitiveCount;
			public uint NumSOTargets;

			//	RS
			public uint ScissorRectsID;
			public uint RasterizerStateID;
			public uint ViewPortsID;

			//	PixelShader
			public uint[] PixelShaderConstantBuffersIDs;
			public uint[] PixelShaderSamplerStateIDs;
			public uint PixelShaderID;
			public uint[] PixelShaderResourceIDs;
			public uint[] PixelShaderClassInstanceIDs;
			public uint PixelShaderNumClassInstances;

			//	OM
			public uint BlendStateID;
			/// <summary>
			/// Counted as 4 floats of 4 bytes each.
			/// </summary>
			public float[] BlendFactor;
			public uint SampleMask;
			public uint DepthStencilStateID;
			public uint StencilRef;
			/// <summary>
			/// Counted at 8 entries of 8 bytes, as are the compute UAV IDs; UAVInitialCounts and
			/// ComputeShaderpUAVInitialCount take 8 entries of 4 bytes.
			/// </summary>
			public uint[] RenderTargetandUAVViewsIDs;
			public uint UAVStartSlot;
			public uint DepthStencilViewID;
			public uint[] UAVInitialCounts;
			public uint NumRTViews;

			//	ComputeShader
			public uint[] ComputeShaderConstantBuffersIDs;
			public uint[] ComputeShaderSamplerStateIDs;
			public uint ComputeShaderID;
			public uint[] ComputeShaderResourceIDs;
			public uint[] ComputeShaderClassInstanceIDs;
			public uint ComputeShaderNumClassInstances;
			public uint ComputeShaderNumUAVs;
			public uint ComputeShaderStartSlot;
			public uint[] ComputeShaderUnorderedAccessViewIDs;
			public uint[] ComputeShaderpUAVInitialCount;

			//	Predicate (not part of the pipeline state itself, it belongs to the context but is kept here together with it)
			public uint PredicationID;
			public uint PredicateValue;

			public uint ProcessingOptionsFlags;

			/// <summary>
			/// Gives the same total for every instance, since no term reads a field value or an
			/// array length. Adding, removing or reordering a field means changing its term here to
			/// match.
			/// </summary>
			public uint EncodeSize
			{
				get
				{
					uint size = 0;
					uint num = 0;
					// num is reassigned before every array term, so each slot count stands on its
					// own and no value carries over from an earlier stage.
					num = D3D11_VS_INPUT_REGISTER_COUNT;
					size += num * 4; // DirtyFlags

					// Every field ending in ID takes 8 bytes in the encoded form, even though it
					// is held as a 32-bit uint here. Scalars that are not IDs take 4 bytes.
					size += 8; //IndexBufferID;
					size += 4; // Format;
					size += 4; // Offset;
					size += 8; //InputLayoutID;
					size += 4; // PrimitiveTopology;
					num = D3D11_VS_INPUT_REGISTER_COUNT;
					size += num * 8; // VertexBufferIDs;
					num = D3D11_VS_INPUT_REGISTER_COUNT;
					size += num * 4; // VertexBufferStrides;
					num = D3D11_VS_INPUT_REGISTER_COUNT;
					size += num * 4; // VertexBufferOffsets;

					num = D3D11_COMMONSHADER_CONSTANT_BUFFER_API_SLOT_COUNT;
					size += num * 8; // VertexShaderConstantBuffersIDs;
					num = D3D11_COMMONSHADER_SAMPLER_SLOT_COUNT;
					size += num * 8; // VertexShaderSamplerStateIDs;
					size += 8; // VertexShaderID;
					num = D3D11_COMMONSHADER_INPUT_RESOURCE_REGISTER_COUNT;
					size += num * 8; // VertexShaderResourceIDs;
					// For each of the five shader stages before the compute stage, the block
					// repeats with the same terms: constant buffers, samplers, shader ID,
					// resources, class instances, then a 4-byte instance count.
					num = 256;
					size += num * 8; // VertexShaderClassInstanceIDs;
					size += 4; // VertexShaderNumClassInstances;

					num = D3D11_COMMONSHADER_CONSTANT_BUFFER_API_SLOT_COUNT;
					size += num * 8; // HullShaderConstantBuffersIDs;
					num = D3D11_COMMONSHADER_SAMPLER_SLOT_COUNT;
					size += num * 8; // HullShaderSamplerStateIDs;
					size += 8; // HullShaderID;
					num = D3D11_COMMONSHADER_INPUT_RESOURCE_REGISTER_COUNT;
					size += num * 8; // HullShaderResourceIDs;
					num = 256;
					size += num * 8; // HullShaderClassInstanceIDs;
					size += 4; // HullShaderNumClassInstances;

					num = D3D11_COMMONSHADER_CONSTANT_BUFFER_API_SLOT_COUNT;
					size += num * 8; // DomainShaderConstantBuffersIDs;
					num = D3D11_COMMONSHADER_SAMPLER_SLOT_COUNT;
					size += num * 8; // DomainShaderSamplerStateIDs;
					size += 8; // DomainShaderID;
					num = D3D11_COMMONSHADER_INPUT_RESOURCE_REGISTER_COUNT;
					size += num * 8; // DomainShaderResourceIDs;
					num = 256;
					size += num * 8; // DomainShaderClassInstanceIDs;
					size += 4; // DomainShaderNumClassInstances;

					num = D3D11_COMMONSHADER_CONSTANT_BUFFER_API_SLOT_COUNT;
					size += num * 8; // GeometryShaderConstantBuffersIDs;
					num = D3D11_COMMONSHADER_SAMPLER_SLOT_COUNT;
					size += num * 8; // GeometryShaderSamplerStateIDs;
					size += 8; // GeometryShaderID;
					num = D3D11_COMMONSHADER_INPUT_RESOURCE_REGISTER_COUNT;
					size += num * 8; // GeometryShaderResourceIDs;
					num = 256;
					size += num * 8; // GeometryShaderClassInstanceIDs;
					size += 4; // GeometryShaderNumClassInstances;

					// Four SO target IDs take 32 bytes, the offsets and primitive counts take 16
					// bytes each, and NumSOTargets takes 4, giving 68 bytes.
					num = 4;
					size += num * 8; // SOTargetIDs
					num = 4;
					size += num * 4; // SOTargetOffsets
					num = 4;
					size += num * 4; // SOPrimitiveCount
					size += 4; // NumSOTargets;

					size += 8; // ScissorRectsID;
					size += 8; // RasterizerStateID;
					size += 8; // ViewPortsID;

					num = D3D11_COMMONSHADER_CONSTANT_BUFFER_API_SLOT_COUNT;
					size += num * 8; // PixelShaderConstantBuffersIDs;
					num = D3D11_COMMONSHADER_SAMPLER_SLOT_COUNT;
					size += num * 8; // PixelShaderSamplerStateIDs;
					size += 8; // PixelShaderID;
					num = D3D11_COMMONSHADER_INPUT_RESOURCE_REGISTER_COUNT;
					size += num * 8; // PixelShaderResourceIDs;
					num = 256;
					size += num * 8; // PixelShaderClassInstanceIDs;
					size += 4; // PixelShaderNumClassInstances;

					size += 8; // BlendStateID;
					num = 4;
					size += num * 4; // BlendFactor;
					size += 4; // SampleMask;

					size += 8; // DepthStencilStateID;
					size += 4; // StencilRef;
					// Eight view IDs at 8 bytes each give 64 bytes.
					num = 8;
					size += num * 8; // RenderTargetandUAVViewsIDs;
					size += 4; // UAVStartSlot;
					size += 8; // DepthStencilViewID;
					num = 8;
					size += num * 4; // UAVInitialCounts;
					size += 4; // NumRTViews;

					num = D3D11_COMMONSHADER_CONSTANT_BUFFER_API_SLOT_COUNT;
					size += num * 8; // ComputeShaderConstantBuffersIDs;
					num = D3D11_COMMONSHADER_SAMPLER_SLOT_COUNT;
					size += num * 8; // ComputeShaderSamplerStateIDs;
					size += 8; // ComputeShaderID;
					num = D3D11_COMMONSHADER_INPUT_RESOURCE_REGISTER_COUNT;
					size += num * 8; // ComputeShaderResourceIDs;
					num = 256;
					size += num * 8; // ComputeShaderClassInstanceIDs;
					size += 4; // ComputeShaderNumClassInstances;
					size += 4; // ComputeShaderNumUAVs;
					size += 4; // ComputeShaderStartSlot;
					// Only the compute stage adds UAV fields after the common stage block: a
					// count, a start slot, 8 view IDs and 8 initial counts.
					num = 8;
					size += num * 8; // ComputeShaderUnorderedAccessViewIDs;
					num = 8;
					size += num * 4; // ComputeShaderpUAVInitialCount;

					size += 8; // PredicationID;
					size += 4; // PredicateValue;

					size += 4; // ProcessingOptionsFlags;

					// Everything is unsigned 32-bit arithmetic; with the fixed counts involved,
					// the sum stays far below overflow.
					return size;
				}
			}

		}		//	public class StateBlockD3D11 : StateBlock

		/// <summary>
		/// Stream-output declaration whose encoded size depends on NumElems and NumStrides rather
		/// than on the array lengths.
		/// </summary>
		public class StreamOutputDeclData11 : Data
		{
			public uint NumElems;
			public D3D11_SO_DECLARATION_ENTRY[] SODeclaration;
			public uint NumStrides;
			public uint[] BufferStrides;
			public uint RasterizedStream;

			public uint EncodeSize
			{
				get
				{
					uint size = 0;
					uint num = 0;
					size += 4; // NumElems;
					// Uses the stored count, not SODeclaration.Length, so a count that disagrees
					// with the array still yields a size based on the count. For example, NumElems
					// 3 and NumStrides 2 give 4 + 3 × entry size + 4 + 8 + 4 bytes, which is 20
					// plus three entry sizes.
					num = NumElems;
					size += num * D3D11_SO_DECLARATION_ENTRY.EncodeSize; //SODeclaration
					size += 4; // NumStrides;
					num = NumStrides;
					size += num * 4; // BufferStrides;
					size += 4; // RasterizedStream;
					return size;
				}
			}
		}		//	public class StreamOutputDeclData11 : Data

		/// <summary>
		/// Viewport list stored as a count followed by D3D11_VIEWPORT entries.
		/// </summary>
		public class ViewPortData11 : Data
		{
			public uint NumElems;
			public D3D11_VIEWPORT[] ViewPorts;

			public uint EncodeSize
			{
				get
				{
					uint size = 0;
					uint num = 0;
					size += 4; // NumElems;
					num = NumElems;
					// The size is linear in NumElems: a count of 0 gives 4 bytes, and a count of 2
					// gives 4 plus two D3D11_VIEWPORT.EncodeSize values.
					size += num * D3D11_VIEWPORT.EncodeSize; //ViewPorts
					return size;
				}
			}
		}		//	public class ViewPortData11 : Data

	}		//	public class DX11PayloadLoader

}
