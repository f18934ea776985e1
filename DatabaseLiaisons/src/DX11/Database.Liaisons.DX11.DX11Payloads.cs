/*
 * Declares, inside the partial DX11PayloadLoader, ApiLog-derived record classes for
 * ID3D11DeviceContext and ID3D11DeviceContext1 calls, each holding the call's arguments as public
 * fields. Each EncodeSize getter computes the byte length of an encoded record by adding fixed
 * widths in field order. The order is an 8-byte Timestamp slot, an 8-byte ObjectId, an 8-byte
 * StateblockId on draw and dispatch records, then the arguments. Interface-pointer arguments are
 * held as UInt32 identifiers but counted as 8 bytes each, and no EncodeSize getter counts
 * ParentId. Each optional pointer argument costs one flag byte and adds its payload only when its
 * bool is true; array lengths come from a count field, not from the array. Because EncodeSize
 * reads those flags and counts on every call, they must be filled in before the size is asked for.
 */
using System;

namespace Database.Liaisons.DX11
{
	public partial class DX11PayloadLoader
	{
		#region ID3D11DeviceContext SETTER Payload API structs
#pragma warning disable 0169, 0649
		/// <summary>
		/// Record for AddRef, always 20 bytes: 8 for the Timestamp slot, 8 for ObjectId and 4 for
		/// the UInt32 Return value.
		/// </summary>
		public class ID3D11DEVICECONTEXT_ADDREF : ApiLog
		{
			/// <summary>
			/// ParentId is held on the record but EncodeSize never adds it, so it contributes no
			/// bytes to the computed length.
			/// </summary>
			public UInt32 ParentId;
			/// <summary>
			/// Stored as a 32-bit value, yet EncodeSize counts ObjectId as a UInt64, so it occupies
			/// 8 bytes in the computed length.
			/// </summary>
			public UInt32 ObjectId;
			public UInt32 Return;

			/// <summary>
			/// Recomputed on every read. In this class only fixed widths are summed, so the result
			/// never varies between instances.
			/// </summary>
			public UInt32 EncodeSize
			{
				get
				{
					UInt32 size = 0;

					// The Timestamp slot is counted although no Timestamp field is declared in
					// this class.
					size += sizeof(UInt64); // Timestamp
					size += sizeof(UInt64); // ObjectId

					size += sizeof(UInt32); // Return

					return size;
				}
			}
		};
#pragma warning restore 0169, 0649

#pragma warning disable 0169, 0649
		/// <summary>
		/// Record for Begin, always 24 bytes: the 16-byte Timestamp and ObjectId header plus pAsync
		/// counted as 8 bytes.
		/// </summary>
		public class ID3D11DEVICECONTEXT_BEGIN : ApiLog
		{
			public UInt32 ParentId;
			public UInt32 ObjectId;
			/// <summary>
			/// pAsync holds a 32-bit identifier here, while the size getter reserves 8 bytes for
			/// it.
			/// </summary>
			public UInt32 pAsync;

			public UInt32 EncodeSize
			{
				get
				{
					UInt32 size = 0;

					size += sizeof(UInt64); // Timestamp
					size += sizeof(UInt64); // ObjectId

					size += sizeof(UInt64); // pAsync

					return size;
				}
			}
		};
#pragma warning restore 0169, 0649

#pragma warning disable 0169, 0649
		/// <summary>
		/// Record for ClearDepthStencilView, fixed at 33 bytes: 16 header + 8 view + 4 ClearFlags +
		/// 4 Depth + 1 Stencil.
		/// </summary>
		public class ID3D11DEVICECONTEXT_CLEARDEPTHSTENCILVIEW : ApiLog
		{
			public UInt32 ParentId;
			public UInt32 ObjectId;
			public UInt32 pDepthStencilView;
			public UInt32 ClearFlags;
			public float Depth;
			public byte Stencil;

			public UInt32 EncodeSize
			{
				get
				{
					UInt32 size = 0;

					size += sizeof(UInt64); // Timestamp
					size += sizeof(UInt64); // ObjectId

					size += sizeof(UInt64); // pDepthStencilView
					size += sizeof(UInt32); // ClearFlags
					size += sizeof(float); // Depth
					// Stencil adds a single byte, which leaves the total odd at 33; no padding is
					// added after it.
					size += sizeof(byte); // Stencil

					return size;
				}
			}
		};
#pragma warning restore 0169, 0649

#pragma warning disable 0169, 0649
		/// <summary>
		/// Record for ClearRenderTargetView. The clear colour is optional, so its size depends on
		/// bColorRGBAPtr.
		/// </summary>
		public class ID3D11DEVICECONTEXT_CLEARRENDERTARGETVIEW : ApiLog
		{
			public UInt32 ParentId;
			public UInt32 ObjectId;
			public UInt32 pRenderTargetView;
			/// <summary>
			/// When true, EncodeSize counts four floats; when false, only the flag byte is counted
			/// and ColorRGBA plays no part in the size.
			/// </summary>
			public bool bColorRGBAPtr;
			public float[] ColorRGBA;

			public UInt32 EncodeSize
			{
				get
				{
					UInt32 size = 0;

					size += sizeof(UInt64); // Timestamp
					size += sizeof(UInt64); // ObjectId

					size += sizeof(UInt64); // pRenderTargetView

					// The bool flag is counted as one byte (sizeof(byte)), whatever the in-memory
					// width of a C# bool.
					size += sizeof(byte); // bColorRGBAPtr
					// Example: flag true gives 8 + 8 + 8 + 1 + 16 = 41 bytes; flag false gives 25.
					if (bColorRGBAPtr != false)
					{
						// Fixed at four whatever ColorRGBA.Length is, so a shorter or longer array
						// still counts as 16 bytes.
						UInt32 numRGBA = 4;
						size += sizeof(float) * numRGBA;
					}

					return size;
				}
			}
		};
#pragma warning restore 0169, 0649

#pragma warning disable 0169, 0649
		/// <summary>
		/// Record for ClearState, always 16 bytes: only the Timestamp and ObjectId header, with no
		/// argument fields.
		/// </summary>
		public class ID3D11DEVICECONTEXT_CLEARSTATE : ApiLog
		{
			public UInt32 ParentId;
			public UInt32 ObjectId;

			public UInt32 EncodeSize
			{
				get
				{
					UInt32 size = 0;

					size += sizeof(UInt64); // Timestamp
					size += sizeof(UInt64); // ObjectId

					return size;
				}
			}
		};
#pragma warning restore 0169, 0649

#pragma warning disable 0169, 0649
		/// <summary>
		/// Same size rule as the render-target clear: an 8-byte view, a flag byte and, when the
		/// flag is set, four 4-byte floats, giving 41 or 25 bytes.
		/// </summary>
		public class ID3D11DEVICECONTEXT_CLEARUNORDEREDACCESSVIEWFLOAT : ApiLog
		{
			public UInt32 ParentId;
			public UInt32 ObjectId;
			public UInt32 pUnorderedAccessView;
			public bool bValuesPtr;
			/// <summary>
			/// Its length is not read by EncodeSize; the count of four is fixed in the getter.
			/// </summary>
			public float[] Values;

