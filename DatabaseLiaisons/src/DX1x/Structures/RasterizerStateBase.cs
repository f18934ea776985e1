/*
 * Holds one Direct3D 10 rasterizer descriptor in m_desc and exposes its ten settings as
 * categorized properties for display and editing. It converts between the class's own CULL_MODE
 * and FILL_MODE enums and the descriptor's enums by numeric cast. The CopyDesc overloads assign
 * the same ten fields between DX10 and DX11 descriptor types, casting the fill and cull modes by
 * number. The one-argument overload copies m_desc into a given descriptor. Override toggles go to
 * the base component with the OverrideState value passed as an int.
 */
using System.ComponentModel;
using Database.Liaisons.DX;
using Database.Liaisons.DX10;

namespace Database.Liaisons.DX1x.Structures
{
    public class RasterizerStateBase : StateComponentDX1x, StateComponent
    {

        /// <summary>
        /// Backing store for every property below; each getter and setter reads or writes this
        /// descriptor directly, with no range checks.
        /// </summary>
        protected DX10PayloadLoader.D3D10_RASTERIZER_DESC m_desc;

        protected ushort m_resinfo_type;

        /// <summary>
        /// Only subclasses can construct this type, and each one supplies the value kept in
        /// m_resinfo_type.
        /// </summary>
        protected RasterizerStateBase(ushort resinfo_type) : base() { m_resinfo_type = resinfo_type; }

        /// <summary>
        /// The properties cast these to and from the descriptor's cull mode by number, so each
        /// value here must equal the matching descriptor value; as in Direct3D 10, numbering starts
        /// at 1 and no mode uses 0.
        /// </summary>
        public enum CULL_MODE
        {
            CULL_NONE = 1,
            CULL_FRONT = 2,
            CULL_BACK = 3
        };
        /// <summary>
        /// Same numeric-cast rule as CULL_MODE; as in Direct3D 10, the values start at 2.
        /// </summary>
        public enum FILL_MODE
        {
            FILL_WIREFRAME = 2,
            FILL_SOLID = 3
        }

        /// <summary>
        /// The override methods pass these to the base as plain ints, so Wireframe arrives as 0 and
        /// EnableScissor as 1.
        /// </summary>
        public enum OverrideState
        {
            Wireframe = 0x00,
            EnableScissor = 0x01
        }

        public string GetComponentName()
        {
            return LocalizationStrings.RasterizerState;
        }

        /// <summary>
        /// Turns the state into its int value and forwards it to the base component together with
        /// the priority.
        /// </summary>
        public void EnableOverride(OverrideState state, OverridePriority priority)
        {
            base.EnableOverride((int)state, priority);
        }

        public void DisableOverride(OverrideState state, OverridePriority priority)
        {
            base.DisableOverride((int)state, priority);
        }

        /// <summary>
        /// Assigns each of the ten descriptor fields from src onto dest, one by one. All three
        /// two-argument overloads list the same fields, so a field added to the descriptors must be
        /// added to each of them.
        /// </summary>
        public void CopyDesc(DX10.DX10PayloadLoader.D3D10_RASTERIZER_DESC dest, DX10.DX10PayloadLoader.D3D10_RASTERIZER_DESC src)
        {
            dest.FillMode = src.FillMode;
            dest.CullMode = src.CullMode;
            dest.FrontCounterClockwise = src.FrontCounterClockwise;
            dest.DepthBias = src.DepthBias;
            dest.DepthBiasClamp = src.DepthBiasClamp;
            dest.SlopeScaledDepthBias = src.SlopeScaledDepthBias;
            dest.DepthClipEnable = src.DepthClipEnable;
            dest.ScissorEnable = src.ScissorEnable;
            dest.MultisampleEnable = src.MultisampleEnable;
            dest.AntialiasedLineEnable = src.AntialiasedLineEnable;
        }

        /// <summary>
        /// DX11 to DX10: fill and cull modes are cast by number, which relies on both APIs using
        /// the same values; the other eight fields are assigned as they are.
        /// </summary>
        public void CopyDesc(DX10.DX10PayloadLoader.D3D10_RASTERIZER_DESC dest, DX11.DX11PayloadLoader.D3D11_RASTERIZER_DESC src)
        {
            dest.FillMode = (DX10PayloadLoader.D3D10_FILL_MODE)src.FillMode;
            dest.CullMode = (DX10PayloadLoader.D3D10_CULL_MODE)src.CullMode;
            dest.FrontCounterClockwise = src.FrontCounterClockwise;
            dest.DepthBias = src.DepthBias;
            dest.DepthBiasClamp = src.DepthBiasClamp;
            dest.SlopeScaledDepthBias = src.SlopeScaledDepthBias;
            dest.DepthClipEnable = src.DepthClipEnable;
            dest.ScissorEnable = src.ScissorEnable;
            dest.MultisampleEnable = src.MultisampleEnable;
            dest.AntialiasedLineEnable = src.AntialiasedLineEnable;
        }

