/*
 * Turns one draw call into flat geometry through a chain of asynchronous database callbacks.
 * BeginWork fetches the log entry and draw summary, then the input layout, which a subclass scans
 * for the position element before resuming at DoneIdentifyingPositionElementIndexSoBeginIndexWork.
 * After that the index buffer (if any) and every bound vertex buffer are loaded, the vertex
 * buffers are interleaved into one stream, and the referenced vertex indices are collected. Any
 * stage can stop early through AllDone with a message. m_loaders is shared with HandleCancel under
 * a lock, and m_elementsToReclaim gathers every ID fetched so AllDone can hand them back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Database.Elements;
using DBCommon;
using ThreeD;

namespace Database.Liaisons.DX_Common
{
	// This class encapsulates the geometry-gathering process.
	public abstract class GeometryLoader : Liaisons.GeometryLoader
	{
        /// <summary>
        /// Get summary data from the DrawCall
		/// Structure depends on whether it's a Draw or DrawIndexed.
		/// </summary>
		protected abstract void GetDrawCallSummary(out Liaisons.GeometryLoader.SummaryDataStruct DrawCallSummary);

		// metadata about the geometry retrieval operation.
		protected uint m_startIndex;
		/// <summary>
		/// Signed base vertex, added to every non-negative index and to each synthesized index.
		/// </summary>
		protected int m_startVertex;	
		/// <summary>
		/// Index or vertex count the call uses; clamped to what the index buffer actually holds,
		/// and forced to 0 when an indexed call's index buffer cannot be reached.
		/// </summary>
		protected uint m_numItemsReferenced;
		protected bool m_dataIsIndexed;
		/// <summary>
		/// Position just after the most recent strip-reset index; the run from here to the end is
		/// counted in BeginVertexBufferWork.
		/// </summary>
		protected uint m_lastStripReset;

        protected State m_state;
        protected Data m_layoutData;

        /// <summary>
		/// m_indexIntoSparseArray maps indices in the dense list of
		/// bound vertex buffers to their slot numbers
		/// </summary>
		protected int[] m_indexIntoSparseArray;

        /// <summary>
        /// Input layout elements; their order fixes the per-vertex layout of the combined stream.
        /// </summary>
        List<Data.VertexElementDesc> m_elements;
        /// <summary>
        /// Set by the IdentifyPositionElementIndex override; -1 means no position element was
        /// found.
        /// </summary>
        protected int m_positionElementIndex;
        /// <summary>
        /// Also the lock object in GotAVertexBuffer; it is set to null once every buffer has
        /// arrived.
        /// </summary>
        DBCommon.ID[] m_vbDataBlockIds;
		/// <summary>
		/// One entry per non-empty slot in dense order, each null until its loader delivers data.
		/// </summary>
		byte[][] m_patchedVertexBuffers;
        protected LogEntry m_logEntry;
        /// <summary>
        /// Offsets indexed by sparse slot number, not dense position.
        /// </summary>
        uint[] m_offsets;
        uint[] m_strides;
        /// <summary>
		/// inherited state debugging statistics
		/// </summary>
		protected int m_numStripResets;
		/// <summary>
		/// Largest index before the start vertex is added, kept for the debug summary.
		/// </summary>
		protected int m_largestIndexValue;

        protected abstract uint GetIndexBufferOffset();
        protected abstract uint GetIndexBufferBitsize();
        
		protected abstract void IdentifyPositionElementIndex();

		/// <summary>
		/// A true result means the returned IDs are resources whose data blocks must still be
		/// resolved; false means they are already data block IDs.
		/// </summary>
		protected abstract bool GetVertexBufferIDsStridesAndOffsets(out DBCommon.ID[] vbids,out uint[] strides,out uint[] offsets);
        protected struct ChunkData
        {
            public byte[] data;
			public uint stride;
		}

		/// <summary>
		/// An ID of 0 means no index buffer is available; the return value has the same meaning as
		/// in GetVertexBufferIDsStridesAndOffsets.
		/// </summary>
		protected abstract bool GetIndexBufferID(out DBCommon.ID indexid);
        public GeometryLoader(Database.Liaisons.GeometryLoadingInfo info, Database.Liaisons.GeometryLoaderCallback loadCompleteCallback)
            : base(info.ergId, loadCompleteCallback)
        {
            // m_state is null if the state block's liaison is not a State.
            m_state = info.stateBlock.MyLiaison as State;
        }

        protected List<DBCommon.ID> m_elementsToReclaim = new List<DBCommon.ID>();

		protected List<Loader> m_loaders = new List<Loader>();
		/// <summary>
		/// Entry point of the loading chain; the erg itself goes on the reclaim list first so
		/// AllDone always returns it.
		/// </summary>
		protected void BeginWork()
		{
			DebugSpew("---- Begin GeometryLoader work for erg ID {0} ----", m_elementId.value);
			m_elementsToReclaim.Add(m_elementId);
			// resolve log entry
			m_currentOperation = FrameDB.MrsCutie.GetLogEntries(
				new List<DBCommon.ID> {m_elementId}, 
				GotTheLogEntry);
		}
		void GotTheLogEntry(List<Database.Elements.LogEntry> logs)
		{
			// Exactly one log entry is expected for the single requested ID.
			if (logs.Count!=1) throw new GT.ManagedException(
                GT.MANAGED_ERROR_CLASS.MEC_LOADER, 
                GT.MANAGED_RETURN.MR_ERROR_LOG_ENTRY_MISSING, 
                "Received an unexpected number of log entries.");
            m_logEntry = logs[0].MyLiaison as LogEntry;
			if (m_logEntry==null) throw new GT.ManagedException(
                GT.MANAGED_ERROR_CLASS.MEC_LOADER, 
                GT.MANAGED_RETURN.MR_ERROR_LOG_ENTRY_MISSING, 
                "Did not successfully retrieve log entry.");

            // Fills m_drawCallSummaryData, which later stages read and update with primitive
            // counts and vertex format.
            GetDrawCallSummary(out m_drawCallSummaryData);
		
			m_topology = m_drawCallSummaryData.Topology;
			m_startIndex = m_drawCallSummaryData.StartIndex;
			m_startVertex = m_drawCallSummaryData.VertexIndex;
			m_numItemsReferenced = m_drawCallSummaryData.NumberOfIndices;
			m_dataIsIndexed = m_drawCallSummaryData.bIsIndexed;
			// Reset so that, without an index buffer, the whole item count is treated as one run.
			m_lastStripReset = 0;
			if (Topology.UNDEFINED_TOPOLOGY==m_topology)
			{
				AllDone("Frame Analyzer was unable to resolve the type of topology for this call.");
				return;
			}
			
			if (m_numItemsReferenced==0)
			{
				AllDone("Draw call contains zero primitives.");
				return;
			}

			BeginLayoutWork();
		}

		/// <summary>
		/// An input layout ID of 0 means nothing is bound, so no position data can exist.
		/// </summary>
		void BeginLayoutWork()
		{
			// graphics state for this drawcall
			DBCommon.ID inputLayout = m_state.GetInputLayout();
			if (inputLayout==0u)
			{
				AllDone("Frame Analyzer did not find any position data.");
				return;
			}
			m_elementsToReclaim.Add(inputLayout);
			m_currentOperation = FrameDB.MrsCutie.GetResources( 
				new List<DBCommon.ID>{inputLayout},GotTheLayoutResource);
		}

        private void GotTheLayoutResource(List<Database.Elements.Resource> resources)
        {
            if (resources.Count != 1)
            {
                throw new GT.ManagedException(
                    GT.MANAGED_ERROR_CLASS.MEC_LOADER,
                    GT.MANAGED_RETURN.MR_ERROR_LOG_ENTRY_MISSING,
                    "Unexpected number of input layout resources");
            }

            // The layout resource's data dependencies hold the element descriptions.
            var dataIds = resources[0].MyLiaison.GetDataDependencies();

			// Save 'em up for cleanup!
            m_elementsToReclaim.AddRange(dataIds);

            m_currentOperation = FrameDB.MrsCutie.GetDataBlocks(
                dataIds,
                GotTheLayoutData);
        }


        private void GotTheLayoutData(List<Database.Elements.DataBlock> blocks)
        {
            // Only the first data block is read as the layout.
            m_layoutData = blocks[0].MyLiaison;

            m_elements = m_layoutData.ConvertAndGetVertexElements();
            // The chain resumes only when the override calls
            // DoneIdentifyingPositionElementIndexSoBeginIndexWork; nothing else here continues it.
            IdentifyPositionElementIndex();
        }

        protected void DoneIdentifyingPositionElementIndexSoBeginIndexWork()
		{
			// None found
			if (-1==m_positionElementIndex)
			{
				AllDone("Frame Analyzer did not find any position data.");
				return;
			}
			DBCommon.ID indexid = 0u;
			bool resource_resolution_needed = true;
			// Non-indexed calls keep indexid at 0 and go straight to vertex buffer work.
			if (m_dataIsIndexed && m_numItemsReferenced > 0)
				resource_resolution_needed = GetIndexBufferID(out indexid);

			if (indexid != 0u)
			{
				if (resource_resolution_needed)
				{
					m_currentOperation = FrameDB.MrsCutie.GetResources(
						new List<DBCommon.ID>{indexid},GotTheIndexResources);
					m_elementsToReclaim.Add(indexid);
					return;
				}
			
				// lock and add the loader so that it gets canceled and deleted properly
				var loader = new Medic(
					m_elementId,
					indexid,
					indexid,
					0,
					-1,
					GotTheIndexBuffer,
					null);

				// Locked because HandleCancel walks and clears the same list.
				lock (m_loaders)
				{
					m_loaders.Add(loader);
				}
			}
			else
			{
				// unbind "indexed" flag because we can't get to the index buffer
				if (m_dataIsIndexed)
				{
					// With the count at 0 the call is later treated as non-indexed and gets an
					// empty synthesized index list.
					m_numItemsReferenced = 0;
					m_dataIsIndexed = false;
				}
				BeginVertexBufferWork ();
			}
		}

        /// <summary>
        /// Only the first resource and its first data dependency are used.
        /// </summary>
        private void GotTheIndexResources(List<Database.Elements.Resource> resources)
        {
            var idxResourceDataIds = new List<DBCommon.ID>(1);
            idxResourceDataIds.AddRange(resources[0]
                .MyLiaison.GetDataDependencies());

			// Subclass hook that runs before the index loader is created.
			GetStuffFromTheIndexResourceIfYouNeedIt(resources[0]
			    .MyLiaison);

            var loader = new Medic(
                m_elementId, 
                idxResourceDataIds[0],
                resources[0].Id,
                0, 
                -1, 
                GotTheIndexBuffer,
                null);

			// add the loader so that it gets canceled and deleted properly
			lock (m_loaders)
			{
				m_loaders.Add(loader);
			}
        }
        /// <summary>
        /// False means the element is read from vertex 0 for every output vertex and its stream
        /// does not limit the vertex count.
        /// </summary>
        protected abstract bool ElementContainsPerVertexData(int elementIndex, int streamIndex);
        
        protected virtual void GetStuffFromTheIndexResourceIfYouNeedIt(
            Resource indexResource)
        {
        }

		// counts the complete and incomplete primitives formed by a run of indices
		void AccumulatePrimitiveCounts(Topology topology, uint indexCount, ref uint primCount, ref uint incompletePrimitiveCount)
		{
			if (indexCount == 0)
			{
				++incompletePrimitiveCount;
				return;
			}
			switch (topology)
			{
				case Topology.POINTLIST:
					primCount += indexCount;
					break;
				case Topology.LINELIST:
					primCount += indexCount / 2;
					if (indexCount != primCount * 2)
						++incompletePrimitiveCount;
					break;
				case Topology.TRIANGLELIST:
					primCount += indexCount / 3;
					if (indexCount != primCount * 3)
						++incompletePrimitiveCount;
					break;
				case Topology.LINELIST_ADJ:
					primCount += indexCount / 4;
					if (indexCount != primCount * 4)
						++incompletePrimitiveCount;
					break;
				case Topology.TRIANGLELIST_ADJ:
					primCount += indexCount / 6;
					if (indexCount != primCount * 6)
						++incompletePrimitiveCount;
					break;
				case Topology.LINESTRIP:
					if (1>=indexCount) ++incompletePrimitiveCount; else primCount += indexCount - 1;
					break;
				case Topology.LINESTRIP_ADJ:
					if (3>=indexCount) ++incompletePrimitiveCount; else primCount += indexCount - 3;
					break;
				case Topology.TRIANGLESTRIP:
				case Topology.TRIANGLE_FAN:
					if (2>=indexCount) ++incompletePrimitiveCount; else primCount += indexCount - 2;
					break;
				case Topology.TRIANGLESTRIP_ADJ:
					if (5>=indexCount) ++incompletePrimitiveCount; else primCount += indexCount - 5;
					break;
				case Topology.UNDEFINED_TOPOLOGY:
					break;
				default:
					// patch lists: one primitive per set of control points
					uint controlPoints = (uint)topology - (uint)Topology.ONE_CONTROL_POINT_PATCHLIST + 1;
					if (controlPoints == 0)
						break;
					primCount += indexCount / controlPoints;
					if (indexCount != primCount * controlPoints)
						++incompletePrimitiveCount;
					break;
			}
		}

		/// <summary>
		/// Decodes the slice of the index buffer the call uses, counts primitives between strip
		/// resets, then starts vertex buffer work.
		/// </summary>
		void GotTheIndexBuffer(Medic medic, byte[] bufferdata, Object param)
		{
			// manufacture an index buffer implied by the call's parameters
			uint indexBufferOffset = GetIndexBufferOffset();
			// Any width other than 16 is read as 32-bit.
			int indexbitsize = (int)GetIndexBufferBitsize();
			// Example: 100 bytes, offset 4, 16-bit gives 96*8/16 = 48 indices; with startIndex 10,
			// max_indices is 38, and a larger count is clamped to 38.
			int bufferfittedterms = (bufferdata.Length - (int)indexBufferOffset) *
				8/indexbitsize;

			int max_indices = bufferfittedterms - (int)m_startIndex;

			if (max_indices < 0)
				max_indices = 0;

			if (m_numItemsReferenced > (uint)max_indices)
			{
				m_numItemsReferenced = (uint)max_indices;
			}
			m_indexData = new int[m_numItemsReferenced];
			if (16==indexbitsize)
			{
				DebugSpew("  16-bit index buffer");
				for(int i = 0; i < m_numItemsReferenced; i++)
				{
					uint res = BitConverter.ToUInt16(bufferdata,
                        ((i + (int)m_startIndex) * 2 + (int)indexBufferOffset));
					// 0xffff is the 16-bit strip cut value and becomes -1; in 32-bit data
					// 0xffffffff already reads as -1 through ToInt32.
					m_indexData[i] = (res==0xffff ? -1 : (int)res);
				}

			}
			else
			{
				for(int i = 0; i < m_numItemsReferenced; i++)
				{
					int res = BitConverter.ToInt32(bufferdata,
                        (i+(int)m_startIndex)*4+(int)indexBufferOffset);
					m_indexData[i] = res;
				}
			}
			
			uint incompletePrimitiveCount = 0;
			uint primCount = 0;
			Topology top = SummaryData.Topology;

			// pre-strip the indices based on the lastStripReset marker
			for (uint i=0; i < m_numItemsReferenced; ++i)
			{
				int index = m_indexData[i];
				// Each negative index ends a run: the run since the last reset is counted, and the
				// marker is kept as -1. Example: [0,1,2,-1,3,4] as a triangle strip counts the run
				// of 3 here and leaves the run of 2 after position 4 for BeginVertexBufferWork.
				if (index<0)
				{
					m_indexData[i] = -1;
					m_numStripResets ++;
					AccumulatePrimitiveCounts(top,
						i - m_lastStripReset,
						ref primCount,
						ref incompletePrimitiveCount);
					m_lastStripReset = i+1;
				}
				else
				{
			        m_largestIndexValue = Math.Max(m_largestIndexValue,index);
					// shift into position
					m_indexData[i] = index + m_startVertex;
				}
			}
			// Added to, not assigned, because the tail run after the last reset is added later.
			m_drawCallSummaryData.OutputPrimitiveCount += primCount;
			m_drawCallSummaryData.IncompletePrimitiveCount += incompletePrimitiveCount;
			BeginVertexBufferWork();
		}

		void BeginVertexBufferWork()
		{
			// let's see what we've got for vertex buffers
			uint count_ = 0, unused = 0;
			Topology top = SummaryData.Topology;
			// The input count treats all referenced items as one run, reset markers included.
			AccumulatePrimitiveCounts(top, m_numItemsReferenced, ref count_, ref unused);
			m_drawCallSummaryData.InputPrimitiveCount = count_;
			count_ = 0; unused = 0;
			// Counts the tail after the last strip reset; with no index buffer this is the whole
			// count.
			AccumulatePrimitiveCounts(top, m_numItemsReferenced - m_lastStripReset, ref count_, ref unused);
			m_drawCallSummaryData.OutputPrimitiveCount += count_;
			m_drawCallSummaryData.IncompletePrimitiveCount += unused;
			DBCommon.ID[] vbids;
			bool resource_resolution_needed = GetVertexBufferIDsStridesAndOffsets(out vbids,out m_strides,out m_offsets);
			// find out which slots are full, and what the data IDs
			// are so we can load their data blocks
			var nonEmptyDataBlockIds = new List<DBCommon.ID>(vbids.Length);
			// Maps dense positions back to slot numbers. Example: vbids [A,0,B] gives dense IDs
			// [A,B] and a map starting [0,2].
			m_indexIntoSparseArray = new int[vbids.Length];
			for (int i=0; i < vbids.Length; ++i)
			{
				if (vbids[i]!=0)
				{
					m_indexIntoSparseArray[nonEmptyDataBlockIds.Count] = i;
					nonEmptyDataBlockIds.Add(vbids[i]);
				}
			}

			if (nonEmptyDataBlockIds.Count==0)
			{
				// if pos buffer are all NULL...
				AllDone("Frame Analyzer did not find any position data.");
				return;
			}
			
			if (resource_resolution_needed)
			{
				m_elementsToReclaim.AddRange(nonEmptyDataBlockIds);
			
				m_currentOperation = FrameDB.MrsCutie.GetResources(
					nonEmptyDataBlockIds, GotTheBufferResources);
			}
			else
			{
				// The IDs are already data blocks, so they also serve as reference IDs.
				LoadVertexDataBlocks(nonEmptyDataBlockIds,nonEmptyDataBlockIds);
			}
		}

		void GotTheBufferResources(List<Database.Elements.Resource> resources)
		{
			var dataBlockIds = new List<DBCommon.ID>(resources.Count);
			var offsetSources = new List<DBCommon.ID>(resources.Count);

			// Positions in both lists must stay aligned with the dense slot order, so each
			// resource is expected to yield exactly one data dependency.
			foreach(var  r in resources)
			{
				dataBlockIds.AddRange(r.MyLiaison.GetDataDependencies());
				offsetSources.Add(r.Id);
			}
			LoadVertexDataBlocks(dataBlockIds,offsetSources);
		}
		
		void LoadVertexDataBlocks(List<DBCommon.ID> datablockIds,List<DBCommon.ID> referenceIds)
		{
			// actually go ahead and grab their data
			m_vbDataBlockIds = datablockIds.ToArray();
            var blockCount = datablockIds.Count;
            m_patchedVertexBuffers = new byte[blockCount][];

			lock (m_loaders)
			{
				for (int i=0; i < blockCount; ++i)
				{
					int slot = m_indexIntoSparseArray[i];
                    uint buffOffset = m_offsets[slot];
                    int maxsize = -1;
					// Example: 100 vertices at stride 32 limits the read to 3200 bytes; a negative
					// vertex count leaves -1.
					if (m_drawCallSummaryData.VertexCount>=0)
						maxsize = ((int)m_drawCallSummaryData.VertexCount * (int)m_strides[slot]);
					
					// The dense position i is passed as the callback parameter and comes back as
					// slot in GotAVertexBuffer.
					var loader = new Medic(
						m_elementId,
						datablockIds[i],
						referenceIds[i],
						(uint)buffOffset,
                        maxsize,
                        GotAVertexBuffer,
                        i);

					m_loaders.Add(loader);
				}
			}
		}

		/// <summary>
		/// Stores each buffer as it arrives and returns until every dense slot is filled; only the
		/// call that completes the set continues to GotTheVertexData.
		/// </summary>
		void GotAVertexBuffer(Medic medic,byte[] bufferdata,object slot)
		{
			lock (m_vbDataBlockIds)
			{
				m_patchedVertexBuffers[(int)slot] = bufferdata;

				foreach (byte[] a in m_patchedVertexBuffers)
				{
					if (a == null)
					{
						return;
					}
				}
			}
			m_vbDataBlockIds = null;
			
			GotTheVertexData();
		}

		// this function stuffs the buffer data back into its rightful holes ("chunks") and calls the equivalent of SyncAndFinishLoad
		void GotTheVertexData()
		{

			// Keyed by sparse slot number so it matches each element's InputSlot.
			Dictionary<int, ChunkData> bufferdata = new Dictionary<int, ChunkData>();

			DebugSpew("{0} vertex buffers bound to the state block", m_patchedVertexBuffers.Length);
			for (int i=0; i<m_patchedVertexBuffers.Length; ++i)
			{
				int dataSlot = m_indexIntoSparseArray[i];
				var chunk = new ChunkData{data=m_patchedVertexBuffers[i],
					stride=m_strides[dataSlot]};

				DebugSpew("  Slot {0}: size = {1,9} offset = {2,6} stride = {3,6}", 
					dataSlot, chunk.data.Length,m_offsets[dataSlot], chunk.stride);
				bufferdata[dataSlot] = chunk;
			}
			

			// multiple non-interleaved bufferdata chunks need to be merged together in here
			CollateVertexStreams(bufferdata);


			if (m_combinedData==null)
			{
				AllDone("Frame Analyzer was unable to extract any buffer data");
				return;
			}
			if (!m_dataIsIndexed)
			{
				// dynamic drawcalls have no explicit index buffer to provide
				// indices, so we're going to synthesize them now.
				m_indexData = new int[m_numItemsReferenced];
				// Example: start vertex 10 and 3 items give indices 10, 11, 12.
				for (int i=0; i < m_numItemsReferenced; ++i) m_indexData[i] = i+m_startVertex;
			}
			// fans are turned into plain triangle lists
			if (Topology.TRIANGLE_FAN==m_topology)
				ConvertFanToList();

			DoPostProcessing();
			return;
		}
        
        /// <summary>
        /// Builds one interleaved stream in which each vertex holds every layout element in layout
        /// order, sized by its converter. The combined stride is the sum of those sizes, not any
        /// bound stride.
        /// </summary>
        void CollateVertexStreams(Dictionary<int, ChunkData> streams)
        {    
            uint[] elementOffsets = new uint[m_elements.Count];
            uint[] elementOffsetsInBuffer = new uint[m_elements.Count];
            Dictionary<uint, uint> runningBufferOffset = new Dictionary<uint, uint>();

            uint totalStride = 0;

            for (int i = 0; i < m_elements.Count; i++)
            {
                Data.VertexElementDesc elem = m_elements[i];
                var converter = new PixelConverterDX(elem.Format);
                uint converterSize = converter.SizeInBytes();

                
                if (i == m_positionElementIndex)
                {
                    m_positionOffset = totalStride;
                    m_positionConverter = converter;

                    string fmt = elem.Format.ToString();
                    if (fmt.StartsWith("DXGI_FORMAT_"))
                    {
                        m_drawCallSummaryData.vertexFormat = fmt.Remove(0, "DXGI_FORMAT_".Length);
                    }
                    else
                    {
                        m_drawCallSummaryData.vertexFormat = fmt;
                    }

                    if (converterSize == 0)
                    {
                        DebugSpew(
                            "Unhandled data type {0}.  Geometry will not be loaded.", 
                            elem.Format.ToString());
                        return;
                    }
                }
                else if (converterSize == 0)
                {
                    DebugSpew(
                        "Warning: Unhandled data type {0}.  Your geometry will probably be wrong.", 
                        elem.Format.ToString());
                }

                // Offsets above 0x10000 are treated as append-aligned, taking the running tally
                // for the slot. Example: a 12-byte element at offset 0 in slot 0 puts the next
                // appended element at 12.
                if (elem.AlignedByteOffset > 0x10000)
                {
                    // aligned byte offsets set to D3D11_APPEND_ALIGNED_ELEMENT
                    // must be retrieved from the running tally of offsets
                    uint slot = elem.InputSlot;
                    uint bufferOffset = 0;
                    runningBufferOffset.TryGetValue(slot, out bufferOffset);

                    elementOffsetsInBuffer[i] = bufferOffset;
                    runningBufferOffset[slot] = bufferOffset + converterSize;
                }
                else
                {
                    elementOffsetsInBuffer[i] = elem.AlignedByteOffset;

                    // yes, we don't care about the D3D11_APPEND_ALIGNED_ELEMENT case down here because
                    // there is a tiny chance that some driver is implementing GetInputElementDesc
                    // incorrectly.... but highly unlikely.  If implemented correctly, we must not care!
                    uint slot = elem.InputSlot;
                    runningBufferOffset[slot]
                        = elem.AlignedByteOffset + converterSize;
                }
                    
                elementOffsets[i] = converterSize;
                totalStride += converterSize;
            }

            // A negative vertex count becomes uint.MaxValue, so the first per-vertex stream sets
            // the limit.
            uint nVerticesFullySpecified = (uint) 
                (m_drawCallSummaryData.VertexCount < 0 
                ? -1 
                : m_drawCallSummaryData.VertexCount);

            bool haveValidStream = false;

            for (int i = 0; i < m_elements.Count; i++)
            {
                Data.VertexElementDesc elem = m_elements[i];

                int slot = (int) elem.InputSlot;
                    
                if (!streams.ContainsKey(slot))
                {
                    DebugSpew(
                        "ERROR: Layout references slot {0}, which is NULL.  Data will be skipped.", 
                        elem.InputSlot);
                    continue;
                }

                haveValidStream = true;

                uint streamSize = (uint)streams[slot].data.Length;
                if (ElementContainsPerVertexData(i,slot) && 
                    streams[slot].stride > 0)
                {
                    // Example: a 1000-byte stream with stride 24 allows 41 whole vertices.
                    uint nVertices =
                        streamSize / streams[slot].stride;
                    if (nVerticesFullySpecified > nVertices)
                        nVerticesFullySpecified = nVertices;
                }
                // if has no maximum constraints for nVertices, we're not
                // going to draw any vertices from this stream; it's 
                // always unreferenced
            }
            
            // With no limit or no whole vertex, one vertex is still built.
            if (nVerticesFullySpecified == uint.MaxValue || nVerticesFullySpecified == 0)
                nVerticesFullySpecified = 1;

            if (!haveValidStream)
                return;
            
            uint combinedStreamLength = nVerticesFullySpecified*totalStride;
            m_combinedData = new byte[combinedStreamLength];
			m_vertexStride=totalStride;
            

            // we need to iterate them explicitly, ding nabbit
            uint combinedOffset = 0;
            // The new array starts zeroed, so elements with no stream or out-of-range source bytes
            // stay zero in the output.
            for (uint idxVert=0; idxVert<nVerticesFullySpecified; ++idxVert)
            {
                for(int i=0; i<m_elements.Count; i++)
                {
                    Data.VertexElementDesc elem = m_elements[i];
                    uint elemSize = elementOffsets[i];

                    int slot = (int) elem.InputSlot;
                    ChunkData origData;
                    if (streams.TryGetValue(slot, out origData))
                    {
                        uint slotIdxVert = idxVert;
                        if (!ElementContainsPerVertexData(i,slot))
                            slotIdxVert = 0;

                        uint slotZeroBasedOffset = 
                            slotIdxVert * origData.stride;

                        uint slotActualOffset = slotZeroBasedOffset 
                            + elementOffsetsInBuffer[i];
                        
                        if ((slotActualOffset+elemSize) <= origData.data.Length)
                        {
                            Array.Copy(origData.data, slotActualOffset, m_combinedData, combinedOffset, elemSize);
                        }
                    }

                    combinedOffset+=elemSize;
                }

            }
        }
        /// <summary>
        /// Example: fan [a,b,c,d] becomes [a,b,c,a,c,d], i.e. (n-2)*3 indices. Fewer than 3 indices
        /// leaves the data and topology unchanged.
        /// </summary>
        void ConvertFanToList()
        {
            if (m_indexData.Length < 3)
                return;
		    int orig_length = m_indexData.Length;
		    int new_length = (orig_length-2)*3;
		    int[] new_indices = new int[new_length];
		    int read_marker = 0;
            int write_marker = 0;
            for (int i = 1; i <= orig_length-2; ++i)
            {
                new_indices[write_marker++] = m_indexData[read_marker];
                new_indices[write_marker++] = m_indexData[read_marker+i];
                new_indices[write_marker++] = m_indexData[read_marker+i+1];
            }
		    m_indexData = new_indices;
            m_topology = Topology.TRIANGLELIST;
        }

        /// <summary>
        /// Collects the distinct vertex indices referenced by the draw call
        /// </summary>
        void DoPostProcessing()
        {
            // Duplicates collapse, and the -1 strip markers are dropped.
            var uniqueVertices = new HashSet<int>(m_indexData);
            uniqueVertices.Remove(-1);
            m_vertexIndicesReferenced = uniqueVertices.ToArray();

            AllDone(null);
		}
        /// <summary>
        /// Every path ends here; a null errorString means success. Completion is announced before
        /// the loaders are cleared and the reclaim list is returned.
        /// </summary>
        private void AllDone(String errorString)
        {
            m_errorString = errorString;

            DebugSpew ("Indices in buffer = {0}, binding offset = {1} "+
                "largest (raw) index value = {2}, strip resets = {3}, startIndex = {4}, startVertex = {5}",
                m_drawCallSummaryData.NumberOfIndices,
                GetIndexBufferOffset(),
                m_largestIndexValue,
                m_numStripResets,
                m_drawCallSummaryData.StartIndex,
                m_drawCallSummaryData.VertexIndex);

            if (null==VertexData)
            {
                DebugSpew("No Vertex buffer");
            }
            else
            {
                int vertexstream = VertexData.Length;
                int vertexcount = vertexstream/(int)VertexStride;
                
                string subtitle =
                    String.Format(
                        "Final vertex stream {0} bytes, count {1}, stride {2}, position: offset {3}, position size {4}, index count {5}, topology {6}",
                        vertexstream,
                        vertexcount,
                        VertexStride,
                        PositionOffset,
                        PositionConverter.SizeInBytes(),
                        IndexData.Length,
                        m_drawCallSummaryData.Topology.ToString());
                DebugSpew(subtitle);
            }

			// data is ready to go, send it off to the main thread.
			AnnounceCompletion();

			lock (m_loaders)
			{
				m_loaders.Clear();
			}

			FrameDB.MrsCutie.AllDone(m_elementsToReclaim);
        }

        /// <summary>
        /// Loaders are cancelled under the lock so none fires its callback after cancellation.
        /// </summary>
        protected override void HandleCancel()
        {
			// all loaders need to be canceled properly
			// because they will fire their callbacks if
			// not canceled
			lock (m_loaders)
			{
	            foreach (var load in m_loaders)
				{
					load.Cancel();
				}
				m_loaders.Clear();
			}

			// At the end of duty, we still have to call this.
            base.HandleCancel();
        }
	}
}
