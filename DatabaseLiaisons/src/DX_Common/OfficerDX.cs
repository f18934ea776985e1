using System.Collections.Generic;
using DBCommon;
using Database.Elements;

using MEM_ERROR_CODE = ThreeD.MEM_ERROR_CODE;
using GT_MANAGED_RETURN = GT.MANAGED_RETURN;
using GT_MANAGED_ERROR_CLASS = GT.MANAGED_ERROR_CLASS;
using GTManagedException = GT.ManagedException;
using DataTypeUtil = ThreeD.DataTypeUtil;

namespace Database.Liaisons.DX_Common
{
    /// <summary>
    /// This is the common base-class for the Officer-type classes used by the implementation-specific DX liaisons.
    /// </summary>
    class OfficerDX
    {
        bool m_supportsGeometryShaders;
        protected string[] m_shaderPipelineStages;
        protected string[] m_shaderPipelineStageFileExtensionFilters;

        protected List<ShaderStage> m_shaderStageList;

        /// <summary>
        /// Records whether the DX version in use supports geometry shaders; subclasses fill in the
        /// stage lists.
        /// </summary>
        protected OfficerDX(bool supportsGeometryShaders)
        {
            m_supportsGeometryShaders = supportsGeometryShaders;
        }
    }
}
