/*
 * Holds the GPU resources for one drawable mesh and issues its Direct3D 11 draw call. Setter
 * methods upload positions, colors, texture coordinates and indices into buffers, choose a
 * primitive topology and fetch shaders from the ThreeDManager. The manager also supplies index
 * buffers, default bindings, input layouts and a default texture. Render binds all of this on the
 * device's immediate context and draws, choosing indexed or not and instanced or not from what was
 * set. Setters should run before Render; a setter given null or empty data returns early and
 * leaves the earlier state in place.
 */
using System;
using SlimDX;
using SlimDX.D3DCompiler;
using SlimDX.DXGI;
using SlimDX.Direct3D11;

namespace ThreeD {
	public class RigidObject : SceneObject {
		//the following are the only things unique to an individual RigidObject
		//everything else is shared between RigidObjects by the ThreeDManager
		private global::SlimDX.Direct3D11.Buffer	m_vertexBuffer;
		private VertexBufferBinding				m_vertexBinding;
		/// <summary>
		/// Vertex count for non-indexed draws, computed as buffer length over stride, or set
		/// directly by SetVertexCount.
		/// </summary>
		private int								m_numVertices;

		private global::SlimDX.Direct3D11.Buffer	m_vertexBufferColors;
		private VertexBufferBinding				m_vertexBindingColors;

		private global::SlimDX.Direct3D11.Buffer	m_vertexBufferTexCoords;
		private VertexBufferBinding				m_vertexBindingTexCoords;

		private global::SlimDX.Direct3D11.Buffer	m_indexBuffer;
		/// <summary>
		/// Index count for indexed draws; the index buffer itself comes from the manager.
		/// </summary>
		private int								m_indexCount;

		private PrimitiveTopology					m_topology;
		/// <summary>
		/// When set by SetVertexData, Render binds this layout and skips the default color and
		/// texture-coordinate bindings and the Color upload.
		/// </summary>
		private VertexInputLayout					m_layout;
		/// <summary>
		/// Sixteen bytes, enough for the four floats of Color.
		/// </summary>
		private ShaderConstantBuffer				m_constLighting;
		
		private VertexShader						m_vertexShader;
		private HullShader						m_hullShader;
		private DomainShader						m_domainShader;
		private GeometryShader					m_geometryShader;
		private PixelShader						m_pixelShader;

		private ThreeDManager						m_manager;

		/// <summary>
		/// Only the pixel shader is set here; the other stages stay null until SetShaders runs.
		/// Color defaults to opaque white.
		/// </summary>
		public RigidObject(ThreeDManager manager) {
			m_manager = manager;
			CreateShaders(m_manager);
			m_constLighting = new ShaderConstantBuffer(16, m_manager.Device);
			Color = new Vector(1.0f, 1.0f, 1.0f, 1.0f);
		}

		/// <summary>
		/// Disposes the buffers this object created and the layout passed to SetVertexData; the
		/// index buffer and shaders come from the manager and are not disposed here.
		/// </summary>
		public void Cleanup() {
			if(m_vertexBuffer != null)
				m_vertexBuffer.Dispose();
			if(m_vertexBufferColors != null)
				m_vertexBufferColors.Dispose();
			if(m_vertexBufferTexCoords != null)
				m_vertexBufferTexCoords.Dispose();
			if(m_constLighting != null)
				m_constLighting.Dispose();
			if(m_layout != null)
				m_layout.Dispose();
		}

		public void SetVertexLocations(float[] points, int numChannels)
		{
			if(points==null || points.Length==0)
				return;

			// Four bytes per float times the channel count; 3 channels give a 12-byte stride.
			int stride = 4*numChannels;
			//use SlimDX's convenience DataStream, although raw arrays would also work fine
			DataStream dataStreamVertLocs = new DataStream(points, false, false);
			BufferDescription bufferDesc = new BufferDescription((int)dataStreamVertLocs.Length, ResourceUsage.Default,
				BindFlags.VertexBuffer, CpuAccessFlags.None, ResourceOptionFlags.None, stride);
			m_vertexBuffer = new global::SlimDX.Direct3D11.Buffer(m_manager.Device, dataStreamVertLocs, bufferDesc);
			m_vertexBinding = new VertexBufferBinding(m_vertexBuffer, stride, 0);

			// For example, 9 floats with 3 channels: 36 bytes / 12 = 3 vertices.
			m_numVertices = (int)dataStreamVertLocs.Length/stride;
		}

