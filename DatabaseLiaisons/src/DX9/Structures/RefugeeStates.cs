/*
 * Holds an editable copy of three sections of a DX9 state block: viewport, scissor rectangle and
 * material. PopulateFromLoader copies in each section that the loader block has. The public
 * properties then read and write those private copies, grouped by Category for display.
 * WriteModifications pushes the copies back, but only into sections that the target block already
 * has. Call PopulateFromLoader first; otherwise WriteModifications writes the field defaults, such
 * as an all-zero viewport and a Power of 0.
 */
using System;
using System.ComponentModel;
using Database.Liaisons.DX9;
using GT;

namespace Database.Liaisons.DX9.Structures
{
    public class RefugeeStates : StateComponentDX9, StateComponent
    {
        public string GetComponentName()
        {
            return LocalizationStrings.OtherStates;
        }

        /// <summary>
        /// Each section is copied only when it is non-null in loaderBlock. A missing section keeps
        /// whatever the field held before, which is the initializer default on a fresh instance.
        /// Each of the four material colors is wrapped in a new DisplayableD3DCOLORVALUE, so the
        /// grid edits the wrapper and not the loader's color.
        /// </summary>
        public void PopulateFromLoader(DX9PayloadLoader.StateBlockD3D9 loaderBlock)
        {
            if (loaderBlock.Viewport != null)
            {
                m_viewport = loaderBlock.Viewport;
            }
            if (loaderBlock.ScissorRect != null)
            {
                m_scissor = loaderBlock.ScissorRect;
            }
            if (loaderBlock.Material != null)
            {
                m_Diffuse = new DisplayableD3DCOLORVALUE(loaderBlock.Material.Diffuse);
                m_Ambient = new DisplayableD3DCOLORVALUE(loaderBlock.Material.Ambient);
                m_Specular = new DisplayableD3DCOLORVALUE(loaderBlock.Material.Specular);
                m_Emissive = new DisplayableD3DCOLORVALUE(loaderBlock.Material.Emissive);
                m_Power = loaderBlock.Material.Power;
            }
        }

        /// <summary>
        /// The null checks run against the target block, not against what was populated. A section
        /// absent from loaderBlock is never created here, so any edits made to it are silently
        /// dropped. For example, if the target has no Material, changes to Power go nowhere.
        /// </summary>
        public void WriteModifications(DX9PayloadLoader.StateBlockD3D9 loaderBlock)
        {
            if (loaderBlock.Viewport != null)
            {
                loaderBlock.Viewport = m_viewport;
            }
            if (loaderBlock.ScissorRect != null)
            {
                loaderBlock.ScissorRect = m_scissor;
            }
            if (loaderBlock.Material != null)
            {
                loaderBlock.Material.Diffuse = m_Diffuse;
                loaderBlock.Material.Ambient = m_Ambient;
                loaderBlock.Material.Specular = m_Specular;
                loaderBlock.Material.Emissive = m_Emissive;
                loaderBlock.Material.Power = m_Power;
            }
        }

        /// <summary>
        /// The material properties are plain pass-throughs to the private fields. Their edits stay
        /// local until WriteModifications runs.
        /// </summary>
        [Description("Diffuse color RGBA"), EnumerationAttribute(0), Category("Material")]
        public DisplayableD3DCOLORVALUE Diffuse { get { return m_Diffuse; } set { m_Diffuse = value; } }
        [Description("Ambient color RGB"), EnumerationAttribute(0), Category("Material")]
        public DisplayableD3DCOLORVALUE Ambient { get { return m_Ambient; } set { m_Ambient = value; } }
        [Description("Specular 'shininess'"), EnumerationAttribute(0), Category("Material")]
        public DisplayableD3DCOLORVALUE Specular { get { return m_Specular; } set { m_Specular = value; } }
        [Description("Emissive color RGB"), EnumerationAttribute(0), Category("Material")]
        public DisplayableD3DCOLORVALUE Emissive { get { return m_Emissive; } set { m_Emissive = value; } }
        [Description("Sharpness of specular highlight"), EnumerationAttribute(0), Category("Material")]
        public float Power { get { return m_Power; } set { m_Power = value; } }

        /// <summary>
        /// The viewport properties read and write individual fields of m_viewport directly. X, Y,
        /// Width and Height are unsigned, so they cannot hold negative values.
        /// </summary>
        [Description("Viewport X"), EnumerationAttribute(0), Category("Viewport")]
        public UInt32 X { get { return m_viewport.X; } set { m_viewport.X = value; } }
        [Description("Viewport Y"), EnumerationAttribute(0), Category("Viewport")]
        public UInt32 Y { get { return m_viewport.Y; } set { m_viewport.Y = value; } }
        [Description("Viewport Width"), EnumerationAttribute(0), Category("Viewport")]
        public UInt32 Width { get { return m_viewport.Width; } set { m_viewport.Width = value; } }
        [Description("Viewport Height"), EnumerationAttribute(0), Category("Viewport")]
        public UInt32 Height { get { return m_viewport.Height; } set { m_viewport.Height = value; } }
        [Description("Viewport MinZ"), EnumerationAttribute(0), Category("Viewport")]
        public float MinZ { get { return m_viewport.MinZ; } set { m_viewport.MinZ = value; } }
        [Description("Viewport MaxZ"), EnumerationAttribute(0), Category("Viewport")]
        public float MaxZ { get { return m_viewport.MaxZ; } set { m_viewport.MaxZ = value; } }

        /// <summary>
        /// Unlike the viewport fields, the scissor edges are signed Int32. The lowercase property
        /// names follow the RECT field names as they stand.
        /// </summary>
        [Description("Scissoring left boundary"), EnumerationAttribute(0), Category("ScissorRect")]
        public Int32 left { get { return m_scissor.left; } set { m_scissor.left = value; } }
        [Description("Scissoring top boundary"), EnumerationAttribute(0), Category("ScissorRect")]
        public Int32 top { get { return m_scissor.top; } set { m_scissor.top = value; } }
        [Description("Scissoring right boundary"), EnumerationAttribute(0), Category("ScissorRect")]
        public Int32 right { get { return m_scissor.right; } set { m_scissor.right = value; } }
        [Description("Scissoring bottom boundary"), EnumerationAttribute(0), Category("ScissorRect")]
        public Int32 bottom { get { return m_scissor.bottom; } set { m_scissor.bottom = value; } }


        /// <summary>
        /// The inline initializers keep every property getter usable before PopulateFromLoader
        /// runs, and also when the loader block lacks that section.
        /// </summary>
        private DX9PayloadLoader.D3DVIEWPORT9 m_viewport = new DX9PayloadLoader.D3DVIEWPORT9();
        private DX9PayloadLoader.RECT m_scissor = new DX9PayloadLoader.RECT();
        private DisplayableD3DCOLORVALUE m_Diffuse = new DisplayableD3DCOLORVALUE();
        private DisplayableD3DCOLORVALUE m_Ambient = new DisplayableD3DCOLORVALUE();
        private DisplayableD3DCOLORVALUE m_Specular = new DisplayableD3DCOLORVALUE();
        private DisplayableD3DCOLORVALUE m_Emissive = new DisplayableD3DCOLORVALUE();
        /// <summary>
        /// Power defaults to 0 when no material has been loaded.
        /// </summary>
        private float m_Power;
    }
}
