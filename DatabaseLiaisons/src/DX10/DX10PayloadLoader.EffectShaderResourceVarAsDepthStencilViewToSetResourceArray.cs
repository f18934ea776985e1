/*
 * Nested types of DX10PayloadLoader, each derived from ApiLog, that hold a parent id, an object id
 * and a return value. Some also hold extra values: an index, a name or semantic string, a count
 * and offset with an optional buffer or array, or a description structure behind a presence flag.
 * Each type that has members exposes EncodeSize, which works out the byte length of its encoded
 * form on every read by adding a fixed width per field plus any variable payload. The types share
 * no state. The fields EncodeSize reads (presence flags, Count, Offset and strings) must be set
 * before it is read.
 */
using System;
using System.Text;

namespace Database.Liaisons.DX10
{
    public partial class DX10PayloadLoader
    {
        public partial class ID3D10EFFECTSHADERRESOURCEVARIABLE_ASDEPTHSTENCILVIEW : ApiLog
        {
        }
        #region Function Abstractions

        /// <summary>
        /// Holds the two ids and a 64-bit Return, and EncodeSize counts 8 bytes for each, so the
        /// size is always 24.
        /// </summary>
        public class ID3D10EFFECTSHADERRESOURCEVARIABLE_ASMATRIX : ApiLog
		{
			/// <summary>
			/// ParentId and ObjectId are UInt32 fields, yet every EncodeSize in this file reserves
			/// 8 bytes for each of them.
			/// </summary>
			public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt64 Return;

			/// <summary>
			/// The size is recomputed on each read rather than stored, and for this type it never
			/// depends on the field values.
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
        /// Same three fields and the same fixed 24-byte size as the matrix type above.
        /// </summary>
        public class ID3D10EFFECTSHADERRESOURCEVARIABLE_ASRASTERIZER : ApiLog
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
        /// Fixed 24 bytes: 8 for each id and 8 for the UInt64 Return.
        /// </summary>
        public class ID3D10EFFECTSHADERRESOURCEVARIABLE_ASRENDERTARGETVIEW : ApiLog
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
        /// Nothing derives a width from a field's type, so changing a field's type means changing
        /// its line in EncodeSize by hand.
        /// </summary>
        public class ID3D10EFFECTSHADERRESOURCEVARIABLE_ASSAMPLER : ApiLog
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
        /// Same fixed 24-byte layout as the other As types in this file.
        /// </summary>
        public class ID3D10EFFECTSHADERRESOURCEVARIABLE_ASSCALAR : ApiLog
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
        /// 24 bytes whatever the field values.
        /// </summary>
        public class ID3D10EFFECTSHADERRESOURCEVARIABLE_ASSHADER : ApiLog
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
        /// Fixed 24 bytes, like the other As types.
        /// </summary>
        public class ID3D10EFFECTSHADERRESOURCEVARIABLE_ASSHADERRESOURCE : ApiLog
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
        /// Fixed 24 bytes, with no string content counted despite the type's name.
        /// </summary>
        public class ID3D10EFFECTSHADERRESOURCEVARIABLE_ASSTRING : ApiLog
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
        public class ID3D10EFFECTSHADERRESOURCEVARIABLE_ASVECTOR : ApiLog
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
        public class ID3D10EFFECTSHADERRESOURCEVARIABLE_GETANNOTATIONBYINDEX : ApiLog
		{
			public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt64 Return;
            /// <summary>
            /// Index is counted as 4 bytes, unlike the ids, so the total is 8 + 8 + 8 + 4 = 28.
            /// </summary>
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
        /// Adds a Name string, so the encoded size grows with the string's length.
        /// </summary>
        public class ID3D10EFFECTSHADERRESOURCEVARIABLE_GETANNOTATIONBYNAME : ApiLog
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
					// The string costs a fixed 5 bytes plus its ASCII byte count, so Name "abc"
					// gives 5 + 3 = 8 and EncodeSize is 24 + 8 = 32. A null Name makes
					// Encoding.ASCII.GetByteCount throw ArgumentNullException, so Name must be set
					// first.
					returnUint32 += (UInt32)(1 + 4 + Encoding.ASCII.GetByteCount(Name));