		//this is a generic function for when you need a stride that isn't a multiple of 4
		public void SetVertexData(System.Array vertices, VertexInputLayout layout, int stride) {
			if (vertices == null || vertices.Length == 0)
				return;

			//use SlimDX's convenience DataStream, although raw arrays would also work fine
			DataStream dataStreamVertLocs = new DataStream(vertices, false, false);
			BufferDescription bufferDesc = new BufferDescription((int)dataStreamVertLocs.Length, ResourceUsage.Default,
				BindFlags.VertexBuffer, CpuAccessFlags.None, ResourceOptionFlags.None, stride);
			m_vertexBuffer = new global::SlimDX.Direct3D11.Buffer(m_manager.Device, dataStreamVertLocs, bufferDesc);
			m_vertexBinding = new VertexBufferBinding(m_vertexBuffer, stride, 0);

			m_numVertices = (int)dataStreamVertLocs.Length/stride;

			m_layout = layout;
		}

		public void SetIndices(int[] indices) {
			if(indices==null || indices.Length==0)
				return;

			m_indexCount = indices.Length;
			// Render binds this buffer as R32_UInt, matching the 32-bit int indices.
			m_indexBuffer = m_manager.RetrieveIndexBuffer(indices);
		}

		public void SetVertexColors(float[] rgba)
		{
			if(rgba==null || rgba.Length==0)
				return;

			// Four 4-byte floats per vertex, one for each of R, G, B and A.
			const int stride = 4*4;

			//use SlimDX's convenience DataStream, although raw arrays would also work fine
			DataStream dataStreamVertLocs = new DataStream(rgba, false, false);
			BufferDescription bufferDesc = new BufferDescription((int)dataStreamVertLocs.Length, ResourceUsage.Default,
				BindFlags.VertexBuffer, CpuAccessFlags.None, ResourceOptionFlags.None, stride);
			m_vertexBufferColors = new global::SlimDX.Direct3D11.Buffer(m_manager.Device, dataStreamVertLocs, bufferDesc);
			m_vertexBindingColors = new VertexBufferBinding(m_vertexBufferColors, stride, 0);
		}

		public void SetTextureCoordinates2D(float[] uv)
		{
			if(uv == null || uv.Length == 0)
				return;

			// Two 4-byte floats per vertex, u and v.
			const int stride = 4*2;

			//use SlimDX's convenience DataStream, although raw arrays would also work fine
			DataStream dataStreamVertLocs = new DataStream(uv, false, false);
			BufferDescription bufferDesc = new BufferDescription((int)dataStreamVertLocs.Length, ResourceUsage.Default,
				BindFlags.VertexBuffer, CpuAccessFlags.None, ResourceOptionFlags.None, stride);
			m_vertexBufferTexCoords = new global::SlimDX.Direct3D11.Buffer(m_manager.Device, dataStreamVertLocs, bufferDesc);
			m_vertexBindingTexCoords = new VertexBufferBinding(m_vertexBufferTexCoords, stride, 0);
		}

