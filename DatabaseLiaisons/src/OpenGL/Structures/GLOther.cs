/*
 * Groups OpenGL material and viewport values into one StateComponent, which a property grid shows
 * read-only under the "Material" and "Viewport" categories. The constructor builds one storage
 * object per value, each tied to the shared GLState and its own GL_STATE_KEY and given a starting
 * value. Colour and rectangle properties return those storage objects themselves, while shininess
 * and enabled read and write the m_data field inside theirs. All fields are set only in the
 * constructor.
 */
using FrameElementsManaged;
using System;
using System.Linq;
using System.Xml.Serialization;
using System.ComponentModel;

namespace Database.Liaisons.OpenGL.Structures
{
    public class GLOther : StateComponent
    {

        private glColor m_MaterialAmbientColor;
        private glColor m_MaterialDiffuseColor;
        private glColor m_MaterialSpecularColor;
        private glColor m_MaterialEmissionColor;
        private FloatStorage m_MaterialShininess;
        private BoolStorage m_MaterialEnabled;
        private glRectangle m_ViewPortRectangle;
        

        /// <summary>
        /// The same GLState is handed to all seven storage objects below, so every value here is
        /// bound to one liaison.
        /// </summary>
        private GLState m_liaison;
        /// <summary>
        /// Returns the fixed label "Other", the same for every instance.
        /// </summary>
        public String GetComponentName()
        {
            return "Other";
        }

        [Category("Material"), Description("Contains four fixed-point or floating-point values that specify the ambient RGBA reflectance of the material.")]
        [ReadOnly(true)]
        public glColor MaterialAmbientColor
        {
            get
            {
                return m_MaterialAmbientColor;
            }
            set
            {
                // Replaces the whole storage object, so the new one keeps whatever liaison and key
                // it was built with, which need not be m_liaison.
                m_MaterialAmbientColor = value;
            }
        }

        [Category("Material"), Description("Contains four fixed-point or floating-point values that specify the diffuse RGBA reflectance of the material.")]
        [ReadOnly(true)]
        public glColor MaterialDiffuseColor
        {
            get
            {
                return m_MaterialDiffuseColor;
            }
            set
            {
                m_MaterialDiffuseColor = value;
            }
        }
        [Category("Material"), Description("Contains four fixed-point or floating-point values that specify the specular RGBA reflectance of the material.")]
        [ReadOnly(true)]
        public glColor MaterialSpecularColor
        {
            get
            {
                return m_MaterialSpecularColor;
            }
            set
            {
                m_MaterialSpecularColor = value;
            }
        }
        [Category("Material"), Description("Contains four fixed-point or floating-point values that specify the RGBA emitted light intensity of the material.")]
        [ReadOnly(true)]
        public glColor MaterialEmissionColor
        {
            get
            {
                return m_MaterialEmissionColor;
            }
            set
            {
                m_MaterialEmissionColor = value;
            }
        }
        [ReadOnly(true), Category("Material"), Description("Single fixed-point or floating-point value that specifies the RGBA specular exponent of the material. Only values in the range [0, 128] are accepted.")]
        public float MaterialShininess
        {
            get
            {
                // Passes straight through to the FloatStorage value. No range check happens here,
                // so any float is kept as given.
                return m_MaterialShininess.m_data;
            }
            set
            {
                // Writes into the existing storage object, so it keeps the key and liaison set in
                // the constructor, unlike the colour setters.
                m_MaterialShininess.m_data = value;
            }
        }
        [Category("Material"), Description("Enables color material."), ReadOnly(true)]
        public bool MaterialEnabled
        {
            get
            {
                return m_MaterialEnabled.m_data;
            }
            set
            {
                m_MaterialEnabled.m_data = value;
            }
        }
        [Category("Viewport"), Description("glViewport specifies the affine transformation of x and y from normalized device coordinates to window coordinates."), ReadOnly(true)]
        public glRectangle ViewPortRectangle
        {
            get
            {
                return m_ViewPortRectangle;
            }
            set
            {
                m_ViewPortRectangle = value;
            }
        }



        /// <summary>
        /// m_liaison must be assigned first because every storage constructor that follows reads
        /// it.
        /// </summary>
        public GLOther(GLState liaison)
        {
            m_liaison = liaison;
            // All four colours start as red, green and blue at 0.2 with alpha at 1.0.
            m_MaterialAmbientColor = new glColor(m_liaison, GL_STATE_KEY.GL_STATE_KEY_MATERIAL_AMBIENT_COLOR, 0, 0.2f, 0.2f, 0.2f, 1.0f);
            m_MaterialDiffuseColor = new glColor(m_liaison, GL_STATE_KEY.GL_STATE_KEY_MATERIAL_DIFFUSE_COLOR, 0, 0.2f, 0.2f, 0.2f, 1.0f);
            m_MaterialSpecularColor = new glColor(m_liaison, GL_STATE_KEY.GL_STATE_KEY_MATERIAL_SPECULAR_COLOR, 0, 0.2f, 0.2f, 0.2f, 1.0f);
            m_MaterialEmissionColor = new glColor(m_liaison, GL_STATE_KEY.GL_STATE_KEY_MATERIAL_EMISSION_COLOR, 0, 0.2f, 0.2f, 0.2f, 1.0f);
            // Shininess starts at 0 and colour material starts disabled.
            m_MaterialShininess = new FloatStorage(m_liaison, GL_STATE_KEY.GL_STATE_KEY_MATERIAL_SHININESS, 0, (float)0.0);
            m_MaterialEnabled = new BoolStorage(m_liaison, GL_STATE_KEY.GL_STATE_KEY_ENABLE_COLOR_MATERIAL, 0, false);
            // The viewport starts as four zero unsigned values, so it has no area until it is set.
            m_ViewPortRectangle = new glRectangle(m_liaison, GL_STATE_KEY.GL_STATE_KEY_VIEWPORT_RECTANGLE, 0, (UInt32)0, (UInt32)0, (UInt32)0, (UInt32)0);
        }
    }
}