			public UInt32 EncodeSize
			{
				get
				{
					UInt32 size = 0;

					size += sizeof(UInt64); // Timestamp
					size += sizeof(UInt64); // ObjectId

					size += sizeof(UInt64); // pUnorderedAccessView

					size += sizeof(byte); // bValuesPtr
					if (bValuesPtr != false)
					{
						UInt32 numValues = 4;
						size += sizeof(float) * numValues;
					}

					return size;
				}
			}
		};
#pragma warning restore 0169, 0649

#pragma warning disable 0169, 0649
		/// <summary>
		/// Unsigned counterpart of the float UAV clear. UInt32 and float are both 4 bytes, so the
		/// sizes match at 41 or 25.
		/// </summary>
		public class ID3D11DEVICECONTEXT_CLEARUNORDEREDACCESSVIEWUINT : ApiLog
		{
			public UInt32 ParentId;
			public UInt32 ObjectId;
			public UInt32 pUnorderedAccessView;
			public bool bValuesPtr;
			public UInt32[] Values;

			public UInt32 EncodeSize
			{
				get
				{
					UInt32 size = 0;

					size += sizeof(UInt64); // Timestamp
					size += sizeof(UInt64); // ObjectId

					size += sizeof(UInt64); // pUnorderedAccessView

					size += sizeof(byte); // bValuesPtr
					if (bValuesPtr != false)
					{
						UInt32 numValues = 4;
						// Adds 16 bytes when the flag is set: four UInt32 values of 4 bytes each.
						size += sizeof(UInt32) * numValues;
					}

					return size;
				}
			}
		};
#pragma warning restore 0169, 0649

#pragma warning disable 0169, 0649
		/// <summary>
		/// Record for CopyResource, always 32 bytes: the 16-byte header plus two 8-byte resource
		/// slots, destination then source.
		/// </summary>
		public class ID3D11DEVICECONTEXT_COPYRESOURCE : ApiLog
		{
			public UInt32 ParentId;
			public UInt32 ObjectId;
			public UInt32 pDstResource;
			public UInt32 pSrcResource;

			public UInt32 EncodeSize
			{
				get
				{
					UInt32 size = 0;

					size += sizeof(UInt64); // Timestamp
					size += sizeof(UInt64); // ObjectId

					size += sizeof(UInt64); // pDstResource
					size += sizeof(UInt64); // pSrcResource

					return size;
				}
			}
		};
#pragma warning restore 0169, 0649

#pragma warning disable 0169, 0649
		/// <summary>
		/// Record for CopyStructureCount, always 36 bytes: header 16 + pDstBuffer 8 +
		/// DstAlignedByteOffset 4 + pSrcView 8.
		/// </summary>
		public class ID3D11DEVICECONTEXT_COPYSTRUCTURECOUNT : ApiLog
		{
			public UInt32 ParentId;
			public UInt32 ObjectId;
			public UInt32 pDstBuffer;
			public UInt32 DstAlignedByteOffset;
			public UInt32 pSrcView;

			public UInt32 EncodeSize
			{
				get
				{
					UInt32 size = 0;

					size += sizeof(UInt64); // Timestamp
					size += sizeof(UInt64); // ObjectId

					size += sizeof(UInt64); // pDstBuffer
					size += sizeof(UInt32); // DstAlignedByteOffset
					size += sizeof(UInt64); // pSrcView

					return size;
				}
			}
		};
#pragma warning restore 0169, 0649

#pragma warning disable 0169, 0649
		/// <summary>
		/// Record for CopySubresourceRegion. The fixed part is 53 bytes, and the source box adds
		/// D3D11_BOX.EncodeSize only when present.
		/// </summary>
		public class ID3D11DEVICECONTEXT_COPYSUBRESOURCEREGION : ApiLog
		{
			public UInt32 ParentId;
			public UInt32 ObjectId;
			public UInt32 pDstResource;
			public UInt32 DstSubresource;
			public UInt32 DstX;
			public UInt32 DstY;
			public UInt32 DstZ;
			public UInt32 pSrcResource;
			public UInt32 SrcSubresource;
			/// <summary>
			/// Flag for the optional source box. When false, pSrcBox adds nothing to the size,
			/// whatever it holds.
			/// </summary>
			public bool bpSrcBoxPtr;
			public D3D11_BOX pSrcBox;

			public UInt32 EncodeSize
			{
				get
				{
					UInt32 size = 0;

					size += sizeof(UInt64); // Timestamp
					size += sizeof(UInt64); // ObjectId

					size += sizeof(UInt64); // pDstResource
					size += sizeof(UInt32); // DstSubresource
					size += sizeof(UInt32); // DstX
					size += sizeof(UInt32); // DstY
					size += sizeof(UInt32); // DstZ
					size += sizeof(UInt64); // pSrcResource
					// Running total at this point: 16 + 8 + 4 × 4 + 8 + 4 = 52 bytes.
					size += sizeof(UInt32); // SrcSubresource

					// The flag byte brings the fixed part to 53, whether or not a box follows.
					size += sizeof(byte); // bpSrcBoxPtr
					if (bpSrcBoxPtr != false)
					{
						// D3D11_BOX.EncodeSize is read through the type rather than through
						// pSrcBox, so every box adds the same amount.
						size += D3D11_BOX.EncodeSize;
					}

					return size;
				}
			}
		};
#pragma warning restore 0169, 0649

#pragma warning disable 0169, 0649
		/// <summary>
		/// Record for CSGetConstantBuffers: 25 fixed bytes (header, StartSlot, NumBuffers, flag)
		/// plus 8 per buffer when the array flag is set.
		/// </summary>
		public class ID3D11DEVICECONTEXT_CSGETCONSTANTBUFFERS : ApiLog
		{
			public UInt32 ParentId;
			public UInt32 ObjectId;
			public UInt32 StartSlot;
			/// <summary>
			/// NumBuffers, not ppConstantBuffers.Length, decides how many 8-byte entries EncodeSize
			/// counts.
			/// </summary>
			public UInt32 NumBuffers;
			public bool bppConstantBuffersPtr;
			public UInt32[] ppConstantBuffers;

			public UInt32 EncodeSize
			{
				get
				{
					UInt32 size = 0;

					size += sizeof(UInt64); // Timestamp
					size += sizeof(UInt64); // ObjectId

					size += sizeof(UInt32); // StartSlot
					size += sizeof(UInt32); // NumBuffers

					size += sizeof(byte); // bppConstantBuffersPtr
					// Example: NumBuffers = 3 with the flag set gives 25 + 3 × 8 = 49 bytes; with
					// the flag clear the size is 25 whatever NumBuffers is.
					if (bppConstantBuffersPtr != false)
					{
						UInt32 stride = sizeof(UInt64);
						// For counts below 2^29 the product does not wrap, so numEntries comes out
						// equal to NumBuffers.
						UInt32 numEntries = NumBuffers * stride / stride; // dummy stride calculation since it's always a ptr

						// Each entry is counted at 8 bytes even though ppConstantBuffers stores
						// UInt32 values.
						size += sizeof(UInt64) * numEntries; // numEntries * size of elements
					}

					return size;
				}
			}
		};
#pragma warning restore 0169, 0649

#pragma warning disable 0169, 0649
		/// <summary>
		/// Record for CSGetSamplers: same shape as CSGetConstantBuffers, 25 bytes plus 8 per
		/// sampler when ppSamplers is flagged.
		/// </summary>
		public class ID3D11DEVICECONTEXT_CSGETSAMPLERS : ApiLog
		{
			public UInt32 ParentId;
			public UInt32 ObjectId;
			public UInt32 StartSlot;
			public UInt32 NumSamplers;
			public bool bppSamplersPtr;
			public UInt32[] ppSamplers;

