/*
 * More ApiLog-derived nested types of DX10PayloadLoader, each holding a parent id, an object id, a
 * return value and sometimes extra values. These include a shader index, an element number, a name
 * or semantic string, a count and offset with an optional byte buffer, or a description structure
 * behind a presence flag. Each EncodeSize property recomputes on every read the byte length of the
 * encoded form by adding fixed widths, then the ASCII length of any string and any payload whose
 * presence flag is set. The types share no state. Flags, Count, Offset and strings must be set
 * before EncodeSize is read, because they alone decide the variable part.
 */
using System;
using System.Text;

namespace Database.Liaisons.DX10
{
    public partial class DX10PayloadLoader
    {
        #region Function Abstractions

        /// <summary>
        /// Holds the ids and a 64-bit Return, and EncodeSize gives a fixed 8 + 8 + 8 = 24 bytes.
        /// </summary>
        public class ID3D10EFFECTSHADERVARIABLE_ASBLEND : ApiLog
		{
			/// <summary>
			/// The UInt32 ids are counted as 8 bytes each in every EncodeSize in this file.
			/// </summary>
			public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt64 Return;

			/// <summary>
			/// Recomputed on each read; for this type no field value affects the result.
			/// </summary>
			public UInt32 EncodeSize
			{
				get 
				{
					UInt32 returnUint32 = 0;

					returnUint32 += 8;  // parentId
					returnUint32 += 8;  // objectId
					returnUint32 += 8;  // Return;

					return returnUint32;
				}
			}
		}
        /// <summary>
        /// Same fixed 24-byte layout as the blend type.
        /// </summary>
        public class ID3D10EFFECTSHADERVARIABLE_ASCONSTANTBUFFER : ApiLog
		{
			public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt64 Return;

			public UInt32 EncodeSize
			{
				get 
				{
					UInt32 returnUint32 = 0;

					returnUint32 += 8;  // parentId
					returnUint32 += 8;  // objectId
					returnUint32 += 8;  // Return;

					return returnUint32;
				}
			}
		}
        /// <summary>
        /// Fixed 24 bytes.
        /// </summary>
        public class ID3D10EFFECTSHADERVARIABLE_ASDEPTHSTENCIL : ApiLog
		{
			public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt64 Return;

			public UInt32 EncodeSize
			{
				get 
				{
					UInt32 returnUint32 = 0;

					returnUint32 += 8;  // parentId
					returnUint32 += 8;  // objectId
					returnUint32 += 8;  // Return;

					return returnUint32;
				}
			}
		}
        /// <summary>
        /// Fixed 24 bytes, matching the other As types here.
        /// </summary>
        public class ID3D10EFFECTSHADERVARIABLE_ASDEPTHSTENCILVIEW : ApiLog
		{
			public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt64 Return;

			public UInt32 EncodeSize
			{
				get 
				{
					UInt32 returnUint32 = 0;

					returnUint32 += 8;  // parentId
					returnUint32 += 8;  // objectId
					returnUint32 += 8;  // Return;

					return returnUint32;
				}
			}
		}
        /// <summary>
        /// Fixed 24 bytes; a field whose type changes needs its line in EncodeSize edited to match.
        /// </summary>
        public class ID3D10EFFECTSHADERVARIABLE_ASMATRIX : ApiLog
		{
			public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt64 Return;

			public UInt32 EncodeSize
			{
				get 
				{
					UInt32 returnUint32 = 0;

					returnUint32 += 8;  // parentId
					returnUint32 += 8;  // objectId
					returnUint32 += 8;  // Return;

					return returnUint32;
				}
			}
		}
        /// <summary>
        /// Fixed 24 bytes.
        /// </summary>
        public class ID3D10EFFECTSHADERVARIABLE_ASRASTERIZER : ApiLog
		{
			public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt64 Return;

			public UInt32 EncodeSize
			{
				get 
				{
					UInt32 returnUint32 = 0;

					returnUint32 += 8;  // parentId
					returnUint32 += 8;  // objectId
					returnUint32 += 8;  // Return;

					return returnUint32;
				}
			}
		}
        /// <summary>
        /// Fixed 24 bytes.
        /// </summary>
        public class ID3D10EFFECTSHADERVARIABLE_ASRENDERTARGETVIEW : ApiLog
		{
			public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt64 Return;

