/*
 * Holds one OpenGL capture data element, which is either buffer or image bytes or shader source
 * text. When a StateBlockMgrGL is supplied, the content is read from it once, on demand, keyed by
 * the element id and by the resource type the frame file reports. Without one, FromBuffer stores
 * the serialized bytes directly. ConvertToBitmap and ConvertToShaderData expose that content,
 * while most other conversions return empty objects.
 */
using System;
using System.Collections.Generic;
using ThreeD;
using FrameFileManaged;
using DBCommon;
using GT;
using FrameElementsManaged;

namespace Database.Liaisons.OpenGL
{
    public class GLData : Data
    {
        /// <summary>
        /// Holds the bytes for color, array and element-array buffers, or the raw serialized buffer
        /// when there is no state block manager; it is null after a failed read.
        /// </summary>
        byte[] m_ImageData;
        string m_shaderSource;

        FrameFile m_ff;
        StateBlockMgrGL m_sbm;
        /// <summary>
        /// Selects which reader ReadBytes uses; it is fixed in the constructor.
        /// </summary>
        g_glCaptureDataTypes m_glResourceDataType;
        /// <summary>
        /// Passed to GLSurface in ConvertToBitmap; it is 0 unless SetIndex changes it.
        /// </summary>
        UInt32 m_index;
        /// <summary>
        /// Set before reading in ReadBytes, so the read happens at most once even if it fails.
        /// </summary>
        bool m_dataWasRead;

        /// <summary>
        /// ff must not be null, but sbm may be. Without sbm the type is fixed to
        /// GL_CAPTURE_DATA_GLGENLISTS instead of being asked of the frame file.
        /// </summary>
        public GLData(FrameFile ff, StateBlockMgrGL sbm, ID elementId)
            : base(elementId)
        {
            m_index = 0;

            if (ff == null)
            {
                throw new ManagedException(GT.MANAGED_ERROR_CLASS.MGD_DATABASE_ERROR_EX, MANAGED_RETURN.MANAGED_NULL_OBJECT, "FrameFile can not be null");
            }
            m_ff = ff;
            m_sbm = sbm;

            if (m_sbm == null)
            {
                m_glResourceDataType = g_glCaptureDataTypes.GL_CAPTURE_DATA_GLGENLISTS;
            }
            else
            {
                // The frame file's raw value is cast straight to the enum, so the enum values must
                // match its numbering.
                m_glResourceDataType = (g_glCaptureDataTypes)m_ff.GetDataResourceType(m_elementId);
            }
            m_dataWasRead = false;
        }

        public void SetIndex( uint index )
        {
            m_index = index;
        }

        public override List<ID> GetDataDependencies()
        {
            return new List<ID>();
        }

        /// <summary>
        /// Reads the content from the state block manager on the first call only. Color, array and
        /// element-array buffers come from GetTextureImageData, where a zero result clears
        /// m_ImageData. Shader source comes from GetShaderSource. Any other type is logged to the
        /// console and leaves both fields unchanged.
        /// </summary>
        void ReadBytes()
        {
            if (m_dataWasRead == true)
            {
                return;
            }
            m_dataWasRead = true;

            if (m_sbm == null)
            {
                // No data to read...
                return;
            }

            switch (m_glResourceDataType)
            {
                case g_glCaptureDataTypes.OT_FB_COLOR_BUFFER_0:
                case g_glCaptureDataTypes.OT_FB_COLOR_BUFFER_1:
                case g_glCaptureDataTypes.ARRAY_BUFFER:
                case g_glCaptureDataTypes.ELEMENT_ARRAY_BUFFER:
                    {
                        if (m_sbm.GetTextureImageData(m_elementId, out m_ImageData) == 0)
                        {
                            m_ImageData = null;
                        }
                        break;
                    }
                case g_glCaptureDataTypes.SHADER_SOURCE:
                    {
                        m_sbm.GetShaderSource(m_elementId, out m_shaderSource);
                        break;
                    }
                default:
                    {
                        System.Console.WriteLine("unsupported resource data type: " + m_glResourceDataType.ToString());
                        break;
                    }
            }
        }

        /// <summary>
        /// With a manager, the bytes of buffer are ignored and only its length is recorded before
        /// ReadBytes fetches the content. Without one, every branch stores buffer itself, the same
        /// array and not a copy, as m_ImageData. Since the constructor fixes the type to
        /// GL_CAPTURE_DATA_GLGENLISTS in that case, the default branch is the one taken.
        /// </summary>
        public override void FromBuffer(byte[] buffer, ushort subtype)
        {
            m_subtype = subtype;
            m_initializationBufferSize = buffer.Length;

            if (m_sbm != null)
            {
                ReadBytes();
            }
            else
            {
                // Set serialized data
                switch (m_glResourceDataType)
                {
                    case g_glCaptureDataTypes.OT_FB_COLOR_BUFFER_0:
                    case g_glCaptureDataTypes.OT_FB_COLOR_BUFFER_1:
                        m_ImageData = buffer;
                        break;
                    case g_glCaptureDataTypes.ARRAY_BUFFER:
                    case g_glCaptureDataTypes.ELEMENT_ARRAY_BUFFER:
                        m_ImageData = buffer;
                        break;
                    default:
                        m_ImageData = buffer;
                        break;
                }
            }

        }

