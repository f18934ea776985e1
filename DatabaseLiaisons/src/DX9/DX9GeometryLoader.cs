/*
 * Specializes the shared geometry loader for Direct3D 9. It supplies the position element found in
 * the vertex declaration, the draw parameters, the vertex and index buffer IDs, and the index
 * width. Buffers come either from user-pointer data recorded on the log entry or from the state
 * block. The constructor stores the DX9 state and then calls BeginWork. m_indexBufferFormat is
 * written by GetIndexBufferID in the user-pointer case, or by
 * GetStuffFromTheIndexResourceIfYouNeedIt, and GetIndexBufferBitsize reads it.
 */
using System;

using Database;
using Database.Elements;
using DBCommon;
using static DX9PayloadLoader;

namespace Database.Liaisons.DX9
{
    public class DX9GeometryLoader : Database.Liaisons.DX_Common.GeometryLoader
    {
        /// <summary>
        /// Null when the state block's liaison is not a DX9 State, because of the "as" cast;
        /// ElementContainsPerVertexData dereferences it without a check.
        /// </summary>
        State m_stateDX9;
        /// <summary>
        /// Holds the enum's default value until one of the two writers sets it, and
        /// GetIndexBufferBitsize treats that default as 32-bit.
        /// </summary>
        D3DFORMAT m_indexBufferFormat;

        public DX9GeometryLoader(GeometryLoadingInfo info, GeometryLoaderCallback loadCompleteCallback)
            : base(info, loadCompleteCallback)
        {
            m_stateDX9 = info.stateBlock.MyLiaison as Database.Liaisons.DX9.State;
            // Called after m_stateDX9 is assigned, so the work it starts can already use the DX9
            // state.
            BeginWork();
        }

        protected override void IdentifyPositionElementIndex()
        {
            // -1 means no position element, and it stays -1 when the layout is not DX9 data or its
            // payload is not a vertex declaration.
            m_positionElementIndex = -1;

            Database.Liaisons.DX9.Data dx9Data = m_layoutData as Database.Liaisons.DX9.Data;
            if (null != dx9Data)
            {
                IDirect3DVertexDeclaration9Data vertData = dx9Data.GetPayloadData() as IDirect3DVertexDeclaration9Data;
                if (null != vertData)
                {
                    for (int i = 0; i < vertData.Data.Length; i++)
                    {
                        D3DVERTEXELEMENT9 element = vertData.Data[i];
                        // Elements at and after the terminator are neither examined nor logged.
                        if (unchecked((short)0xFF) == element.Stream)
                        {
                            // Start of the END_ELEMENT tokens.
                            break;
                        }

                        // POSITION and POSITIONT both qualify and the first one wins. For example,
                        // with POSITION at element 0 and POSITIONT at element 3 the index becomes
                        // 0, and element 3 only produces the warning.
                        if (DECLUSAGE.POSITION == ((DECLUSAGE)element.Usage) ||
                            DECLUSAGE.POSITIONT == ((DECLUSAGE)element.Usage))
                        {
                            if (-1 != m_positionElementIndex)
                            {
                                DebugSpew("More than one position element identified.  We'll use the first one.");
                            }
                            else
                            {
                                m_positionElementIndex = i;
                            }
                        }
                        // Logs every element before the terminator and tags the chosen one; the
                        // tag compares against the current index, so it marks only the first
                        // match.
                        DebugSpew("Usage: {0}:{1}, format: {2}, stream {3}, offset {4}, method {5} {6}",
                            (DECLUSAGE)element.Usage,
                            element.UsageIndex,
                            element.Type,
                            element.Stream,
                            element.Offset,
                            element.Method,
                            m_positionElementIndex == i ? "(POSITION)" : "");
                    }
                }
            }
            // Reached on every path, including when no declaration was found, so the base loader
            // always moves on to the index work.
            DoneIdentifyingPositionElementIndexSoBeginIndexWork();
        }

        protected override void GetDrawCallSummary(out SummaryDataStruct DrawCallSummary)
        {
            SummaryDataStruct dcs = new SummaryDataStruct();
            // The return value says whether the draw is indexed; the out parameters fill the
            // counts and start positions.
            dcs.bIsIndexed = m_logEntry.GetDrawParameters(out dcs.NumberOfIndices, out dcs.StartIndex, out dcs.VertexIndex, out dcs.VertexCount);
            // DX9 reports no primitive counts here, so all three stay zero and the vertex format
            // is reported as "UNKNOWN".
            dcs.InputPrimitiveCount = 0;
            dcs.OutputPrimitiveCount = 0;
            dcs.IncompletePrimitiveCount = 0;
            // Requires the log entry to be a DX9 LogEntry for the topology and a DX_Common
            // LogEntry for the call string.
            dcs.Topology = (m_logEntry as Database.Liaisons.DX9.LogEntry).GetTopology();
            dcs.DrawCallString = (m_logEntry as Database.Liaisons.DX_Common.LogEntry).GetCall();
            dcs.vertexFormat = "UNKNOWN";
            dcs.indexBufferOffset = GetIndexBufferOffset();

            DrawCallSummary = dcs;
        }

        protected override uint GetIndexBufferOffset()
        {
            // DX9 draws never report an index buffer offset, so this is always 0.
            return 0;
        }

