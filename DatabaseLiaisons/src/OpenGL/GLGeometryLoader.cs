/*
 * Loads the position data of one OpenGL draw call, named by an erg ID, through a chain of
 * asynchronous database requests. The constructor asks for the call's log entry. Its callback
 * turns the GL primitive name and count into a topology and an index count, finds the matching
 * state block, and reads and trims the position attribute's vertex buffer. It then builds a
 * triangle- or line-ready index list and the set of vertices that list touches. Setup errors throw
 * ManagedException, while missing or inconsistent vertex data ends the work through AllDone with
 * an error string; AllDone announces completion and then releases the IDs gathered in
 * m_elementsToReclaim.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DBCommon;
using Database.Elements;
using ThreeD;

using ManagedException = GT.ManagedException;
using GL_DATA_TYPE = DBCommon.GL_DATA_TYPE;

namespace Database.Liaisons.OpenGL
{
    public class GLGeometryLoader : GeometryLoader
    {
        // Storage for details.

        protected GLLogEntry m_logEntry;
        /// <summary>
        /// Index of the vertex attribute read as position; it is passed to both GetVertexData and
        /// GetVertexInfo on the native state block.
        /// </summary>
        protected uint m_positionIndex;
        /// <summary>
        /// IDs handed back to the database in AllDone; BeginWork adds the erg ID itself.
        /// </summary>
        protected List<ID> m_elementsToReclaim = new List<ID>();

        /// <summary>
        /// Set by DecodePrimitiveInformation for LOOP primitives; DoIndexBufferProcessing then
        /// appends the closing index.
        /// </summary>
        bool m_bLineLoop = false;

        //--------------------------------------------------------------------------------
        // Constructor / Start of work.

        public GLGeometryLoader(GeometryLoadingInfo info, GeometryLoaderCallback loadCompleteCallback) : base(info.ergId, loadCompleteCallback)
        {
            // The position index must be stored before BeginWork, which logs it and starts the
            // request whose callback reads it.
            m_positionIndex = info.positionIndex;
            BeginWork();
        }

        void BeginWork()
        {
            DebugSpew("---- Begin GeometryLoader work for erg ID {0} ----", m_elementId.value);
            DebugSpew("Position index {0} requested", m_positionIndex);
            m_elementsToReclaim.Add(m_elementId);
            // The returned operation is kept in m_currentOperation, and GotTheLogEntry carries the
            // work on.
            m_currentOperation = FrameDB.MrsCutie.GetLogEntries(new List<ID>() { m_elementId }, GotTheLogEntry);
        }

        //--------------------------------------------------------------------------------
        // Got log entry / All Done.

        void GotTheLogEntry(List<Database.Elements.LogEntry> logs)
        {
            // One ID was requested, so anything other than one entry is treated as an error.
            if (logs.Count != 1)
            {
                throw new ManagedException(GT.MANAGED_ERROR_CLASS.GT_MEC_INVALID_OPERATION,
                                            GT.MANAGED_RETURN.GT_MR_OUT_OF_RANGE,
                                            "Received an unexpected number of log entries.");
            }

            m_logEntry = logs[0].MyLiaison as GLLogEntry;
            if (m_logEntry == null)
            {
                throw new ManagedException(GT.MANAGED_ERROR_CLASS.GT_MEC_INVALID_OPERATION,
                                            GT.MANAGED_RETURN.GT_MR_OUT_OF_RANGE,
                                            "Did not successfully retrieve log entry.");
            }

            string oglPrimType = m_logEntry.GetPrimitiveType();
            uint primCount = m_logEntry.GetPrimitiveCount();            
            // Writes the index count straight into the summary and sets m_bLineLoop. For example,
            // a TRIANGLE_STRIP name with 10 primitives gives TriangleStrips and 12 indices.
            m_topology = DecodePrimitiveInformation(oglPrimType, primCount, out m_drawCallSummaryData.NumberOfIndices, out m_bLineLoop);
            m_drawCallSummaryData.Topology = m_topology;
            m_drawCallSummaryData.DrawCallString = m_logEntry.GetCall();
            m_drawCallSummaryData.InputPrimitiveCount = primCount;
            // The output count is reported equal to the input, with no incomplete primitives.
            m_drawCallSummaryData.OutputPrimitiveCount = primCount;
            m_drawCallSummaryData.IncompletePrimitiveCount = 0;

            ID stateBlockId = m_logEntry.GetStateBlockAssociation();
            List<StateBlock> stateBlocks = FrameDB.MrsCutie.GetStateBlocks();
            StateBlock stateBlock = stateBlocks.Find((sb) => (sb.Id == stateBlockId));
            if (stateBlock == null)
            {
                throw new ManagedException(GT.MANAGED_ERROR_CLASS.GT_MEC_INVALID_OPERATION,
                                            GT.MANAGED_RETURN.GT_MR_OUT_OF_RANGE,
                                            "Unable to match a state block to the log entry.");
            }

            // On false, GetVertexData has already called AllDone with an error, so returning here
            // avoids a second completion.
            if (!GetVertexData(stateBlock))
            {
                return;
            }
            // Order matters: index processing needs m_indexData from GetVertexData (null when not
            // indexed) and the decoded index count, and post-processing needs the final index
            // list.
            DoIndexBufferProcessing();
            DoPostProcessing();

            // Because this runs after DoIndexBufferProcessing, a fan draw is logged with Triangles
            // as its topology.
            string debugMessageStart = string.Format("PrimType = {0} (GL) / {1} (DX), PrimCount = {2}, " +
                                                     "bufferSize = {3}, indexCount = {4}",
                                                     oglPrimType, m_topology.ToString(),
                                                     primCount, ((m_combinedData != null) ? m_combinedData.Length : 0),
                                                     m_drawCallSummaryData.NumberOfIndices);

            string debugMessage = debugMessageStart + (m_bLineLoop ? " (LineLoop)" : "");
            DebugSpew(debugMessage);

            // A null error string marks success.
            AllDone(null);
        }

        /// <summary>
        /// Reads the position attribute's buffer and layout, folds large offsets into a start
        /// vertex, drops leading vertices and fetches index data. It returns false after finishing
        /// the work with an error.
        /// </summary>
        bool GetVertexData(StateBlock stateBlock)
        {
            GLState glState = stateBlock.MyLiaison as GLState;
            if (glState == null)
            {
                throw new ManagedException(GT.MANAGED_ERROR_CLASS.GT_MEC_INVALID_OPERATION,
                                            GT.MANAGED_RETURN.GT_MR_OUT_OF_RANGE,
                                            "State block is not an OGL type");
            }

            // No buffer for this attribute ends the work with an error.
            m_combinedData = glState.NativeStateBlock.GetVertexData(m_positionIndex);
            if (m_combinedData == null)
            {
                AllDone("No vertex data");
                return false;
            }

            uint components = 0, offset = 0, stride = 0, startIndex = 0;
            GL_DATA_TYPE type = default(GL_DATA_TYPE);
            glState.NativeStateBlock.GetVertexInfo(m_positionIndex, out components, out type, out offset, out stride, out startIndex);

            m_positionOffset = offset;
            m_positionConverter = CreatePixelConverterFromTypeInfo(type, components);
            m_drawCallSummaryData.vertexFormat = string.Format("{0}_{1}", type, components);

            // A zero stride means tightly packed positions, so the size of one position from the
            // converter is used as the stride.
            if (stride != 0)
            {
                m_vertexStride = stride;
            }
            else
            {
                m_vertexStride = m_positionConverter.SizeInBytes();
            }
            uint positionSize = m_positionConverter.SizeInBytes();

            string debugMessageStart = string.Format("Position offset = {0}, size = {1}, Vertex stride = {2}", m_positionOffset, positionSize, m_vertexStride);
            DebugSpew(debugMessageStart);

            // An offset of a whole stride or more is turned into skipped vertices: offset 40 with
            // stride 16 adds 2 to startIndex and leaves offset 8.
            if (m_positionOffset >= m_vertexStride)
            {
                uint addedStartIndex = (m_positionOffset / m_vertexStride);
                startIndex += addedStartIndex;
                m_positionOffset = m_positionOffset % m_vertexStride;
            }

            // The position must lie inside one vertex; otherwise the buffer is dropped and the
            // work ends with an error.
            if (m_positionOffset + positionSize > m_vertexStride)
            {
                m_combinedData = null;
                AllDone(string.Format("Invalid position definition for vertex:  {0}", debugMessageStart));
                return false;
            }
            // This is integer division, so a trailing partial vertex is not counted.
            m_drawCallSummaryData.VertexCount = m_combinedData.Length / (int)m_vertexStride;

            // Leading vertices are cut off: 100 vertices with startIndex 10 leave 90, copied from
            // byte 10 * stride. If startIndex reaches or passes the count, the count becomes 0 and
            // the buffer is left as it was.
            if (startIndex != 0)
            {
                m_drawCallSummaryData.VertexCount -= (int)startIndex;
                if (m_drawCallSummaryData.VertexCount < 0)
                {
                    m_drawCallSummaryData.VertexCount = 0;
                }
                else if (m_drawCallSummaryData.VertexCount != 0)
                {
                    long newLength = m_drawCallSummaryData.VertexCount * m_vertexStride;
                    uint copyBufferOffset = startIndex * m_vertexStride;
                    byte[] copyBuffer = new byte[newLength];
                    Array.Copy(m_combinedData, copyBufferOffset, copyBuffer, 0, newLength);
                    m_combinedData = copyBuffer;
                }
                // VertexIndex keeps the start vertex, since the trimmed buffer now begins there.
                m_drawCallSummaryData.VertexIndex = (int)startIndex;
            }

            // A null result means the draw is not indexed; DoIndexBufferProcessing then builds the
            // indices.
            m_indexData = glState.NativeStateBlock.GetIndexData();
            m_drawCallSummaryData.bIsIndexed = (m_indexData != null);
            m_drawCallSummaryData.StartIndex = 0;
            m_drawCallSummaryData.indexBufferOffset = 0;
            if (m_drawCallSummaryData.bIsIndexed)
            {
                DebugSpew("Index count = {0}", m_indexData.Length);
            }
            else
            {
                DebugSpew("Geometry not indexed");
            }

            return true;
        }

        /// <summary>
        /// Produces an explicit index list: sequential indices for non-indexed draws, a closing
        /// index for line loops, and a triangle list in place of a fan.
        /// </summary>
        void DoIndexBufferProcessing()
        {
            // Non-indexed geometry.

            if (m_indexData == null)
            {
                // Indices 0 to NumberOfIndices - 1 point into the trimmed vertex buffer, whose
                // first vertex is the draw's start vertex.
                uint loopCount = m_drawCallSummaryData.NumberOfIndices;
                m_indexData = new int[loopCount];
                for (int i = 0; i < loopCount; i++)
                {
                    m_indexData[i] = i;
                }
            }

            // Line loops.

            if (m_bLineLoop)
            {
                // Appends the first index to close the loop, so [0,1,2] becomes [0,1,2,0], drawn
                // as a line strip.
                int[] oldIndexData = m_indexData;
                int origCount = oldIndexData.Length;
                m_indexData = new int[origCount + 1];
                oldIndexData.CopyTo(m_indexData, 0);
                m_indexData[origCount] = m_indexData[0];
            }

            // Decode index buffer - Triangle FANs.

            if (m_topology == Topology.TriangleFan)
            {
                // A fan of n indices has n - 2 triangles, each sharing the first index, so
                // [0,1,2,3] becomes [0,1,2, 0,2,3]. With fewer than three indices, the list and
                // topology are left as they are.
                int oldPrimCount = m_indexData.Length - 2;
                if (oldPrimCount > 0)
                {
                    int newCount = oldPrimCount * 3;
                    int[] oldIndexData = m_indexData;
                    m_indexData = new int[newCount];
                    for (int i = 0; i < oldPrimCount; i++)
                    {
                        m_indexData[(i * 3) + 0] = oldIndexData[0];
                        m_indexData[(i * 3) + 1] = oldIndexData[i + 1];
                        m_indexData[(i * 3) + 2] = oldIndexData[i + 2];
                    }
                    // Only m_topology changes; the summary's Topology, set in GotTheLogEntry,
                    // still holds TriangleFan.
                    m_topology = Topology.Triangles;
                }
            }
        }

        void DoPostProcessing()
        {
            // Collects the distinct referenced vertex indices, with -1 excluded; HashSet gives no
            // particular order.
            var set = new HashSet<int>(m_indexData);
            set.Remove(-1);
            m_vertexIndicesReferenced = set.ToArray<int>();
        }

        void AllDone(string errorString)
        {
            // The error string is stored before AnnounceCompletion so completion handling can read
            // it; the reclaim list is released afterwards.
            m_errorString = errorString;
            AnnounceCompletion();
            FrameDB.MrsCutie.AllDone(m_elementsToReclaim);
        }

        /// <summary>
        /// Matches substrings of the GL primitive name, checking POINT first, then LINE, then
        /// TRIANGLE, so the first family found decides the result. An unmatched name yields Invalid
        /// and 0 indices.
        /// </summary>
        Topology DecodePrimitiveInformation(string primTypeName, uint primCount, out uint indexCount, out bool lineloop)
        {
            bool m_trianglesFound = primTypeName.Contains("TRIANGLE");
            bool m_linesFound = primTypeName.Contains("LINE");
            bool m_pointsFound = primTypeName.Contains("POINT");
            bool m_stripFound = primTypeName.Contains("STRIP");
            bool m_fanFound = primTypeName.Contains("FAN");
            bool m_lineloopFound = primTypeName.Contains("LOOP");
            lineloop = false;

            if (m_pointsFound)
            {
                indexCount = primCount;
                return Topology.Points;
            }
            // Index counts: a strip of n lines needs n + 1 vertices and separate lines need 2n. A
            // loop of n segments needs n, with its closing index added later.
            if (m_linesFound)
            {
                if (m_stripFound)
                {
                    indexCount = primCount + 1;
                    return Topology.LineStrips;
                }
                if (m_lineloopFound)
                {
                    indexCount = primCount;
                    lineloop = true;
                    return Topology.LineStrips;
                }
                indexCount = primCount * 2;
                return Topology.Lines;
            }
            // A fan or strip of n triangles needs n + 2 indices and separate triangles need 3n, so
            // 4 fan triangles give 6.
            if (m_trianglesFound)
            {
                if (m_fanFound)
                {
                    indexCount = primCount + 2;
                    return Topology.TriangleFan;
                }
                if (m_stripFound)
                {
                    indexCount = primCount + 2;
                    return Topology.TriangleStrips;
                }
                indexCount = primCount * 3;                
                return Topology.Triangles;
            }

            indexCount = 0;
            return Topology.Invalid;
        }

        /// <summary>
        /// Maps a GL component type with a count of 2 to 4 to a pixel format. Every other
        /// combination, including one component, GL_INT and GL_UNSIGNED_INT, keeps the R8 default.
        /// </summary>
        static PixelConverter CreatePixelConverterFromTypeInfo(GL_DATA_TYPE glType, uint components)
        {
            PixelConverter.PixelFormat format = PixelConverter.PixelFormat.R8;

            switch(glType)
            {
                case GL_DATA_TYPE.GL_BYTE:
                    switch (components)
                    {
                        case 2:
                            format = PixelConverter.PixelFormat.R8G8S;
                            break;
                        case 3:
                            format = PixelConverter.PixelFormat.R8G8B8S;
                            break;
                        case 4:
                            format = PixelConverter.PixelFormat.A8R8G8B8S;
                            break;
                        default:
                            break;
                    }
                    break;

                case GL_DATA_TYPE.GL_UNSIGNED_BYTE:
                    switch (components)
                    {
                        case 2:
                            format = PixelConverter.PixelFormat.R8G8;
                            break;
                        case 3:
                            format = PixelConverter.PixelFormat.R8G8B8;
                            break;
                        case 4:
                            format = PixelConverter.PixelFormat.A8R8G8B8;
                            break;
                        default:
                            break;
                    }
                    break;

                case GL_DATA_TYPE.GL_SHORT:
                    switch (components)
                    {
                        case 2:
                            format = PixelConverter.PixelFormat.R16G16S;
                            break;
                        case 3:
                            format = PixelConverter.PixelFormat.R16G16B16S;
                            break;
                        case 4:
                            format = PixelConverter.PixelFormat.A16B16G16R16S;
                            break;
                        default:
                            break;
                    }
                    break;

                case GL_DATA_TYPE.GL_UNSIGNED_SHORT:
                    switch (components)
                    {
                        case 2:
                            format = PixelConverter.PixelFormat.R16G16;
                            break;
                        case 3:
                            format = PixelConverter.PixelFormat.R16G16B16;
                            break;
                        case 4:
                            format = PixelConverter.PixelFormat.A16B16G16R16;
                            break;
                        default:
                            break;
                    }
                    break;

                case GL_DATA_TYPE.GL_FLOAT:
                    switch (components)
                    {
                        case 2:
                            format = PixelConverter.PixelFormat.R32G32F;
                            break;
                        case 3:
                            format = PixelConverter.PixelFormat.R32G32B32F;
                            break;
                        case 4:
                            format = PixelConverter.PixelFormat.A32B32G32R32F;
                            break;
                        default:
                            break;
                    }
                    break;

                case GL_DATA_TYPE.GL_FIXED:
                    switch (components)
                    {
                        case 2:
                            format = PixelConverter.PixelFormat.R32G32;
                            break;
                        case 3:
                            format = PixelConverter.PixelFormat.R32G32B32;
                            break;
                        case 4:
                            format = PixelConverter.PixelFormat.A32B32G32R32;
                            break;
                        default:
                            break;
                    }
                    break;

                case GL_DATA_TYPE.GL_INT:
                    // Not supported.
                    break;

                case GL_DATA_TYPE.GL_UNSIGNED_INT:
                    // Not supported.
                    break;
            }

            return new Database.Liaisons.DX_Common.PixelConverterDX(format, false, false);
        }
    }
}