        /// <summary>
        /// No serialized form is produced for GL data.
        /// </summary>
        public override byte[] ToBuffer()
        {
            return null;
        }

        public override ConstantRegisterData ConvertToConstantRegisterData()
        {
            return new ConstantRegisterData();
        }

        // The AlwaysUsed tags here are required because the compiler cannot see
        // that these functions are called dynamically. The AlwaysUsed attribute
        // will insert a 'quiet' reference to the function silencing the 'unused'
        // warning. (Even though there is a dynamic/late bind call to them.)
        [GT.AlwaysUsed]
        public override ConstantRegisterChunkData ConvertToConstantRegisterChunkData( Type type )
        {
            return new ConstantRegisterChunkData();
        }

        [GT.AlwaysUsed]
        public override ConstantBufferData ConvertToConstantBufferData()
        {
            return new ConstantBufferData();
        }

        [GT.AlwaysUsed]
        public override List<PatchPiece> ConvertToPatches()
        {
            return new List<PatchPiece>();
        }

        [GT.AlwaysUsed]
        public override MatrixSet ConvertToMatrixSet()
        {
            return new MatrixSet();
        }

        [GT.AlwaysUsed]
        public override PaletteData ConvertToPaletteData()
        {
            return new PaletteData();
        }

        [GT.AlwaysUsed]
        public override ClipPlaneData ConvertToClipPlaneData()
        {
            return new ClipPlaneData();
        }

        [GT.AlwaysUsed]
        public override LightData ConvertToLights()
        {
            return new LightData();
        }

        /// <summary>
        /// Only a GLResource yields a bitmap; anything else returns null. The last GLSurface
        /// argument is true exactly when there is no state block manager, that is, when m_ImageData
        /// came from the buffer given to FromBuffer. Counter format conversion runs only when
        /// requested.
        /// </summary>
        public override SurfaceBitmap ConvertToBitmap(Resource resource, bool useCounterFormat, bool bAutoScale)
        {
            SurfaceBitmap ret = null;
            GLResource glResource = resource as GLResource;
            if (glResource != null)
            {
                ret = new GLSurface(glResource, m_ImageData, m_index, (null == m_sbm));

                if (useCounterFormat)
                {
                    ret.ConvertToCounterFormat(bAutoScale);
                }
            }
            return ret;
        }

        public override SurfaceBitmap ConvertToDepthStencilBitmap(Resource resource, uint width, uint height)
        {
            return null;
        }

        [GT.AlwaysUsed]
        public override SurfaceBitmap[] ConvertToBitmapArray(Resource resource, bool useCounterFormat)
        {
            return null;
        }

        [GT.AlwaysUsed]
        public override SurfaceBitmap[][] ConvertTextureToBitmapCollection(Resource resource, bool useCounterFormat)
        {
            // Any call throws an unexpected-type error.
            throw new ManagedException(GT.MANAGED_ERROR_CLASS.MGD_DATABASE_ERROR_EX, MANAGED_RETURN.MANAGED_UNEXPECTED_TYPE, "Function should not be used in OpenGL");
        }

        /// <summary>
        /// Replaces the source that ConvertToShaderData returns. A first ReadBytes for a
        /// SHADER_SOURCE element that runs after this call overwrites it.
        /// </summary>
        public void SetShaderSourceForShaderOverride(string shaderSource)
        {
            m_shaderSource = shaderSource;
        }

        /// <summary>
        /// Does not trigger ReadBytes, so SourceCode is null unless FromBuffer read shader source
        /// or an override was set. No defines or binary code are supplied.
        /// </summary>
        public override ShaderData ConvertToShaderData()
        {
            ShaderData shaderData = new ShaderData();

            shaderData.NumDefines = 0;
            shaderData.SourceCode = m_shaderSource;
            shaderData.BinaryCode = "";

            return shaderData;
        }

        [GT.AlwaysUsed]
        public override EffectData ConvertToEffectData()
        {
            return new EffectData();
        }

        [GT.AlwaysUsed]
        public override ShaderDefine ConvertToShaderDefine()
        {
            return new ShaderDefine();
        }

        [GT.AlwaysUsed]
        public override CaptureFileSystemInfo ConvertToCaptureFileSystemInfo()
        {
            return new CaptureFileSystemInfo();
        }

        [AlwaysUsed]
        public override Viewport ConvertToViewportData()
        {
            Viewport vp;
            vp.Width = 0;
            vp.Height = 0;

            return vp;
        }

        [AlwaysUsed]
        public override List<Data.VertexElementDesc> ConvertAndGetVertexElements()
        {
            List<Data.VertexElementDesc> ves = new List<Data.VertexElementDesc>();

            return ves;
        }
    }

    /// <summary>
    /// Numeric resource types as the frame file reports them. A value with no member here, such as
    /// 2, reaches the default branch of ReadBytes.
    /// </summary>
    public enum g_glCaptureDataTypes : uint
    {
        GL_CAPTURE_DATA_GLGENLISTS = 1,
        ARRAY_BUFFER = 3,
        ELEMENT_ARRAY_BUFFER = 4,
        OT_FB_COLOR_BUFFER_0 = 5,
        OT_FB_COLOR_BUFFER_1 = 6,
        SHADER_SOURCE = 7
    }
}