					return returnUint32;
				}
			}
		}
        /// <summary>
        /// Return is a UInt32 here and takes only 4 bytes, and pDesc counts only when bpDescPtr is
        /// set.
        /// </summary>
        public class ID3D10EFFECTSHADERRESOURCEVARIABLE_GETDESC : ApiLog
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
					// The flag byte is always counted, whether or not a description follows.
					returnUint32 += 1;  // bpDescPtr

					// With the flag clear the size is 8 + 8 + 4 + 1 = 21. With it set, the static
					// EncodeSize of D3D10_EFFECT_VARIABLE_DESC is added, so what pDesc holds never
					// changes the result.
					if (bpDescPtr)
					{
						returnUint32 += D3D10_EFFECT_VARIABLE_DESC.EncodeSize;
					}

					return returnUint32;
				}
			}
		}
        /// <summary>
        /// Same 28-byte layout as the annotation-by-index type: three 8-byte fields plus the 4-byte
        /// Index.
        /// </summary>
        public class ID3D10EFFECTSHADERRESOURCEVARIABLE_GETELEMENT : ApiLog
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
        /// Also 28 bytes, whatever Index holds.
        /// </summary>
        public class ID3D10EFFECTSHADERRESOURCEVARIABLE_GETMEMBERBYINDEX : ApiLog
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
        public class ID3D10EFFECTSHADERRESOURCEVARIABLE_GETMEMBERBYNAME : ApiLog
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
					// Sized like the annotation name: 5 bytes plus Name's ASCII byte count, so
					// Name "ab" gives 24 + 5 + 2 = 31.
					returnUint32 += (UInt32)(1 + 4 + Encoding.ASCII.GetByteCount(Name));

					return returnUint32;
				}
			}
		}
        public class ID3D10EFFECTSHADERRESOURCEVARIABLE_GETMEMBERBYSEMANTIC : ApiLog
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
					// Semantic must be non-null for the same reason as Name, and "POS" adds 5 + 3
					// = 8 bytes for a total of 32.
					returnUint32 += (UInt32)(1 + 4 + Encoding.ASCII.GetByteCount(Semantic));

					return returnUint32;
				}
			}
		}
        /// <summary>
        /// Fixed 24 bytes.
        /// </summary>
        public class ID3D10EFFECTSHADERRESOURCEVARIABLE_GETPARENTCONSTANTBUFFER : ApiLog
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
        /// Describes a byte buffer whose counted length is Offset + Count, and which is counted
        /// only when bpDataPtr is set.
        /// </summary>
        public class ID3D10EFFECTSHADERRESOURCEVARIABLE_GETRAWVALUE : ApiLog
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
					// The flag byte is counted even when no buffer follows, which gives 29 fixed
					// bytes.
					returnUint32 += 1;  // bpDataPtr

					// For example, Offset 4, Count 16 and the flag set give 8 + 8 + 4 + 4 + 4 + 1
					// + 20 = 49. With the flag clear the result is 29 and pData is ignored.
					if (bpDataPtr)
					{
						// Type:  Byte[]
						pData_NumElements = (Offset + Count) / 1;
						// Dividing by 1 leaves Offset + Count unchanged, one byte per element. The
						// sum is UInt32 arithmetic and wraps past UInt32.MaxValue unless overflow
						// checking is enabled. The actual length of pData is never consulted.
						returnUint32 += pData_NumElements;  // pData
					}

					return returnUint32;
				}
			}
		}
        public class ID3D10EFFECTSHADERRESOURCEVARIABLE_GETRESOURCE : ApiLog
		{
			public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            public UInt32 ppResource;

			public UInt32 EncodeSize
			{
				get 
				{
					UInt32 returnUint32 = 0;

					returnUint32 += 8;  // parentId
					returnUint32 += 8;  // objectId
					returnUint32 += 4;  // Return;
					// ppResource is a UInt32 field but is counted as 8 bytes, so the total is 8 +
					// 8 + 4 + 8 = 28.
					returnUint32 += 8;  // ppResource;

					return returnUint32;
				}
			}
		}
        /// <summary>
        /// Holds an array of 64-bit entries whose counted length comes from Count alone; Offset
        /// adds only its own 4 bytes.
        /// </summary>
        public class ID3D10EFFECTSHADERRESOURCEVARIABLE_GETRESOURCEARRAY : ApiLog
		{
			public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            public UInt32 Count;
            public UInt32 Offset;
            public bool bppResourcesPtr;
            public UInt64[] ppResources;

			public UInt32 EncodeSize
			{
				get 
				{
					UInt32 returnUint32 = 0;
					UInt32 ppResources_NumElements = 0;

					returnUint32 += 8;  // parentId
					returnUint32 += 8;  // objectId
					returnUint32 += 4;  // Return;
					returnUint32 += 4;  // Count;
					returnUint32 += 4;  // Offset;
					returnUint32 += 1;  // bppResourcesPtr

					// Nothing past the 29 fixed bytes is counted unless bppResourcesPtr is set.
					if (bppResourcesPtr)
					{
						// Dim0:  &Count
						ppResources_NumElements = (4 * Count / 8);
						// Integer division decides the length. Count 4 gives 16 / 8 = 2 elements,
						// so 16 bytes and a total of 45. Count 3 gives 12 / 8 = 1 element, so 8
						// bytes, because the remainder is dropped.
						returnUint32 += ppResources_NumElements * 8;  // ppResources
					}

					return returnUint32;
				}
			}
		}
        /// <summary>
        /// Fixed 24 bytes.
        /// </summary>
        public class ID3D10EFFECTSHADERRESOURCEVARIABLE_GETTYPE : ApiLog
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
        /// Return is a UInt32 here, so the size is 8 + 8 + 4 = 20.
        /// </summary>
        public class ID3D10EFFECTSHADERRESOURCEVARIABLE_ISVALID : ApiLog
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
        /// Same fields and size rule as the get-raw-value type: 29 fixed bytes, plus Offset + Count
        /// when bpDataPtr is set.
        /// </summary>
        public class ID3D10EFFECTSHADERRESOURCEVARIABLE_SETRAWVALUE : ApiLog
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
        public class ID3D10EFFECTSHADERRESOURCEVARIABLE_SETRESOURCE : ApiLog
		{
			public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            public UInt32 pResource;

			public UInt32 EncodeSize
			{
				get 
				{
					UInt32 returnUint32 = 0;

					returnUint32 += 8;  // parentId
					returnUint32 += 8;  // objectId
					returnUint32 += 4;  // Return;
					// Mirrors the get-resource type: pResource is a UInt32 counted as 8 bytes, for
					// a total of 28.
					returnUint32 += 8;  // pResource;

					return returnUint32;
				}
			}
		}
        /// <summary>
        /// Sized exactly like the get-resource-array type above.
        /// </summary>
        public class ID3D10EFFECTSHADERRESOURCEVARIABLE_SETRESOURCEARRAY : ApiLog
		{
			public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            public UInt32 Count;
            public UInt32 Offset;
            public bool bppResourcesPtr;
            public UInt64[] ppResources;

			public UInt32 EncodeSize
			{
				get 
				{
					UInt32 returnUint32 = 0;
					UInt32 ppResources_NumElements = 0;

					returnUint32 += 8;  // parentId
					returnUint32 += 8;  // objectId
					returnUint32 += 4;  // Return;
					returnUint32 += 4;  // Count;
					returnUint32 += 4;  // Offset;
					returnUint32 += 1;  // bppResourcesPtr

					if (bppResourcesPtr)
					{
						// Dim0:  &Count
						ppResources_NumElements = (4 * Count / 8);
						// Count 2 gives 4 * 2 / 8 = 1 element, so 29 + 8 = 37 bytes; Count 1 gives
						// 4 / 8 = 0 elements and stays at 29.
						returnUint32 += ppResources_NumElements * 8;  // ppResources
					}

					return returnUint32;
				}
			}
		}

        #endregion  // Function Abstractions
    }
}
