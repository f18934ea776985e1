/*
 * Declares, in one part of the partial class GLTexture_State_2_x, the enums for the 2D and
 * cube-map texture min/mag filters and S/T wrap modes. Each member carries the matching OpenGL
 * token number, so a raw numeric value converts to its named member by a cast. The magnification
 * enums hold only nearest and linear, the minification enums add four mipmap modes, and the wrap
 * enums list only clamp-to-edge and repeat. The 2D and cube versions have identical members but
 * are distinct types, so moving a value between them needs an explicit cast.
 */
using Database.Elements;
using DBCommon;
using FrameFileManaged;

namespace Database.Liaisons.OpenGL.Structures
{
    /// <summary>
    /// Describes all OpenGL 2.x state associated with each texture sampler.
    /// </summary>
    public partial class GLTexture_State_2_x : StateComponent
    {
        /////////////////////  Texture2DMagFilter      /////////////////////

        public enum Texture2DMagFilter_type
        {
            /// <summary>
            /// These two values are reused unchanged in the minification enums, so casting a mag
            /// value to a min enum lands on the same named member.
            /// </summary>
            GL_NEAREST = 0x2600,

            GL_LINEAR = 0x2601,
        };

        /////////////////////  Texture2DMinFilter      /////////////////////

        public enum Texture2DMinFilter_type
        {
            GL_NEAREST = 0x2600,

            GL_LINEAR = 0x2601,

            /// <summary>
            /// The mipmap modes use the 0x2700 range, apart from the plain filters at 0x2600.
            /// </summary>
            GL_NEAREST_MIPMAP_NEAREST = 0x2700,

            GL_LINEAR_MIPMAP_NEAREST = 0x2701,

            GL_NEAREST_MIPMAP_LINEAR = 0x2702,

            GL_LINEAR_MIPMAP_LINEAR = 0x2703,
        };

        /////////////////////  Texture2DWrapS      /////////////////////

        public enum Texture2DWrapS_type
        {
            /// <summary>
            /// Only two wrap modes are named; any other number cast to this enum keeps its value
            /// but has no name.
            /// </summary>
            GL_CLAMP_TO_EDGE = 0x812F,

            GL_REPEAT = 0x2901,
        };

        /////////////////////  Texture2DWrapT      /////////////////////

        public enum Texture2DWrapT_type
        {
            GL_CLAMP_TO_EDGE = 0x812F,

            GL_REPEAT = 0x2901,
        };

        /////////////////////  TextureCubeMagFilter      /////////////////////

        public enum TextureCubeMagFilter_type
        {
            /// <summary>
            /// Cube-map filters repeat the 2D values exactly, keeping one token per filter across
            /// both targets.
            /// </summary>
            GL_NEAREST = 0x2600,

            GL_LINEAR = 0x2601,
        };

        /////////////////////  TextureCubeMinFilter      /////////////////////

        public enum TextureCubeMinFilter_type
        {
            GL_NEAREST = 0x2600,

            GL_LINEAR = 0x2601,

            GL_NEAREST_MIPMAP_NEAREST = 0x2700,

            GL_LINEAR_MIPMAP_NEAREST = 0x2701,

            GL_NEAREST_MIPMAP_LINEAR = 0x2702,

            GL_LINEAR_MIPMAP_LINEAR = 0x2703,
        };

        /////////////////////  TextureCubeWrapS      /////////////////////

        public enum TextureCubeWrapS_type
        {
            GL_CLAMP_TO_EDGE = 0x812F,

            GL_REPEAT = 0x2901,
        };

        /////////////////////  TextureCubeWrapT      /////////////////////

        public enum TextureCubeWrapT_type
        {
            GL_CLAMP_TO_EDGE = 0x812F,

            GL_REPEAT = 0x2901,
        };
    }
}
