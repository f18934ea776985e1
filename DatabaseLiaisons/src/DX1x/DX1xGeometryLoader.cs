/*
 * Loads a draw call's vertex input layout and summary details for the geometry loader base class,
 * using the captured pipeline state and log entry. The constructor takes the state-block liaison
 * and starts the base work, and the base then calls IdentifyPositionElementIndex. That method
 * copies the layout elements and requests the data blocks that hold their semantic names.
 * GotTheNames decodes those names, picks the position element and hands control back through
 * DoneIdentifyingPositionElementIndexSoBeginIndexWork. The parallel element and name lists built
 * along this path are later read by GenerateFlatInputLayout and ElementContainsPerVertexData.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using System.Text;

using Database.Liaisons;
using Database.Elements;
using static Database.FrameDB;
using DBCommon;

using DrawCallSummaryDataStruct = Database.Liaisons.DX_Common.GeometryLoader.SummaryDataStruct;

namespace Database.Liaisons.DX1x
{
    public class DX1xGeometryLoader : DX_Common.GeometryLoader
    {
        /// <summary>
        /// State liaison of the captured state block, or null when that liaison is not this
        /// loader's State type; topology and index buffer offset and bit size are read from it.
        /// </summary>
        private State m_stateDX1x;
        /// <summary>
        /// Layout elements in layout order; entry i lines up with m_inputLayoutSemanticNames[i] and
        /// with the element indices the base passes in.
        /// </summary>
        private List<Data.Element_Desc> m_elementsDX1x = new List<Data.Element_Desc>();
        /// <summary>
        /// Null until GotTheNames runs, so GenerateFlatInputLayout can only work once the names
        /// have been loaded.
        /// </summary>
        private List<string> m_inputLayoutSemanticNames;

        public DX1xGeometryLoader(GeometryLoadingInfo info,
                                  GeometryLoaderCallback loadCompleteCallback)
            : base(info, loadCompleteCallback)
        {
            m_stateDX1x = info.stateBlock.MyLiaison as State;
            BeginWork();
        }

        public override ThreeD.VertexInputLayout GenerateFlatInputLayout(ThreeD.ThreeDManager manager,
                                                                         byte[] shaderBinding)
        {
            // Each element carries only its semantic name, semantic index and format; slot, byte
            // offset, classification and step rate are not copied.
            int numberOfElements = m_elementsDX1x.Count;
            ThreeD.SimpleInputLayoutElement[] elements = new ThreeD.SimpleInputLayoutElement[numberOfElements];

            // Set the structure members that we’re concerned with.
            for (int i = 0; i < numberOfElements; ++i)
            {
                elements[i] = new ThreeD.SimpleInputLayoutElement();
                elements[i].semanticName = m_inputLayoutSemanticNames[i];
                elements[i].semanticIndex = (int) m_elementsDX1x[i].SemanticIndex;
                elements[i].dxgiFormat = (int) m_elementsDX1x[i].Format;
            }

            return manager.CreateInputLayout(elements, shaderBinding);
        }

        protected override void IdentifyPositionElementIndex()
        {
            // Zero stays as the default when no element name matches POSITION; -1 is used only
            // when there is no layout data at all.
            m_positionElementIndex = 0;
            Data layout = m_layoutData as Data;
            if (layout == null)
            {
                m_positionElementIndex = -1;
                // Even without a layout, control still moves on to the index work so the load
                // continues.
                DoneIdentifyingPositionElementIndexSoBeginIndexWork();
                return;
            }

            // Get all the names of all the elements.
            List<DBCommon.ID> nameIds = new List<ID>();
            Data.InputLayoutData layoutData = layout.ConvertToLayoutData();
            foreach (Data.Element_Desc element in layoutData.Elements)
            {
                m_elementsDX1x.Add(element);
                // The element's semantic name field holds the ID of a data block containing the
                // name string, not the text itself.
                nameIds.Add((DBCommon.ID)(uint)element.SemanticName);
            }
            m_elementsToReclaim.AddRange(nameIds);
            // The names arrive asynchronously, and GotTheNames carries on from here.
            m_currentOperation = MrsCutie.GetDataBlocks(nameIds, GotTheNames);
        }

        private void GotTheNames(List<DataBlock> blocks)
        {
            m_inputLayoutSemanticNames = new List<string>();
            for (int i = 0; i < m_elementsDX1x.Count; ++i)
            {
                Data.Element_Desc element = m_elementsDX1x[i];
                // Block i is paired with element i, so the blocks must come back in the order
                // their IDs were requested.
                Data.StringData nameData = (blocks[i].MyLiaison as Data).ConvertToLoaderData();

                // The last byte of the block is left out, so a 9-byte block yields an 8-character
                // name.
                string semanticName = System.Text.Encoding.ASCII.GetString(nameData.Data, 0, (int) (nameData.DataSize - 1));
                DebugSpew("{0,12} : {1}  {2,30}, slot {3} (class = {4,12}), alignedOffset = {5}, instance step rate = {6}",
                          semanticName,
                          element.SemanticIndex,
                          element.Format,
                          element.InputSlot,
                          (element.InputSlotClass == Data.INPUT_CLASSIFICATION.INPUT_PER_VERTEX_DATA ? "Per Vertex" : "Per Instance"),
                          element.AlignedByteOffset,
                          element.InstanceDataStepRate);

                // Matching is a case-insensitive substring test on semantic index 0 only, so
                // "SV_Position" matches and a POSITION at index 1 does not. A later match
                // overwrites an earlier one.
                if(element.SemanticIndex == 0 && semanticName.ToUpperInvariant().Contains("POSITION"))
                {
                    m_positionElementIndex = i;
                }

                m_inputLayoutSemanticNames.Add(semanticName);
            }

            DoneIdentifyingPositionElementIndexSoBeginIndexWork();
        }

        protected override void GetDrawCallSummary(out DrawCallSummaryDataStruct DrawCallSummary)
        {
            DrawCallSummaryDataStruct returnStruct = new DrawCallSummaryDataStruct();
            // GetDrawParameters reports whether the draw is indexed and fills the index and vertex
            // counts and starting positions.
            returnStruct.bIsIndexed = m_logEntry.GetDrawParameters(
                out returnStruct.NumberOfIndices,
                out returnStruct.StartIndex,
                out returnStruct.VertexIndex,
                out returnStruct.VertexCount);
            returnStruct.Topology = m_stateDX1x.GetTopology();
            // Primitive counts and the vertex format are not worked out here and are left as zero
            // and "UNKNOWN".
            returnStruct.InputPrimitiveCount = 0;
            returnStruct.OutputPrimitiveCount = 0;
            returnStruct.IncompletePrimitiveCount = 0;
            returnStruct.DrawCallString = (m_logEntry as LogEntry).GetCall();

            returnStruct.indexBufferOffset = GetIndexBufferOffset();
            returnStruct.vertexFormat = "UNKNOWN";
            DrawCallSummary = returnStruct;
        }

        protected override uint GetIndexBufferOffset()
        {
            return m_stateDX1x.GetIndexBufferOffset();
        }

        protected override uint GetIndexBufferBitsize()
        {
            return m_stateDX1x.GetIndexBufferBitSize();
        }

        protected override bool GetVertexBufferIDsStridesAndOffsets(
            out DBCommon.ID[]  vbids,
            out uint[]  strides,
            out uint[] offsets)
        {
            // These come from the base m_state rather than m_stateDX1x, and the method always
            // reports success.
            vbids = m_state.GetVertexBufferIDs();
            strides = m_state.GetVertexBufferStrides();
            offsets = m_state.GetVertexBufferOffsets();
            return true;
        }

        protected override bool GetIndexBufferID(out DBCommon.ID indexid)
        {
            indexid = m_state.GetIndexBufferID();
            return true;
        }

        protected override bool ElementContainsPerVertexData(int elementIndex, int streamIndex)
        {
            // streamIndex is not consulted; only the element's own classification decides, so
            // per-instance elements return false.
            return m_elementsDX1x[elementIndex].InputSlotClass == Data.INPUT_CLASSIFICATION.INPUT_PER_VERTEX_DATA;
        }
    }
}
