using System;
using System.Collections.Generic;
using DBCommon;

namespace Database.Liaisons
{
    /// <summary>
    /// Represents a single patch to be applied.
    /// </summary>
    public class Patch : IPatch
    {
        /// <summary>
        /// Identifies the data block that supplies the patch bytes.
        /// </summary>
        private readonly ID m_dataBlockId;
        private readonly uint m_offset;
        private readonly int m_size;

        private List<PatchPiece> m_pieces;



        public Patch(ID dataptr, uint offset, int size)
        {
            this.m_dataBlockId = dataptr;
            this.m_offset = offset;
            this.m_size = size;
        }

        
        /// <summary>
        /// Set the datablock to be used by this patch.
        /// </summary>
        public void SetData(Database.Elements.DataBlock datablock)
        {
            this.m_pieces = datablock.MyLiaison.ConvertToPatches();
        }

        /// <summary>
        /// Synchronously apply the patch.
        /// </summary>
        /// <param name="target">The buffer to patch.</param>
        /// <param name="targetOffsetFromOriginal">Offset of the target buffer within the original data.</param>
        public void Apply(byte[] target, uint targetOffsetFromOriginal)
        {
            // Signed position of the patch start inside the target; it is negative when the patch
            // begins before the target buffer.
            int basePatchLocationRelativeToTarget = (int)(m_offset - targetOffsetFromOriginal);
            // If this is -1, then the whole datablock should be applied.
            int patchCutoffLocation = target.Length;
			// A size of zero or less applies the whole data block, limited only by the end of the
			// target.
			if(m_size > 0)
            { 
				patchCutoffLocation = basePatchLocationRelativeToTarget + m_size;
			}

            // SetData must have been called first, or m_pieces is null.
            foreach (PatchPiece piece in m_pieces)
            {
                piece.Apply(target, basePatchLocationRelativeToTarget, patchCutoffLocation);
            }
        }

        /// <summary>
        /// Retrieve the targeted data block.
        /// </summary>
        public ID DataBlockID
        {
            get { return m_dataBlockId; }
        }
    }

    /// <summary>
    /// Builds the contents of a data block as seen at an erg: the block's own data from offset
    /// (at most maxSize bytes when maxSize is not negative), with the buffer locks and maps of
    /// referenceId logged before the erg applied over it in log order.
    /// </summary>
    public class Medic : Loader
    {
        private readonly ID m_ergId;
        private readonly ID m_dataBlockId;
        private readonly ID m_referenceId;
        private readonly uint m_offset;
        private readonly int m_maxSize;
        private readonly MedicCallback m_callback;
        private readonly object m_param;
        private readonly List<Patch> m_patches = new List<Patch>();
        private List<ID> m_dataBlockIds;
        private byte[] m_buffer;

        public Medic(ID ergId, ID dataBlockId, ID referenceId, uint offset, int maxSize, MedicCallback callback, object param)
            : base(dataBlockId)
        {
            m_ergId = ergId;
            m_dataBlockId = dataBlockId;
            m_referenceId = referenceId;
            m_offset = offset;
            m_maxSize = maxSize;
            m_callback = callback;
            m_param = param;
            FrameDB.MrsCutie.GetLogEntriesIDList(GotTheLogEntryIds);
        }

        private void GotTheLogEntryIds(List<ID> ids)
        {
            int end = ids.IndexOf(m_ergId);
            List<ID> before = ids.GetRange(0, Math.Max(end, 0));
            lock (m_lock)
            {
                if (!m_userCancelled)
                    Track(FrameDB.MrsCutie.GetLogEntries(before, GotTheLogEntries));
            }
        }

        private void GotTheLogEntries(List<Database.Elements.LogEntry> logs)
        {
            List<ID> logIds = new List<ID>(logs.Count);
            m_dataBlockIds = new List<ID> { m_dataBlockId };
            foreach (Database.Elements.LogEntry log in logs)
            {
                ID bufferId, dataBlockId;
                uint offset;
                int size;
                logIds.Add(log.Id);
                if (log.MyLiaison.IsBufferLockCall(out bufferId, out dataBlockId, out offset, out size) && bufferId == m_referenceId && dataBlockId != 0u)
                {
                    m_patches.Add(new Patch(dataBlockId, offset, size));
                    m_dataBlockIds.Add(dataBlockId);
                }
            }
            FrameDB.MrsCutie.AllDone(logIds);
            lock (m_lock)
            {
                if (!m_userCancelled)
                    Track(FrameDB.MrsCutie.GetDataBlocks(new List<ID>(new HashSet<ID>(m_dataBlockIds)), GotTheDataBlocks));
            }
        }

        /// <summary>
        /// A request answered at once has already started the next one, which stays the current.
        /// </summary>
        private void Track(Database.AsyncResult operation)
        {
            if (!operation.Done)
                m_currentOperation = operation;
        }

        private void GotTheDataBlocks(List<Database.Elements.DataBlock> dataBlocks)
        {
            Dictionary<ID, Database.Elements.DataBlock> byId = new Dictionary<ID, Database.Elements.DataBlock>();
            foreach (Database.Elements.DataBlock db in dataBlocks)
                byId[db.Id] = db;

            Patch original = new Patch(m_dataBlockId, 0, -1);
            original.SetData(byId[m_dataBlockId]);
            int length = 0;
            foreach (PatchPiece piece in byId[m_dataBlockId].MyLiaison.ConvertToPatches() ?? new List<PatchPiece>())
                length = Math.Max(length, piece.End - (int)m_offset);
            if (m_maxSize >= 0)
                length = Math.Min(length, m_maxSize);

            byte[] buffer = new byte[length];
            original.Apply(buffer, m_offset);
            foreach (Patch patch in m_patches)
            {
                patch.SetData(byId[patch.DataBlockID]);
                patch.Apply(buffer, m_offset);
            }
            FrameDB.MrsCutie.AllDone(new List<ID>(byId.Keys));
            m_buffer = buffer;
            AnnounceCompletion();
        }

        protected override void HandleAnnounceCompletion()
        {
            m_callback(this, m_buffer, m_param);
        }
    }
}
