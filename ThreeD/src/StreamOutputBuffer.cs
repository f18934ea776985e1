/*
 * Wraps a GPU buffer used as a stream-output target, binding and unbinding it, and reads or
 * prefills it from the CPU as floats. Fill tiles a pattern over the whole buffer. ReadData copies
 * the buffer through a staging buffer and, given that same pattern, cuts the result at the first
 * aligned full copy of it. Filling before drawing thus lets the caller see where written data
 * ends.
 */
using System;
using SlimDX;
using SlimDX.D3DCompiler;
using SlimDX.Direct3D11;

namespace ThreeD
{
	public class StreamOutputBuffer
	{
		public StreamOutputBuffer(int sizeInBytes, Device device)
		{
			m_device = device;
			m_sizeInBytes = sizeInBytes;

			// Default usage gives the CPU no read access, which is why ReadData copies through a
			// staging buffer.
			BufferDescription bufferDesc = new BufferDescription(	sizeInBytes, ResourceUsage.Default,
																	BindFlags.StreamOutput, CpuAccessFlags.None,
																	ResourceOptionFlags.None, 0);
			m_buffer = new global::SlimDX.Direct3D11.Buffer(device, bufferDesc);
		}

		public void Dispose()
		{
			if(m_buffer != null)
			{
				m_buffer.Dispose();
				m_buffer = null;
			}
		}

		public void BindToPipeline()
		{
			var context = m_device.ImmediateContext;
			// Offset 0, so output is written from the start of the buffer.
			var binding = new StreamOutputBufferBinding(m_buffer,0);
			context.StreamOutput.SetTargets(binding);
		}

		public void ClearPipelineBindings()
		{
			var context = m_device.ImmediateContext;
			// Calling with no targets unbinds stream output.
			context.StreamOutput.SetTargets();
		}

		public float[] ReadData() { return ReadData(null); }
		public float[] ReadData(float[] fillPattern)
		{
			var context = m_device.ImmediateContext;

			// The staging buffer has the same size and CPU read access; it is created and disposed
			// on each call.
			BufferDescription bufferDesc = new BufferDescription(	m_sizeInBytes, ResourceUsage.Staging,
																	BindFlags.None,
																	CpuAccessFlags.Read,
																	ResourceOptionFlags.None, 0);
			global::SlimDX.Direct3D11.Buffer tempGPUBuffer = new global::SlimDX.Direct3D11.Buffer(m_device, bufferDesc);
			context.CopyResource(m_buffer, tempGPUBuffer);
			var stream = context.MapSubresource(tempGPUBuffer, MapMode.Read, MapFlags.None);
			// Bytes past a multiple of 4 are ignored; 100 bytes give 25 floats.
			int numElements = m_sizeInBytes/4;
			float[] ret = stream.Data.ReadRange<float>(numElements);

			//a little cleanup/extra step to conform the output length to that of the fillPattern.
			if(fillPattern != null) {
				// Only positions at multiples of the pattern length are checked. With a 2-float
				// pattern and 10 elements, a match at index 6 returns 6 floats; an empty pattern
				// matches at 0 and returns an empty array.
				for(int i=0; i<=(numElements-fillPattern.Length); i += fillPattern.Length) {
					bool contains = true;
					for(int e=0; e<fillPattern.Length; ++e) {
						if(ret[i+e] != fillPattern[e]) {
							contains = false;
							break;
						}
					}
					if(contains) {
						numElements = i;
						break;
					}
				}
			}

			context.UnmapSubresource(tempGPUBuffer, 0);
			tempGPUBuffer.Dispose();

			// Copies only when the count shrank; otherwise the full array is returned.
			if(ret.Length > numElements) {
				float[] trimmed = new float[numElements];
				Array.Copy(ret, trimmed, numElements);
				return trimmed;
			} else
				return ret;
		}

		public void Fill(float[] pattern)
		{
			var context = m_device.ImmediateContext;
			int numElements = m_sizeInBytes/4;

			float[] tempBuffer = new float[numElements];
			// Tiles the pattern and truncates the last copy; 5 elements with a 2-float pattern
			// copy 2, 2 and then 1.
			for(int i=0; i<numElements; i += pattern.Length) {
				int stride = pattern.Length;
				int nr = numElements-i;
				if(nr<pattern.Length)
					stride = nr;
				Array.Copy(pattern, 0, tempBuffer, i, stride);
			}

			using(DataStream ds = new DataStream(tempBuffer, false, false)) {
				context.UpdateSubresource(new DataBox(0, 0, ds), m_buffer, 0);
			}
		}

		Device	m_device;
		global::SlimDX.Direct3D11.Buffer	m_buffer;
		int		m_sizeInBytes;
	} //end StreamOutputBuffer
} //end namespace ThreeD
