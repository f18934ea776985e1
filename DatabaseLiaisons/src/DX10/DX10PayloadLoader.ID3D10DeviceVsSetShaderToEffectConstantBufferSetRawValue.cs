/*
 * Describes the encoded byte layout of recorded DX10 device calls, effect-variable calls and a few
 * resource records. Each class's public fields hold captured values, and its EncodeSize property
 * sums the bytes those fields take when encoded. Ids, pointers and ulong returns count 8 bytes,
 * most other uint fields count 4, and each bool presence flag counts 1. Arrays, strings and nested
 * descriptions add bytes only when their flag is set or their current length allows, so flags,
 * counts and strings must be filled in before EncodeSize is read. The classes share no state; the
 * only outside calls are to the nested description types' EncodeSize.
 */
using System;
using System.Text;


using Database.Liaisons.DX10;
using Database.Liaisons.DXGI;

namespace Database.Liaisons.DX10
{
	public partial class DX10PayloadLoader
	{
        public partial class ID3D10DEVICE_VSSETSHADER: ApiLog
        {
			/// <summary>
			/// Always 24 bytes, from three 8-byte values; no field value changes the result.
			/// </summary>
			public uint EncodeSize
            {
                get
                {
                    uint size = 0;
                    size += 8;  // ParentId
                    size += 8;  // ObjectId
                    size += 8;  // D3D10Shader
                    return size; 
                }
            }
        };

        public class ID3D10DEVICE_VSSETSHADERRESOURCES : ApiLog
		{
			/// <summary>
			/// Held as uint but counted as 8 bytes by EncodeSize, so the encoded width is twice the
			/// field's in-memory width.
			/// </summary>
			public uint ParentId;
			public uint ObjectId;
			public uint StartSlot;
			public uint NumViews;
			/// <summary>
			/// Presence flag. When it is false, EncodeSize leaves out the whole
			/// ppShaderResourceViews array, whatever the array holds.
			/// </summary>
			public bool bppShaderResourceViewsPtr;
			/// <summary>
			/// EncodeSize counts 8 bytes for each of NumViews entries and never reads this array's
			/// Length, so the two must agree for the size to match the data written.
			/// </summary>
			public uint[] ppShaderResourceViews;

			/// <summary>
			/// Base of 25 bytes (8+8+4+4+1), plus 8 per view when the flag is set. For example,
			/// NumViews = 3 gives 25 + 24 = 49. With the flag false the result is 25, however large
			/// NumViews is.
			/// </summary>
			public uint EncodeSize
			{
				get
				{
					uint size = 0;
					uint arrayCount_ppShaderResourceViews = 0;

					size += 8; //ParentId 
					size += 8; //ObjectId 
					size += 4; //StartSlot
					size += 4; //NumViews 
					size += 1; //bppShaderResourceViewsPtr 
					if (bppShaderResourceViewsPtr)
					{
						// NumViews * 8 / 8 yields NumViews again, e.g. 3 * 8 / 8 = 3, so the entry
						// count equals NumViews, and the next line turns it back into bytes at 8
						// each.
						arrayCount_ppShaderResourceViews = NumViews * 8 / 8;
						size += arrayCount_ppShaderResourceViews * 8; //ppShaderResourceViews[NumViews]
					}

					return size;
				}
			}
		};

		//
		// ID3D10DepthStencilState
		//
        public class ID3D10DepthStencilStateRsc : Resource
		{
			/// <summary>
			/// ulong counted at its full 8 bytes.
			/// </summary>
			public ulong Pointer;
			/// <summary>
			/// Stored as uint but counted as 8 bytes in the encoded size.
			/// </summary>
			public uint ParentID;
			/// <summary>
			/// Always counted; no presence flag guards it. Its width comes from the type's static
			/// EncodeSize, so the contents of this field never change the total.
			/// </summary>
			public D3D10_DEPTH_STENCIL_DESC ResDesc;

			/// <summary>
			/// 16 bytes for Pointer and ParentID, plus the fixed size of a depth-stencil
			/// description.
			/// </summary>
			public uint EncodeSize
			{
				get
				{
					uint size = 0;

					size += 8; //Pointer
					size += 8; //Parent ID
					size += D3D10_DEPTH_STENCIL_DESC.EncodeSize;

					return size;
				}
			}
		};

		//
		// ID3D10DepthStencilView
		//
        public class ID3D10DepthStencilViewRsc : Resource
		{
			public ulong Pointer;
			public uint ParentID;
			/// <summary>
			/// Third id, also stored as uint and counted as 8 bytes.
			/// </summary>
			public uint ResourceID;
			public D3D10_DEPTH_STENCIL_VIEW_DESC ViewDesc;

