using System;

namespace Database.Liaisons.DX_Common
{
    /// <summary>
    /// Displayable class used to display the Resource values of a given Display
    /// </summary>
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class DisplayableShaderResource
    {
        /// <summary>
        /// The values are kept exactly as the resource gives them and are not interpreted here.
        /// </summary>
        private uint m_FXCompilationFlags;
        private uint m_Model;
        private uint m_EffectID;

        /// <summary>
        /// Constructor for a Displayable Resource
        /// </summary>
        /// <param name="FXCompilationFlags">FX compilation flags</param>
        /// <param name="Model">Shader model</param>
        /// <param name="EffectID">ID of a corresponding Effect resource</param>
        public DisplayableShaderResource(uint FXCompilationFlags, uint Model, uint EffectID)
        {
            m_FXCompilationFlags = FXCompilationFlags;
            m_Model = Model;
            m_EffectID = EffectID;
        }


        #region properties

        /// <summary>
        /// The FX Compilation Flags 
        /// </summary>
        [System.ComponentModel.Description("FX Compilation Flags")]
        public UInt32 FXCompilationFlags
        {
            set { m_FXCompilationFlags = value; }
            get { return m_FXCompilationFlags; }
        }


        /// <summary>
        /// Shader model to use to compile the shader
        /// </summary>
        [System.ComponentModel.Description("Shader model")]
        public UInt32 Model
        {
            set { m_Model = value; }
            get { return m_Model; }
        }



        /// <summary>
        /// Effect ID: ID of a corresponding Effect resource
        /// </summary>
        [System.ComponentModel.Description("Effect ID: ID of a corresponding Effect resource")]
        public UInt32 EffectID
        {
            set { m_EffectID = value; }
            get { return m_EffectID; }
        }
        #endregion

    }

}
