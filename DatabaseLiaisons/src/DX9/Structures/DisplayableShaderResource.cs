using Database.Liaisons.DX_Common;
using Database.Liaisons.DX9;

namespace Database.Liaisons.DX9.Structures
{
    /// <summary>
    /// Displayable class used to display the Resource values of a given Display
    /// </summary>
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class DisplayableShaderResource : Liaisons.DX_Common.DisplayableShaderResource
    {
        /// <summary>
        /// Constructor for a Displayable Resource while source resource is DX9 vertex Shader
        /// </summary>
        /// <param name="vertexShaderDX9">DX9 vertex Shader resource</param>
        public DisplayableShaderResource(DX9PayloadLoader.IDirect3DVertexShader9Rsc vertexShaderDX9) :
            base(vertexShaderDX9.FXCompilationFlags, vertexShaderDX9.VSModel, vertexShaderDX9.EffectID)
        { }


        /// <summary>
        /// Constructor for a Displayable Resource while source resource is DX9 Pixel Shader
        /// </summary>
        /// <param name="pixelShaderDX9">DX9 Pixel Shader resource</param>
        public DisplayableShaderResource(DX9PayloadLoader.IDirect3DPixelShader9Rsc pixelShaderDX9) :
            base(pixelShaderDX9.FXCompilationFlags, pixelShaderDX9.PSModel, pixelShaderDX9.EffectID)
        { }

    }


}