			public UInt32 EncodeSize
			{
				get
				{
					UInt32 size = 0;

					size += sizeof(UInt64); // Timestamp
					size += sizeof(UInt64); // ObjectId

					size += sizeof(UInt32); // StartSlot
					size += sizeof(UInt32); // NumSamplers

					size += sizeof(byte); // bppSamplersPtr
					if (bppSamplersPtr != false)
					{
						UInt32 stride = sizeof(UInt64);
						// Example: NumSamplers = 2 with the flag set adds 16 bytes, for a total of
						// 41.
						UInt32 numEntries = NumSamplers * stride / stride; // dummy stride calculation since it's always a ptr

						size += sizeof(UInt64) * numEntries; // numEntries * size of elements
					}

					return size;
				}
			}
		};
#pragma warning restore 0169, 0649

#pragma warning disable 0169, 0649
		/// <summary>
		/// Record for CSGetShader. Unlike the other array records, its array length comes from an
		/// optionally captured count, not from a plain count field.
		/// </summary>
		public class ID3D11DEVICECONTEXT_CSGETSHADER : ApiLog
		{
			public UInt32 ParentId;
			public UInt32 ObjectId;
			public UInt32 ppComputeShader;
			/// <summary>
			/// Tells whether pNumClassInstances was captured. It also gates the count used to size
			/// ppClassInstances further down.
			/// </summary>
			public bool bpNumClassInstancesPtr;
			public UInt32 pNumClassInstances;
			public bool bppClassInstancesPtr;
			public UInt32[] ppClassInstances;

			public UInt32 EncodeSize
			{
				get
				{
					UInt32 size = 0;

					size += sizeof(UInt64); // Timestamp
					size += sizeof(UInt64); // ObjectId

					size += sizeof(UInt64); // ppComputeShader

					size += sizeof(byte); // bpNumClassInstancesPtr
					// Adds 4 bytes for the count only when its flag is set; the flag byte itself
					// has already been counted.
					if (bpNumClassInstancesPtr != false)
					{
						size += sizeof(UInt32); // pNumClassInstances
					}

					size += sizeof(byte); // bppClassInstancesPtr
					// Example: both flags set with a count of 2 gives 24 + 1 + 4 + 1 + 16 = 46
					// bytes.
					if (bppClassInstancesPtr != false)
					{
						UInt32 stride = sizeof(UInt64);
						// With the count flag clear, the entry count falls back to 0. A flagged
						// instance array then adds only its flag byte: 8 + 8 + 8 + 1 + 1 = 26
						// bytes.
						UInt32 numEntries = (bpNumClassInstancesPtr != false ? pNumClassInstances : 0) * stride / stride; // dummy stride calculation since it's always a ptr

						size += sizeof(UInt64) * numEntries; // numEntries * size of elements
					}

					return size;
				}
			}
		};
#pragma warning restore 0169, 0649

#pragma warning disable 0169, 0649
		/// <summary>
		/// Record for CSGetShaderResources: 25 fixed bytes plus 8 per view when the view array is
		/// flagged.
		/// </summary>
		public class ID3D11DEVICECONTEXT_CSGETSHADERRESOURCES : ApiLog
		{
			public UInt32 ParentId;
			public UInt32 ObjectId;
			public UInt32 StartSlot;
			public UInt32 NumViews;
			public bool bppShaderResourceViewsPtr;
			public UInt32[] ppShaderResourceViews;

			public UInt32 EncodeSize
			{
				get
				{
					UInt32 size = 0;

					size += sizeof(UInt64); // Timestamp
					size += sizeof(UInt64); // ObjectId

					size += sizeof(UInt32); // StartSlot
					size += sizeof(UInt32); // NumViews

					size += sizeof(byte); // bppShaderResourceViewsPtr
					if (bppShaderResourceViewsPtr != false)
					{
						UInt32 stride = sizeof(UInt64);
						// Example: NumViews = 4 with the flag set gives 25 + 32 = 57 bytes.
						UInt32 numEntries = NumViews * stride / stride; // dummy stride calculation since it's always a ptr

						size += sizeof(UInt64) * numEntries; // numEntries * size of elements
					}

					return size;
				}
			}
		};
#pragma warning restore 0169, 0649

#pragma warning disable 0169, 0649
		/// <summary>
		/// Record for CSGetUnorderedAccessViews: 25 fixed bytes plus 8 per UAV when the array is
		/// flagged.
		/// </summary>
		public class ID3D11DEVICECONTEXT_CSGETUNORDEREDACCESSVIEWS : ApiLog
		{
			public UInt32 ParentId;
			public UInt32 ObjectId;
			public UInt32 StartSlot;
			public UInt32 NumUAVs;
			public bool bppUnorderedAccessViewsPtr;
			public UInt32[] ppUnorderedAccessViews;

			public UInt32 EncodeSize
			{
				get
				{
					UInt32 size = 0;

					size += sizeof(UInt64); // Timestamp
					size += sizeof(UInt64); // ObjectId

					size += sizeof(UInt32); // StartSlot
					size += sizeof(UInt32); // NumUAVs

					size += sizeof(byte); // bppUnorderedAccessViewsPtr
					if (bppUnorderedAccessViewsPtr != false)
					{
						UInt32 stride = sizeof(UInt64);
						// Example: NumUAVs = 1 with the flag set gives 25 + 8 = 33 bytes.
						UInt32 numEntries = NumUAVs * stride / stride; // dummy stride calculation since it's always a ptr

						size += sizeof(UInt64) * numEntries; // numEntries * size of elements
					}

					return size;
				}
			}
		};
#pragma warning restore 0169, 0649

#pragma warning disable 0169, 0649
		/// <summary>
		/// Record for CSSetConstantBuffers. Its fields and size rule match CSGetConstantBuffers
		/// field for field, so equal inputs give equal sizes.
		/// </summary>
		public class ID3D11DEVICECONTEXT_CSSETCONSTANTBUFFERS : ApiLog
		{
			public UInt32 ParentId;
			public UInt32 ObjectId;
			public UInt32 StartSlot;
			public UInt32 NumBuffers;
			public bool bppConstantBuffersPtr;
			public UInt32[] ppConstantBuffers;

			public UInt32 EncodeSize
			{
				get
				{
					UInt32 size = 0;

					size += sizeof(UInt64); // Timestamp
					size += sizeof(UInt64); // ObjectId

					size += sizeof(UInt32); // StartSlot
					size += sizeof(UInt32); // NumBuffers

					size += sizeof(byte); // bppConstantBuffersPtr
					if (bppConstantBuffersPtr != false)
					{
						UInt32 stride = sizeof(UInt64);
						// Example: NumBuffers = 1 with the flag set gives 25 + 8 = 33 bytes.
						UInt32 numEntries = NumBuffers * stride / stride; // dummy stride calculation since it's always a ptr

						size += sizeof(UInt64) * numEntries; // numEntries * size of elements
					}

					return size;
				}
			}
		};
#pragma warning restore 0169, 0649

#pragma warning disable 0169, 0649
		/// <summary>
		/// Record for CSSetSamplers: 25 fixed bytes plus 8 per sampler when flagged, the same rule
		/// as the getter.
		/// </summary>
		public class ID3D11DEVICECONTEXT_CSSETSAMPLERS : ApiLog
		{
			public UInt32 ParentId;
			public UInt32 ObjectId;
			public UInt32 StartSlot;
			public UInt32 NumSamplers;
			public bool bppSamplersPtr;
			public UInt32[] ppSamplers;

