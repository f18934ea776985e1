using System;

using Database.Playback;

namespace Database.Playback
{
    #region Shader Profiling

    /// <summary>
    /// Flags for determining which shader stages to profile.
    /// </summary>
    public enum ProfileStage
    {
        /// <summary>
        /// Values are combinable bit flags; None is 0, so testing against None with &amp; always
        /// gives zero.
        /// </summary>
        None = 0,
        VertexShader = 1 << 0,
        GeometryShader = 1 << 1,
        PixelShader = 1 << 2,
        HullShader = 1 << 3,
        DomainShader = 1 << 4,
        ComputeShader = 1 << 5,
    }

    #endregion
}
