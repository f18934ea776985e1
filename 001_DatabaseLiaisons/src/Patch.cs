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
}
