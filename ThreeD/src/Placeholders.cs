// Types the capture data layer names only in using lines (using X = ThreeD.X; using ThreeD.Graphics;).
namespace ThreeD
{
    public enum MEM_ERROR_CODE { }

    public static class DataTypeUtil { }
}

namespace ThreeD.Graphics
{
    public static class GraphicsNamespace { }
}
