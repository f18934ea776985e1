/*
 * Wraps the tree list control so every instance is constructed with a fixed license key.
 */
namespace PaCore.PaRoot.Controls
{
    class LicensedTreeList : RicherComponents.ControlsV4.RichTreeListNS.RichTreeList
    {
        public LicensedTreeList() : base("YOUR_RICHTREELIST_LICENSE_KEY")
        {
        }
    }
}