			public UInt32 EncodeSize
			{
				get
				{
					UInt32 size = 0;

					size += sizeof(UInt64); // Timestamp
					size += sizeof(UInt64); // ObjectId

					size += sizeof(UInt32); // StartSlot
					size += sizeof(UInt32); // NumSamplers

					size += sizeof(byte); // bppSamplersPtr
					if (bppSamplersPtr != false)
					{
						UInt32 stride = sizeof(UInt64);
						UInt32 numEntries = NumSamplers * stride / stride; // dummy stride calculation since it's always a ptr

						size += sizeof(UInt64) * numEntries; // numEntries * size of elements
					}

					return size;
				}
			}
		};
#pragma warning restore 0169, 0649

#pragma warning disable 0169, 0649
		/// <summary>
		/// Record for CSSetShader: 29 fixed bytes (header 16, shader 8, NumClassInstances 4, flag
		/// 1) plus 8 per class instance when flagged.
		/// </summary>
		public class ID3D11DEVICECONTEXT_CSSETSHADER : ApiLog
		{
			public UInt32 ParentId;
			public UInt32 ObjectId;
			public UInt32 pComputeShader;
			/// <summary>
			/// Unlike the getter's optional count, this count is a plain field that is always
			/// counted, and it alone sizes ppClassInstances.
			/// </summary>
			public UInt32 NumClassInstances;
			public bool bppClassInstancesPtr;
			public UInt32[] ppClassInstances;

			public UInt32 EncodeSize
			{
				get
				{
					UInt32 size = 0;

					size += sizeof(UInt64); // Timestamp
					size += sizeof(UInt64); // ObjectId

					size += sizeof(UInt64); // pComputeShader
					size += sizeof(UInt32); // NumClassInstances

					size += sizeof(byte); // bppClassInstancesPtr
					if (bppClassInstancesPtr != false)
					{
						UInt32 stride = sizeof(UInt64);
						// Example: NumClassInstances = 3 with the flag set gives 29 + 24 = 53
						// bytes; with the flag clear, 29.
						UInt32 numEntries = NumClassInstances * stride / stride; // dummy stride calculation since it's always a ptr

						size += sizeof(UInt64) * numEntries; // numEntries * size of elements
					}

					return size;
				}
			}
		};
#pragma warning restore 0169, 0649

#pragma warning disable 0169, 0649
		/// <summary>
		/// Record for CSSetShaderResources: 25 fixed bytes plus 8 per view when flagged.
		/// </summary>
		public class ID3D11DEVICECONTEXT_CSSETSHADERRESOURCES : ApiLog
		{
			public UInt32 ParentId;
			public UInt32 ObjectId;
			public UInt32 StartSlot;
			public UInt32 NumViews;
			public bool bppShaderResourceViewsPtr;
			public UInt32[] ppShaderResourceViews;

			public UInt32 EncodeSize
			{
				get
				{
					UInt32 size = 0;

					size += sizeof(UInt64); // Timestamp
					size += sizeof(UInt64); // ObjectId

					size += sizeof(UInt32); // StartSlot
					size += sizeof(UInt32); // NumViews

					size += sizeof(byte); // bppShaderResourceViewsPtr
					if (bppShaderResourceViewsPtr != false)
					{
						UInt32 stride = sizeof(UInt64);
						UInt32 numEntries = NumViews * stride / stride; // dummy stride calculation since it's always a ptr

						size += sizeof(UInt64) * numEntries; // numEntries * size of elements
					}

					return size;
				}
			}
		};
#pragma warning restore 0169, 0649

#pragma warning disable 0169, 0649
		/// <summary>
		/// Record for CSSetUnorderedAccessViews. It has two optional arrays, both sized by NumUAVs:
		/// 8-byte view entries and 4-byte initial-count entries.
		/// </summary>
		public class ID3D11DEVICECONTEXT_CSSETUNORDEREDACCESSVIEWS : ApiLog
		{
			public UInt32 ParentId;
			public UInt32 ObjectId;
			public UInt32 StartSlot;
			public UInt32 NumUAVs;
			public bool bppUnorderedAccessViewsPtr;
			public UInt32[] ppUnorderedAccessViews;
			/// <summary>
			/// Flag for the initial-count array, independent of the view-array flag; either array
			/// can be present without the other.
			/// </summary>
			public bool bpUAVInitialCountsPtr;
			public UInt32[] pUAVInitialCounts;

			public UInt32 EncodeSize
			{
				get
				{
					UInt32 size = 0;

					size += sizeof(UInt64); // Timestamp
					size += sizeof(UInt64); // ObjectId

					size += sizeof(UInt32); // StartSlot
					size += sizeof(UInt32); // NumUAVs

					size += sizeof(byte); // bppUnorderedAccessViewsPtr
					if (bppUnorderedAccessViewsPtr != false)
					{
						UInt32 stride = sizeof(UInt64);
						UInt32 numEntries = NumUAVs * stride / stride; // dummy stride calculation since it's always a ptr

						size += sizeof(UInt64) * numEntries; // numEntries * size of elements
					}

					// This second flag byte is counted even when the view array was absent.
					size += sizeof(byte); // bpUAVInitialCountsPtr
					if (bpUAVInitialCountsPtr != false)
					{
						// The stride is 4 here because the initial counts are plain UInt32 values,
						// not interface identifiers counted at 8.
						UInt32 stride = sizeof(UInt32);
						UInt32 numEntries = NumUAVs * stride / stride; // dummy stride calculation since it's always a ptr

						// Example: NumUAVs = 2 with both flags set gives 24 + 1 + 16 + 1 + 8 = 50
						// bytes; with both flags clear, 26.
						size += sizeof(UInt32) * numEntries; // numEntries * size of elements
					}

					return size;
				}
			}
		};
#pragma warning restore 0169, 0649

#pragma warning disable 0169, 0649
		/// <summary>
		/// Record for Dispatch, always 36 bytes: a 24-byte header that includes StateblockId, then
		/// three 4-byte thread-group counts.
		/// </summary>
		public class ID3D11DEVICECONTEXT_DISPATCH : ApiLog
		{
			/// <summary>
			/// Declared only on the draw and dispatch records in this file. It is counted as 8
			/// bytes right after ObjectId.
			/// </summary>
			public UInt32 StateblockId;
			public UInt32 ParentId;
			public UInt32 ObjectId;
			public UInt32 ThreadGroupCountX;
			public UInt32 ThreadGroupCountY;
			public UInt32 ThreadGroupCountZ;

			public UInt32 EncodeSize
			{
				get
				{
					UInt32 size = 0;

					size += sizeof(UInt64); // Timestamp
					size += sizeof(UInt64); // ObjectId
					// This third header slot makes draw and dispatch headers 24 bytes, against 16
					// for the other records.
					size += sizeof(UInt64); // StateblockId

					size += sizeof(UInt32); // ThreadGroupCountX
					size += sizeof(UInt32); // ThreadGroupCountY
					size += sizeof(UInt32); // ThreadGroupCountZ

					return size;
				}
			}
		};
#pragma warning restore 0169, 0649

#pragma warning disable 0169, 0649
		/// <summary>
		/// Record for DispatchIndirect, always 36 bytes: header 24 + pBufferForArgs 8 +
		/// AlignedByteOffsetForArgs 4.
		/// </summary>
		public class ID3D11DEVICECONTEXT_DISPATCHINDIRECT : ApiLog
		{
			public UInt32 StateblockId;
			public UInt32 ParentId;
			public UInt32 ObjectId;
			public UInt32 pBufferForArgs;
			public UInt32 AlignedByteOffsetForArgs;

