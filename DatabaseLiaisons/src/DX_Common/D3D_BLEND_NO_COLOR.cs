namespace Database.Liaisons.DX_Common
{
    // Blend factors that do not refer to color channels.
    public enum D3D_BLEND_NO_COLOR
    {
        /// <summary>
        /// Values match the D3D blend enum, so the gaps (3, 4, 9 and others) are the color-based
        /// factors left out.
        /// </summary>
        BLEND_ZERO = 1,
        BLEND_ONE = 2,
        BLEND_SRC_ALPHA = 5,
        BLEND_INV_SRC_ALPHA = 6,
        BLEND_DEST_ALPHA = 7,
        BLEND_INV_DEST_ALPHA = 8,
        BLEND_SRC_ALPHA_SAT = 11,
        BLEND_BLEND_FACTOR = 14,
        BLEND_INV_BLEND_FACTOR = 15,
        BLEND_SRC1_ALPHA = 18,
        BLEND_INV_SRC1_ALPHA = 19,
    }
}