			public UInt32 EncodeSize
			{
				get 
				{
					UInt32 returnUint32 = 0;

					returnUint32 += 8;  // parentId
					returnUint32 += 8;  // objectId
					returnUint32 += 8;  // Return;

					return returnUint32;
				}
			}
		}
        /// <summary>
        /// Fixed 24 bytes.
        /// </summary>
        public class ID3D10EFFECTSHADERVARIABLE_ASSAMPLER : ApiLog
		{
			public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt64 Return;

			public UInt32 EncodeSize
			{
				get 
				{
					UInt32 returnUint32 = 0;

					returnUint32 += 8;  // parentId
					returnUint32 += 8;  // objectId
					returnUint32 += 8;  // Return;

					return returnUint32;
				}
			}
		}
        /// <summary>
        /// Fixed 24 bytes.
        /// </summary>
        public class ID3D10EFFECTSHADERVARIABLE_ASSCALAR : ApiLog
		{
			public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt64 Return;

			public UInt32 EncodeSize
			{
				get 
				{
					UInt32 returnUint32 = 0;

					returnUint32 += 8;  // parentId
					returnUint32 += 8;  // objectId
					returnUint32 += 8;  // Return;

					return returnUint32;
				}
			}
		}
        /// <summary>
        /// Fixed 24 bytes.
        /// </summary>
        public class ID3D10EFFECTSHADERVARIABLE_ASSHADER : ApiLog
		{
			public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt64 Return;

			public UInt32 EncodeSize
			{
				get 
				{
					UInt32 returnUint32 = 0;

					returnUint32 += 8;  // parentId
					returnUint32 += 8;  // objectId
					returnUint32 += 8;  // Return;

					return returnUint32;
				}
			}
		}
        /// <summary>
        /// Fixed 24 bytes.
        /// </summary>
        public class ID3D10EFFECTSHADERVARIABLE_ASSHADERRESOURCE : ApiLog
		{
			public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt64 Return;

			public UInt32 EncodeSize
			{
				get 
				{
					UInt32 returnUint32 = 0;

					returnUint32 += 8;  // parentId
					returnUint32 += 8;  // objectId
					returnUint32 += 8;  // Return;

					return returnUint32;
				}
			}
		}
        /// <summary>
        /// Fixed 24 bytes; no string data is counted for this type.
        /// </summary>
        public class ID3D10EFFECTSHADERVARIABLE_ASSTRING : ApiLog
		{
			public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt64 Return;

			public UInt32 EncodeSize
			{
				get 
				{
					UInt32 returnUint32 = 0;

					returnUint32 += 8;  // parentId
					returnUint32 += 8;  // objectId
					returnUint32 += 8;  // Return;

					return returnUint32;
				}
			}
		}
        /// <summary>
        /// Fixed 24 bytes, the last of the As types in this file.
        /// </summary>
        public class ID3D10EFFECTSHADERVARIABLE_ASVECTOR : ApiLog
		{
			public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt64 Return;

			public UInt32 EncodeSize
			{
				get 
				{
					UInt32 returnUint32 = 0;

					returnUint32 += 8;  // parentId
					returnUint32 += 8;  // objectId
					returnUint32 += 8;  // Return;

					return returnUint32;
				}
			}
		}
        public class ID3D10EFFECTSHADERVARIABLE_GETANNOTATIONBYINDEX : ApiLog
		{
			public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt64 Return;
            public UInt32 Index;

			public UInt32 EncodeSize
			{
				get 
				{
					UInt32 returnUint32 = 0;

					returnUint32 += 8;  // parentId
					returnUint32 += 8;  // objectId
					returnUint32 += 8;  // Return;
					// Index adds 4 bytes, so the total is 28 whatever its value.
					returnUint32 += 4;  // Index;

					return returnUint32;
				}
			}
		}
        public class ID3D10EFFECTSHADERVARIABLE_GETANNOTATIONBYNAME : ApiLog
		{
			public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt64 Return;
            public string Name;

			public UInt32 EncodeSize
			{
				get 
				{
					UInt32 returnUint32 = 0;

					returnUint32 += 8;  // parentId
					returnUint32 += 8;  // objectId
					returnUint32 += 8;  // Return;
					// A fixed 5 bytes plus the ASCII byte count of Name, so Name "abc" gives 24 +
					// 5 + 3 = 32. A null Name makes Encoding.ASCII.GetByteCount throw
					// ArgumentNullException.
					returnUint32 += (UInt32)(1 + 4 + Encoding.ASCII.GetByteCount(Name));

					return returnUint32;
				}
			}
		}
        /// <summary>
        /// Return is a UInt32 counted as 4 bytes, and the description is counted only behind the
        /// bpDescPtr flag.
        /// </summary>
        public class ID3D10EFFECTSHADERVARIABLE_GETDESC : ApiLog
		{
			public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            public bool bpDescPtr;
            public D3D10_EFFECT_VARIABLE_DESC pDesc;