			public UInt32 EncodeSize
			{
				get
				{
					UInt32 size = 0;

					size += sizeof(UInt64); // Timestamp
					size += sizeof(UInt64); // ObjectId
					size += sizeof(UInt64); // StateblockId

					size += sizeof(UInt64); // pBufferForArgs
					size += sizeof(UInt32); // AlignedByteOffsetForArgs

					return size;
				}
			}
		};
#pragma warning restore 0169, 0649

#pragma warning disable 0169, 0649
		/// <summary>
		/// Record for Draw, always 32 bytes: header 24 plus VertexCount and StartVertexLocation at
		/// 4 each.
		/// </summary>
		public class ID3D11DEVICECONTEXT_DRAW : ApiLog
		{
			public UInt32 StateblockId;
			public UInt32 ParentId;
			public UInt32 ObjectId;
			public UInt32 VertexCount;
			public UInt32 StartVertexLocation;

			public UInt32 EncodeSize
			{
				get
				{
					UInt32 size = 0;

					size += sizeof(UInt64); // Timestamp
					size += sizeof(UInt64); // ObjectId
					size += sizeof(UInt64); // StateblockId

					size += sizeof(UInt32); // VertexCount
					size += sizeof(UInt32); // StartVertexLocation

					return size;
				}
			}
		};
#pragma warning restore 0169, 0649

#pragma warning disable 0169, 0649
		/// <summary>
		/// Record for DrawAuto, always 24 bytes: only the header with Timestamp, ObjectId and
		/// StateblockId.
		/// </summary>
		public class ID3D11DEVICECONTEXT_DRAWAUTO : ApiLog
		{
			public UInt32 StateblockId;
			public UInt32 ParentId;
			public UInt32 ObjectId;

			public UInt32 EncodeSize
			{
				get
				{
					UInt32 size = 0;

					size += sizeof(UInt64); // Timestamp
					size += sizeof(UInt64); // ObjectId
					size += sizeof(UInt64); // StateblockId

					return size;
				}
			}
		};
#pragma warning restore 0169, 0649

#pragma warning disable 0169, 0649
		/// <summary>
		/// Record for DrawIndexed, always 36 bytes: header 24 plus three 4-byte arguments.
		/// </summary>
		public class ID3D11DEVICECONTEXT_DRAWINDEXED : ApiLog
		{
			public UInt32 StateblockId;
			public UInt32 ParentId;
			public UInt32 ObjectId;
			public UInt32 IndexCount;
			public UInt32 StartIndexLocation;
			/// <summary>
			/// Signed, but sizeof(Int32) is 4 like the unsigned fields, so the sign does not change
			/// the size.
			/// </summary>
			public Int32 BaseVertexLocation;

			public UInt32 EncodeSize
			{
				get
				{
					UInt32 size = 0;

					size += sizeof(UInt64); // Timestamp
					size += sizeof(UInt64); // ObjectId
					size += sizeof(UInt64); // StateblockId

					size += sizeof(UInt32); // IndexCount
					size += sizeof(UInt32); // StartIndexLocation
					size += sizeof(Int32); // BaseVertexLocation

					return size;
				}
			}
		};
#pragma warning restore 0169, 0649

#pragma warning disable 0169, 0649
		/// <summary>
		/// Record for DrawIndexedInstanced, always 44 bytes: header 24 plus five 4-byte arguments.
		/// </summary>
		public class ID3D11DEVICECONTEXT_DRAWINDEXEDINSTANCED : ApiLog
		{
			public UInt32 StateblockId;
			public UInt32 ParentId;
			public UInt32 ObjectId;
			public UInt32 IndexCountPerInstance;
			public UInt32 InstanceCount;
			public UInt32 StartIndexLocation;
			public Int32 BaseVertexLocation;
			public UInt32 StartInstanceLocation;

			public UInt32 EncodeSize
			{
				get
				{
					UInt32 size = 0;

					size += sizeof(UInt64); // Timestamp
					size += sizeof(UInt64); // ObjectId
					size += sizeof(UInt64); // StateblockId

					size += sizeof(UInt32); // IndexCountPerInstance
					size += sizeof(UInt32); // InstanceCount
					size += sizeof(UInt32); // StartIndexLocation
					size += sizeof(Int32); // BaseVertexLocation
					size += sizeof(UInt32); // StartInstanceLocation

					return size;
				}
			}
		};
#pragma warning restore 0169, 0649

#pragma warning disable 0169, 0649
		/// <summary>
		/// Record for DrawIndexedInstancedIndirect, always 36 bytes; same size rule as
		/// DrawInstancedIndirect and DispatchIndirect.
		/// </summary>
		public class ID3D11DEVICECONTEXT_DRAWINDEXEDINSTANCEDINDIRECT : ApiLog
		{
			public UInt32 StateblockId;
			public UInt32 ParentId;
			public UInt32 ObjectId;
			public UInt32 pBufferForArgs;
			public UInt32 AlignedByteOffsetForArgs;

			public UInt32 EncodeSize
			{
				get
				{
					UInt32 size = 0;

					size += sizeof(UInt64); // Timestamp
					size += sizeof(UInt64); // ObjectId
					size += sizeof(UInt64); // StateblockId

					size += sizeof(UInt64); // pBufferForArgs
					size += sizeof(UInt32); // AlignedByteOffsetForArgs

					return size;
				}
			}
		};
#pragma warning restore 0169, 0649

#pragma warning disable 0169, 0649
		/// <summary>
		/// Record for DrawInstanced, always 40 bytes: header 24 plus four 4-byte arguments.
		/// </summary>
		public class ID3D11DEVICECONTEXT_DRAWINSTANCED : ApiLog
		{
			public UInt32 StateblockId;
			public UInt32 ParentId;
			public UInt32 ObjectId;
			public UInt32 VertexCountPerInstance;
			public UInt32 InstanceCount;
			public UInt32 StartVertexLocation;
			public UInt32 StartInstanceLocation;

			public UInt32 EncodeSize
			{
				get
				{
					UInt32 size = 0;

					size += sizeof(UInt64); // Timestamp
					size += sizeof(UInt64); // ObjectId
					size += sizeof(UInt64); // StateblockId

					size += sizeof(UInt32); // VertexCountPerInstance
					size += sizeof(UInt32); // InstanceCount
					size += sizeof(UInt32); // StartVertexLocation
					size += sizeof(UInt32); // StartInstanceLocation

					return size;
				}
			}
		};
#pragma warning restore 0169, 0649

#pragma warning disable 0169, 0649
		/// <summary>
		/// Record for DrawInstancedIndirect, always 36 bytes: header 24 + args buffer 8 + byte
		/// offset 4.
		/// </summary>
		public class ID3D11DEVICECONTEXT_DRAWINSTANCEDINDIRECT : ApiLog
		{
			public UInt32 StateblockId;
			public UInt32 ParentId;
			public UInt32 ObjectId;
			public UInt32 pBufferForArgs;
			public UInt32 AlignedByteOffsetForArgs;

