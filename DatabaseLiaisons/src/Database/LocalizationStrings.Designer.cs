using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace Database
{
    [DebuggerNonUserCode]
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal class LocalizationStrings
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal LocalizationStrings()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (ReferenceEquals(resourceMan, null))
                {
                    ResourceManager manager = new ResourceManager("Database.LocalizationStrings", typeof(LocalizationStrings).Assembly);
                    resourceMan = manager;
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string BlendState { get { return ResourceManager.GetString("BlendState", resourceCulture); } }
        internal static string BlendState_ToString { get { return ResourceManager.GetString("BlendState_ToString", resourceCulture); } }
        internal static string CallNotSpecified { get { return ResourceManager.GetString("CallNotSpecified", resourceCulture); } }
        internal static string CallType_Clear { get { return ResourceManager.GetString("CallType_Clear", resourceCulture); } }
        internal static string CallType_DrawIndexedPrim { get { return ResourceManager.GetString("CallType_DrawIndexedPrim", resourceCulture); } }
        internal static string CallType_DrawIndexedPrimUP { get { return ResourceManager.GetString("CallType_DrawIndexedPrimUP", resourceCulture); } }
        internal static string CallType_DrawPrim { get { return ResourceManager.GetString("CallType_DrawPrim", resourceCulture); } }
        internal static string CallType_DrawPrimUP { get { return ResourceManager.GetString("CallType_DrawPrimUP", resourceCulture); } }
        internal static string CallType_DrawRectPatch { get { return ResourceManager.GetString("CallType_DrawRectPatch", resourceCulture); } }
        internal static string CallType_DrawTriPatch { get { return ResourceManager.GetString("CallType_DrawTriPatch", resourceCulture); } }
        internal static string ClrFlagType_Color { get { return ResourceManager.GetString("ClrFlagType_Color", resourceCulture); } }
        internal static string ClrFlagType_Stci { get { return ResourceManager.GetString("ClrFlagType_Stci", resourceCulture); } }
        internal static string ClrFlagType_Zbuff { get { return ResourceManager.GetString("ClrFlagType_Zbuff", resourceCulture); } }
        internal static string ConstantSetName_PixelBoolean { get { return ResourceManager.GetString("ConstantSetName_PixelBoolean", resourceCulture); } }
        internal static string ConstantSetName_PixelFloat { get { return ResourceManager.GetString("ConstantSetName_PixelFloat", resourceCulture); } }
        internal static string ConstantSetName_PixelInteger { get { return ResourceManager.GetString("ConstantSetName_PixelInteger", resourceCulture); } }
        internal static string ConstantSetName_PixelShaderBooleanConst { get { return ResourceManager.GetString("ConstantSetName_PixelShaderBooleanConst", resourceCulture); } }
        internal static string ConstantSetName_PixelShaderFloatConst { get { return ResourceManager.GetString("ConstantSetName_PixelShaderFloatConst", resourceCulture); } }
        internal static string ConstantSetName_PixelShaderIntegerConst { get { return ResourceManager.GetString("ConstantSetName_PixelShaderIntegerConst", resourceCulture); } }
        internal static string ConstantSetName_VertexBoolean { get { return ResourceManager.GetString("ConstantSetName_VertexBoolean", resourceCulture); } }
        internal static string ConstantSetName_VertexFloat { get { return ResourceManager.GetString("ConstantSetName_VertexFloat", resourceCulture); } }
        internal static string ConstantSetName_VertexInteger { get { return ResourceManager.GetString("ConstantSetName_VertexInteger", resourceCulture); } }
        internal static string ConstantSetName_VertexShaderBooleanConst { get { return ResourceManager.GetString("ConstantSetName_VertexShaderBooleanConst", resourceCulture); } }
        internal static string ConstantSetName_VertexShaderFloatConst { get { return ResourceManager.GetString("ConstantSetName_VertexShaderFloatConst", resourceCulture); } }
        internal static string ConstantSetName_VertexShaderIntegerConst { get { return ResourceManager.GetString("ConstantSetName_VertexShaderIntegerConst", resourceCulture); } }
        internal static string D3dColor_RgbFormatString { get { return ResourceManager.GetString("D3dColor_RgbFormatString", resourceCulture); } }
        internal static string D3DVECTOR_FormatString { get { return ResourceManager.GetString("D3DVECTOR_FormatString", resourceCulture); } }
        internal static string DepthStencilOp { get { return ResourceManager.GetString("DepthStencilOp", resourceCulture); } }
        internal static string DepthStencilState { get { return ResourceManager.GetString("DepthStencilState", resourceCulture); } }
        internal static string EntireFrame { get { return ResourceManager.GetString("EntireFrame", resourceCulture); } }
        internal static string False { get { return ResourceManager.GetString("False", resourceCulture); } }
        internal static string Marker { get { return ResourceManager.GetString("Marker", resourceCulture); } }
        internal static string MetricNameDrawCallEfficiency { get { return ResourceManager.GetString("MetricNameDrawCallEfficiency", resourceCulture); } }
        internal static string MetricNameGeometryComputation { get { return ResourceManager.GetString("MetricNameGeometryComputation", resourceCulture); } }
        internal static string MetricNamePixelComputation { get { return ResourceManager.GetString("MetricNamePixelComputation", resourceCulture); } }
        internal static string MetricNamePixelsPercentageOfBuffer { get { return ResourceManager.GetString("MetricNamePixelsPercentageOfBuffer", resourceCulture); } }
        internal static string MetricNameScissor1x1TrivialPixel { get { return ResourceManager.GetString("MetricNameScissor1x1TrivialPixel", resourceCulture); } }
        internal static string MetricNameVertexComputation { get { return ResourceManager.GetString("MetricNameVertexComputation", resourceCulture); } }
        internal static string MetricTipDrawCallEfficiency { get { return ResourceManager.GetString("MetricTipDrawCallEfficiency", resourceCulture); } }
        internal static string MetricTipGeometryComputation { get { return ResourceManager.GetString("MetricTipGeometryComputation", resourceCulture); } }
        internal static string MetricTipPixelComputation { get { return ResourceManager.GetString("MetricTipPixelComputation", resourceCulture); } }
        internal static string MetricTipPixelsPercentageOfBuffer { get { return ResourceManager.GetString("MetricTipPixelsPercentageOfBuffer", resourceCulture); } }
        internal static string MetricTipScissor1x1TrivialPixel { get { return ResourceManager.GetString("MetricTipScissor1x1TrivialPixel", resourceCulture); } }
        internal static string MetricTipVertexComputation { get { return ResourceManager.GetString("MetricTipVertexComputation", resourceCulture); } }
        internal static string MetricUnitsDrawCallEfficiency { get { return ResourceManager.GetString("MetricUnitsDrawCallEfficiency", resourceCulture); } }
        internal static string MetricUnitsGeometryComputation { get { return ResourceManager.GetString("MetricUnitsGeometryComputation", resourceCulture); } }
        internal static string MetricUnitsPixelComputation { get { return ResourceManager.GetString("MetricUnitsPixelComputation", resourceCulture); } }
        internal static string MetricUnitsPixelsPercentageOfBuffer { get { return ResourceManager.GetString("MetricUnitsPixelsPercentageOfBuffer", resourceCulture); } }
        internal static string MetricUnitsScissor1x1TrivialPixel { get { return ResourceManager.GetString("MetricUnitsScissor1x1TrivialPixel", resourceCulture); } }
        internal static string MetricUnitsVertexComputation { get { return ResourceManager.GetString("MetricUnitsVertexComputation", resourceCulture); } }
        internal static string OtherStates { get { return ResourceManager.GetString("OtherStates", resourceCulture); } }
        internal static string PrimitiveType_LineList { get { return ResourceManager.GetString("PrimitiveType_LineList", resourceCulture); } }
        internal static string PrimitiveType_LineListAdj { get { return ResourceManager.GetString("PrimitiveType_LineListAdj", resourceCulture); } }
        internal static string PrimitiveType_LineStrip { get { return ResourceManager.GetString("PrimitiveType_LineStrip", resourceCulture); } }
        internal static string PrimitiveType_LineStripAdj { get { return ResourceManager.GetString("PrimitiveType_LineStripAdj", resourceCulture); } }
        internal static string PrimitiveType_PointList { get { return ResourceManager.GetString("PrimitiveType_PointList", resourceCulture); } }
        internal static string PrimitiveType_RectPatch { get { return ResourceManager.GetString("PrimitiveType_RectPatch", resourceCulture); } }
        internal static string PrimitiveType_TriFan { get { return ResourceManager.GetString("PrimitiveType_TriFan", resourceCulture); } }
        internal static string PrimitiveType_TriList { get { return ResourceManager.GetString("PrimitiveType_TriList", resourceCulture); } }
        internal static string PrimitiveType_TriListAdj { get { return ResourceManager.GetString("PrimitiveType_TriListAdj", resourceCulture); } }
        internal static string PrimitiveType_TriPatch { get { return ResourceManager.GetString("PrimitiveType_TriPatch", resourceCulture); } }
        internal static string PrimitiveType_TriStrip { get { return ResourceManager.GetString("PrimitiveType_TriStrip", resourceCulture); } }
        internal static string PrimitiveType_TriStripAdj { get { return ResourceManager.GetString("PrimitiveType_TriStripAdj", resourceCulture); } }
        internal static string RasterizerState { get { return ResourceManager.GetString("RasterizerState", resourceCulture); } }
        internal static string RenderStates { get { return ResourceManager.GetString("RenderStates", resourceCulture); } }
        internal static string SamplerState { get { return ResourceManager.GetString("SamplerState", resourceCulture); } }
        internal static string SamplerState_ToString { get { return ResourceManager.GetString("SamplerState_ToString", resourceCulture); } }
        internal static string SamplerStateDS { get { return ResourceManager.GetString("SamplerStateDS", resourceCulture); } }
        internal static string SamplerStateGS { get { return ResourceManager.GetString("SamplerStateGS", resourceCulture); } }
        internal static string SamplerStateHS { get { return ResourceManager.GetString("SamplerStateHS", resourceCulture); } }
        internal static string SamplerStatePS { get { return ResourceManager.GetString("SamplerStatePS", resourceCulture); } }
        internal static string SamplerStates { get { return ResourceManager.GetString("SamplerStates", resourceCulture); } }
        internal static string SamplerStateVS { get { return ResourceManager.GetString("SamplerStateVS", resourceCulture); } }
        internal static string ShaderConstantsName_ConstantBuffer { get { return ResourceManager.GetString("ShaderConstantsName_ConstantBuffer", resourceCulture); } }
        internal static string ShaderConstantsName_ConstantRegister { get { return ResourceManager.GetString("ShaderConstantsName_ConstantRegister", resourceCulture); } }
        internal static string ShaderPipelineStageFileFilterExtension_Compute { get { return ResourceManager.GetString("ShaderPipelineStageFileFilterExtension_Compute", resourceCulture); } }
        internal static string ShaderPipelineStageFileFilterExtension_Domain { get { return ResourceManager.GetString("ShaderPipelineStageFileFilterExtension_Domain", resourceCulture); } }
        internal static string ShaderPipelineStageFileFilterExtension_Geometry { get { return ResourceManager.GetString("ShaderPipelineStageFileFilterExtension_Geometry", resourceCulture); } }
        internal static string ShaderPipelineStageFileFilterExtension_Hull { get { return ResourceManager.GetString("ShaderPipelineStageFileFilterExtension_Hull", resourceCulture); } }
        internal static string ShaderPipelineStageFileFilterExtension_Pixel { get { return ResourceManager.GetString("ShaderPipelineStageFileFilterExtension_Pixel", resourceCulture); } }
        internal static string ShaderPipelineStageFileFilterExtension_Vertex { get { return ResourceManager.GetString("ShaderPipelineStageFileFilterExtension_Vertex", resourceCulture); } }
        internal static string ShaderPipelineStageName_Compute { get { return ResourceManager.GetString("ShaderPipelineStageName_Compute", resourceCulture); } }
        internal static string ShaderPipelineStageName_Domain { get { return ResourceManager.GetString("ShaderPipelineStageName_Domain", resourceCulture); } }
        internal static string ShaderPipelineStageName_Fragment { get { return ResourceManager.GetString("ShaderPipelineStageName_Fragment", resourceCulture); } }
        internal static string ShaderPipelineStageName_Geometry { get { return ResourceManager.GetString("ShaderPipelineStageName_Geometry", resourceCulture); } }
        internal static string ShaderPipelineStageName_Hull { get { return ResourceManager.GetString("ShaderPipelineStageName_Hull", resourceCulture); } }
        internal static string ShaderPipelineStageName_Pixel { get { return ResourceManager.GetString("ShaderPipelineStageName_Pixel", resourceCulture); } }
        internal static string ShaderPipelineStageName_Vertex { get { return ResourceManager.GetString("ShaderPipelineStageName_Vertex", resourceCulture); } }
        internal static string True { get { return ResourceManager.GetString("True", resourceCulture); } }
    }
}
