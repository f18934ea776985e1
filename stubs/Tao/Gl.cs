// Stand-in for the Tao.OpenGl binding: only the GL constants that DatabaseLiaisons'
// GL texture state reader uses as defaults, with their OpenGL values.
namespace Tao.OpenGl
{
    public static class Gl
    {
        public const int GL_LINEAR = 0x2601;
        public const int GL_NEAREST_MIPMAP_LINEAR = 0x2702;
        public const int GL_REPEAT = 0x2901;
    }
}
