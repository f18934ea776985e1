using System;
using Database.Liaisons.DX;

namespace Database.Liaisons.DX1x.Structures {
    /// <summary>
    /// Shared blend-state base: exposes the editable enums and builds the clone resource whose
    /// overrides are applied on save.
    /// </summary>
    public class BlendStateBase : StateComponentDX1x, StateComponent {
        #region StateComponent Members

        /// <summary>
        /// Get name of the resource component
        /// </summary>
        public string GetComponentName() {
            return LocalizationStrings.BlendState;
        }

        #endregion

        #region Enums

        /// <summary>
        /// Blend factors.
        /// </summary>
        public enum BLEND {
            /// <summary>
            /// Values mirror the Direct3D blend numbering; 12 and 13 are absent there too, and the
            /// properties cast these straight to and from the payload enum.
            /// </summary>
            BLEND_ZERO = 1,
            BLEND_ONE = 2,
            BLEND_SRC_COLOR = 3,
            BLEND_INV_SRC_COLOR = 4,
            BLEND_SRC_ALPHA = 5,
            BLEND_INV_SRC_ALPHA = 6,
            BLEND_DEST_ALPHA = 7,
            BLEND_INV_DEST_ALPHA = 8,
            BLEND_DEST_COLOR = 9,
            BLEND_INV_DEST_COLOR = 10,
            BLEND_SRC_ALPHA_SAT = 11,
            BLEND_BLEND_FACTOR = 14,
            BLEND_INV_BLEND_FACTOR = 15,
            BLEND_SRC1_COLOR = 16,
            BLEND_INV_SRC1_COLOR = 17,
            BLEND_SRC1_ALPHA = 18,
            BLEND_INV_SRC1_ALPHA = 19,
        }

        /// <summary>
        /// Blend operations.
        /// </summary>
        public enum BLEND_OP {
            BLEND_OP_ADD = 1,
            BLEND_OP_SUBTRACT = 2,
            BLEND_OP_REV_SUBTRACT = 3,
            BLEND_OP_MIN = 4,
            BLEND_OP_MAX = 5
        }

        /// <summary>
        /// All the available blend states that can be overriden
        /// </summary>
        public enum OverrideState {
            /// <summary>
            /// Positions are bit indices into the override sets; reordering changes which bit each
            /// stored override means.
            /// </summary>
            EnableAlpha,
            DisableAlpha,
            EnableColorWrites,
            DisableColorWrites,
            AdditiveBlending
        }

        #endregion

        #region Hidden Resource Functions

        /// <summary>
        /// Create a clone element to dump into the database.
        /// </summary>
        /// <param name="subtype">Subtype Code of the data buffer.</param>
        /// <param name="cloneEncoded">Encoded data buffer.</param>
        protected void CreateCloneElement(UInt16 subtype, byte[] cloneEncoded) {
            // m_cloneResource must be set before any override call, since Enable/DisableOverride
            // dereference it.
            m_cloneResource
                = FrameDB.MrsCutie.CreateNewResource(
                    subtype,
                    (uint)cloneEncoded.Length,
                    true);

            // give the element the encoded buffer
            m_cloneResource.MyLiaison.FromBuffer(cloneEncoded, subtype);

            // Commit the created Element
            FrameDB.MrsCutie.CommitCreatedElement(m_cloneResource);
        }

        #endregion

        #region Functions

        /// <summary>
        /// Typed wrappers so callers pass an OverrideState rather than a raw bit index.
        /// </summary>
        public void EnableOverride(OverrideState state, OverridePriority priority) {
            EnableOverride((int)state, priority);
        }

        public void DisableOverride(OverrideState state, OverridePriority priority) {
            DisableOverride((int)state, priority);
        }

        #endregion
    } // class BlendStateBase
} // namespace Database.Liaisons.DX1x.Structures
