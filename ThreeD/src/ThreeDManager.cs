/*
 * Builds Direct3D 11 objects through SlimDX for one device and caches them, so repeated requests
 * return the same instance: shaders are looked up by a tuple of stage, source, entry point and
 * stream-out settings, and index buffers by the int array passed in. The constructor creates the
 * default vertex shader, four default input layouts, a small default vertex buffer and a 1x1 white
 * texture, which callers bind when a mesh lacks colours or texture coordinates. Source shaders are
 * compiled against a profile built from the stage and the shader version given at construction.
 * Dispose releases the cached and default objects but not the device.
 */
using System;
using System.Collections.Generic;
using SlimDX;
using SlimDX.D3DCompiler;
using SlimDX.Direct3D11;
using SlimDX.DXGI;
using Buffer = SlimDX.Direct3D11.Buffer;
using Device = SlimDX.Direct3D11.Device;

namespace ThreeD
{
    /// <summary>
    /// Makes and shares the device objects of ThreeD: textures, shaders (compiled once per source, entry
    /// point and stage, or per bytecode array), input layouts and index buffers, plus the defaults a
    /// RigidObject falls back on. Everything it holds is released by Dispose.
    /// </summary>
    public class ThreeDManager
    {
        /// <summary>
        /// Supplied by the caller and used for every object created here; Dispose does not release
        /// it.
        /// </summary>
        private Device m_device;
        private string m_shaderVersion;
        /// <summary>
        /// Values are vertex, hull, domain, geometry or pixel shaders stored as object and cast
        /// back to the requested type in Retrieve; keys are the tuples built there.
        /// </summary>
        private Dictionary<object, object> m_shaders = new Dictionary<object, object>();
        /// <summary>
        /// Keyed by array reference, since int[] uses reference equality: an array with equal
        /// contents gets a new buffer, and changing a cached array's contents after the first call
        /// does not update its buffer.
        /// </summary>
        private Dictionary<int[], Buffer> m_indexBuffers = new Dictionary<int[], Buffer>();
        private Buffer m_defaultVertexBuffer;

        public ThreeDManager(Device device, string shaderVersion)
        {
            m_device = device;
            m_shaderVersion = shaderVersion;

            // The default vertex inputs: position from slot 0, colour from slot 1 and texture coordinates
            // from slot 2. Bit 0 of the index marks per-vertex colours and bit 1 texture coordinates; an
            // input without its bit reads the one default element (white, uv 0,0) for the whole draw.
            ShaderBytecode vsCode = Compile(ShaderCode.RigidShaders, "main_vertex", "vs");
            DefaultVertexShader = RetrieveVertexShader(ShaderCode.RigidShaders, "main_vertex");
            // The layouts below are validated against this signature, so they fit the inputs of
            // main_vertex, the same shader that DefaultVertexShader wraps.
            ShaderSignature signature = ShaderSignature.GetInputSignature(vsCode);
            DefaultInputLayouts = new InputLayout[4];
            // One layout per combination of the two bits; for example index 2 reads texture
            // coordinates per vertex from slot 2 and takes the colour from the default element.
            for (int val = 0; val < 4; val++)
            {
                InputClassification colors = (val & 0x1) != 0 ? InputClassification.PerVertexData : InputClassification.PerInstanceData;
                InputClassification texCoords = (val & 0x2) != 0 ? InputClassification.PerVertexData : InputClassification.PerInstanceData;
                // Every element starts at byte offset 0 of its own slot, so each stream is
                // separate: float3 positions in slot 0, float4 colours in slot 1 and float2
                // coordinates in slot 2.
                DefaultInputLayouts[val] = new InputLayout(m_device, signature, new InputElement[] {
                    new InputElement("POSITION", 0, Format.R32G32B32_Float, 0, 0),
                    new InputElement("COLOR", 0, Format.R32G32B32A32_Float, 0, 1, colors, 0),
                    new InputElement("TEXCOORD", 0, Format.R32G32_Float, 0, 2, texCoords, 0) });
            }

            // Six floats, 24 bytes: an RGBA colour of 1,1,1,1 at byte 0, followed by texture
            // coordinates 0,0 at byte 16.
            float[] defaultVertex = { 1.0f, 1.0f, 1.0f, 1.0f, 0.0f, 0.0f };
            using (DataStream stream = new DataStream(defaultVertex, true, false))
            {
                // The size is the float count times 4, here 24. Default usage with no CPU access
                // leaves the contents fixed after this upload.
                m_defaultVertexBuffer = new Buffer(m_device, stream, new BufferDescription(defaultVertex.Length * 4, ResourceUsage.Default,
                    BindFlags.VertexBuffer, CpuAccessFlags.None, ResourceOptionFlags.None, 0));
            }
            // A stride of 0 and an offset of 0 make every read through this binding start at the
            // buffer's first byte.
            DefaultVertexBinding = new VertexBufferBinding(m_defaultVertexBuffer, 0, 0);

            Texture2DDescription white = new Texture2DDescription
            {
                Width = 1, Height = 1, MipLevels = 1, ArraySize = 1, Format = Format.R8G8B8A8_UNorm,
                SampleDescription = new SampleDescription(1, 0), Usage = ResourceUsage.Default, BindFlags = BindFlags.ShaderResource
            };
            // One white texel in R8G8B8A8_UNorm; 4 is the row pitch in bytes of the single
            // one-pixel row.
            using (DataStream stream = new DataStream(new byte[] { 255, 255, 255, 255 }, true, false))
            using (Texture2D texture = new Texture2D(m_device, white, new DataRectangle(4, stream)))
            {
                // The view keeps its own reference to the texture, so disposing the texture
                // wrapper at the end of the using block leaves the resource alive for as long as
                // DefaultTexture is.
                DefaultTexture = new ShaderResourceView(m_device, texture);
            }
        }

