/*
 * Wraps a Direct3D 9 light record as an object that a property grid can show. The constructor
 * copies every field of the record, wrapping the three colors in DisplayableD3DCOLORVALUE and the
 * position and direction in D3DVECTOR. Each property then reads or writes its backing field, and
 * its Description text serves as help in the grid. No value is checked or converted beyond that
 * wrapping.
 */
using System;
using System.ComponentModel;
using GT;

namespace Database.Liaisons.DX9.Structures
{
    /// <summary>
    /// ExpandableObjectConverter lets a property grid show an instance as an expandable node, with
    /// one row per property; the class also carries ReadOnly(true).
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter)), ReadOnly(true)]
    public class DisplayableD3DLIGHT9
    {

        /// <summary>
        /// The light kind copied from the record. The grid shows every field whatever the kind,
        /// though the Description texts note which values some kinds ignore.
        /// </summary>
        public DX9PayloadLoader.D3DLIGHTTYPE m_Type;
        private DisplayableD3DCOLORVALUE m_Diffuse;
        private DisplayableD3DCOLORVALUE m_Specular = new DisplayableD3DCOLORVALUE();
        private DisplayableD3DCOLORVALUE m_Ambient = new DisplayableD3DCOLORVALUE();
        public D3DVECTOR m_Position;                  // Position in world space
        public D3DVECTOR m_Direction;                 // Direction in world space
        public float m_Range;                      // Cutoff range
        public float m_Falloff;                    // Falloff
        /// <summary>
        /// Together the three attenuation terms give Direct3D 9's factor 1 / (Attenuation0 +
        /// Attenuation1 * d + Attenuation2 * d * d) at distance d. For example, 1, 0 and 0.5 at d =
        /// 2 give 1 / (1 + 0 + 2), or one third of full intensity.
        /// </summary>
        public float m_Attenuation0;               // Constant attenuation
        public float m_Attenuation1;               // Linear attenuation
        public float m_Attenuation2;               // Quadratic attenuation
        /// <summary>
        /// Both cone angles are in radians. Theta bounds the fully lit inner cone and Phi the outer
        /// edge, and Falloff shapes the change in light between them.
        /// </summary>
        public float m_Theta;                      // Inner angle of spotlight cone
        public float m_Phi;                        // Outer angle of spotlight cone

        /// <summary>
        /// Every one of the thirteen fields is assigned here, so the field initializers above do
        /// not determine the values an instance starts with.
        /// </summary>
        public DisplayableD3DLIGHT9(DX9PayloadLoader.D3DLIGHT9 lightData)
        {
            m_Type = lightData.Type;
            m_Diffuse = new DisplayableD3DCOLORVALUE(lightData.Diffuse);
            m_Specular = new DisplayableD3DCOLORVALUE(lightData.Specular);
            m_Ambient = new DisplayableD3DCOLORVALUE(lightData.Ambient);
            m_Position = new D3DVECTOR(lightData.Position);
            m_Direction = new D3DVECTOR(lightData.Direction);
            m_Range = lightData.Range;
            m_Falloff = lightData.Falloff;
            m_Attenuation0 = lightData.Attenuation0;
            m_Attenuation1 = lightData.Attenuation1;
            m_Attenuation2 = lightData.Attenuation2;
            m_Theta = lightData.Theta;
            m_Phi = lightData.Phi;
        }

        #region Properties

        /// <summary>
        /// A property grid shows each Description text as help for its row.
        /// </summary>
        [Description("Type of light source")]
        public DX9PayloadLoader.D3DLIGHTTYPE Type
        {
            get
            {
                return m_Type;
            }
            set
            {
                m_Type = value;
            }
        }

        /// <summary>
        /// The setter replaces the stored wrapper reference instead of changing values inside the
        /// current wrapper.
        /// </summary>
        [Description("Diffuse color of light")]
        public DisplayableD3DCOLORVALUE Diffuse
        {
            get
            {
                return m_Diffuse;
            }
            set
            {
                m_Diffuse = value;
            }
        }

        [Description("Specular color of light")]
        public DisplayableD3DCOLORVALUE Specular
        {
            get
            {
                return m_Specular;
            }
            set
            {
                m_Specular = value;
            }
        }

        [Description("Ambient color of light")]
        public DisplayableD3DCOLORVALUE Ambient
        {
            get
            {
                return m_Ambient;
            }
            set
            {
                m_Ambient = value;
            }
        }

        [Description("Position in world space")]
        public D3DVECTOR Position
        {
            get
            {
                return m_Position;
            }
            set
            {
                m_Position = value;
            }
        }

        [Description("Direction in world space")]
        public D3DVECTOR Direction
        {
            get
            {
                return m_Direction;
            }
            set
            {
                m_Direction = value;
            }
        }

        /// <summary>
        /// Range and the other float properties are returned and stored unchanged, with no check on
        /// range or sign.
        /// </summary>
        [Description("Distance beyond which the light has no effect")]
        public float Range
        {
            get
            {
                return m_Range;
            }
            set
            {
                m_Range = value;
            }
        }

        [Description("Decrease in illumination between a spotlight's inner cone (the angle specified by Theta) and the outer edge of the outer cone (the angle specified by Phi). The effect of falloff on the lighting is subtle. Furthermore, a small performance penalty is incurred by shaping the falloff curve.")]
        public float Falloff
        {
            get
            {
                return m_Falloff;
            }
            set
            {
                m_Falloff = value;
            }
        }

        [Description("Constant attenuation. Value specifying how the light intensity changes over distance. Attenuation values are ignored for directional lights. This member represents an attenuation constant.")]
        public float Attenuation0
        {
            get
            {
                return m_Attenuation0;
            }
            set
            {
                m_Attenuation0 = value;
            }
        }

        [Description("Linear attenuation. Value specifying how the light intensity changes over distance. Attenuation values are ignored for directional lights. This member represents an attenuation constant.")]
        public float Attenuation1
        {
            get
            {
                return m_Attenuation1;
            }
            set
            {
                m_Attenuation1 = value;
            }
        }

        [Description("Quadratic attenuation. Value specifying how the light intensity changes over distance. Attenuation values are ignored for directional lights. This member represents an attenuation constant.")]
        public float Attenuation2
        {
            get
            {
                return m_Attenuation2;
            }
            set
            {
                m_Attenuation2 = value;
            }
        }

        [Description("Angle, in radians, of a spotlight's inner cone - that is, the fully illuminated spotlight cone.")]
        public float Theta
        {
            get
            {
                return m_Theta;
            }
            set
            {
                m_Theta = value;
            }
        }

        [Description("Angle, in radians, defining the outer edge of the spotlight's outer cone. Points outside this cone are not lit by the spotlight.")]
        public float Phi
        {
            get
            {
                return m_Phi;
            }
            set
            {
                m_Phi = value;
            }
        }

        #endregion

    }
}