        /// <summary>
        /// The reverse direction, DX10 to DX11, with the same numeric casts of fill and cull modes.
        /// </summary>
        public void CopyDesc(DX11.DX11PayloadLoader.D3D11_RASTERIZER_DESC dest, DX10.DX10PayloadLoader.D3D10_RASTERIZER_DESC src)
        {
            dest.FillMode = (DX11.DX11PayloadLoader.D3D11_FILL_MODE)src.FillMode;
            dest.CullMode = (DX11.DX11PayloadLoader.D3D11_CULL_MODE)src.CullMode;
            dest.FrontCounterClockwise = src.FrontCounterClockwise;
            dest.DepthBias = src.DepthBias;
            dest.DepthBiasClamp = src.DepthBiasClamp;
            dest.SlopeScaledDepthBias = src.SlopeScaledDepthBias;
            dest.DepthClipEnable = src.DepthClipEnable;
            dest.ScissorEnable = src.ScissorEnable;
            dest.MultisampleEnable = src.MultisampleEnable;
            dest.AntialiasedLineEnable = src.AntialiasedLineEnable;
        }

        /// <summary>
        /// Copies this object's own descriptor into dest through the DX10-to-DX10 overload.
        /// </summary>
        public void CopyDesc(DX10.DX10PayloadLoader.D3D10_RASTERIZER_DESC dest)
        {
            CopyDesc(dest, m_desc);
        }

        #region Properties

        /// <summary>
        /// Example: setting FILL_SOLID stores 3 in the descriptor, and reading casts 3 back to
        /// FILL_SOLID. A stored value other than 2 or 3 reads back as an unnamed FILL_MODE instead
        /// of failing.
        /// </summary>
        [Category("RasterizerState"), Description("Determines the fill mode to use when rendering.")]
        public FILL_MODE FillMode
        {
            get
            {
                return (FILL_MODE)m_desc.FillMode;
            }
            set
            {
                m_desc.FillMode = (DX10PayloadLoader.D3D10_FILL_MODE)value;
            }
        }

        [Description("Indicates whether triangles facing the specified direction are drawn."), Category("RasterizerState")]
        public CULL_MODE CullMode
        {
            get
            {
                return (CULL_MODE)m_desc.CullMode;
            }
            set
            {
                m_desc.CullMode = (DX10PayloadLoader.D3D10_CULL_MODE)value;
            }
        }

        /// <summary>
        /// The descriptor stores this flag as a uint. The setter writes 1 or 0, and the getter
        /// treats any nonzero value, such as 2, as true.
        /// </summary>
        [Category("RasterizerState"), Description("Determines if a triangle is front-facing or back-facing. If this parameter is TRUE, then a triangle is considered front-facing if its vertices are counter-clockwise on the render target, and considered back-facing if they are clockwise. If this parameter is FALSE, then the opposite is true.")]
        public bool FrontCounterClockwise
        {
            get
            {
                return (m_desc.FrontCounterClockwise != 0 ? true : false);
            }
            set
            {
                m_desc.FrontCounterClockwise = (uint)(value ? 1 : 0);
            }
        }

        /// <summary>
        /// The setter stores the int unchanged, and the getter casts the stored value back to int.
        /// </summary>
        [Category("RasterizerState"), Description("Specifies the depth value added to a given pixel.")]
        public int DepthBias
        {
            get
            {
                return (int)m_desc.DepthBias;
            }
            set
            {
                m_desc.DepthBias = value;
            }
        }

        [Category("RasterizerState"), Description("Specifies the maximum depth bias of a pixel.")]
        public float DepthBiasClamp
        {
            get
            {
                return m_desc.DepthBiasClamp;
            }
            set
            {
                m_desc.DepthBiasClamp = value;
            }
        }

        [Category("RasterizerState"), Description("Specifies a scalar on a given pixel's slope.")]
        public float SlopeScaledDepthBias
        {
            get
            {
                return m_desc.SlopeScaledDepthBias;
            }
            set
            {
                m_desc.SlopeScaledDepthBias = value;
            }
        }

        [Category("RasterizerState"), Description("Enables or disables clipping based on distance.")]
        public bool DepthClipEnable
        {
            get
            {
                return (m_desc.DepthClipEnable ? true : false);
            }
            set
            {
                m_desc.DepthClipEnable = value;
            }
        }

        [Category("RasterizerState"), Description("Enables or disables scissor-rectangle culling. All pixels outside an active scissor rectangle are culled.")]
        public bool ScissorEnable
        {
            get
            {
                return (m_desc.ScissorEnable ? true : false);
            }
            set
            {
                m_desc.ScissorEnable = value;
            }
        }

        [Category("RasterizerState"), Description("Enables or disables multisample antialiasing.")]
        public bool MultisampleEnable
        {
            get
            {
                return (m_desc.MultisampleEnable ? true : false);
            }
            set
            {
                m_desc.MultisampleEnable = value;
            }
        }

        /// <summary>
        /// This property and the other flag properties above it read and write the descriptor's
        /// bool fields directly. FrontCounterClockwise differs because it is stored as a number.
        /// </summary>
        [Category("RasterizerState"), Description("Enables or disables line antialiasing. Note that this option only applies when alpha blending is enabled, you are drawing lines, and the MultisampleEnable member is FALSE.")]
        public bool AntialiasedLineEnable
        {
            get
            {
                return (m_desc.AntialiasedLineEnable ? true : false);
            }
            set
            {
                m_desc.AntialiasedLineEnable = value;
            }
        }

        #endregion

    }
}