			/// <summary>
			/// 24 bytes for the pointer and two ids, plus the view description's size.
			/// </summary>
			public uint EncodeSize
			{
				get
				{
					uint size = 0;

					size += 8; // Pointer
					size += 8; // Parent ID
					size += 8; // Resource ID;
					// A fresh default instance supplies the size, so the result does not depend on
					// ViewDesc's current contents and is the same for every record.
					D3D10_DEPTH_STENCIL_VIEW_DESC tmp = new D3D10_DEPTH_STENCIL_VIEW_DESC();
					size += tmp.EncodeSize;  // Not a pointer!

					return size;
				}
			}
		};

		//
		// ID3D10Device1
		//
        public class ID3D10Device1Rsc : Resource
		{
			public ulong Pointer;
			public uint DXGIAdapterID;
			public D3D10_DRIVER_TYPE DriverType;
			public uint CreationFlags;
			public D3D10_FEATURE_LEVEL1 HardwareLevel;

			/// <summary>
			/// Five fixed widths in declaration order, 8 + 8 + 4 + 4 + 4 = 28 bytes. DXGIAdapterID
			/// is a uint counted as 8, and the two enum fields and flags count 4 each.
			/// </summary>
			public uint EncodeSize
            {
                get
                {
                    uint size = 0;
                    size += 8;
                    size += 8;
                    size += 4;
                    size += 4;
                    size += 4;
                    return size;
                }
            }
		};

		//
		// ID3D10Device
		//
        public class ID3D10DeviceRsc : Resource
		{
			public ulong Pointer;
			public uint DXGIAdapterID;
			public D3D10_DRIVER_TYPE DriverType;
			public uint CreationFlags;

			/// <summary>
			/// Same layout as the Device1 record without its last 4-byte value: 8 + 8 + 4 + 4 = 24
			/// bytes.
			/// </summary>
			public uint EncodeSize
            {
                get
                {
                    uint size = 0;
                    size += 8;
                    size += 8;
                    size += 4;
                    size += 4;
                    return size;
                }
            }
        };

		/////////////////////////////////////////////////
		////////     EFFECTS API CLASSES         ////////
		/////////////////////////////////////////////////

		//
		// ID3D10EffectBlendVariable::AsBlend
		//
        public class ID3D10EFFECTBLENDVARIABLE_ASBLEND : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			/// <summary>
			/// Returned value held as ulong and counted as 8 bytes.
			/// </summary>
			public ulong Return;

			/// <summary>
			/// Always 24 bytes: two ids at 8 each plus the 8-byte return. Every As... record in
			/// this document uses this same layout.
			/// </summary>
			public uint EncodeSize
            {
                get
                {
                    uint size = 0;
                    size += 8; //ParentId 
                    size += 8; //ObjectId 
                    size += 8; //Return
                    return size;
                }
            }
		};

		//
		// ID3D10EffectBlendVariable::AsConstantBuffer
		//
        public class ID3D10EFFECTBLENDVARIABLE_ASCONSTANTBUFFER : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			/// <summary>
			/// Same 8-byte return as AsBlend, giving the same 24-byte total.
			/// </summary>
			public ulong Return;