        public Device Device { get { return m_device; } }
        public VertexShader DefaultVertexShader { get; private set; }
        public InputLayout[] DefaultInputLayouts { get; private set; }
        public VertexBufferBinding DefaultVertexBinding { get; private set; }
        public ShaderResourceView DefaultTexture { get; private set; }

        /// <summary>
        /// Each overload hands the array and description straight to a Texture constructor for this
        /// device; nothing is cached, and this class neither keeps nor releases the result.
        /// </summary>
        public Texture CreateTexture(Array data, TextureDesc1D desc) { return new Texture(m_device, data, desc); }
        public Texture CreateTexture(Array data, TextureDesc2D desc) { return new Texture(m_device, data, desc); }
        public Texture CreateTexture(Array data, TextureDesc3D desc) { return new Texture(m_device, data, desc); }
        public Texture CreateTexture(Array data, BufferDesc desc) { return new Texture(m_device, data, desc); }
        public Texture CreateTexture(Array data, BufferExDesc desc) { return new Texture(m_device, data, desc); }

        /// <summary>
        /// A layout reading every element from slot 0, each placed right after the one before, checked
        /// against the input signature in shaderBinding.
        /// </summary>
        public VertexInputLayout CreateInputLayout(SimpleInputLayoutElement[] elements, byte[] shaderBinding)
        {
            // All elements read per-vertex data from slot 0. For example, an R32G32B32_Float
            // position followed by an R32G32_Float coordinate gets offsets 0 and 12.
            InputElement[] inputElements = Array.ConvertAll(elements, e =>
                new InputElement(e.semanticName, e.semanticIndex, (Format)e.dxgiFormat, InputElement.AppendAligned, 0));
            // The layout is not cached here; the returned VertexInputLayout holds it and releases
            // it in its own Dispose.
            return new VertexInputLayout(m_device, new InputLayout(m_device, shaderBinding, inputElements));
        }

        /// <summary>
        /// Uploads the indices once per distinct array object and returns that same buffer on later
        /// calls with the array; the buffers stay cached until Dispose.
        /// </summary>
        public Buffer RetrieveIndexBuffer(int[] indices)
        {
            Buffer buffer;
            if (!m_indexBuffers.TryGetValue(indices, out buffer))
            {
                using (DataStream stream = new DataStream(indices, true, false))
                {
                    // Four bytes per index, so 100 indices give a 400-byte buffer of 32-bit
                    // values.
                    buffer = new Buffer(m_device, stream, new BufferDescription(indices.Length * 4, ResourceUsage.Default,
                        BindFlags.IndexBuffer, CpuAccessFlags.None, ResourceOptionFlags.None, 0));
                }
                m_indexBuffers[indices] = buffer;
            }
            return buffer;
        }

        /// <summary>
        /// The stage string keeps the cache entries of different stages apart and also starts the
        /// compile profile. The bytecode overloads pass a null entry, which makes Retrieve treat
        /// the source as precompiled code.
        /// </summary>
        public VertexShader RetrieveVertexShader(byte[] bytecode) { return Retrieve("vs", bytecode, null, null, 0, b => new VertexShader(m_device, b)); }
        public VertexShader RetrieveVertexShader(string code, string entry) { return Retrieve("vs", code, entry, null, 0, b => new VertexShader(m_device, b)); }
        public HullShader RetrieveHullShader(byte[] bytecode) { return Retrieve("hs", bytecode, null, null, 0, b => new HullShader(m_device, b)); }
        public HullShader RetrieveHullShader(string code, string entry) { return Retrieve("hs", code, entry, null, 0, b => new HullShader(m_device, b)); }
        public DomainShader RetrieveDomainShader(byte[] bytecode) { return Retrieve("ds", bytecode, null, null, 0, b => new DomainShader(m_device, b)); }
        public DomainShader RetrieveDomainShader(string code, string entry) { return Retrieve("ds", code, entry, null, 0, b => new DomainShader(m_device, b)); }
        public PixelShader RetrievePixelShader(byte[] bytecode) { return Retrieve("ps", bytecode, null, null, 0, b => new PixelShader(m_device, b)); }
        public PixelShader RetrievePixelShader(string code, string entry) { return Retrieve("ps", code, entry, null, 0, b => new PixelShader(m_device, b)); }