		public void SetTopology(Topology topology) {
			switch(topology) {
				case Topology.PointList: 
					m_topology = PrimitiveTopology.PointList; break;
				case Topology.LineList:
					m_topology = PrimitiveTopology.LineList; break;
				case Topology.LineStrip: 
					m_topology = PrimitiveTopology.LineStrip; break;
				case Topology.TriList: 
					m_topology = PrimitiveTopology.TriangleList; break;
				case Topology.TriStrip: 
					m_topology = PrimitiveTopology.TriangleStrip; break;
				case Topology.LineListAdj: 
					m_topology = PrimitiveTopology.LineListWithAdjacency; break;
				case Topology.LineStripAdj: 
					m_topology = PrimitiveTopology.LineStripWithAdjacency; break;
				case Topology.TriListAdj: 
					m_topology = PrimitiveTopology.TriangleListWithAdjacency; break;
				case Topology.TriStripAdj: 
					m_topology = PrimitiveTopology.TriangleStripWithAdjacency; break;
				case Topology.Undefined: 
					m_topology = PrimitiveTopology.Undefined; break;
				default:	
					// Values past the named cases are treated as patch lists: subtracting 11 gives
					// the control-point count, which is added to the value just before
					// PatchListWith1ControlPoints. A Topology value of 12 gives 1 point, which
					// maps to PatchListWith1ControlPoints.
					int numPoints = (int)topology - 11;
					int enumval = (((int)PrimitiveTopology.PatchListWith1ControlPoints-1) + numPoints);
					m_topology = (PrimitiveTopology)enumval; 
					break;
			}
		}

		/// <summary>
		/// For each stage, precompiled bytecode wins over an entry-point name compiled from
		/// shaders.Code, and with neither the stage is set to null; the semantic and mask go to the
		/// manager only with the geometry shader.
		/// </summary>
		public void SetShaders(ShaderSet shaders, string positionSemantic, uint componentMask) {
			if(shaders.bytecodeGS != null)
				m_geometryShader = m_manager.RetrieveGeometryShader(shaders.bytecodeGS, positionSemantic, componentMask);
			else if(shaders.GS != null)
				m_geometryShader = m_manager.RetrieveGeometryShader(shaders.Code, shaders.GS, positionSemantic, componentMask);
			else
				m_geometryShader = null;

			SetEverythingButTheGeometryShader(shaders);
		}

		/// <summary>
		/// Same as the overload above, with no position semantic and a zero mask passed for the
		/// geometry shader.
		/// </summary>
		public void SetShaders(ShaderSet shaders) {
			if(shaders.bytecodeGS != null)
				m_geometryShader = m_manager.RetrieveGeometryShader(shaders.bytecodeGS, null, 0);
			else if(shaders.GS != null)
				m_geometryShader = m_manager.RetrieveGeometryShader(shaders.Code, shaders.GS, null, 0);
			else
				m_geometryShader = null;

			SetEverythingButTheGeometryShader(shaders);
		}

		/// <summary>
		/// This replaces the pixel shader chosen in the constructor, possibly with null. The vertex
		/// stage differs from the others: with neither bytecode nor entry point it falls back to
		/// the manager's default vertex shader instead of null.
		/// </summary>
		private void SetEverythingButTheGeometryShader(ShaderSet shaders) {
			if(shaders.bytecodeHS != null)
				m_hullShader = m_manager.RetrieveHullShader(shaders.bytecodeHS);
			else if(shaders.HS != null)
				m_hullShader = m_manager.RetrieveHullShader(shaders.Code, shaders.HS);
			else
				m_hullShader = null;

			if(shaders.bytecodeDS != null)
				m_domainShader = m_manager.RetrieveDomainShader(shaders.bytecodeDS);
			else if(shaders.DS != null)
				m_domainShader = m_manager.RetrieveDomainShader(shaders.Code, shaders.DS);
			else
				m_domainShader = null;

			if(shaders.bytecodePS != null)
				m_pixelShader = m_manager.RetrievePixelShader(shaders.bytecodePS);
			else if(shaders.PS != null)
				m_pixelShader = m_manager.RetrievePixelShader(shaders.Code, shaders.PS);
			else
				m_pixelShader = null;

			if(shaders.bytecodeVS != null)
				m_vertexShader = m_manager.RetrieveVertexShader(shaders.bytecodeVS);
			else if(shaders.VS != null)
				m_vertexShader = m_manager.RetrieveVertexShader(shaders.Code, shaders.VS);
			else
				m_vertexShader = m_manager.DefaultVertexShader;
		}

		/// <summary>
		/// Overrides the computed count; a later SetVertexLocations or SetVertexData recomputes it.
		/// </summary>
		public void SetVertexCount(int count) {
			m_numVertices = count;
		}