			public UInt32 EncodeSize
			{
				get
				{
					UInt32 size = 0;

					size += sizeof(UInt64); // Timestamp
					size += sizeof(UInt64); // ObjectId
					size += sizeof(UInt64); // StateblockId

					size += sizeof(UInt64); // pBufferForArgs
					size += sizeof(UInt32); // AlignedByteOffsetForArgs

					return size;
				}
			}
		};
#pragma warning restore 0169, 0649

#pragma warning disable 0169, 0649
		/// <summary>
		/// Record for DSGetConstantBuffers, sized by the same rule as the compute-stage getter: 25
		/// bytes plus 8 per buffer when flagged.
		/// </summary>
		public class ID3D11DEVICECONTEXT_DSGETCONSTANTBUFFERS : ApiLog
		{
			public UInt32 ParentId;
			public UInt32 ObjectId;
			public UInt32 StartSlot;
			public UInt32 NumBuffers;
			public bool bppConstantBuffersPtr;
			public UInt32[] ppConstantBuffers;

			public UInt32 EncodeSize
			{
				get
				{
					UInt32 size = 0;

					size += sizeof(UInt64); // Timestamp
					size += sizeof(UInt64); // ObjectId

					size += sizeof(UInt32); // StartSlot
					size += sizeof(UInt32); // NumBuffers

					size += sizeof(byte); // bppConstantBuffersPtr
					if (bppConstantBuffersPtr != false)
					{
						UInt32 stride = sizeof(UInt64);
						UInt32 numEntries = NumBuffers * stride / stride; // dummy stride calculation since it's always a ptr

						size += sizeof(UInt64) * numEntries; // numEntries * size of elements
					}

					return size;
				}
			}
		};
#pragma warning restore 0169, 0649

#pragma warning disable 0169, 0649
		/// <summary>
		/// Record for DSGetSamplers: 25 fixed bytes plus 8 per sampler when flagged.
		/// </summary>
		public class ID3D11DEVICECONTEXT_DSGETSAMPLERS : ApiLog
		{
			public UInt32 ParentId;
			public UInt32 ObjectId;
			public UInt32 StartSlot;
			public UInt32 NumSamplers;
			public bool bppSamplersPtr;
			public UInt32[] ppSamplers;

			public UInt32 EncodeSize
			{
				get
				{
					UInt32 size = 0;

					size += sizeof(UInt64); // Timestamp
					size += sizeof(UInt64); // ObjectId

					size += sizeof(UInt32); // StartSlot
					size += sizeof(UInt32); // NumSamplers

					size += sizeof(byte); // bppSamplersPtr
					if (bppSamplersPtr != false)
					{
						UInt32 stride = sizeof(UInt64);
						UInt32 numEntries = NumSamplers * stride / stride; // dummy stride calculation since it's always a ptr

						size += sizeof(UInt64) * numEntries; // numEntries * size of elements
					}

					return size;
				}
			}
		};
#pragma warning restore 0169, 0649

#pragma warning disable 0169, 0649
		/// <summary>
		/// Record for DSGetShader. Its size rule matches CSGetShader, from 26 bytes with both flags
		/// set and no count up to 30 + 8 per instance.
		/// </summary>
		public class ID3D11DEVICECONTEXT_DSGETSHADER : ApiLog
		{
			public UInt32 ParentId;
			public UInt32 ObjectId;
			public UInt32 ppDomainShader;
			public bool bpNumClassInstancesPtr;
			public UInt32 pNumClassInstances;
			public bool bppClassInstancesPtr;
			public UInt32[] ppClassInstances;

			public UInt32 EncodeSize
			{
				get
				{
					UInt32 size = 0;

					size += sizeof(UInt64); // Timestamp
					size += sizeof(UInt64); // ObjectId

					size += sizeof(UInt64); // ppDomainShader

					size += sizeof(byte); // bpNumClassInstancesPtr
					if (bpNumClassInstancesPtr != false)
					{
						size += sizeof(UInt32); // pNumClassInstances
					}

					size += sizeof(byte); // bppClassInstancesPtr
					if (bppClassInstancesPtr != false)
					{
						UInt32 stride = sizeof(UInt64);
						// With the count flag clear, numEntries is 0, so a flagged
						// ppClassInstances adds only its flag byte.
						UInt32 numEntries = (bpNumClassInstancesPtr != false ? pNumClassInstances : 0) * stride / stride; // dummy stride calculation since it's always a ptr

						size += sizeof(UInt64) * numEntries; // numEntries * size of elements
					}

					return size;
				}
			}
		};
#pragma warning restore 0169, 0649

#pragma warning disable 0169, 0649
		/// <summary>
		/// Record for DSGetShaderResources: 25 fixed bytes plus 8 per view when flagged.
		/// </summary>
		public class ID3D11DEVICECONTEXT_DSGETSHADERRESOURCES : ApiLog
		{
			public UInt32 ParentId;
			public UInt32 ObjectId;
			public UInt32 StartSlot;
			public UInt32 NumViews;
			public bool bppShaderResourceViewsPtr;
			public UInt32[] ppShaderResourceViews;

			public UInt32 EncodeSize
			{
				get
				{
					UInt32 size = 0;

					size += sizeof(UInt64); // Timestamp
					size += sizeof(UInt64); // ObjectId

					size += sizeof(UInt32); // StartSlot
					size += sizeof(UInt32); // NumViews

					size += sizeof(byte); // bppShaderResourceViewsPtr
					if (bppShaderResourceViewsPtr != false)
					{
						UInt32 stride = sizeof(UInt64);
						UInt32 numEntries = NumViews * stride / stride; // dummy stride calculation since it's always a ptr

						size += sizeof(UInt64) * numEntries; // numEntries * size of elements
					}

					return size;
				}
			}
		};
#pragma warning restore 0169, 0649

#pragma warning disable 0169, 0649
		/// <summary>
		/// Record for DSSetConstantBuffers: 25 fixed bytes plus 8 per buffer when flagged.
		/// </summary>
		public class ID3D11DEVICECONTEXT_DSSETCONSTANTBUFFERS : ApiLog
		{
			public UInt32 ParentId;
			public UInt32 ObjectId;
			public UInt32 StartSlot;
			public UInt32 NumBuffers;
			public bool bppConstantBuffersPtr;
			public UInt32[] ppConstantBuffers;

			public UInt32 EncodeSize
			{
				get
				{
					UInt32 size = 0;

					size += sizeof(UInt64); // Timestamp
					size += sizeof(UInt64); // ObjectId

					size += sizeof(UInt32); // StartSlot
					size += sizeof(UInt32); // NumBuffers

					size += sizeof(byte); // bppConstantBuffersPtr
					if (bppConstantBuffersPtr != false)
					{
						UInt32 stride = sizeof(UInt64);
						UInt32 numEntries = NumBuffers * stride / stride; // dummy stride calculation since it's always a ptr

						size += sizeof(UInt64) * numEntries; // numEntries * size of elements
					}

					return size;
				}
			}
		};
#pragma warning restore 0169, 0649

#pragma warning disable 0169, 0649
		/// <summary>
		/// Record for DSSetSamplers: 25 fixed bytes plus 8 per sampler when flagged.
		/// </summary>
		public class ID3D11DEVICECONTEXT_DSSETSAMPLERS : ApiLog
		{
			public UInt32 ParentId;
			public UInt32 ObjectId;
			public UInt32 StartSlot;
			public UInt32 NumSamplers;
			public bool bppSamplersPtr;
			public UInt32[] ppSamplers;