        protected override uint GetIndexBufferBitsize()
        {
            // Only D3DFMT_INDEX16 gives 16; every other format, including the unset default, gives
            // 32.
            if (D3DFORMAT.D3DFMT_INDEX16 == m_indexBufferFormat)
            {
                return 16;
            }
            return 32;
        }

        protected override bool GetVertexBufferIDsStridesAndOffsets(out ID[] vbids, out uint[] strides, out uint[] offsets)
        {
            ID vertexStreamId;
            uint vertexStreamStride;

            // A user-pointer draw becomes a single stream with the recorded stride and offset 0,
            // and returns false; otherwise the arrays come from the state block and the method
            // returns true.
            if ((m_logEntry as LogEntry).GetUserPointerVertexStreamID(out vertexStreamId, out vertexStreamStride))
            {
                ID[] vertexBufferIds = { vertexStreamId };
                vbids = vertexBufferIds;

                uint[] vertexBufferStrides = { vertexStreamStride };
                strides = vertexBufferStrides;

                uint[] vertexBufferOffsets = { 0 };
                offsets = vertexBufferOffsets;

                return false;
            }

            vbids = m_state.GetVertexBufferIDs();
            strides = m_state.GetVertexBufferStrides();
            offsets = m_state.GetVertexBufferOffsets();
            return true;
        }

        protected override bool GetIndexBufferID(out ID indexid)
        {
            // In the user-pointer case the same call also fills m_indexBufferFormat, and the
            // method returns false. In the bound case the format is left for
            // GetStuffFromTheIndexResourceIfYouNeedIt.
            if ((m_logEntry as LogEntry).GetUserPointerIndexBufferIdAndFormat(out indexid, out m_indexBufferFormat))
            {
                return false;
            }

            indexid = m_state.GetIndexBufferID();
            return true;
        }

        /// <summary>
        /// The result depends only on the stream; elementIndex is not consulted.
        /// </summary>
        protected override bool ElementContainsPerVertexData(int elementIndex, int streamIndex)
        {
            // In Direct3D9 we return false for instanced element data, but true for "normal" element data.
            return !m_stateDX9.DoesStreamContainInstancedData(streamIndex);
        }

        protected override void GetStuffFromTheIndexResourceIfYouNeedIt(Database.Liaisons.Resource indexResource)
        {
            // Assumes a DX9 Resource whose payload is an IDirect3DIndexBuffer9Rsc; the format is
            // taken from its description.
            IDirect3DIndexBuffer9Rsc indexBufferDX9 = (indexResource as Database.Liaisons.DX9.Resource).ResourcePayload as IDirect3DIndexBuffer9Rsc;
            D3DINDEXBUFFER_DESC bufferDescription = indexBufferDX9.Description;
            m_indexBufferFormat = bufferDescription.Format;
        }

        /// <summary>
        /// Numbered like Direct3D 9's D3DDECLUSAGE values, so element.Usage can be cast directly to
        /// this enum.
        /// </summary>
        private enum DECLUSAGE
        {
            POSITION = 0,
            BLENDWEIGHT = 1,
            BLENDINDICES = 2,
            NORMAL = 3,
            PSIZE = 4,
            TEXCOORD = 5,
            TANGENT = 6,
            BINORMAL = 7,
            TESSFACTOR = 8,
            POSITIONT = 9,
            COLOR = 10,
            FOG = 11,
            DEPTH = 12,
            SAMPLE = 13,
        };
    }

    /// <summary>
    /// Loads what a DX9 draw's vertex stage sees: its float, integer and boolean constant registers
    /// (slots 0, 1 and 2), its shader and textures, then the geometry.
    /// </summary>
    public class DX9PipelineGeometryLoader : DX1x.DX1xPipelineGeometryLoader
    {
        public DX9PipelineGeometryLoader(GeometryLoadingInfo info, PipelineGeometryLoaderCallback loadCompleteCallback)
            : base(info, loadCompleteCallback)
        {
            m_vertexShaderConstantBufferBindingList = new System.Collections.Generic.List<ConstantBufferBindings>();
            foreach (Database.Liaisons.State.ConstantBufferInfo cb in m_stateBlock.MyLiaison.GetConstantBufferInfo(ShaderStage.VS))
            {
                ConstantBufferBindings bindings = new ConstantBufferBindings();
                // The slot is the list count before adding, so slots run 0, 1, 2 in the order
                // GetConstantBufferInfo yields them.
                bindings.slot = (uint)m_vertexShaderConstantBufferBindingList.Count;
                bindings.constantBuffer = GetConstantBufferData(cb.id, cb.type);
                m_vertexShaderConstantBufferBindingList.Add(bindings);
            }
            m_vertexShaderLoader = GetShaderLoader(m_stateBlock.MyLiaison.GetVertexShader(), ShaderStage.VS);
            m_vertexShaderTextureList = GetTextures(ShaderStage.VS);
            // Created last, after the constants, shader and textures are set up; GeometryLoaded
            // receives its result.
            m_geometryLoader = new DX9GeometryLoader(LoadingInfo, new GeometryLoaderCallback(GeometryLoaded));
        }
    }
}