			public uint EncodeSize
            {
                get
                {
                    uint size = 0;
                    size += 8; //ParentId 
                    size += 8; //ObjectId 
                    size += 8; //Return
                    return size;
                }
            }
        };

		//
		// ID3D10EffectBlendVariable::AsDepthStencil
		//
        public class ID3D10EFFECTBLENDVARIABLE_ASDEPTHSTENCIL : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public ulong Return;

			public uint EncodeSize
            {
                get
                {
                    uint size = 0;
                    size += 8; //ParentId 
                    size += 8; //ObjectId 
                    size += 8; //Return
                    return size;
                }
            }
        };

		//
		// ID3D10EffectBlendVariable::AsDepthStencilView
		//
        public class ID3D10EFFECTBLENDVARIABLE_ASDEPTHSTENCILVIEW : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public ulong Return;

			public uint EncodeSize
            {
                get
                {
                    uint size = 0;
                    size += 8; //ParentId 
                    size += 8; //ObjectId 
                    size += 8; //Return
                    return size;
                }
            }
        };

		//
		// ID3D10EffectBlendVariable::AsMatrix
		//
        public class ID3D10EFFECTBLENDVARIABLE_ASMATRIX : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			/// <summary>
			/// Matrix view returned as an 8-byte value, as in the other As... records.
			/// </summary>
			public ulong Return;

			public uint EncodeSize
            {
                get
                {
                    uint size = 0;
                    size += 8; //ParentId 
                    size += 8; //ObjectId 
                    size += 8; //Return
                    return size;
                }
            }
        };

		//
		// ID3D10EffectBlendVariable::AsRasterizer
		//
        public class ID3D10EFFECTBLENDVARIABLE_ASRASTERIZER : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public ulong Return;

			public uint EncodeSize
            {
                get
                {
                    uint size = 0;
                    size += 8; //ParentId 
                    size += 8; //ObjectId 
                    size += 8; //Return
                    return size;
                }
            }
        };

		//
		// ID3D10EffectBlendVariable::AsRenderTargetView
		//
        public class ID3D10EFFECTBLENDVARIABLE_ASRENDERTARGETVIEW : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public ulong Return;

			public uint EncodeSize
            {
                get
                {
                    uint size = 0;
                    size += 8; //ParentId 
                    size += 8; //ObjectId 
                    size += 8; //Return
                    return size;
                }
            }
        };

		//
		// ID3D10EffectBlendVariable::AsSampler
		//
        public class ID3D10EFFECTBLENDVARIABLE_ASSAMPLER : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public ulong Return;

			public uint EncodeSize
            {
                get
                {
                    uint size = 0;
                    size += 8; //ParentId 
                    size += 8; //ObjectId 
                    size += 8; //Return
                    return size;
                }
            }
        };

		//
		// ID3D10EffectBlendVariable::AsScalar
		//
        public class ID3D10EFFECTBLENDVARIABLE_ASSCALAR : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public ulong Return;

			public uint EncodeSize
            {
                get
                {
                    uint size = 0;
                    size += 8; //ParentId 
                    size += 8; //ObjectId 
                    size += 8; //Return
                    return size;
                }
            }
        };

		//
		// ID3D10EffectBlendVariable::AsShader
		//
        public class ID3D10EFFECTBLENDVARIABLE_ASSHADER : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			/// <summary>
			/// AsShader follows the shared 24-byte layout with no extra fields.
			/// </summary>
			public ulong Return;

			public uint EncodeSize
            {
                get
                {
                    uint size = 0;
                    size += 8; //ParentId 
                    size += 8; //ObjectId 
                    size += 8; //Return
                    return size;
                }
            }
        };

		//
		// ID3D10EffectBlendVariable::AsShaderResource
		//
        public class ID3D10EFFECTBLENDVARIABLE_ASSHADERRESOURCE : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public ulong Return;

			public uint EncodeSize
            {
                get
                {
                    uint size = 0;
                    size += 8; //ParentId 
                    size += 8; //ObjectId 
                    size += 8; //Return
                    return size;
                }
            }
        };

		//
		// ID3D10EffectBlendVariable::AsString
		//
        public class ID3D10EFFECTBLENDVARIABLE_ASSTRING : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public ulong Return;

			public uint EncodeSize
            {
                get
                {
                    uint size = 0;
                    size += 8; //ParentId 
                    size += 8; //ObjectId 
                    size += 8; //Return
                    return size;
                }
            }
        };

		//
		// ID3D10EffectBlendVariable::AsVector
		//
        public class ID3D10EFFECTBLENDVARIABLE_ASVECTOR : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public ulong Return;

			public uint EncodeSize
            {
                get
                {
                    uint size = 0;
                    size += 8; //ParentId 
                    size += 8; //ObjectId 
                    size += 8; //Return
                    return size;
                }
            }
        };

		//
		// ID3D10EffectBlendVariable::GetAnnotationByIndex
		//
        public class ID3D10EFFECTBLENDVARIABLE_GETANNOTATIONBYINDEX : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public ulong Return;
			/// <summary>
			/// Index adds 4 bytes after the 8-byte return.
			/// </summary>
			public uint Index;

			/// <summary>
			/// 8 + 8 + 8 + 4 = 28 bytes, fixed regardless of the Index value.
			/// </summary>
			public uint EncodeSize
			{
				get
				{
					uint size = 0;
					size += 8; //ParentId 
					size += 8; //ObjectId 
					size += 8; //Return
					size += 4; //Index
					return size;
				}
			}
		};

		//
		// ID3D10EffectBlendVariable::GetAnnotationByName
		//
        public class ID3D10EFFECTBLENDVARIABLE_GETANNOTATIONBYNAME : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public ulong Return;
			/// <summary>
			/// Must be non-null before EncodeSize is read, because Encoding.ASCII.GetByteCount
			/// throws on a null string.
			/// </summary>
			public string Name;

			public uint EncodeSize
			{
				get
				{
					uint size = 0;
					size += 8; //ParentId 
					size += 8; //ObjectId 
					size += 8; //Return
					// Adds 5 fixed bytes plus the ASCII byte count of Name. For example, Name =
					// "Blend" gives 5 + 5 = 10, so the record totals 24 + 10 = 34. An empty string
					// still adds the 5 fixed bytes.
					size += (uint) (5 + Encoding.ASCII.GetByteCount(Name)); //Name
					return size;
				}
			}
		};

		//
		// ID3D10EffectBlendVariable::GetBackingStore
		//
        public class ID3D10EFFECTBLENDVARIABLE_GETBACKINGSTORE : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			/// <summary>
			/// Return here is a 4-byte uint, unlike the 8-byte ulong returns of the As... records.
			/// </summary>
			public uint Return;
			public uint Index;
			public bool bpBlendDescPtr;
			/// <summary>
			/// Counted only when bpBlendDescPtr is true. Otherwise the size ignores it entirely,
			/// whatever it contains.
			/// </summary>
			public D3D10_BLEND_DESC pBlendDesc;

			/// <summary>
			/// 25 bytes (8+8+4+4+1) without the description. With bpBlendDescPtr set, 25 plus
			/// D3D10_BLEND_DESC.EncodeSize.
			/// </summary>
			public uint EncodeSize
			{
				get
				{
					uint size = 0;
					size += 8; //ParentId 
					size += 8; //ObjectId 
					size += 4; //Return
					size += 4; //Index
					size += 1; //bpBlendDescPtr 
					if (bpBlendDescPtr)
					{
						size += D3D10_BLEND_DESC.EncodeSize;
					}
					return size;
				}
			}
		};

		//
		// ID3D10EffectBlendVariable::GetBlendState
		//
        public class ID3D10EFFECTBLENDVARIABLE_GETBLENDSTATE : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;
			public uint Index;
			/// <summary>
			/// Stored as uint but counted as 8 bytes, the same width as the ids.
			/// </summary>
			public uint ppBlendState;

			/// <summary>
			/// Fixed 32 bytes: 8 + 8 + 4 + 4 + 8.
			/// </summary>
			public uint EncodeSize
			{
				get
				{
					uint size = 0;
					size += 8; //ParentId 
					size += 8; //ObjectId 
					size += 4; //Return
					size += 4; //Index
					size += 8; //ppBlendState
					return size;
				}
			}
		};

		//
		// ID3D10EFFECTBLENDVARIABLE_GETDESC::GetDesc
		//
        public class ID3D10EFFECTBLENDVARIABLE_GETDESC : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;  // HRESULT
			public bool bpDescPtr;
			/// <summary>
			/// Included in the size only when bpDescPtr is true.
			/// </summary>
			public D3D10_EFFECT_VARIABLE_DESC pDesc;

			/// <summary>
			/// 21 bytes (8+8+4+1) alone, plus D3D10_EFFECT_VARIABLE_DESC.EncodeSize when bpDescPtr
			/// is true. With the flag false, pDesc contributes nothing.
			/// </summary>
			public uint EncodeSize
			{
				get
				{
					uint size = 0;
					size += 8; //ParentId 
					size += 8; //ObjectId 
					size += 4; //Return
					size += 1; //bpDescPtr 
					if (bpDescPtr)
					{
						size += D3D10_EFFECT_VARIABLE_DESC.EncodeSize;
					}
					return size;
				}
			}
		};

		//
		// ID3D10EffectBlendVariable::GetElement
		//
        public class ID3D10EFFECTBLENDVARIABLE_GETELEMENT : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public ulong Return;
			public uint Index;

			/// <summary>
			/// 28 bytes, the same layout as GetAnnotationByIndex: two ids, an 8-byte return and a
			/// 4-byte Index.
			/// </summary>
			public uint EncodeSize
			{
				get
				{
					uint size = 0;
					size += 8; //ParentId 
					size += 8; //ObjectId 
					size += 8; //Return
					size += 4; //Index
					return size;
				}
			}
		};

		//
		// ID3D10EffectBlendVariable::GetMemberByIndex
		//
        public class ID3D10EFFECTBLENDVARIABLE_GETMEMBERBYINDEX : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public ulong Return;
			public uint Index;

			/// <summary>
			/// Another 28-byte index lookup, sized exactly like GetElement.
			/// </summary>
			public uint EncodeSize
			{
				get
				{
					uint size = 0;
					size += 8; //ParentId 
					size += 8; //ObjectId 
					size += 8; //Return
					size += 4; //Index
					return size;
				}
			}
		};

		//
		// ID3D10EffectBlendVariable::GetMemberByName
		//
        public class ID3D10EFFECTBLENDVARIABLE_GETMEMBERBYNAME : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public ulong Return;
			/// <summary>
			/// Sized by the same rule as GetAnnotationByName: 5 bytes plus the ASCII byte count,
			/// throwing if Name is null.
			/// </summary>
			public string Name;

			public uint EncodeSize
			{
				get
				{
					uint size = 0;
					size += 8; //ParentId 
					size += 8; //ObjectId 
					size += 8; //Return
					size += (uint) (5 + Encoding.ASCII.GetByteCount(Name)); //Name;
					return size;
				}
			}
		};

		//
		// ID3D10EffectBlendVariable::GetMemberBySemantic
		//
        public class ID3D10EFFECTBLENDVARIABLE_GETMEMBERBYSEMANTIC : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public ulong Return;
			public string Semantic;

			/// <summary>
			/// 24 bytes plus 5 plus the ASCII length of Semantic. For example, a 6-character
			/// semantic gives 24 + 11 = 35.
			/// </summary>
			public uint EncodeSize
			{
				get
				{
					uint size = 0;
					size += 8; //ParentId 
					size += 8; //ObjectId 
					size += 8; //Return
					size += (uint) (5 + Encoding.ASCII.GetByteCount(Semantic)); //Semantic
					return size;
				}
			}
		};

		//
		// ID3D10EffectBlendVariable::GetParentConstantBuffer
		//
        public class ID3D10EFFECTBLENDVARIABLE_GETPARENTCONSTANTBUFFER : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public ulong Return;

			/// <summary>
			/// Fixed 24 bytes, because the parent buffer comes back as an 8-byte return.
			/// </summary>
			public uint EncodeSize
			{
				get
				{
					uint size = 0;
					size += 8; //ParentId 
					size += 8; //ObjectId 
					size += 8; //Return
					return size;
				}
			}
		};

		//
		// ID3D10EFFECTBLENDVARIABLE_GETRAWVALUE::GetRawValue
		//
        public class ID3D10EFFECTBLENDVARIABLE_GETRAWVALUE : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			/// <summary>
			/// HRESULT stored as a 4-byte uint.
			/// </summary>
			public uint Return;  // HRESULT
			public uint Count;
			public uint Offset;
			public bool bpDataPtr;
			/// <summary>
			/// When present, holds the bytes from offset 0 up to Offset + Count, not only the Count
			/// bytes. EncodeSize sizes it that way.
			/// </summary>
			public byte[] pData;

			/// <summary>
			/// Base of 29 bytes (8+8+4+4+4+1). When bpDataPtr is true, Offset + Count more bytes
			/// are added. For example, Offset = 16 and Count = 4 give 29 + 20 = 49, and with the
			/// flag false the total is 29.
			/// </summary>
			public uint EncodeSize
			{
				get
				{
					uint size = 0;
					uint arrayCount_pData = 0;

					size += 8; //ParentId 
					size += 8; //ObjectId 
					size += 4; //Return
					size += 4; //Count
					size += 4; //Offset
					size += 1; //bpDataPtr 
					if (bpDataPtr)
					{
						// Dividing by 1 leaves the sum unchanged, so the byte count equals Offset
						// + Count at one byte per element.
						arrayCount_pData = (Offset + Count) / 1;
						size += arrayCount_pData; //pData[Offset + Count];
					}
					return size;
				}
			}
		};

		//
		// ID3D10EffectBlendVariable::GetType
		//
        public class ID3D10EFFECTBLENDVARIABLE_GETTYPE : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public ulong Return;

			/// <summary>
			/// Fixed 24 bytes, since GetType returns an 8-byte value.
			/// </summary>
			public uint EncodeSize
            {
                get
                {
                    uint size = 0;
                    size += 8; //ParentId 
                    size += 8; //ObjectId 
                    size += 8; //Return
                    return size;
                }
            }
		};

		//
		// ID3D10EffectBlendVariable::IsValid
		//
        public class ID3D10EFFECTBLENDVARIABLE_ISVALID : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			/// <summary>
			/// IsValid's result is a 4-byte uint, so this record totals 8 + 8 + 4 = 20 bytes.
			/// </summary>
			public uint Return;

			public uint EncodeSize
            {
                get
                {
                    uint size = 0;
                    size += 8; //ParentId 
                    size += 8; //ObjectId 
                    size += 4; //Return
                    return size;
                }
            }
        };

		//
		// ID3D10EFFECTBLENDVARIABLE_SETRAWVALUE::SetRawValue
		//
        public class ID3D10EFFECTBLENDVARIABLE_SETRAWVALUE : ApiLog
        {
            public uint ParentId;
            public uint ObjectId;
            public uint Return;  // HRESULT
            public uint Count;
            public uint Offset;
            /// <summary>
            /// Same flag rule as GetRawValue: no data bytes are counted when it is false.
            /// </summary>
            public bool bpDataPtr;
            public byte[] pData;

            /// <summary>
            /// Sized exactly like GetRawValue. For example, Offset = 0 and Count = 64 give 29 + 64
            /// = 93 bytes.
            /// </summary>
            public uint EncodeSize
            {
                get
                {
                    uint size = 0;
                    uint arrayCount_pData = 0;

                    size += 8; //ParentId 
                    size += 8; //ObjectId 
                    size += 4; //Return
                    size += 4; //Count
                    size += 4; //Offset
                    size += 1; //bpDataPtr 
                    if (bpDataPtr)
                    {
                        // The byte count again equals Offset + Count, so data before Offset is
                        // included in the size.
                        arrayCount_pData = (Offset + Count) / 1;
                        size += arrayCount_pData; //pData[Offset + Count];
                    }
                    return size;
                }
            }
        };

		//
		// ID3D10EffectConstantBuffer::AsBlend
		//
        public class ID3D10EFFECTCONSTANTBUFFER_ASBLEND : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			/// <summary>
			/// The constant-buffer As... records repeat the 24-byte layout of the blend-variable
			/// ones: two ids and an 8-byte return.
			/// </summary>
			public ulong Return;

			public uint EncodeSize
            {
                get
                {
                    uint size = 0;
                    size += 8; //ParentId 
                    size += 8; //ObjectId 
                    size += 8; //Return
                    return size;
                }
            }
        };

		//
		// ID3D10EffectConstantBuffer::AsConstantBuffer
		//
        public class ID3D10EFFECTCONSTANTBUFFER_ASCONSTANTBUFFER : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public ulong Return;

			public uint EncodeSize
            {
                get
                {
                    uint size = 0;
                    size += 8; //ParentId 
                    size += 8; //ObjectId 
                    size += 8; //Return
                    return size;
                }
            }
        };

		//
		// ID3D10EffectConstantBuffer::AsDepthStencil
		//
        public class ID3D10EFFECTCONSTANTBUFFER_ASDEPTHSTENCIL : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public ulong Return;

			public uint EncodeSize
            {
                get
                {
                    uint size = 0;
                    size += 8; //ParentId 
                    size += 8; //ObjectId 
                    size += 8; //Return
                    return size;
                }
            }
        };

		//
		// ID3D10EffectConstantBuffer::AsDepthStencilView
		//
        public class ID3D10EFFECTCONSTANTBUFFER_ASDEPTHSTENCILVIEW : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public ulong Return;

			public uint EncodeSize
            {
                get
                {
                    uint size = 0;
                    size += 8; //ParentId 
                    size += 8; //ObjectId 
                    size += 8; //Return
                    return size;
                }
            }
        };

		//
		// ID3D10EffectConstantBuffer::AsMatrix
		//
        public class ID3D10EFFECTCONSTANTBUFFER_ASMATRIX : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public ulong Return;

			public uint EncodeSize
            {
                get
                {
                    uint size = 0;
                    size += 8; //ParentId 
                    size += 8; //ObjectId 
                    size += 8; //Return
                    return size;
                }
            }
        };

		//
		// ID3D10EffectConstantBuffer::AsRasterizer
		//
        public class ID3D10EFFECTCONSTANTBUFFER_ASRASTERIZER : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public ulong Return;

			public uint EncodeSize
            {
                get
                {
                    uint size = 0;
                    size += 8; //ParentId 
                    size += 8; //ObjectId 
                    size += 8; //Return
                    return size;
                }
            }
        };

		//
		// ID3D10EffectConstantBuffer::AsRenderTargetView
		//
        public class ID3D10EFFECTCONSTANTBUFFER_ASRENDERTARGETVIEW : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public ulong Return;

			public uint EncodeSize
            {
                get
                {
                    uint size = 0;
                    size += 8; //ParentId 
                    size += 8; //ObjectId 
                    size += 8; //Return
                    return size;
                }
            }
        };

		//
		// ID3D10EffectConstantBuffer::AsSampler
		//
        public class ID3D10EFFECTCONSTANTBUFFER_ASSAMPLER : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public ulong Return;

			public uint EncodeSize
            {
                get
                {
                    uint size = 0;
                    size += 8; //ParentId 
                    size += 8; //ObjectId 
                    size += 8; //Return
                    return size;
                }
            }
        };

		//
		// ID3D10EffectConstantBuffer::AsScalar
		//
        public class ID3D10EFFECTCONSTANTBUFFER_ASSCALAR : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public ulong Return;

			/// <summary>
			/// 24 bytes, as for every As... record.
			/// </summary>
			public uint EncodeSize
            {
                get
                {
                    uint size = 0;
                    size += 8; //ParentId 
                    size += 8; //ObjectId 
                    size += 8; //Return
                    return size;
                }
            }
        };

		//
		// ID3D10EffectConstantBuffer::AsShader
		//
        public class ID3D10EFFECTCONSTANTBUFFER_ASSHADER : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public ulong Return;

			public uint EncodeSize
            {
                get
                {
                    uint size = 0;
                    size += 8; //ParentId 
                    size += 8; //ObjectId 
                    size += 8; //Return
                    return size;
                }
            }
        };

		//
		// ID3D10EffectConstantBuffer::AsShaderResource
		//
        public class ID3D10EFFECTCONSTANTBUFFER_ASSHADERRESOURCE : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public ulong Return;

			public uint EncodeSize
            {
                get
                {
                    uint size = 0;
                    size += 8; //ParentId 
                    size += 8; //ObjectId 
                    size += 8; //Return
                    return size;
                }
            }
        };

		//
		// ID3D10EFFECTCONSTANTBUFFER_ASSTRING::AsString
		//
        public class ID3D10EFFECTCONSTANTBUFFER_ASSTRING : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public ulong Return;

			public uint EncodeSize
            {
                get
                {
                    uint size = 0;
                    size += 8; //ParentId 
                    size += 8; //ObjectId 
                    size += 8; //Return
                    return size;
                }
            }
        };

		//
		// ID3D10EffectConstantBuffer::AsVector
		//
        public class ID3D10EFFECTCONSTANTBUFFER_ASVECTOR : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public ulong Return;

			public uint EncodeSize
            {
                get
                {
                    uint size = 0;
                    size += 8; //ParentId 
                    size += 8; //ObjectId 
                    size += 8; //Return
                    return size;
                }
            }
        };

		//
		// ID3D10EffectConstantBuffer::GetAnnotationByIndex
		//
        public class ID3D10EFFECTCONSTANTBUFFER_GETANNOTATIONBYINDEX : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public ulong Return;
			/// <summary>
			/// Index lookups on the constant buffer also total 28 bytes.
			/// </summary>
			public uint Index;

			public uint EncodeSize
			{
				get
				{
					uint size = 0;
					size += 8; //ParentId 
					size += 8; //ObjectId 
					size += 8; //Return
					size += 4; //Index
					return size;
				}
			}
		};

		//
		// ID3D10EffectConstantBuffer::GetAnnotationByName
		//
        public class ID3D10EFFECTCONSTANTBUFFER_GETANNOTATIONBYNAME : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public ulong Return;
			public string Name;

			public uint EncodeSize
			{
				get
				{
					uint size = 0;
					size += 8; //ParentId 
					size += 8; //ObjectId 
					size += 8; //Return
					// 5 fixed bytes plus Name's ASCII byte count. A null Name makes GetByteCount
					// throw.
					size += (uint) (5 + Encoding.ASCII.GetByteCount(Name)); //Name
					return size;
				}
			}
		};

		//
		// ID3D10EffectConstantBuffer::GetConstantBuffer
		//
        public class ID3D10EFFECTCONSTANTBUFFER_GETCONSTANTBUFFER : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			/// <summary>
			/// HRESULT counted as 4 bytes.
			/// </summary>
			public uint Return;  // HRESULT
			/// <summary>
			/// Stored as uint but counted as 8 bytes.
			/// </summary>
			public uint ppConstantBuffer;

			/// <summary>
			/// Fixed 28 bytes: 8 + 8 + 4 + 8.
			/// </summary>
			public uint EncodeSize
			{
				get
				{
					uint size = 0;
					size += 8; //ParentId 
					size += 8; //ObjectId 
					size += 4; //Return
					size += 8; //ppConstantBuffer
					return size;
				}
			}
		};

		//
		// ID3D10EFFECTCONSTANTBUFFER_GETDESC::GetDesc
		//
        public class ID3D10EFFECTCONSTANTBUFFER_GETDESC : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;  // HRESULT
			public bool bpDescPtr;
			public D3D10_EFFECT_VARIABLE_DESC pDesc;

			/// <summary>
			/// Same sizing as the blend-variable GetDesc record, using the same description type:
			/// 21 bytes, plus the description when bpDescPtr is true.
			/// </summary>
			public uint EncodeSize
			{
				get
				{
					uint size = 0;
					size += 8; //ParentId 
					size += 8; //ObjectId 
					size += 4; //Return
					size += 1; //bpDescPtr 
					if (bpDescPtr)
					{
						size += D3D10_EFFECT_VARIABLE_DESC.EncodeSize;
					}
					return size;
				}
			}
		};

		//
		// ID3D10EffectConstantBuffer::GetElement
		//
        public class ID3D10EFFECTCONSTANTBUFFER_GETELEMENT : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public ulong Return;
			public uint Index;

			public uint EncodeSize
			{
				get
				{
					uint size = 0;
					size += 8; //ParentId 
					size += 8; //ObjectId 
					size += 8; //Return
					size += 4; //Index
					return size;
				}
			}
		};

		//
		// ID3D10EffectConstantBuffer::GetMemberByIndex
		//
        public class ID3D10EFFECTCONSTANTBUFFER_GETMEMBERBYINDEX : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public ulong Return;
			public uint Index;

			public uint EncodeSize
			{
				get
				{
					uint size = 0;
					size += 8; //ParentId 
					size += 8; //ObjectId 
					size += 8; //Return
					size += 4; //Index
					return size;
				}
			}
		};

		//
		// ID3D10EffectConstantBuffer::GetMemberByName
		//
        public class ID3D10EFFECTCONSTANTBUFFER_GETMEMBERBYNAME : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public ulong Return;
			public string Name;

			public uint EncodeSize
			{
				get
				{
					uint size = 0;
					size += 8; //ParentId 
					size += 8; //ObjectId 
					size += 8; //Return
					// Same 5-plus-ASCII-length rule as the other name lookups.
					size += (uint) (5 + Encoding.ASCII.GetByteCount(Name)); //Name;
					return size;
				}
			}
		};

		//
		// ID3D10EffectConstantBuffer::GetMemberBySemantic
		//
        public class ID3D10EFFECTCONSTANTBUFFER_GETMEMBERBYSEMANTIC : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public ulong Return;
			public string Semantic;

			public uint EncodeSize
			{
				get
				{
					uint size = 0;
					size += 8; //ParentId 
					size += 8; //ObjectId 
					size += 8; //Return
					// An empty Semantic still adds 5 bytes, giving 29 in total.
					size += (uint) (5 + Encoding.ASCII.GetByteCount(Semantic)); //Semantic
					return size;
				}
			}
		};

		//
		// ID3D10EffectConstantBuffer::GetParentConstantBuffer
		//
        public class ID3D10EFFECTCONSTANTBUFFER_GETPARENTCONSTANTBUFFER : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public ulong Return;

			/// <summary>
			/// Fixed 24 bytes, with no input fields beyond the two ids.
			/// </summary>
			public uint EncodeSize
			{
				get
				{
					uint size = 0;
					size += 8; //ParentId 
					size += 8; //ObjectId 
					size += 8; //Return
					return size;
				}
			}
		};

		//
		// ID3D10EFFECTCONSTANTBUFFER_GETRAWVALUE::GetRawValue
		//
        public class ID3D10EFFECTCONSTANTBUFFER_GETRAWVALUE : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;  // HRESULT
			public uint Count;
			public uint Offset;
			public bool bpDataPtr;
			public byte[] pData;

			/// <summary>
			/// Same 29-byte base plus Offset + Count data bytes as the other raw-value records.
			/// </summary>
			public uint EncodeSize
			{
				get
				{
					uint size = 0;
					uint arrayCount_pData = 0;

					size += 8; //ParentId 
					size += 8; //ObjectId 
					size += 4; //Return
					size += 4; //Count
					size += 4; //Offset
					size += 1; //bpDataPtr 
					if (bpDataPtr)
					{
						// With the flag set but Offset = 0 and Count = 0, no data bytes are added
						// and the total stays 29, the same as with the flag cleared.
						arrayCount_pData = (Offset + Count) / 1;
						size += arrayCount_pData; //pData[Offset + Count];
					}
					return size;
				}
			}
		};

		//
		// ID3D10EFFECTCONSTANTBUFFER_GETTEXTUREBUFFER::GetTextureBuffer
		//
        public class ID3D10EFFECTCONSTANTBUFFER_GETTEXTUREBUFFER : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;  // HRESULT
			public uint ppTextureBuffer;

			/// <summary>
			/// Same 28-byte layout as GetConstantBuffer: the output id is a uint counted as 8,
			/// after a 4-byte HRESULT.
			/// </summary>
			public uint EncodeSize
			{
				get
				{
					uint size = 0;
					size += 8; //ParentId 
					size += 8; //ObjectId 
					size += 4; //Return
					size += 8; //ppTextureBuffer
					return size;
				}
			}
		};

		//
		// ID3D10EFFECTCONSTANTBUFFER_GETTYPE::GetType
		//
        public class ID3D10EFFECTCONSTANTBUFFER_GETTYPE : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public ulong Return;

			/// <summary>
			/// 24 bytes, because the returned type is counted as 8 bytes.
			/// </summary>
			public uint EncodeSize
			{
				get
				{
					uint size = 0;
					size += 8; //ParentId 
					size += 8; //ObjectId 
					size += 8; //Return
					return size;
				}
			}
		};

		//
		// ID3D10EffectConstantBuffer::IsValid
		//
        public class ID3D10EFFECTCONSTANTBUFFER_ISVALID : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;

			/// <summary>
			/// 20 bytes, because IsValid returns a 4-byte value.
			/// </summary>
			public uint EncodeSize
            {
                get
                {
                    uint size = 0;
                    size += 8; //ParentId 
                    size += 8; //ObjectId 
                    size += 4; //Return
                    return size;
                }
            }
        };

		//
		// ID3D10EFFECTCONSTANTBUFFER_SETCONSTANTBUFFER::SetConstantBuffer
		//
        public class ID3D10EFFECTCONSTANTBUFFER_SETCONSTANTBUFFER : ApiLog
		{
			public uint ParentId;
			public uint ObjectId;
			public uint Return;  // HRESULT
			/// <summary>
			/// Input buffer id stored as uint and counted as 8 bytes.
			/// </summary>
			public uint pConstantBuffer;

			/// <summary>
			/// Fixed 28 bytes: 8 + 8 + 4 + 8, with no optional parts.
			/// </summary>
			public uint EncodeSize
			{
				get
				{
					uint size = 0;
					size += 8; //ParentId 
					size += 8; //ObjectId 
					size += 4; //Return
					size += 8; //pConstantBuffer
					return size;
				}
			}
		};

		//
		// ID3D10EFFECTCONSTANTBUFFER_SETRAWVALUE::SetRawValue
		//
        public partial class ID3D10EFFECTCONSTANTBUFFER_SETRAWVALUE : ApiLog
		{
			/// <summary>
			/// Same field set as the blend-variable SetRawValue record, whose EncodeSize counts
			/// pData as Offset + Count bytes only when bpDataPtr is true.
			/// </summary>
			public uint ParentId;
			public uint ObjectId;
			public uint Return;  // HRESULT
			public uint Count;
			public uint Offset;
			/// <summary>
			/// Presence flag for pData. When it is false, pData's contents are not part of the
			/// encoded size in the matching blend-variable record.
			/// </summary>
			public bool bpDataPtr;
			public byte[] pData;
        };
    }
}