			public UInt32 EncodeSize
			{
				get 
				{
					UInt32 returnUint32 = 0;

					returnUint32 += 8;  // parentId
					returnUint32 += 8;  // objectId
					returnUint32 += 4;  // Return;
					returnUint32 += 1;  // bpDescPtr

					// Without the flag the size is 8 + 8 + 4 + 1 = 21. With it, the static
					// EncodeSize of D3D10_EFFECT_VARIABLE_DESC is added whatever pDesc contains.
					if (bpDescPtr)
					{
						returnUint32 += D3D10_EFFECT_VARIABLE_DESC.EncodeSize;
					}

					return returnUint32;
				}
			}
		}
        /// <summary>
        /// Same 28-byte layout as the annotation-by-index type.
        /// </summary>
        public class ID3D10EFFECTSHADERVARIABLE_GETELEMENT : ApiLog
		{
			public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt64 Return;
            public UInt32 Index;

			public UInt32 EncodeSize
			{
				get 
				{
					UInt32 returnUint32 = 0;

					returnUint32 += 8;  // parentId
					returnUint32 += 8;  // objectId
					returnUint32 += 8;  // Return;
					returnUint32 += 4;  // Index;

					return returnUint32;
				}
			}
		}
        /// <summary>
        /// Adds a 4-byte ShaderIndex and an ppGS field to a 4-byte Return.
        /// </summary>
        public class ID3D10EFFECTSHADERVARIABLE_GETGEOMETRYSHADER : ApiLog
		{
			public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            public UInt32 ShaderIndex;
            public UInt32 ppGS;

			public UInt32 EncodeSize
			{
				get 
				{
					UInt32 returnUint32 = 0;

					returnUint32 += 8;  // parentId
					returnUint32 += 8;  // objectId
					returnUint32 += 4;  // Return;
					returnUint32 += 4;  // ShaderIndex;
					// ppGS is a UInt32 field but is counted as 8 bytes, giving 8 + 8 + 4 + 4 + 8 =
					// 32.
					returnUint32 += 8;  // ppGS;

					return returnUint32;
				}
			}
		}
        /// <summary>
        /// Carries a shader index and an element number, each 4 bytes, and a signature description
        /// behind bpDescPtr.
        /// </summary>
        public class ID3D10EFFECTSHADERVARIABLE_GETINPUTSIGNATUREELEMENTDESC : ApiLog
		{
			public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            public UInt32 ShaderIndex;
            public UInt32 Element;
            public bool bpDescPtr;
            public D3D10_SIGNATURE_PARAMETER_DESC pDesc;

			public UInt32 EncodeSize
			{
				get 
				{
					UInt32 returnUint32 = 0;

					returnUint32 += 8;  // parentId
					returnUint32 += 8;  // objectId
					returnUint32 += 4;  // Return;
					returnUint32 += 4;  // ShaderIndex;
					returnUint32 += 4;  // Element;
					// The flag byte is always present, so the fixed part is 8 + 8 + 4 + 4 + 4 + 1
					// = 29.
					returnUint32 += 1;  // bpDescPtr

					// When set, the static EncodeSize of D3D10_SIGNATURE_PARAMETER_DESC is added;
					// the contents of pDesc never change it.
					if (bpDescPtr)
					{
						returnUint32 += D3D10_SIGNATURE_PARAMETER_DESC.EncodeSize;
					}

					return returnUint32;
				}
			}
		}
        /// <summary>
        /// Also 28 bytes: three 8-byte fields plus the 4-byte Index.
        /// </summary>
        public class ID3D10EFFECTSHADERVARIABLE_GETMEMBERBYINDEX : ApiLog
		{
			public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt64 Return;
            public UInt32 Index;

			public UInt32 EncodeSize
			{
				get 
				{
					UInt32 returnUint32 = 0;

					returnUint32 += 8;  // parentId
					returnUint32 += 8;  // objectId
					returnUint32 += 8;  // Return;
					returnUint32 += 4;  // Index;

					return returnUint32;
				}
			}
		}
        public class ID3D10EFFECTSHADERVARIABLE_GETMEMBERBYNAME : ApiLog
		{
			public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt64 Return;
            public string Name;

