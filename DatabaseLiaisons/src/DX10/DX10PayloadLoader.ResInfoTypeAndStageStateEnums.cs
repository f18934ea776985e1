/*
 * Declares the numeric codes the DX10 payload loader uses to tag resource-info records and to
 * index per-stage state slots. Many members carry explicit values, so declaration order is not
 * numeric order. STAGE_SIZE derives three of its sizes by subtracting the first member of a
 * stage-state enum from that enum's ALIGN member, so changing those enums changes the sizes.
 */
using System;

using STRUCT_REGFILEHANDLE		= System.IntPtr;
using STRUCT_REGFILEENTRYHANDLE = System.IntPtr;
using LPVOID					= System.IntPtr;
using UINT						= System.UInt32;
using NTR_VOID					= System.IntPtr;
using BOOL						= System.Boolean;
using NTR_BOOL					= System.Boolean;
using HRESULT					= System.Int32;
using HLR_HANDLE				= System.IntPtr;
using LLUID						= System.Int64;
using STRUCT_EVENT				= System.IntPtr;
using STRUCT_FILEEVENT			= System.IntPtr;
using HISTORYBLOCK				= System.IntPtr;
using VOIDSTAR					= System.IntPtr;
using _TCHAR					= System.Char;

namespace Database.Liaisons.DX10
{
    public partial class DX10PayloadLoader
    {
        #region Enums

        #region D3D and DXGI Utility Enums

        /// <summary>
        /// Implicit members count up from the last explicit value: DEVICE is 49 and FRAMEBUFFER 55,
        /// SAMPLERSTATE restarts at 57, and PREDICATE ends that run at 68. The three *1 members
        /// declared at the end fill 69 to 71, between PREDICATE and DEVICECHILD at 72.
        /// </summary>
        public enum RESINFO_TYPE
        {
            RESINFO_UNKNOWN,

            //D3D10 Resource Info - generic base class and subclasses
            RESINFO_ID3D10DEVICE = 49,
            RESINFO_ID3D10INPUTLAYOUT,
            RESINFO_ID3D10BUFFER,
            RESINFO_ID3D10TEXTURE1D,
            RESINFO_ID3D10TEXTURE2D,
            RESINFO_ID3D10TEXTURE3D,
            RESINFO_ID3D10FRAMEBUFFER,
            RESINFO_ID3D10SAMPLERSTATE=57,
            RESINFO_ID3D10RASTERIZERSTATE,
            RESINFO_ID3D10BLENDSTATE,
            RESINFO_ID3D10DEPTHSTENCILSTATE,
            RESINFO_ID3D10SHADERRESOURCEVIEW,
            RESINFO_ID3D10RENDERTARGETVIEW,
            RESINFO_ID3D10DEPTHSTENCILVIEW,
            RESINFO_ID3D10VERTEXSHADER,
            RESINFO_ID3D10GEOMETRYSHADER,
            RESINFO_ID3D10PIXELSHADER,
            RESINFO_ID3D10EFFECT,
            RESINFO_ID3D10PREDICATE,

            /// <summary>
            /// Starting at 72 puts the effect-variable members that follow at 74 (EFFECTVARIABLE)
            /// through 86 (EFFECTBLENDVARIABLE), so EFFECTTYPE's explicit 87 equals the next
            /// implicit value.
            /// </summary>
            RESINFO_ID3D10DEVICECHILD = 72,
            RESINFO_ID3D10ASYNCHRONOUS,

            RESINFO_ID3D10EFFECTVARIABLE,
            RESINFO_ID3D10EFFECTVECTORVARIABLE,
            RESINFO_ID3D10EFFECTSTRINGVARIABLE,
            RESINFO_ID3D10EFFECTSHADERVARIABLE,
            RESINFO_ID3D10EFFECTSHADERRESOURCEVARIABLE,
            RESINFO_ID3D10EFFECTSCALARVARIABLE,
            RESINFO_ID3D10EFFECTSAMPLERVARIABLE,
            RESINFO_ID3D10EFFECTRENDERTARGETVIEWVARIABLE,
            RESINFO_ID3D10EFFECTRASTERIZERVARIABLE,
            RESINFO_ID3D10EFFECTDEPTHSTENCILVIEWVARIABLE,
            RESINFO_ID3D10EFFECTMATRIXVARIABLE,
            RESINFO_ID3D10EFFECTCONSTANTBUFFER,
            RESINFO_ID3D10EFFECTBLENDVARIABLE,

            RESINFO_ID3D10EFFECTTYPE=87,
            RESINFO_ID3D10EFFECTTECHNIQUE,
            RESINFO_ID3D10EFFECTPASS,

            RESINFO_ID3D10DEVICE1 = 69,
            RESINFO_ID3D10BLENDSTATE1 = 70,
            RESINFO_ID3D10SHADERRESOURCEVIEW1 = 71,
        };

        #endregion

        #region AbstractHandler Enums

        public enum RS_STAGE_STATE
        {
            RS_SCISSOR_RECTS = 0,
            RS_RASTERIZER_STATE,
            RS_VIEWPORTS,
            RS_ALIGN,
        };

        public enum SO_STAGE_STATE
        {
            SO_TARGETS=0,
            SO_ALIGN,
        };

        /// <summary>
        /// With the values shown, the XS, SO and RS sizes work out to 159, 1 and 3. XS_STAGE_STATE
        /// can be used here before its declaration because these are compile-time constants.
        /// </summary>
        public enum STAGE_SIZE
        {
            STAGE_SIZE_IA		= 19,
            STAGE_SIZE_XS		= (int)XS_STAGE_STATE.XS_ALIGN - (int)XS_STAGE_STATE.XS_CONSTANT_BUFFERS,
            STAGE_SIZE_SO		= (int)SO_STAGE_STATE.SO_ALIGN - (int)SO_STAGE_STATE.SO_TARGETS,
            STAGE_SIZE_RS		= (int)RS_STAGE_STATE.RS_ALIGN - (int)RS_STAGE_STATE.RS_SCISSOR_RECTS,
            STAGE_SIZE_OM		= 3,
            STAGE_SIZE_MISC         = 2,
        };
        #endregion

        /// <summary>
        /// No member has the value 0, so default(STATEBLOCK_TYPE) is not one of the named types.
        /// </summary>
        public enum STATEBLOCK_TYPE
        {
            STATEBLOCK_DX9	= 1,
            STATEBLOCK_DX10	= 2,
        };

        /// <summary>
        /// The spacing leaves 14 values from CONSTANT_BUFFERS before SAMPLER_STATES and 16 before
        /// SHADER at 30. RESOURCE_VIEWS at 31 leaves 128 values up to ALIGN at 159, and
        /// STAGE_SIZE_XS takes that 159 as the total.
        /// </summary>
        public enum XS_STAGE_STATE
        {
            XS_CONSTANT_BUFFERS,
            XS_SAMPLER_STATES	= 14,
            XS_SHADER			= 30,
            XS_RESOURCE_VIEWS,
            XS_ALIGN				= 159,
        };

        #endregion
    }
}
