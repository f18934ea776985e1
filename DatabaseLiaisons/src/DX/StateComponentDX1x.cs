using System;

namespace Database.Liaisons.DX {
    /// <summary>
    /// Holds per-priority override bit sets for a state object and the cloned resource those
    /// overrides are applied to.
    /// </summary>
    public class StateComponentDX1x {
        #region Fields

        protected Elements.Resource m_cloneResource;

        /// <summary>
        /// One 32-bit set per priority level, indexed by the OverridePriority value; state numbers
        /// must be 0..31 and the enum values must be 0 or 1.
        /// </summary>
        protected UInt32[] m_overrides = new UInt32[2];

        #endregion

        #region Functions

        /// <summary>
        /// Turns a given state on at a given override level
        /// </summary>
        /// <param name="state"> State to enable at a given priority level </param>
        /// <param name="priority"> Priority level to override this with </param>
        public void EnableOverride(Int32 state, OverridePriority priority) {
            // Only the Highest level marks the clone dirty; the lower level changes the bits
            // without triggering a re-encode.
            m_overrides[(Int32)priority] |= (1u << state);
            if (priority == OverridePriority.OVERRIDE) {
                m_cloneResource.MyLiaison.Dirty = true;
            }
        } // EnableOverride
        
        /// <summary>
        /// Turns a given state off at a given override level
        /// </summary>
        /// <param name="state"> State to disable </param>
        /// <param name="priority"> Priority level to override this with </param>
        public void DisableOverride(Int32 state, OverridePriority priority) {
            m_overrides[(Int32)priority] &= ~(1u << state);
            if (priority == OverridePriority.OVERRIDE) {
                m_cloneResource.MyLiaison.Dirty = true;
            }
        } // DisableOverride

        /// <summary>
        /// Disable all the overrides at a given priority level
        /// </summary>
        /// <param name="priority"> priority level </param>
        public void DisableAllOverrides(OverridePriority priority) {
            // Skips the dirty flag when nothing was set, so clearing an empty level causes no
            // rebuild.
            if (m_overrides[(Int32)priority] != 0) {
                m_overrides[(Int32)priority] = 0;
                if (priority == OverridePriority.OVERRIDE) {
                    m_cloneResource.MyLiaison.Dirty = true;
                }
            } // if
        } // DisableAllOverrides

        #endregion
    } // class StateComponentDX1x
} // namespace Database.Liaisons.DX
