/*
 * Holds a depth-stencil description in DX10 form and exposes it as categorized, described
 * properties for a property grid, while converting it to and from the DX11 form. Each property
 * reads or writes a field of m_desc directly. Enum values pass between the local enums, the DX10
 * types and the DX11 types by numeric cast only, so all three must share one numbering. The
 * CopyDesc overloads fill a destination description field by field and call the matching CopyOp
 * for each face. DepthStencilOp wraps one face's stencil operations so the grid can expand it.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using Database.Liaisons;
using Database.Liaisons.DX;
using D3D10_DEPTH_STENCIL_DESC = Database.Liaisons.DX10.DX10PayloadLoader.D3D10_DEPTH_STENCIL_DESC;
using D3D10_DEPTH_STENCILOP_DESC = Database.Liaisons.DX10.DX10PayloadLoader.D3D10_DEPTH_STENCILOP_DESC;
using D3D10_DEPTH_WRITE_MASK = Database.Liaisons.DX10.DX10PayloadLoader.D3D10_DEPTH_WRITE_MASK;
using D3D10_COMPARISON_FUNC = Database.Liaisons.DX10.DX10PayloadLoader.D3D10_COMPARISON_FUNC;
using D3D10_STENCIL_OP = Database.Liaisons.DX10.DX10PayloadLoader.D3D10_STENCIL_OP;

namespace Database.Liaisons.DX1x.Structures
{
    //==========================================================================
    public class DepthStencilStateBase : StateComponentDX1x, StateComponent
    {
        /// <summary>
        /// Starts at 1, so NEVER through ALWAYS are 1 through 8; DepthFunc casts straight to and
        /// from the DX10 comparison type, so this order must match it.
        /// </summary>
        public enum COMPARISON_FUNC
        {
            COMPARISON_NEVER = 1, COMPARISON_LESS, COMPARISON_EQUAL, COMPARISON_LESS_EQUAL, COMPARISON_GREATER, COMPARISON_NOT_EQUAL, COMPARISON_GREATER_EQUAL, COMPARISON_ALWAYS
        };
        /// <summary>
        /// Cast by number to the DX10 write mask: ZERO is 0 and ALL is 1.
        /// </summary>
        public enum DEPTH_WRITE_MASK
        {
            DEPTH_WRITE_MASK_ZERO = 0, DEPTH_WRITE_MASK_ALL
        };
        /// <summary>
        /// These are bit positions, not masks: the DX11 ToBufferPrework tests 1u &lt;&lt; value, so
        /// DisableZTest is bit 0 (1), DisableZWrite bit 1 (2) and DisableStencil bit 2 (4). A new
        /// member does nothing until that method tests it.
        /// </summary>
        public enum OverrideState
        {
            DisableZTest = 0, DisableZWrite, DisableStencil
        }

        #region DepthStencilState description variables
        /// <summary>
        /// Backs every property below; a derived class fills it when it loads a state, as the DX11
        /// class does in PopulateFromLoader.
        /// </summary>
        protected D3D10_DEPTH_STENCIL_DESC m_desc;
        /// <summary>
        /// Resource type id given by the derived constructor; the DX11 class uses it to create and
        /// fill its new resource.
        /// </summary>
        protected ushort m_resinfo_type;
        #endregion

        protected DepthStencilStateBase(ushort resinfo_type)
        { m_resinfo_type = resinfo_type; }

        #region Support functions

        /// <summary>
        /// Name shown for this component, taken from the localized strings.
        /// </summary>
        public string GetComponentName()
        {
            return LocalizationStrings.DepthStencilState;
        }

        /// <summary>
        /// Forwards the enum as its integer value to the int overload, with the priority unchanged.
        /// </summary>
        public void EnableOverride(OverrideState state, OverridePriority priority)
        {
            EnableOverride((int)state, priority);
        }

        /// <summary>
        /// Same forwarding as EnableOverride, to the int overload that removes an override.
        /// </summary>
        public void DisableOverride(OverrideState state, OverridePriority priority)
        {
            DisableOverride((int)state, priority);
        }

        /// <summary>
        /// Writes into dest's existing face objects without allocating new ones, so dest.FrontFace
        /// and dest.BackFace must already be set.
        /// </summary>
        public void CopyDesc(D3D10_DEPTH_STENCIL_DESC dest, D3D10_DEPTH_STENCIL_DESC src)
        {
            dest.DepthEnable = src.DepthEnable;
            dest.DepthWriteMask = src.DepthWriteMask;
            dest.DepthFunc = src.DepthFunc;
            dest.StencilEnable = src.StencilEnable;
            dest.StencilReadMask = src.StencilReadMask;
            dest.StencilWriteMask = src.StencilWriteMask;
            CopyOp(dest.FrontFace, src.FrontFace);
            CopyOp(dest.BackFace, src.BackFace);
        }

        /// <summary>
        /// DX11 to DX10: enum fields are cast by number and flags and masks copy as they are. dest
        /// gets fresh face objects before the face operations are copied in, so its old face
        /// objects are left untouched.
        /// </summary>
        public void CopyDesc(D3D10_DEPTH_STENCIL_DESC dest, Database.Liaisons.DX11.DX11PayloadLoader.D3D11_DEPTH_STENCIL_DESC src)
        {
            dest.DepthEnable = src.DepthEnable;
            dest.DepthWriteMask = (D3D10_DEPTH_WRITE_MASK)src.DepthWriteMask;
            dest.DepthFunc = (D3D10_COMPARISON_FUNC)src.DepthFunc;
            dest.StencilEnable = src.StencilEnable;
            dest.StencilReadMask = src.StencilReadMask;
            dest.StencilWriteMask = src.StencilWriteMask;
            dest.FrontFace = new D3D10_DEPTH_STENCILOP_DESC();
            dest.BackFace = new D3D10_DEPTH_STENCILOP_DESC();
            CopyOp(dest.FrontFace, src.FrontFace);
            CopyOp(dest.BackFace, src.BackFace);
        }

        /// <summary>
        /// DX10 into DX11, the reverse of the overload above; ToBufferPrework uses it to reset the
        /// copy's description from m_desc. New DX11 face objects replace dest's faces.
        /// </summary>
        public void CopyDesc(Database.Liaisons.DX11.DX11PayloadLoader.D3D11_DEPTH_STENCIL_DESC dest, D3D10_DEPTH_STENCIL_DESC src)
        {
            dest.DepthEnable = src.DepthEnable;
            dest.DepthWriteMask = (Database.Liaisons.DX11.DX11PayloadLoader.D3D11_DEPTH_WRITE_MASK)src.DepthWriteMask;
            dest.DepthFunc = (Database.Liaisons.DX11.DX11PayloadLoader.D3D11_COMPARISON_FUNC)src.DepthFunc;
            dest.StencilEnable = src.StencilEnable;
            dest.StencilReadMask = src.StencilReadMask;
            dest.StencilWriteMask = src.StencilWriteMask;
            dest.FrontFace = new Database.Liaisons.DX11.DX11PayloadLoader.D3D11_DEPTH_STENCILOP_DESC();
            dest.BackFace = new Database.Liaisons.DX11.DX11PayloadLoader.D3D11_DEPTH_STENCILOP_DESC();
            CopyOp(dest.FrontFace, src.FrontFace);
            CopyOp(dest.BackFace, src.BackFace);
        }

        /// <summary>
        /// Copies this state's m_desc into dest through the DX10-to-DX10 overload.
        /// </summary>
        public void CopyDesc(D3D10_DEPTH_STENCIL_DESC dest)
        {
            CopyDesc(dest, m_desc);
        }

        /// <summary>
        /// Copies the three stencil operations and the stencil comparison of one face.
        /// </summary>
        static private void CopyOp(D3D10_DEPTH_STENCILOP_DESC dest, D3D10_DEPTH_STENCILOP_DESC src)
        {
            dest.StencilFailOp = src.StencilFailOp;
            dest.StencilDepthFailOp = src.StencilDepthFailOp;
            dest.StencilPassOp = src.StencilPassOp;
            dest.StencilFunc = src.StencilFunc;
        }

        /// <summary>
        /// Same four fields from a DX11 face, each cast by number to the DX10 enum.
        /// </summary>
        static private void CopyOp(D3D10_DEPTH_STENCILOP_DESC dest, Database.Liaisons.DX11.DX11PayloadLoader.D3D11_DEPTH_STENCILOP_DESC src)
        {
            dest.StencilFailOp = (D3D10_STENCIL_OP)src.StencilFailOp;
            dest.StencilDepthFailOp = (D3D10_STENCIL_OP)src.StencilDepthFailOp;
            dest.StencilPassOp = (D3D10_STENCIL_OP)src.StencilPassOp;
            dest.StencilFunc = (D3D10_COMPARISON_FUNC)src.StencilFunc;
        }

        /// <summary>
        /// Same four fields into a DX11 face, each cast by number to the DX11 enum.
        /// </summary>
        static private void CopyOp(Database.Liaisons.DX11.DX11PayloadLoader.D3D11_DEPTH_STENCILOP_DESC dest, D3D10_DEPTH_STENCILOP_DESC src)
        {
            dest.StencilFailOp = (Database.Liaisons.DX11.DX11PayloadLoader.D3D11_STENCIL_OP)src.StencilFailOp;
            dest.StencilDepthFailOp = (Database.Liaisons.DX11.DX11PayloadLoader.D3D11_STENCIL_OP)src.StencilDepthFailOp;
            dest.StencilPassOp = (Database.Liaisons.DX11.DX11PayloadLoader.D3D11_STENCIL_OP)src.StencilPassOp;
            dest.StencilFunc = (Database.Liaisons.DX11.DX11PayloadLoader.D3D11_COMPARISON_FUNC)src.StencilFunc;
        }


        #endregion

        #region DepthStencilState interface

        //--------------------------------------------------------
        [Category("DepthStencilState"), Description("A Boolean value that enables depth testing.")]
        public bool DepthEnable
        {
            get
            {
                if (m_desc.DepthEnable == true)
                    return true;
                else
                    return false;
            }
            set
            {
                m_desc.DepthEnable = (value == true) ? true : false;
            }
        }

        //--------------------------------------------------------
        [Category("DepthStencilState"), Description("Identifies a portion of the depth-stencil buffer that can be modified by depth data.")]
        public DEPTH_WRITE_MASK DepthWriteMask
        {
            get
            {
                // Relies on DEPTH_WRITE_MASK sharing the DX10 numbering.
                return (DEPTH_WRITE_MASK)m_desc.DepthWriteMask;
            }
            set
            {
                m_desc.DepthWriteMask = (D3D10_DEPTH_WRITE_MASK)value;
            }
        }

        //--------------------------------------------------------
        [Category("DepthStencilState"), Description("Defines how depth data is compared against existing depth data.")]
        public COMPARISON_FUNC DepthFunc
        {
            get
            {
                return (COMPARISON_FUNC)m_desc.DepthFunc;
            }
            set
            {
                // Stored by number in the DX10 field; it reaches the DX11 copy only when
                // ToBufferPrework next runs.
                m_desc.DepthFunc = (D3D10_COMPARISON_FUNC)value;
            }
        }

        //--------------------------------------------------------
        [Category("DepthStencilState"), Description("A Boolean value that enables stencil testing.")]
        public bool StencilEnable
        {
            get
            {
                if (m_desc.StencilEnable == true)
                    return true;
                else
                    return false;
            }
            set
            {
                m_desc.StencilEnable = (value == true) ? true : false;
            }
        }

        //--------------------------------------------------------
        [TypeConverter(typeof(ByteHexTypeConverter)),
        Category("DepthStencilState"), Description("A value that identifies a portion of the depth-stencil buffer for reading stencil data.")]
        public byte StencilReadMask
        {
            get
            {
                return m_desc.StencilReadMask;
            }
            set
            {
                // Any of the 256 byte values is stored unchanged.
                m_desc.StencilReadMask = value;
            }
        }

        //--------------------------------------------------------
        [TypeConverter(typeof(ByteHexTypeConverter)),
        Category("DepthStencilState"), Description("A value that identifies a portion of the depth-stencil buffer for writing stencil data.")]
        public byte StencilWriteMask
        {
            get
            {
                return m_desc.StencilWriteMask;
            }
            set
            {
                m_desc.StencilWriteMask = value;
            }
        }

        //--------------------------------------------------------
        [Category("DepthStencilState"), Description("Identifies how to use the results of the depth test and the stencil test for pixels whose surface normal is facing toward the camera.")]
        public DepthStencilOp FrontFace
        {
            get
            {
                // Each read builds a new wrapper around m_desc's current front-face object, so
                // edits made through that wrapper write into that object.
                return new DepthStencilOp(m_desc.FrontFace);
            }
            set
            {
                // Stores the wrapper's face object itself in m_desc, not a copy of its fields.
                m_desc.FrontFace = value.m_depthStencilOp;
            }
        }

        //--------------------------------------------------------
        [Category("DepthStencilState"), Description("Identifies how to use the results of the depth test and the stencil test for pixels whose surface normal is facing away from the camera.")]
        public DepthStencilOp BackFace
        {
            get
            {
                return new DepthStencilOp(m_desc.BackFace);
            }
            set
            {
                // Same as FrontFace: the wrapper's face object becomes m_desc.BackFace.
                m_desc.BackFace = value.m_depthStencilOp;
            }
        }

        #endregion DepthStencilState Interface
    }

    //==========================================================================
    /// <summary>
    /// One face's stencil operations, shown in the property grid; edits go to the wrapped description.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class DepthStencilOp
    {
        /// <summary>
        /// The face object this wrapper reads and writes; the FrontFace and BackFace setters put it
        /// back into m_desc.
        /// </summary>
        internal D3D10_DEPTH_STENCILOP_DESC m_depthStencilOp;

        public DepthStencilOp(D3D10_DEPTH_STENCILOP_DESC depthStencilOp)
        { m_depthStencilOp = depthStencilOp; }

        /// <summary>
        /// Each of these four properties reads or writes the wrapped face directly, with no
        /// conversion.
        /// </summary>
        public D3D10_STENCIL_OP StencilFailOp { get { return m_depthStencilOp.StencilFailOp; } set { m_depthStencilOp.StencilFailOp = value; } }
        public D3D10_STENCIL_OP StencilDepthFailOp { get { return m_depthStencilOp.StencilDepthFailOp; } set { m_depthStencilOp.StencilDepthFailOp = value; } }
        public D3D10_STENCIL_OP StencilPassOp { get { return m_depthStencilOp.StencilPassOp; } set { m_depthStencilOp.StencilPassOp = value; } }
        public D3D10_COMPARISON_FUNC StencilFunc { get { return m_depthStencilOp.StencilFunc; } set { m_depthStencilOp.StencilFunc = value; } }

        /// <summary>
        /// Text the grid shows for the collapsed entry in place of the type name.
        /// </summary>
        public override string ToString()
        {
            return global::Database.LocalizationStrings.DepthStencilOp;
        }
    }
}
