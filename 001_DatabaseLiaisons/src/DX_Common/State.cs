using System.Collections.Generic;
using System.Runtime.InteropServices; // for the Marshal thing.
using System.Xml.Serialization;

using DBCommon;

using MEM_ERROR_CODE = ThreeD.MEM_ERROR_CODE;
using GT_MANAGED_RETURN = GT.MANAGED_RETURN;
using GT_MANAGED_ERROR_CLASS = GT.MANAGED_ERROR_CLASS;
using GTManagedException = GT.ManagedException;
using DataTypeUtil = ThreeD.DataTypeUtil;

namespace Database.Liaisons.DX_Common
{
    /// <summary>
    /// This is the base class for a DirectX state block.  The class can be sub-classed to be specific to DX9, DX10, or DX11.
    /// </summary>
    public abstract class State : Database.Liaisons.State
    {
        public State(ID elementId)
            : base(elementId)
            
        {
        }

        /// <summary>
        /// DX state blocks report no data dependencies.
        /// </summary>
        public override List<ID> GetDataDependencies()
        {
            // none
            return new List<ID>();
        }

        abstract public ID[] GetVertexBufferIDs();
        abstract public uint[] GetVertexBufferStrides();
        abstract public uint[] GetVertexBufferOffsets();
        abstract public ID GetIndexBufferID();
        abstract public ID GetInputLayout();

        /// <summary>
        /// DX state blocks always report shaders, so the shader stage promotion is always enabled
        /// for them.
        /// </summary>
        public override bool HasShaders()
        {
            return true;
        }

        public override bool CanSaveTextureAsDirectDrawSurface()
        {
            return true;
        }
    }
}