			public UInt32 EncodeSize
			{
				get
				{
					UInt32 size = 0;

					size += sizeof(UInt64); // Timestamp
					size += sizeof(UInt64); // ObjectId

					size += sizeof(UInt32); // StartSlot
					size += sizeof(UInt32); // NumSamplers

					size += sizeof(byte); // bppSamplersPtr
					if (bppSamplersPtr != false)
					{
						UInt32 stride = sizeof(UInt64);
						UInt32 numEntries = NumSamplers * stride / stride; // dummy stride calculation since it's always a ptr

						size += sizeof(UInt64) * numEntries; // numEntries * size of elements
					}

					return size;
				}
			}
		};
#pragma warning restore 0169, 0649

#pragma warning disable 0169, 0649
		/// <summary>
		/// Record for DSSetShader: 29 fixed bytes plus 8 per class instance when flagged, sized by
		/// the plain NumClassInstances field.
		/// </summary>
		public class ID3D11DEVICECONTEXT_DSSETSHADER : ApiLog
		{
			public UInt32 ParentId;
			public UInt32 ObjectId;
			public UInt32 pDomainShader;
			public UInt32 NumClassInstances;
			public bool bppClassInstancesPtr;
			public UInt32[] ppClassInstances;

			public UInt32 EncodeSize
			{
				get
				{
					UInt32 size = 0;

					size += sizeof(UInt64); // Timestamp
					size += sizeof(UInt64); // ObjectId

					size += sizeof(UInt64); // pDomainShader
					size += sizeof(UInt32); // NumClassInstances

					size += sizeof(byte); // bppClassInstancesPtr
					if (bppClassInstancesPtr != false)
					{
						UInt32 stride = sizeof(UInt64);
						UInt32 numEntries = NumClassInstances * stride / stride; // dummy stride calculation since it's always a ptr

						size += sizeof(UInt64) * numEntries; // numEntries * size of elements
					}

					return size;
				}
			}
		};
#pragma warning restore 0169, 0649

#pragma warning disable 0169, 0649
		/// <summary>
		/// Record for DSSetShaderResources: 25 fixed bytes plus 8 per view when flagged.
		/// </summary>
		public class ID3D11DEVICECONTEXT_DSSETSHADERRESOURCES : ApiLog
		{
			public UInt32 ParentId;
			public UInt32 ObjectId;
			public UInt32 StartSlot;
			public UInt32 NumViews;
			public bool bppShaderResourceViewsPtr;
			public UInt32[] ppShaderResourceViews;

			public UInt32 EncodeSize
			{
				get
				{
					UInt32 size = 0;

					size += sizeof(UInt64); // Timestamp
					size += sizeof(UInt64); // ObjectId

					size += sizeof(UInt32); // StartSlot
					size += sizeof(UInt32); // NumViews

					size += sizeof(byte); // bppShaderResourceViewsPtr
					if (bppShaderResourceViewsPtr != false)
					{
						UInt32 stride = sizeof(UInt64);
						UInt32 numEntries = NumViews * stride / stride; // dummy stride calculation since it's always a ptr

						size += sizeof(UInt64) * numEntries; // numEntries * size of elements
					}

					return size;
				}
			}
		};
#pragma warning restore 0169, 0649

#pragma warning disable 0169, 0649
		/// <summary>
		/// Record for End, always 24 bytes, the same layout as Begin.
		/// </summary>
		public class ID3D11DEVICECONTEXT_END : ApiLog
		{
			public UInt32 ParentId;
			public UInt32 ObjectId;
			public UInt32 pAsync;

			public UInt32 EncodeSize
			{
				get
				{
					UInt32 size = 0;

					size += sizeof(UInt64); // Timestamp
					size += sizeof(UInt64); // ObjectId

					size += sizeof(UInt64); // pAsync

					return size;
				}
			}
		};
#pragma warning restore 0169, 0649

#pragma warning disable 0169, 0649
		/// <summary>
		/// Record for ExecuteCommandList, always 28 bytes: header 16 + pCommandList 8 +
		/// RestoreContextState 4.
		/// </summary>
		public class ID3D11DEVICECONTEXT_EXECUTECOMMANDLIST : ApiLog
		{
			public UInt32 ParentId;
			public UInt32 ObjectId;
			public UInt32 pCommandList;
			/// <summary>
			/// Counted as 4 bytes, unlike the pointer fields, which are widened to 8.
			/// </summary>
			public UInt32 RestoreContextState;

			public UInt32 EncodeSize
			{
				get
				{
					UInt32 size = 0;

					size += sizeof(UInt64); // Timestamp
					size += sizeof(UInt64); // ObjectId

					size += sizeof(UInt64); // pCommandList
					size += sizeof(UInt32); // RestoreContextState

					return size;
				}
			}
		};
#pragma warning restore 0169, 0649

#pragma warning disable 0169, 0649
		public partial class ID3D11DEVICECONTEXT_FINISHCOMMANDLIST : ApiLog
		{
			/// <summary>
			/// Same ParentId and ObjectId pair as the other records; this declaration adds no size
			/// getter.
			/// </summary>
			public UInt32 ParentId;
			public UInt32 ObjectId;
			public UInt32 Return;
			/// <summary>
			/// Kept as a UInt32, like RestoreContextState on the ExecuteCommandList record.
			/// </summary>
			public UInt32 RestoreDeferredContextState;
			/// <summary>
			/// Command-list identifier, held as a UInt32 like the other interface fields.
			/// </summary>
			public UInt32 ppCommandList;
		};
#pragma warning restore 0169, 0649
		#endregion

		#region ID3D11DeviceContext1 GETTER Payload API structs
#pragma warning disable 0169, 0649
		/// <summary>
		/// Record for VSGetShaderResources on the ID3D11DeviceContext1 path: 25 fixed bytes plus 8
		/// per view when flagged.
		/// </summary>
		public class ID3D11DEVICECONTEXT1_VSGETSHADERRESOURCES : ApiLog
		{
			public UInt32 ParentId;
			public UInt32 ObjectId;
			public UInt32 StartSlot;
			public UInt32 NumViews;
			public bool bppShaderResourceViewsPtr;
			public UInt32[] ppShaderResourceViews;

			public UInt32 EncodeSize
			{
				get
				{
					UInt32 size = 0;

					size += sizeof(UInt64); // Timestamp
					size += sizeof(UInt64); // ObjectId

					size += sizeof(UInt32); // StartSlot
					size += sizeof(UInt32); // NumViews

					size += sizeof(byte); // bppShaderResourceViewsPtr
					if (bppShaderResourceViewsPtr != false)
					{
						UInt32 stride = sizeof(UInt64);
						// Example: NumViews = 2 with the flag set gives 25 + 16 = 41 bytes.
						UInt32 numEntries = NumViews * stride / stride; // dummy stride calculation since it's always a ptr

						size += sizeof(UInt64) * numEntries; // numEntries * size of elements
					}

					return size;
				}
			}
		};
#pragma warning restore 0169, 0649

#pragma warning disable 0169, 0649
		/// <summary>
		/// Record for VSSetConstantBuffers: 25 fixed bytes plus 8 per buffer when flagged.
		/// </summary>
		public class ID3D11DEVICECONTEXT1_VSSETCONSTANTBUFFERS : ApiLog
		{
			public UInt32 ParentId;
			public UInt32 ObjectId;
			public UInt32 StartSlot;
			public UInt32 NumBuffers;
			public bool bppConstantBuffersPtr;
			public UInt32[] ppConstantBuffers;