			public UInt32 EncodeSize
			{
				get 
				{
					UInt32 returnUint32 = 0;

					returnUint32 += 8;  // parentId
					returnUint32 += 8;  // objectId
					returnUint32 += 8;  // Return;
					// Name "ab" gives 24 + 5 + 2 = 31; Name must be non-null when this is read.
					returnUint32 += (UInt32)(1 + 4 + Encoding.ASCII.GetByteCount(Name));

					return returnUint32;
				}
			}
		}
        public class ID3D10EFFECTSHADERVARIABLE_GETMEMBERBYSEMANTIC : ApiLog
		{
			public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt64 Return;
            public string Semantic;

			public UInt32 EncodeSize
			{
				get 
				{
					UInt32 returnUint32 = 0;

					returnUint32 += 8;  // parentId
					returnUint32 += 8;  // objectId
					returnUint32 += 8;  // Return;
					// Sized like the name lookups, so Semantic "POS" gives 24 + 5 + 3 = 32.
					returnUint32 += (UInt32)(1 + 4 + Encoding.ASCII.GetByteCount(Semantic));

					return returnUint32;
				}
			}
		}
        /// <summary>
        /// Same layout and size rule as the input-signature type: 29 fixed bytes plus the parameter
        /// description size when bpDescPtr is set.
        /// </summary>
        public class ID3D10EFFECTSHADERVARIABLE_GETOUTPUTSIGNATUREELEMENTDESC : ApiLog
		{
			public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            public UInt32 ShaderIndex;
            public UInt32 Element;
            public bool bpDescPtr;
            public D3D10_SIGNATURE_PARAMETER_DESC pDesc;

			public UInt32 EncodeSize
			{
				get 
				{
					UInt32 returnUint32 = 0;

					returnUint32 += 8;  // parentId
					returnUint32 += 8;  // objectId
					returnUint32 += 4;  // Return;
					returnUint32 += 4;  // ShaderIndex;
					returnUint32 += 4;  // Element;
					returnUint32 += 1;  // bpDescPtr

					if (bpDescPtr)
					{
						// The output and input signature types add the same static size, so a
						// change to D3D10_SIGNATURE_PARAMETER_DESC.EncodeSize moves both.
						returnUint32 += D3D10_SIGNATURE_PARAMETER_DESC.EncodeSize;
					}

					return returnUint32;
				}
			}
		}
        /// <summary>
        /// Fixed 24 bytes.
        /// </summary>
        public class ID3D10EFFECTSHADERVARIABLE_GETPARENTCONSTANTBUFFER : ApiLog
		{
			public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt64 Return;

			public UInt32 EncodeSize
			{
				get 
				{
					UInt32 returnUint32 = 0;

					returnUint32 += 8;  // parentId
					returnUint32 += 8;  // objectId
					returnUint32 += 8;  // Return;

					return returnUint32;
				}
			}
		}
        /// <summary>
        /// Same shape as the geometry-shader type, with ppPS in place of ppGS.
        /// </summary>
        public class ID3D10EFFECTSHADERVARIABLE_GETPIXELSHADER : ApiLog
		{
			public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            public UInt32 ShaderIndex;
            public UInt32 ppPS;

			public UInt32 EncodeSize
			{
				get 
				{
					UInt32 returnUint32 = 0;

					returnUint32 += 8;  // parentId
					returnUint32 += 8;  // objectId
					returnUint32 += 4;  // Return;
					returnUint32 += 4;  // ShaderIndex;
					// ppPS is counted as 8 bytes, so the total is 32.
					returnUint32 += 8;  // ppPS;

					return returnUint32;
				}
			}
		}
        /// <summary>
        /// A byte buffer whose counted length is Offset + Count, present only when bpDataPtr is
        /// set.
        /// </summary>
        public class ID3D10EFFECTSHADERVARIABLE_GETRAWVALUE : ApiLog
		{
			public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            public UInt32 Count;
            public UInt32 Offset;
            public bool bpDataPtr;
            public byte[] pData;