		public Vector Color {
			get;
			set;
		}

		public uint InstanceCount {
			get;
			set;
		}

		public void Render() {
			DeviceContext context = m_manager.Device.ImmediateContext;

			//optimization note: settings shared among all shapes should only be applied once by the manager,
			//rather than repeatedly by each rigid shape.

			//attach the shaders
			context.HullShader.Set(m_hullShader);
			context.DomainShader.Set(m_domainShader);
			context.GeometryShader.Set(m_geometryShader); 
			context.PixelShader.Set(m_pixelShader);
			context.VertexShader.Set(m_vertexShader);

			//set the stream inputs
			context.InputAssembler.SetVertexBuffers(0, m_vertexBinding);

			//set the vertex layout; always have a valid vertex layout in case vertex colors or tex coords aren't set.
			if(m_layout != null) {
				m_layout.BindToPipeline();
			} else {
				// Bitmask that selects a default layout: bit 0 marks colors and bit 1 marks
				// texture coordinates, so colors only give 1 and both give 3.
				int val = 0;

				//set the colors
				if(m_vertexBufferColors != null) {
					val |= 0x1;
					context.InputAssembler.SetVertexBuffers(1, m_vertexBindingColors);
				} else {
					// A slot without its own data gets the manager's default binding, so the
					// chosen layout still has a buffer in every slot it reads.
					context.InputAssembler.SetVertexBuffers(1, m_manager.DefaultVertexBinding);
				}

				//set the texture coordinates
				if(m_vertexBufferTexCoords != null) {
					val |= 0x2;
					context.InputAssembler.SetVertexBuffers(2, m_vertexBindingTexCoords);
				} else {
					context.InputAssembler.SetVertexBuffers(2, m_manager.DefaultVertexBinding);
				}

				context.InputAssembler.InputLayout = m_manager.DefaultInputLayouts[val];
				// Color goes to constant buffer slot 2 of the vertex stage, only in this
				// default-layout branch.
				m_constLighting.UpdateBufferAndBindToPipeline(Color.Tuple, PipelineStage.Vertex, 2);
			}

			//set the topology
			context.InputAssembler.PrimitiveTopology = m_topology;

			//set the index buffer
			if(m_indexBuffer != null) {
				context.InputAssembler.SetIndexBuffer(m_indexBuffer, Format.R32_UInt, 0);
			}

			//apply the default texture
			context.PixelShader.SetShaderResource(m_manager.DefaultTexture, 0);			

			//draw
			if(InstanceCount <= 1) {
				if(m_indexBuffer!=null) {
					context.DrawIndexed(m_indexCount, 0, 0);
				} else {
					context.Draw(m_numVertices, 0);
				}
			} else {
				if(m_indexBuffer!=null) {
					context.DrawIndexedInstanced(m_indexCount, (int)InstanceCount, 0, 0, 0);
				} else {
					context.DrawInstanced(m_numVertices, (int)InstanceCount, 0, 0);
				}
			}
		}

		/// <summary>
		/// Flattens the first three components of each vector; two vectors give six floats.
		/// </summary>
		protected static float[] ConvertVectorsToRawFloats(Vector[] pts) {
			float[] ret = new float[pts.Length*3];
			for(int i=0; i<pts.Length; ++i) {
				for(int e=0; e<3; ++e) {
					ret[i*3+e] = pts[i][e];
				}
			}
			return ret;
		}

		protected static Vector[] ConvertRawFloatsToVectors(float[] pts) {
			// Floats left over past a multiple of three are dropped; 7 floats give 2 vectors.
			int size = pts.Length/3;
			Vector[] ret = new Vector[size];
			for(int i=0; i<size; ++i) {
				ret[i] = new Vector(pts[i*3],pts[i*3+1],pts[i*3+2]);
			}
			return ret;
		}

		private void CreateShaders(ThreeDManager manager)
		{
			string rigidShaders = ShaderCode.RigidShaders;
			m_pixelShader = manager.RetrievePixelShader(rigidShaders, "main_pixel");
		}
	} //end RigidObject
} //end namespace ThreeD
