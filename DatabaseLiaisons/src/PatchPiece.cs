/*
 * A block of bytes placed at an offset from the start of its patch. It is copied into a target
 * buffer, with the copy clipped to the target's bounds and to a cutoff position.
 */
using System;
using System.Linq;
using DBCommon;

namespace Database.Liaisons
{
    /// <summary>
    /// Internal class used to represent a single patch action.
    /// </summary>
    public class PatchPiece
    {
        private byte[] m_data;
        private int m_offsetFromPatchBegin;

        public PatchPiece(byte[] data, int offsetFromPatchBegin)
        {
            this.m_data = data;
            this.m_offsetFromPatchBegin = offsetFromPatchBegin;
        }

        /// <summary>
        /// Position just past the piece's last byte, relative to the patch start.
        /// </summary>
        public int End
        {
            get { return m_offsetFromPatchBegin + m_data.Length; }
        }


        public void Apply(byte[] target, int basePatchLocationRelativeToTarget, int patchCutoffLocation)
        {
            // Example: base -4 and piece offset 2 put the data at -2, so its first 2 bytes are
            // skipped and copying starts at target index 0. Ten bytes would end at 8, and a cutoff
            // of 6 limits the copy to 6 bytes.
            int patchLocationRelativeToTarget = basePatchLocationRelativeToTarget + m_offsetFromPatchBegin;

            int skipFrontCopyData = Math.Max(0, -patchLocationRelativeToTarget);

            int targetCopiesFromIndex = Math.Max(0, patchLocationRelativeToTarget);

            int dataEndLocationRelativeToTargetWithPatchTruncation = Math.Min(patchLocationRelativeToTarget + m_data.Length, patchCutoffLocation);

            // Make sure that the target range falls entirely within range.
            int targetEndLocation = target.Length;
            int copyLength = Math.Min(dataEndLocationRelativeToTargetWithPatchTruncation, targetEndLocation) - targetCopiesFromIndex;

            if (copyLength > 0)
            {
                Array.Copy(m_data, skipFrontCopyData, target, targetCopiesFromIndex, copyLength);
            }
        }
    }
}