			public UInt32 EncodeSize
			{
				get 
				{
					UInt32 returnUint32 = 0;
					UInt32 pData_NumElements = 0;

					returnUint32 += 8;  // parentId
					returnUint32 += 8;  // objectId
					returnUint32 += 4;  // Return;
					returnUint32 += 4;  // Count;
					returnUint32 += 4;  // Offset;
					returnUint32 += 1;  // bpDataPtr

					// With Offset 4, Count 16 and the flag set, the result is 29 + 20 = 49; with
					// the flag clear it is 29.
					if (bpDataPtr)
					{
						// Type:  Byte[]
						pData_NumElements = (Offset + Count) / 1;
						// One byte per element because the divisor is 1. The length of pData
						// itself is never checked against Offset + Count.
						returnUint32 += pData_NumElements;  // pData
					}

					return returnUint32;
				}
			}
		}
        /// <summary>
        /// Takes a 4-byte ShaderIndex and an optional shader description behind bpDescPtr.
        /// </summary>
        public class ID3D10EFFECTSHADERVARIABLE_GETSHADERDESC : ApiLog
		{
			public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            public UInt32 ShaderIndex;
            public bool bpDescPtr;
            public D3D10_EFFECT_SHADER_DESC pDesc;

			public UInt32 EncodeSize
			{
				get 
				{
					UInt32 returnUint32 = 0;

					returnUint32 += 8;  // parentId
					returnUint32 += 8;  // objectId
					returnUint32 += 4;  // Return;
					returnUint32 += 4;  // ShaderIndex;
					returnUint32 += 1;  // bpDescPtr

					if (bpDescPtr)
					{
						// The fixed part is 8 + 8 + 4 + 4 + 1 = 25, and the static EncodeSize of
						// D3D10_EFFECT_SHADER_DESC is added only when the flag is set.
						returnUint32 += D3D10_EFFECT_SHADER_DESC.EncodeSize;
					}

					return returnUint32;
				}
			}
		}
        /// <summary>
        /// Fixed 24 bytes.
        /// </summary>
        public class ID3D10EFFECTSHADERVARIABLE_GETTYPE : ApiLog
		{
			public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt64 Return;

			public UInt32 EncodeSize
			{
				get 
				{
					UInt32 returnUint32 = 0;

					returnUint32 += 8;  // parentId
					returnUint32 += 8;  // objectId
					returnUint32 += 8;  // Return;

					return returnUint32;
				}
			}
		}
        /// <summary>
        /// Same shape as the geometry- and pixel-shader types.
        /// </summary>
        public class ID3D10EFFECTSHADERVARIABLE_GETVERTEXSHADER : ApiLog
		{
			public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            public UInt32 ShaderIndex;
            public UInt32 ppVS;

			public UInt32 EncodeSize
			{
				get 
				{
					UInt32 returnUint32 = 0;

					returnUint32 += 8;  // parentId
					returnUint32 += 8;  // objectId
					returnUint32 += 4;  // Return;
					returnUint32 += 4;  // ShaderIndex;
					// ppVS is counted as 8 bytes, giving 32 in total.
					returnUint32 += 8;  // ppVS;

					return returnUint32;
				}
			}
		}
        /// <summary>
        /// Return is a UInt32 here, so the size is 8 + 8 + 4 = 20.
        /// </summary>
        public class ID3D10EFFECTSHADERVARIABLE_ISVALID : ApiLog
		{
			public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;

			public UInt32 EncodeSize
			{
				get 
				{
					UInt32 returnUint32 = 0;

					returnUint32 += 8;  // parentId
					returnUint32 += 8;  // objectId
					returnUint32 += 4;  // Return;

					return returnUint32;
				}
			}
		}
        /// <summary>
        /// Same fields and rule as the get-raw-value type above.
        /// </summary>
        public class ID3D10EFFECTSHADERVARIABLE_SETRAWVALUE : ApiLog
		{
			public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            public UInt32 Count;
            public UInt32 Offset;
            public bool bpDataPtr;
            public byte[] pData;

			public UInt32 EncodeSize
			{
				get 
				{
					UInt32 returnUint32 = 0;
					UInt32 pData_NumElements = 0;

					returnUint32 += 8;  // parentId
					returnUint32 += 8;  // objectId
					returnUint32 += 4;  // Return;
					returnUint32 += 4;  // Count;
					returnUint32 += 4;  // Offset;
					returnUint32 += 1;  // bpDataPtr

					if (bpDataPtr)
					{
						// Type:  Byte[]
						pData_NumElements = (Offset + Count) / 1;
						// Offset 0 and Count 8 with the flag set give 29 + 8 = 37 bytes.
						returnUint32 += pData_NumElements;  // pData
					}

					return returnUint32;
				}
			}
		}

        #endregion  // Function Abstractions
    }
}
