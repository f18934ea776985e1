/*
 * Sizes the logged records for ID3D11DeviceContext1 command-list, hull-shader, geometry-shader,
 * input-assembler and blend-state calls. Each nested record keeps its call's arguments in public
 * fields, and its EncodeSize getter adds up the bytes those fields take when encoded. Ids and
 * interface pointers count as 8 bytes even though they are held in UInt32, while counts, slots,
 * enums and return values count as 4 and each presence flag as 1. Optional values and arrays add
 * bytes only when their flag is true, and array sizes come from the count fields, never from the
 * arrays' lengths. The getters only read fields, so repeated calls give the same result.
 */
using System;

namespace Database.Liaisons.DX11
{
    public partial class DX11PayloadLoader
    {
        #region CPU/GPU synchronization

        #region Flushing And Finishing

        // command list
        public class ID3D11DEVICECONTEXT1_FINISHCOMMANDLIST : ApiLog
        {
            /// <summary>
            /// Held in 32 bits, yet EncodeSize reserves 8 bytes for it, as it does for ObjectId and
            /// the command-list pointer.
            /// </summary>
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 Return;
            public UInt32 RestoreDeferredContextState; // Indicates whether the device context state should be emptied after the command list recording has finished : TRUE = 1
            public UInt32 ppCommandList;

