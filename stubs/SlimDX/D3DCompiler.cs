// Stand-in for SlimDX.D3DCompiler. The HLSL compiler is not rebuilt: Compile keeps the source text, entry
// point and profile as the "bytecode", which the device stand-in accepts as a shader.
using System;
using System.Text;

namespace SlimDX.D3DCompiler
{
    [Flags] public enum ShaderFlags { None = 0 }
    [Flags] public enum EffectFlags { None = 0 }

    public class ShaderBytecode : ComObject
    {
        public ShaderBytecode(DataStream data)
        {
            Data = data;
        }

        public DataStream Data { get; private set; }

        public static ShaderBytecode Compile(string shaderSource, string entryPoint, string profile, ShaderFlags shaderFlags, EffectFlags effectFlags)
        {
            byte[] text = Encoding.UTF8.GetBytes(profile + " " + entryPoint + "\n" + shaderSource);
            return new ShaderBytecode(new DataStream(text, true, false));
        }
    }

    public class ShaderSignature : ComObject
    {
        public ShaderSignature(DataStream data)
        {
            Data = data;
        }

        public DataStream Data { get; private set; }

        public static ShaderSignature GetInputSignature(ShaderBytecode shaderBytecode)
        {
            return new ShaderSignature(shaderBytecode.Data);
        }
    }
}