        /// <summary>
        /// The cache key combines the bytecode array, the position semantic and the mask, so one
        /// bytecode with two stream-out settings yields two shaders.
        /// </summary>
        public GeometryShader RetrieveGeometryShader(byte[] bytecode, string positionSemantic, uint componentMask)
        {
            return Retrieve("gs", bytecode, null, positionSemantic, componentMask, b => CreateGeometryShader(b, positionSemantic, componentMask));
        }

        public GeometryShader RetrieveGeometryShader(string code, string entry, string positionSemantic, uint componentMask)
        {
            return Retrieve("gs", code, entry, positionSemantic, componentMask, b => CreateGeometryShader(b, positionSemantic, componentMask));
        }

        /// <summary>
        /// With a position semantic the shader streams that output out to slot 0: the run of components
        /// set in componentMask (bit 0 = x), e.g. 0x7 gives x, y, z and a 12-byte stride.
        /// </summary>
        private GeometryShader CreateGeometryShader(ShaderBytecode bytecode, string positionSemantic, uint componentMask)
        {
            // Without a semantic there is no stream output and the mask is ignored, though it
            // still forms part of the cache key.
            if (positionSemantic == null)
                return new GeometryShader(m_device, bytecode);

            // start is the lowest set bit among the low four and count is the number of set bits
            // following it without a gap. So 0x6 gives start 1 and count 2 (y and z, an 8-byte
            // stride), 0x5 gives only x, and a mask with none of the low four bits set gives start
            // 4 and count 0.
            int start = 0;
            while (start < 4 && ((componentMask >> start) & 1) == 0) start++;
            int count = 0;
            while (start + count < 4 && ((componentMask >> (start + count)) & 1) != 0) count++;
            // Stream 0, semantic index 0 and output slot 0; the final 0 passed to the shader makes
            // stream 0 the rasterized one.
            StreamOutputElement element = new StreamOutputElement(0, positionSemantic, 0, start, count, 0);
            return new GeometryShader(m_device, bytecode, new StreamOutputElement[] { element }, new int[] { count * 4 }, 0);
        }

        /// <summary>
        /// Returns the cached object for an equal key, or builds and stores a new one. Tuple
        /// equality calls Equals on each component, so string sources match by content and byte[]
        /// sources only by reference.
        /// </summary>
        private T Retrieve<T>(string stage, object source, string entry, string positionSemantic, uint componentMask, Func<ShaderBytecode, T> create)
        {
            object key = Tuple.Create(stage, source, entry, positionSemantic, componentMask);
            object shader;
            if (!m_shaders.TryGetValue(key, out shader))
            {
                // A null entry means source is precompiled bytecode and is wrapped as is;
                // otherwise source is HLSL text compiled for this stage.
                ShaderBytecode bytecode = entry == null
                    ? new ShaderBytecode(new DataStream((byte[])source, true, false))
                    : Compile((string)source, entry, stage);
                shader = create(bytecode);
                m_shaders[key] = shader;
            }
            return (T)shader;
        }

        /// <summary>
        /// The profile joins the stage and the version, for example "ps" and "4_0" give "ps_4_0".
        /// </summary>
        private ShaderBytecode Compile(string code, string entry, string stage)
        {
            return ShaderBytecode.Compile(code, entry, stage + "_" + m_shaderVersion, ShaderFlags.None, EffectFlags.None);
        }

        /// <summary>
        /// DefaultVertexShader is one of the cached shaders, so the first loop releases it along
        /// with the rest.
        /// </summary>
        public void Dispose()
        {
            foreach (object shader in m_shaders.Values)
                ((IDisposable)shader).Dispose();
            m_shaders.Clear();
            foreach (Buffer buffer in m_indexBuffers.Values)
                buffer.Dispose();
            m_indexBuffers.Clear();
            foreach (InputLayout layout in DefaultInputLayouts)
                layout.Dispose();
            m_defaultVertexBuffer.Dispose();
            DefaultTexture.Dispose();
        }
    }
}