			public UInt32 EncodeSize
			{
				get
				{
					UInt32 size = 0;

					size += sizeof(UInt64); // Timestamp
					size += sizeof(UInt64); // ObjectId

					size += sizeof(UInt32); // StartSlot
					size += sizeof(UInt32); // NumBuffers

					size += sizeof(byte); // bppConstantBuffersPtr
					if (bppConstantBuffersPtr != false)
					{
						UInt32 stride = sizeof(UInt64);
						UInt32 numEntries = NumBuffers * stride / stride; // dummy stride calculation since it's always a ptr

						size += sizeof(UInt64) * numEntries; // numEntries * size of elements
					}

					return size;
				}
			}
		};
#pragma warning restore 0169, 0649

#pragma warning disable 0169, 0649
		/// <summary>
		/// Record for VSSetConstantBuffers1. It has three optional arrays, all sized by NumBuffers:
		/// 8-byte buffer entries, then 4-byte first-constant and constant-count entries.
		/// </summary>
		public class ID3D11DEVICECONTEXT1_VSSETCONSTANTBUFFERS1 : ApiLog
		{
			public UInt32 ParentId;
			public UInt32 ObjectId;
			public UInt32 StartSlot;
			public UInt32 NumBuffers;
			public bool bppConstantBuffersPtr;
			public UInt32[] ppConstantBuffers;
			/// <summary>
			/// Flag for the first-constant array, independent of the buffer-array flag.
			/// </summary>
			public bool bpFirstConstantPtr;
			public UInt32[] pFirstConstant;
			/// <summary>
			/// Flag for the constant-count array. Like the other two, it adds one byte even when
			/// false.
			/// </summary>
			public bool bpNumConstantsPtr;
			public UInt32[] pNumConstants;

			public UInt32 EncodeSize
			{
				get
				{
					UInt32 size = 0;

					size += sizeof(UInt64); // Timestamp
					size += sizeof(UInt64); // ObjectId

					size += sizeof(UInt32); // StartSlot
					size += sizeof(UInt32); // NumBuffers

					size += sizeof(byte); // bppConstantBuffersPtr
					if (bppConstantBuffersPtr != false)
					{
						UInt32 stride = sizeof(UInt64);
						UInt32 numEntries = NumBuffers * stride / stride; // dummy stride calculation since it's always a ptr

						size += sizeof(UInt64) * numEntries; // numEntries * size of elements
					}

					size += sizeof(byte); // bpFirstConstantPtr
					if (bpFirstConstantPtr != false)
					{
						// The stride is 4 because first-constant offsets are plain UInt32 values.
						UInt32 stride = sizeof(UInt32);
						UInt32 numEntries = NumBuffers * stride / stride; // dummy stride calculation since it's always a ptr

						size += sizeof(UInt32) * numEntries; // numEntries * size of elements
					}

					size += sizeof(byte); // bpNumConstantsPtr
					if (bpNumConstantsPtr != false)
					{
						// The stride is 4 for the constant counts as well.
						UInt32 stride = sizeof(UInt32);
						UInt32 numEntries = NumBuffers * stride / stride; // dummy stride calculation since it's always a ptr

						// Example: NumBuffers = 2 with all three flags set gives 24 + 1 + 16 + 1 +
						// 8 + 1 + 8 = 59 bytes; with all flags clear, 27.
						size += sizeof(UInt32) * numEntries; // numEntries * size of elements
					}

					return size;
				}
			}
		};
#pragma warning restore 0169, 0649

#pragma warning disable 0169, 0649
		/// <summary>
		/// Record for VSSetSamplers: 25 fixed bytes plus 8 per sampler when flagged.
		/// </summary>
		public class ID3D11DEVICECONTEXT1_VSSETSAMPLERS : ApiLog
		{
			public UInt32 ParentId;
			public UInt32 ObjectId;
			public UInt32 StartSlot;
			public UInt32 NumSamplers;
			public bool bppSamplersPtr;
			public UInt32[] ppSamplers;

			public UInt32 EncodeSize
			{
				get
				{
					UInt32 size = 0;

					size += sizeof(UInt64); // Timestamp
					size += sizeof(UInt64); // ObjectId

					size += sizeof(UInt32); // StartSlot
					size += sizeof(UInt32); // NumSamplers

					size += sizeof(byte); // bppSamplersPtr
					if (bppSamplersPtr != false)
					{
						UInt32 stride = sizeof(UInt64);
						UInt32 numEntries = NumSamplers * stride / stride; // dummy stride calculation since it's always a ptr

						size += sizeof(UInt64) * numEntries; // numEntries * size of elements
					}

					return size;
				}
			}
		};
#pragma warning restore 0169, 0649

#pragma warning disable 0169, 0649
		/// <summary>
		/// Record for VSSetShader: 29 fixed bytes (header, 8-byte shader, 4-byte count, flag) plus
		/// 8 per class instance when flagged.
		/// </summary>
		public class ID3D11DEVICECONTEXT1_VSSETSHADER : ApiLog
		{
			public UInt32 ParentId;
			public UInt32 ObjectId;
			public UInt32 pVertexShader;
			public UInt32 NumClassInstances;
			public bool bppClassInstancesPtr;
			public UInt32[] ppClassInstances;

			public UInt32 EncodeSize
			{
				get
				{
					UInt32 size = 0;

					size += sizeof(UInt64); // Timestamp
					size += sizeof(UInt64); // ObjectId

					size += sizeof(UInt64); // pVertexShader
					size += sizeof(UInt32); // NumClassInstances

					size += sizeof(byte); // bppClassInstancesPtr
					if (bppClassInstancesPtr != false)
					{
						UInt32 stride = sizeof(UInt64);
						// Example: NumClassInstances = 1 with the flag set gives 29 + 8 = 37
						// bytes.
						UInt32 numEntries = NumClassInstances * stride / stride; // dummy stride calculation since it's always a ptr

						size += sizeof(UInt64) * numEntries; // numEntries * size of elements
					}

					return size;
				}
			}
		};
#pragma warning restore 0169, 0649

#pragma warning disable 0169, 0649
		/// <summary>
		/// Record for VSSetShaderResources: 25 fixed bytes plus 8 per view when flagged, the same
		/// rule as VSGetShaderResources.
		/// </summary>
		public class ID3D11DEVICECONTEXT1_VSSETSHADERRESOURCES : ApiLog
		{
			public UInt32 ParentId;
			public UInt32 ObjectId;
			public UInt32 StartSlot;
			public UInt32 NumViews;
			public bool bppShaderResourceViewsPtr;
			public UInt32[] ppShaderResourceViews;

			public UInt32 EncodeSize
			{
				get
				{
					UInt32 size = 0;

					size += sizeof(UInt64); // Timestamp
					size += sizeof(UInt64); // ObjectId

					size += sizeof(UInt32); // StartSlot
					size += sizeof(UInt32); // NumViews

					size += sizeof(byte); // bppShaderResourceViewsPtr
					if (bppShaderResourceViewsPtr != false)
					{
						UInt32 stride = sizeof(UInt64);
						UInt32 numEntries = NumViews * stride / stride; // dummy stride calculation since it's always a ptr

						size += sizeof(UInt64) * numEntries; // numEntries * size of elements
					}

					return size;
				}
			}
		};
#pragma warning restore 0169, 0649
		#endregion
	} // partial class
}