            /// <summary>
            /// The size is a fixed 32 bytes: 8 + 8 for the ids, 4 for Return, 4 for the restore
            /// value and 8 for the command-list pointer. No field value changes it.
            /// </summary>
            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 encodeSize = 0;
                    encodeSize += sizeof(UInt64); // Parent
                    encodeSize += sizeof(UInt64); // Object
                    encodeSize += sizeof(UInt32); // Return
                    // Counted as 4 bytes because the field is a UInt32, not a 1-byte Boolean like
                    // the presence flags elsewhere in this file.
                    encodeSize += sizeof(UInt32); // RestoreDeferredContextState
                    encodeSize += sizeof(UInt64); // Memory address of our command list
                    return encodeSize;
                }
            }
        }
        /// <summary>
        /// Command-list execution record. Unlike the finish record it carries no return value, so
        /// its fixed size is 8 + 8 + 8 + 4 = 28 bytes.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_EXECUTECOMMANDLIST : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 pCommandList;
            public UInt32 RestoreContextState;  // Indicates whether the context state should be emptied after the command list execution has finished : TRUE = 1

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 encodeSize = 0;
                    encodeSize += sizeof(UInt64); // Parent
                    encodeSize += sizeof(UInt64); // Object
                    encodeSize += sizeof(UInt64); // pCommandList parameter
                    encodeSize += sizeof(UInt32); // RestoreContextState
                    return encodeSize;
                }
            }
        }
        /// <summary>
        /// The smallest record here holds only the two ids, 16 bytes in all.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_FLUSH : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 encodeSize = 0;
                    encodeSize += sizeof(UInt64); // Parent
                    encodeSize += sizeof(UInt64); // Object
                    return encodeSize;
                }
            }
        }

        #endregion

        #endregion

        #region Hull Shader

        /// <summary>
        /// Hull-shader constant-buffer query record. Its layout of two ids, slot, count, one flag
        /// and one 8-byte-per-entry array recurs in every single-array record in this file,
        /// samplers and shader resources included.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_HSGETCONSTANTBUFFERS : ApiLog
        {
            /// <summary>
            /// ParentId and ObjectId are UInt32 fields, but each is counted as 8 bytes in
            /// EncodeSize.
            /// </summary>
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 StartSlot;
            public UInt32 NumBuffers;
            /// <summary>
            /// Presence flag for the buffer array. It always costs 1 byte, and the per-slot entries
            /// are counted only when it is true.
            /// </summary>
            public Boolean bppConstantBuffersPtr;
            /// <summary>
            /// EncodeSize does not consult this array's length; NumBuffers alone decides how many
            /// entries are counted.
            /// </summary>
            public UInt32[] ppConstantBuffers;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 encodeSize = 0;
                    UInt32 pSize = 0;
                    encodeSize += sizeof(UInt64); // Parent
                    encodeSize += sizeof(UInt64); // Object
                    encodeSize += sizeof(UInt32); // StartSlot
                    encodeSize += sizeof(UInt32); // NumBuffers
                    encodeSize += sizeof(Boolean);
                    if (bppConstantBuffersPtr)
                    {
                        // sizeof(long) / sizeof(Int64) is 8 / 8, so pSize ends up equal to
                        // NumBuffers. The multiply happens first in UInt32, so in an unchecked
                        // context a count above 536,870,911 wraps before the division.
                        pSize = NumBuffers * sizeof(long) / sizeof(Int64);

                        // Example: NumBuffers 4 with the flag set gives 25 fixed bytes plus 4 × 8
                        // = 32, for 57. With the flag clear the result is 25 whatever NumBuffers
                        // holds.
                        encodeSize += pSize * sizeof(long);
                    }
                    return encodeSize;
                }
            }
        }
        /// <summary>
        /// Extended variant with three independent optional arrays, all sized by the one NumBuffers
        /// count. Buffer pointers take 8 bytes each, and first-constant and constant-count entries
        /// take 4 bytes each.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_HSGETCONSTANTBUFFERS1 : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 StartSlot;
            public UInt32 NumBuffers;
            public Boolean bppConstantBuffersPtr;
            public UInt32[] ppConstantBuffers;
            /// <summary>
            /// Each of the three flags gates only its own array, so any combination of the arrays
            /// can be present.
            /// </summary>
            public Boolean bpFirstConstantPtr;
            public UInt32[] pFirstConstant;
            public Boolean bpNumConstantsPtr;
            public UInt32[] pNumConstants;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 encodeSize = 0;
                    // pSize is reused by each section and reassigned before each use, so no value
                    // carries over from one array to the next.
                    UInt32 pSize = 0;
                    encodeSize += sizeof(UInt64); // Parent
                    encodeSize += sizeof(UInt64); // Object
                    encodeSize += sizeof(UInt32); // StartSlot
                    encodeSize += sizeof(UInt32); // NumBuffers
                    encodeSize += sizeof(Boolean);
                    if (bppConstantBuffersPtr)
                    {
                        pSize = NumBuffers * sizeof(long) / sizeof(Int64);
                        encodeSize += pSize * sizeof(long);
                    }

                    // This flag byte is counted even when the array is absent, so each of the
                    // three flags adds 1 byte unconditionally.
                    encodeSize += sizeof(Boolean);
                    if (bpFirstConstantPtr)
                    {
                        // sizeof(UInt32) / sizeof(UInt32) is 1, so pSize again equals NumBuffers,
                        // here multiplied by 4 bytes per entry.
                        pSize = NumBuffers * sizeof(UInt32) / sizeof(UInt32);
                        encodeSize += pSize * sizeof(UInt32);
                    }

                    encodeSize += sizeof(Boolean);
                    if (bpNumConstantsPtr)
                    {
                        pSize = NumBuffers * sizeof(UInt32) / sizeof(UInt32);
                        // Example: NumBuffers 2 with all three flags set gives 25 + 16 + 1 + 8 + 1
                        // + 8 = 59 bytes. With all three clear it is 27.
                        encodeSize += pSize * sizeof(UInt32);
                    }
                    return encodeSize;
                }
            }
        }
        /// <summary>
        /// Sampler query record with the same shape as the constant-buffer record. It has 25 fixed
        /// bytes plus 8 per sampler when the flag is set, so NumSamplers 16 adds 128 for a total of
        /// 153.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_HSGETSAMPLERS : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 StartSlot;
            public UInt32 NumSamplers;
            /// <summary>
            /// Gates the sampler entries. The 1-byte flag itself is counted either way.
            /// </summary>
            public Boolean bppSamplersPtr;
            public UInt32[] ppSamplers;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 encodeSize = 0;
                    UInt32 pSize = 0;
                    encodeSize += sizeof(UInt64); // Parent
                    encodeSize += sizeof(UInt64); // Object
                    encodeSize += sizeof(UInt32); // StartSlot
                    encodeSize += sizeof(UInt32); // NumSamplers
                    encodeSize += sizeof(Boolean);
                    if (bppSamplersPtr)
                    {
                        pSize = NumSamplers * sizeof(long) / sizeof(Int64);

                        encodeSize += pSize * sizeof(long);
                    }
                    return encodeSize;
                }
            }
        }
        /// <summary>
        /// Shader query record with two nested optional parts: the class-instance count and the
        /// class-instance array, each behind its own flag.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_HSGETSHADER : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 ppHullShader;
            public Boolean bpNumClassInstancesPtr;
            /// <summary>
            /// Used only when bpNumClassInstancesPtr is true; otherwise EncodeSize treats the count
            /// as 0.
            /// </summary>
            public UInt32 pNumClassInstances;
            public Boolean bppClassInstancesPtr;
            /// <summary>
            /// Its entry count comes from pNumClassInstances, not from this array's length.
            /// </summary>
            public UInt32[] ppClassInstances;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 encodeSize = 0;
                    UInt32 pSize = 0;
                    encodeSize += sizeof(UInt64); // Parent
                    encodeSize += sizeof(UInt64); // Object
                    encodeSize += sizeof(UInt64); // ppHullShader
                    encodeSize += sizeof(Boolean);
                    if (bpNumClassInstancesPtr)
                        encodeSize += sizeof(UInt32); // NumClassInstances
                    encodeSize += sizeof(Boolean);
                    if (bppClassInstancesPtr)
                    {
                        // The array length comes from pNumClassInstances only when that count's
                        // own flag is set. If the count was not recorded, zero entries are counted
                        // even when the array flag is true.
                        pSize = (bpNumClassInstancesPtr ? pNumClassInstances : 0) * sizeof(long) / sizeof(Int64);

                        // Example: both flags set with pNumClassInstances 3 gives 8 + 8 + 8 + 1 +
                        // 4 + 1 + 24 = 54 bytes. With only the array flag set it gives 26.
                        encodeSize += pSize * sizeof(long);
                    }
                    return encodeSize;
                }
            }
        }
        /// <summary>
        /// Shader-resource query record, sized like the other single-array records: 25 bytes plus 8
        /// per view when the flag is set.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_HSGETSHADERRESOURCES : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 StartSlot;
            public UInt32 NumViews;
            public Boolean bppShaderResourceViewsPtr;
            public UInt32[] ppShaderResourceViews;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 encodeSize = 0;
                    UInt32 pSize = 0;
                    encodeSize += sizeof(UInt64); // Parent
                    encodeSize += sizeof(UInt64); // Object
                    encodeSize += sizeof(UInt32); // StartSlot
                    encodeSize += sizeof(UInt32); // NumViews
                    encodeSize += sizeof(Boolean);
                    if (bppShaderResourceViewsPtr)
                    {
                        // pSize equals NumViews here too, and the views array itself is not read.
                        pSize = NumViews * sizeof(long) / sizeof(Int64);

                        encodeSize += pSize * sizeof(long);
                    }
                    return encodeSize;
                }
            }
        }
        /// <summary>
        /// Constant-buffer set record. For the same NumBuffers and flag its size equals that of the
        /// matching get record, since both count 8 bytes per buffer behind the same flag.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_HSSETCONSTANTBUFFERS : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 StartSlot;
            public UInt32 NumBuffers;
            public Boolean bppConstantBuffersPtr;
            public UInt32[] ppConstantBuffers;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 encodeSize = 0;
                    UInt32 pSize = 0;
                    encodeSize += sizeof(UInt64); // Parent
                    encodeSize += sizeof(UInt64); // Object
                    encodeSize += sizeof(UInt32); // StartSlot
                    encodeSize += sizeof(UInt32); // NumBuffers
                    encodeSize += sizeof(Boolean);
                    if (bppConstantBuffersPtr)
                    {
                        pSize = NumBuffers * sizeof(long) / sizeof(Int64);

                        // Example: NumBuffers 14 with the flag set gives 25 + 112 = 137 bytes.
                        encodeSize += pSize * sizeof(long);
                    }
                    return encodeSize;
                }
            }
        }
        /// <summary>
        /// Set counterpart of the extended constant-buffer record. Its three arrays share
        /// NumBuffers, and each is counted only when its flag is true.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_HSSETCONSTANTBUFFERS1 : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 StartSlot;
            public UInt32 NumBuffers;
            public Boolean bppConstantBuffersPtr;
            public UInt32[] ppConstantBuffers;
            public Boolean bpFirstConstantPtr;
            public UInt32[] pFirstConstant;
            public Boolean bpNumConstantsPtr;
            public UInt32[] pNumConstants;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 encodeSize = 0;
                    UInt32 pSize = 0;
                    encodeSize += sizeof(UInt64); // Parent
                    encodeSize += sizeof(UInt64); // Object
                    encodeSize += sizeof(UInt32); // StartSlot
                    encodeSize += sizeof(UInt32); // NumBuffers
                    encodeSize += sizeof(Boolean);
                    if (bppConstantBuffersPtr)
                    {
                        pSize = NumBuffers * sizeof(long) / sizeof(Int64);

                        encodeSize += pSize * sizeof(long);
                    }

                    encodeSize += sizeof(Boolean);
                    if (bpFirstConstantPtr)
                    {
                        // Example: NumBuffers 1 with only the first-constant flag set gives 25 + 1
                        // + 4 + 1 = 31 bytes.
                        pSize = NumBuffers * sizeof(UInt32) / sizeof(UInt32);
                        encodeSize += pSize * sizeof(UInt32);
                    }

                    encodeSize += sizeof(Boolean);
                    if (bpNumConstantsPtr)
                    {
                        pSize = NumBuffers * sizeof(UInt32) / sizeof(UInt32);
                        encodeSize += pSize * sizeof(UInt32);
                    }
                    return encodeSize;
                }
            }
        }
        /// <summary>
        /// Sampler set record: 25 fixed bytes plus 8 per sampler behind bppSamplersPtr.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_HSSETSAMPLERS : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 StartSlot;
            public UInt32 NumSamplers;
            public Boolean bppSamplersPtr;
            public UInt32[] ppSamplers;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 encodeSize = 0;
                    UInt32 pSize = 0;
                    encodeSize += sizeof(UInt64); // Parent
                    encodeSize += sizeof(UInt64); // Object
                    encodeSize += sizeof(UInt32); // StartSlot
                    encodeSize += sizeof(UInt32); // NumSamplers
                    encodeSize += sizeof(Boolean);
                    if (bppSamplersPtr)
                    {
                        pSize = NumSamplers * sizeof(long) / sizeof(Int64);

                        encodeSize += pSize * sizeof(long);
                    }
                    return encodeSize;
                }
            }
        }
        /// <summary>
        /// Shader set record. Unlike the get record, the class-instance count is a plain field that
        /// is always counted, so 4 bytes are reserved for it with no flag.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_HSSETSHADER : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 pHullShader;
            public UInt32 NumClassInstances;
            public Boolean bppClassInstancesPtr;
            /// <summary>
            /// Counted only when bppClassInstancesPtr is set, as NumClassInstances entries of 8
            /// bytes.
            /// </summary>
            public UInt32[] ppClassInstances;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 encodeSize = 0;
                    UInt32 pSize = 0;
                    encodeSize += sizeof(UInt64); // Parent
                    encodeSize += sizeof(UInt64); // Object
                    encodeSize += sizeof(UInt64); // pHullShader parameter
                    encodeSize += sizeof(UInt32); // NumClassInstances
                    encodeSize += sizeof(Boolean);
                    if (bppClassInstancesPtr)
                    {
                        // Here the entry count is NumClassInstances directly, with no second flag
                        // gating it. Example: 2 instances with the flag set gives 8 + 8 + 8 + 4 +
                        // 1 + 16 = 45 bytes, and 29 with the flag clear.
                        pSize = NumClassInstances * sizeof(long) / sizeof(Int64);

                        encodeSize += pSize * sizeof(long);
                    }
                    return encodeSize;
                }
            }
        }
        /// <summary>
        /// Shader-resource set record with 8 bytes per view behind the flag. For example, NumViews
        /// 0 with the flag set adds nothing, giving 25.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_HSSETSHADERRESOURCES : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 StartSlot;
            public UInt32 NumViews;
            public Boolean bppShaderResourceViewsPtr;
            public UInt32[] ppShaderResourceViews;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 encodeSize = 0;
                    UInt32 pSize = 0;
                    encodeSize += sizeof(UInt64); // Parent
                    encodeSize += sizeof(UInt64); // Object
                    encodeSize += sizeof(UInt32); // StartSlot
                    encodeSize += sizeof(UInt32); // NumViews
                    encodeSize += sizeof(Boolean);
                    if (bppShaderResourceViewsPtr)
                    {
                        pSize = NumViews * sizeof(long) / sizeof(Int64);

                        encodeSize += pSize * sizeof(long);
                    }
                    return encodeSize;
                }
            }
        }

        #endregion

        #region Geometry Shader

        /// <summary>
        /// Geometry-shader counterpart of the hull-shader constant-buffer query record, with the
        /// same fields and the same size rule.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_GSGETCONSTANTBUFFERS : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 StartSlot;
            public UInt32 NumBuffers;
            public Boolean bppConstantBuffersPtr;
            public UInt32[] ppConstantBuffers;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 encodeSize = 0;
                    UInt32 pSize = 0;
                    encodeSize += sizeof(UInt64); // Parent
                    encodeSize += sizeof(UInt64); // Object
                    encodeSize += sizeof(UInt32); // StartSlot
                    encodeSize += sizeof(UInt32); // NumBuffers
                    encodeSize += sizeof(Boolean);
                    if (bppConstantBuffersPtr)
                    {
                        // pSize equals NumBuffers. An empty request (NumBuffers 0) with the flag
                        // set still counts only the flag byte, so the result stays 25.
                        pSize = NumBuffers * sizeof(long) / sizeof(Int64);

                        encodeSize += pSize * sizeof(long);
                    }
                    return encodeSize;
                }
            }
        }
        /// <summary>
        /// Geometry-shader extended constant-buffer query record. Its sizing follows the
        /// hull-shader version exactly.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_GSGETCONSTANTBUFFERS1 : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 StartSlot;
            public UInt32 NumBuffers;
            public Boolean bppConstantBuffersPtr;
            public UInt32[] ppConstantBuffers;
            public Boolean bpFirstConstantPtr;
            public UInt32[] pFirstConstant;
            public Boolean bpNumConstantsPtr;
            public UInt32[] pNumConstants;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 encodeSize = 0;
                    UInt32 pSize = 0;
                    encodeSize += sizeof(UInt64); // Parent
                    encodeSize += sizeof(UInt64); // Object
                    encodeSize += sizeof(UInt32); // StartSlot
                    encodeSize += sizeof(UInt32); // NumBuffers
                    encodeSize += sizeof(Boolean);
                    if (bppConstantBuffersPtr)
                    {
                        pSize = NumBuffers * sizeof(long) / sizeof(Int64);
                        encodeSize += pSize * sizeof(long);
                    }

                    encodeSize += sizeof(Boolean);
                    if (bpFirstConstantPtr)
                    {
                        // First-constant and constant-count entries take 4 bytes each, half the 8
                        // bytes given to each buffer pointer.
                        pSize = NumBuffers * sizeof(UInt32) / sizeof(UInt32);
                        encodeSize += pSize * sizeof(UInt32);
                    }

                    encodeSize += sizeof(Boolean);
                    if (bpNumConstantsPtr)
                    {
                        pSize = NumBuffers * sizeof(UInt32) / sizeof(UInt32);
                        // Example: NumBuffers 3 with all flags set gives 25 + 24 + 1 + 12 + 1 + 12
                        // = 75 bytes.
                        encodeSize += pSize * sizeof(UInt32);
                    }
                    return encodeSize;
                }
            }
        }
        /// <summary>
        /// Geometry-shader sampler query record: 25 fixed bytes plus 8 per sampler when
        /// bppSamplersPtr is true.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_GSGETSAMPLERS : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 StartSlot;
            public UInt32 NumSamplers;
            public Boolean bppSamplersPtr;
            public UInt32[] ppSamplers;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 encodeSize = 0;
                    UInt32 pSize = 0;
                    encodeSize += sizeof(UInt64); // Parent
                    encodeSize += sizeof(UInt64); // Object
                    encodeSize += sizeof(UInt32); // StartSlot
                    encodeSize += sizeof(UInt32); // NumSamplers
                    encodeSize += sizeof(Boolean);
                    if (bppSamplersPtr)
                    {
                        pSize = NumSamplers * sizeof(long) / sizeof(Int64);

                        encodeSize += pSize * sizeof(long);
                    }
                    return encodeSize;
                }
            }
        }
        /// <summary>
        /// Geometry-shader query record for the shader and its class instances. The class-instance
        /// array is sized by pNumClassInstances only if that count's flag is set.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_GSGETSHADER : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 ppGeometryShader;
            public Boolean bpNumClassInstancesPtr;
            public UInt32 pNumClassInstances;
            public Boolean bppClassInstancesPtr;
            public UInt32[] ppClassInstances;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 encodeSize = 0;
                    UInt32 pSize = 0;
                    encodeSize += sizeof(UInt64); // Parent
                    encodeSize += sizeof(UInt64); // Object
                    encodeSize += sizeof(UInt64); // ppGeometryShader
                    encodeSize += sizeof(Boolean);
                    if (bpNumClassInstancesPtr)
                        encodeSize += sizeof(UInt32); // NumClassInstances
                    encodeSize += sizeof(Boolean);
                    if (bppClassInstancesPtr)
                    {
                        // With bppClassInstancesPtr true but bpNumClassInstancesPtr false, pSize
                        // is 0, and only the two flag bytes follow the three 8-byte fields, for 26
                        // bytes.
                        pSize = (bpNumClassInstancesPtr ? pNumClassInstances : 0) * sizeof(long) / sizeof(Int64);

                        encodeSize += pSize * sizeof(long);
                    }
                    return encodeSize;
                }
            }
        }
        /// <summary>
        /// Geometry-shader resource-view query record with the single-array size rule: 25 bytes
        /// plus 8 per view when the flag is set.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_GSGETSHADERRESOURCES : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 StartSlot;
            public UInt32 NumViews;
            public Boolean bppShaderResourceViewsPtr;
            public UInt32[] ppShaderResourceViews;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 encodeSize = 0;
                    UInt32 pSize = 0;
                    encodeSize += sizeof(UInt64); // Parent
                    encodeSize += sizeof(UInt64); // Object
                    encodeSize += sizeof(UInt32); // StartSlot
                    encodeSize += sizeof(UInt32); // NumViews
                    encodeSize += sizeof(Boolean);
                    if (bppShaderResourceViewsPtr)
                    {
                        pSize = NumViews * sizeof(long) / sizeof(Int64);

                        encodeSize += pSize * sizeof(long);
                    }
                    return encodeSize;
                }
            }
        }
        /// <summary>
        /// Geometry-shader constant-buffer set record. It takes the same bytes as its get
        /// counterpart for the same NumBuffers and flag.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_GSSETCONSTANTBUFFERS : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 StartSlot;
            public UInt32 NumBuffers;
            public Boolean bppConstantBuffersPtr;
            public UInt32[] ppConstantBuffers;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 encodeSize = 0;
                    UInt32 pSize = 0;
                    encodeSize += sizeof(UInt64); // Parent
                    encodeSize += sizeof(UInt64); // Object
                    encodeSize += sizeof(UInt32); // StartSlot
                    encodeSize += sizeof(UInt32); // NumBuffers
                    encodeSize += sizeof(Boolean);
                    if (bppConstantBuffersPtr)
                    {
                        pSize = NumBuffers * sizeof(long) / sizeof(Int64);

                        encodeSize += pSize * sizeof(long);
                    }
                    return encodeSize;
                }
            }
        }
        /// <summary>
        /// Geometry-shader extended constant-buffer set record, sized like the other three-array
        /// records.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_GSSETCONSTANTBUFFERS1 : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 StartSlot;
            public UInt32 NumBuffers;
            public Boolean bppConstantBuffersPtr;
            public UInt32[] ppConstantBuffers;
            public Boolean bpFirstConstantPtr;
            public UInt32[] pFirstConstant;
            public Boolean bpNumConstantsPtr;
            public UInt32[] pNumConstants;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 encodeSize = 0;
                    UInt32 pSize = 0;
                    encodeSize += sizeof(UInt64); // Parent
                    encodeSize += sizeof(UInt64); // Object
                    encodeSize += sizeof(UInt32); // StartSlot
                    encodeSize += sizeof(UInt32); // NumBuffers
                    encodeSize += sizeof(Boolean);
                    if (bppConstantBuffersPtr)
                    {
                        pSize = NumBuffers * sizeof(long) / sizeof(Int64);

                        encodeSize += pSize * sizeof(long);
                    }

                    encodeSize += sizeof(Boolean);
                    if (bpFirstConstantPtr)
                    {
                        pSize = NumBuffers * sizeof(UInt32) / sizeof(UInt32);
                        encodeSize += pSize * sizeof(UInt32);
                    }

                    // This third flag byte is counted whether or not pNumConstants is present.
                    encodeSize += sizeof(Boolean);
                    if (bpNumConstantsPtr)
                    {
                        pSize = NumBuffers * sizeof(UInt32) / sizeof(UInt32);
                        encodeSize += pSize * sizeof(UInt32);
                    }
                    return encodeSize;
                }
            }
        }
        /// <summary>
        /// Geometry-shader sampler set record. For example, NumSamplers 2 with the flag set gives
        /// 25 + 16 = 41 bytes.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_GSSETSAMPLERS : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 StartSlot;
            public UInt32 NumSamplers;
            public Boolean bppSamplersPtr;
            public UInt32[] ppSamplers;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 encodeSize = 0;
                    UInt32 pSize = 0;
                    encodeSize += sizeof(UInt64); // Parent
                    encodeSize += sizeof(UInt64); // Object
                    encodeSize += sizeof(UInt32); // StartSlot
                    encodeSize += sizeof(UInt32); // NumSamplers
                    encodeSize += sizeof(Boolean);
                    if (bppSamplersPtr)
                    {
                        pSize = NumSamplers * sizeof(long) / sizeof(Int64);

                        encodeSize += pSize * sizeof(long);
                    }
                    return encodeSize;
                }
            }
        }
        /// <summary>
        /// Geometry-shader set record. NumClassInstances is always counted as 4 bytes, and it also
        /// sets how many 8-byte entries follow when the array flag is set.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_GSSETSHADER : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 pShader;
            public UInt32 NumClassInstances;
            public Boolean bppClassInstancesPtr;
            public UInt32[] ppClassInstances;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 encodeSize = 0;
                    UInt32 pSize = 0;
                    encodeSize += sizeof(UInt64); // Parent
                    encodeSize += sizeof(UInt64); // Object
                    encodeSize += sizeof(UInt64); // pShader parameter
                    encodeSize += sizeof(UInt32); // NumClassInstances
                    encodeSize += sizeof(Boolean);
                    if (bppClassInstancesPtr)
                    {
                        // Example: NumClassInstances 5 with the flag set adds 40 bytes to the
                        // fixed 29, for 69.
                        pSize = NumClassInstances * sizeof(long) / sizeof(Int64);

                        encodeSize += pSize * sizeof(long);
                    }
                    return encodeSize;
                }
            }
        }
        /// <summary>
        /// Geometry-shader resource-view set record: 25 fixed bytes plus 8 per view behind
        /// bppShaderResourceViewsPtr.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_GSSETSHADERRESOURCES : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 StartSlot;
            public UInt32 NumViews;
            public Boolean bppShaderResourceViewsPtr;
            public UInt32[] ppShaderResourceViews;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 encodeSize = 0;
                    UInt32 pSize = 0;
                    encodeSize += sizeof(UInt64); // Parent
                    encodeSize += sizeof(UInt64); // Object
                    encodeSize += sizeof(UInt32); // StartSlot
                    encodeSize += sizeof(UInt32); // NumViews
                    encodeSize += sizeof(Boolean);
                    if (bppShaderResourceViewsPtr)
                    {
                        pSize = NumViews * sizeof(long) / sizeof(Int64);

                        encodeSize += pSize * sizeof(long);
                    }
                    return encodeSize;
                }
            }
        }

        #endregion

        #region Input Assembler

        #region Getters

        /// <summary>
        /// Index-buffer query record with two optional scalars, each behind its own flag.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_IAGETINDEXBUFFER : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 pIndexBuffer;
            public Boolean bFormatPtr;
            /// <summary>
            /// Counted as 4 bytes only when bFormatPtr is set.
            /// </summary>
            public DXGI_FORMAT Format;
            public Boolean bOffsetPtr;
            public UInt32 Offset;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 encodeSize = 0;
                    encodeSize += sizeof(UInt64); // Parent
                    encodeSize += sizeof(UInt64); // Object
                    encodeSize += sizeof(UInt64); // IndexBuffer

                    encodeSize += sizeof(Boolean);
                    if (bFormatPtr)
                        encodeSize += sizeof(UInt32);

                    encodeSize += sizeof(Boolean);
                    // Sizes range from 26 bytes with both flags clear to 34 with both set, and 30
                    // with either one alone.
                    if (bOffsetPtr)
                        encodeSize += sizeof(UInt32);

                    return encodeSize;
                }
            }
        }

        /// <summary>
        /// Fixed 24 bytes: the two ids and the input-layout pointer.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_IAGETINPUTLAYOUT : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 ppInputLayout;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 encodeSize = 0;
                    encodeSize += sizeof(UInt64); // Parent
                    encodeSize += sizeof(UInt64); // Object
                    encodeSize += sizeof(UInt64); // InputLayout
                    return encodeSize;
                }
            }
        }

        /// <summary>
        /// Topology query record: 17 bytes, or 21 when bpTopologyPtr is set and the topology value
        /// is counted as 4 bytes.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_IAGETPRIMITIVETOPOLOGY : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public Boolean bpTopologyPtr;
            public D3D_PRIMITIVE_TOPOLOGY pTopology;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 encodeSize = 0;
                    encodeSize += sizeof(UInt64); // Parent
                    encodeSize += sizeof(UInt64); // Object

                    encodeSize += sizeof(Boolean);
                    if (bpTopologyPtr)
                        encodeSize += sizeof(UInt32);

                    return encodeSize;
                }
            }
        }

        /// <summary>
        /// Vertex-buffer query record with three optional arrays sized by NumBuffers. Buffer
        /// pointers take 8 bytes each, and strides and offsets take 4 bytes each.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_IAGETVERTEXBUFFERS : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 StartSlot;
            public UInt32 NumBuffers;
            /// <summary>
            /// Gates only the buffer-pointer array. The stride and offset arrays have their own
            /// flags.
            /// </summary>
            public Boolean bppVertexBuffersPtr;
            public UInt32[] ppVertexBuffers;
            public Boolean bpStridesPtr;
            public UInt32[] pStrides;
            public Boolean bpOffsetsPtr;
            public UInt32[] pOffsets;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 encodeSize = 0;
                    UInt32 pSize = 0;
                    encodeSize += sizeof(UInt64); // Parent
                    encodeSize += sizeof(UInt64); // Object
                    encodeSize += sizeof(UInt32); // StartSlot
                    encodeSize += sizeof(UInt32); // NumBuffers
                    encodeSize += sizeof(Boolean);
                    if (bppVertexBuffersPtr)
                    {
                        // pSize equals NumBuffers, and the arrays' lengths are never compared with
                        // it.
                        pSize = NumBuffers * sizeof(long) / sizeof(Int64);

                        encodeSize += pSize * sizeof(long);
                    }

                    encodeSize += sizeof(Boolean);
                    if (bpStridesPtr)
                    {
                        pSize = NumBuffers * sizeof(UInt32) / sizeof(UInt32);
                        encodeSize += pSize * sizeof(UInt32);
                    }

                    encodeSize += sizeof(Boolean);
                    if (bpOffsetsPtr)
                    {
                        pSize = NumBuffers * sizeof(UInt32) / sizeof(UInt32);
                        // Example: NumBuffers 2 with only strides and offsets present gives 25 + 1
                        // + 8 + 1 + 8 = 43 bytes.
                        encodeSize += pSize * sizeof(UInt32);
                    }
                    return encodeSize;
                }
            }
        }

        #endregion

        #region Setters

        /// <summary>
        /// Index-buffer set record with a fixed 32 bytes. Format and Offset are always counted
        /// because they carry no flags.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_IASETINDEXBUFFER : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 pIndexBuffer;
            public DXGI_FORMAT Format;
            public UInt32 Offset;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 encodeSize = 0;
                    encodeSize += sizeof(UInt64); // Parent
                    encodeSize += sizeof(UInt64); // Object
                    encodeSize += sizeof(UInt64); // IndexBuffer
                    encodeSize += sizeof(UInt32); // Index buffer data format.
                    encodeSize += sizeof(UInt32); // Starting Offset
                    return encodeSize;
                }
            }
        }

        /// <summary>
        /// Input-layout set record with a fixed 24 bytes.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_IASETINPUTLAYOUT : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 pInputLayout;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 encodeSize = 0;
                    encodeSize += sizeof(UInt64); // Parent
                    encodeSize += sizeof(UInt64); // Object
                    encodeSize += sizeof(UInt64); // Input layout
                    return encodeSize;
                }
            }
        }

        /// <summary>
        /// Topology set record. The value is always present, so the size is a fixed 20 bytes.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_IASETPRIMITIVETOPOLOGY : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public D3D_PRIMITIVE_TOPOLOGY Topology;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 encodeSize = 0;
                    encodeSize += sizeof(UInt64); // Parent
                    encodeSize += sizeof(UInt64); // Object
                    encodeSize += sizeof(UInt32); // Topology
                    return encodeSize;
                }
            }
        }

        /// <summary>
        /// Vertex-buffer set record, sized by the same rule as the vertex-buffer query record.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_IASETVERTEXBUFFERS : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 StartSlot;
            public UInt32 NumBuffers;
            public Boolean bppVertexBuffersPtr;
            public UInt32[] ppVertexBuffers;
            public Boolean bpStridesPtr;
            public UInt32[] pStrides;
            public Boolean bpOffsetsPtr;
            public UInt32[] pOffsets;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 encodeSize = 0;
                    UInt32 pSize = 0;
                    encodeSize += sizeof(UInt64); // Parent
                    encodeSize += sizeof(UInt64); // Object
                    encodeSize += sizeof(UInt32); // StartSlot
                    encodeSize += sizeof(UInt32); // NumBuffers
                    encodeSize += sizeof(Boolean);
                    if (bppVertexBuffersPtr)
                    {
                        pSize = NumBuffers * sizeof(long) / sizeof(Int64);

                        encodeSize += pSize * sizeof(long);
                    }

                    encodeSize += sizeof(Boolean);
                    if (bpStridesPtr)
                    {
                        pSize = NumBuffers * sizeof(UInt32) / sizeof(UInt32);
                        encodeSize += pSize * sizeof(UInt32);
                    }

                    encodeSize += sizeof(Boolean);
                    if (bpOffsetsPtr)
                    {
                        pSize = NumBuffers * sizeof(UInt32) / sizeof(UInt32);
                        // Example: NumBuffers 4 with all three arrays present gives 25 + 32 + 1 +
                        // 16 + 1 + 16 = 91 bytes.
                        encodeSize += pSize * sizeof(UInt32);
                    }
                    return encodeSize;
                }
            }
        }

        #endregion

        #endregion

        #region Output-Merger Stage

        #region Getters
        /// <summary>
        /// Blend-state query record. The blend factor is optional and, when present, always counts
        /// as four floats, while the sample mask is an optional single value.
        /// </summary>
        public class ID3D11DEVICECONTEXT1_OMGETBLENDSTATE : ApiLog
        {
            public UInt32 ParentId;
            public UInt32 ObjectId;
            public UInt32 ppBlendState;
            public Boolean bBlendFactorPtr;
            /// <summary>
            /// EncodeSize counts four floats when bBlendFactorPtr is set, whatever this array's
            /// length.
            /// </summary>
            public float[] BlendFactor;
            public Boolean bpSampleMaskPtr;
            public UInt32 pSampleMask;

            public UInt32 EncodeSize
            {
                get
                {
                    UInt32 encodeSize = 0;
                    UInt32 blendFactorSize = 0;
                    encodeSize += sizeof(UInt64); // Parent
                    encodeSize += sizeof(UInt64); // Object
                    encodeSize += sizeof(UInt64); //  memory address of our object

                    encodeSize += sizeof(Boolean);
                    if (bBlendFactorPtr)
                    {
                        // Fixed at four entries, so a present blend factor always adds 16 bytes.
                        blendFactorSize = 4;
                        encodeSize += blendFactorSize * sizeof(float);
                    }

                    encodeSize += sizeof(Boolean);
                    if (bpSampleMaskPtr)
                        encodeSize += sizeof(UInt32);
                    return encodeSize;
                }
            }
        }

        #endregion

        #endregion
    }
}
