/*
 * Holds a snapshot of the fixed-function lighting state as 91 storage objects: eleven for each of
 * lights 0 to 7, plus the global lighting switch, the scene ambient colour and the two-sided flag.
 * The constructor builds every one of them. It binds each to the shared GLState liaison, a
 * GL_STATE_KEY and an index, and seeds it with a default. Each public property maps to exactly one
 * field and has a Category of Light0 to Light7 or LightModel, so a property grid groups the values
 * light by light. Colour, position and direction properties hand out the storage object itself,
 * while float and bool properties read and write that object's m_data field.
 */
using FrameElementsManaged;
namespace Database.Liaisons.OpenGL.Structures
{
    using System.ComponentModel;

    /// <summary>
    /// Read-only snapshot of the fixed-function lighting state: eight numbered lights plus the
    /// global light model. Each value lives in a storage object tied to the GLState liaison and a
    /// state key, and the public properties only expose those objects for the property inspector.
    /// </summary>
    public class GLLights : StateComponent
    {
        /// <summary>
        /// Ambient colours for lights 0 to 7. Each light has its own field rather than an array
        /// slot, so adding or renumbering a light means editing the field, its property and its
        /// constructor line together. In fixed-function shading, a light's ambient colour is
        /// multiplied by the material's ambient colour without regard to the surface normal, so it
        /// reaches every face equally.
        /// </summary>
        private glColor m_AmbientLight_0;
        private glColor m_AmbientLight_1;
        private glColor m_AmbientLight_2;
        private glColor m_AmbientLight_3;
        private glColor m_AmbientLight_4;
        private glColor m_AmbientLight_5;
        private glColor m_AmbientLight_6;
        private glColor m_AmbientLight_7;
        /// <summary>
        /// Diffuse colours for lights 0 to 7. In fixed-function shading this term is scaled by
        /// max(N·L, 0), the cosine between the surface normal and the direction to the light. A
        /// face turned away from the light therefore gets none of it.
        /// </summary>
        private glColor m_DiffuseLight_0;
        private glColor m_DiffuseLight_1;
        private glColor m_DiffuseLight_2;
        private glColor m_DiffuseLight_3;
        private glColor m_DiffuseLight_4;
        private glColor m_DiffuseLight_5;
        private glColor m_DiffuseLight_6;
        private glColor m_DiffuseLight_7;
        /// <summary>
        /// Specular colours for lights 0 to 7. This term is scaled by max(N·H, 0) raised to the
        /// material shininess, where H is the half vector between the light and eye directions.
        /// Fixed-function lighting adds it only for faces that also face the light.
        /// </summary>
        private glColor m_SpecularLight_0;
        private glColor m_SpecularLight_1;
        private glColor m_SpecularLight_2;
        private glColor m_SpecularLight_3;
        private glColor m_SpecularLight_4;
        private glColor m_SpecularLight_5;
        private glColor m_SpecularLight_6;
        private glColor m_SpecularLight_7;
        /// <summary>
        /// Homogeneous positions for lights 0 to 7. They are held as glPosition rather than
        /// glColor, although both carry four components. The w value of each decides between
        /// directional and positional lighting for the whole light, including whether the
        /// attenuation fields below apply to it.
        /// </summary>
        private glPosition m_LightPosition_0;
        private glPosition m_LightPosition_1;
        private glPosition m_LightPosition_2;
        private glPosition m_LightPosition_3;
        private glPosition m_LightPosition_4;
        private glPosition m_LightPosition_5;
        private glPosition m_LightPosition_6;
        private glPosition m_LightPosition_7;
        /// <summary>
        /// Spot directions for lights 0 to 7, stored as three-component glDirection objects. They
        /// only change shading when the matching m_LightSpotCutoff value is something other than
        /// 180.
        /// </summary>
        private glDirection m_LightDirection_0;
        private glDirection m_LightDirection_1;
        private glDirection m_LightDirection_2;
        private glDirection m_LightDirection_3;
        private glDirection m_LightDirection_4;
        private glDirection m_LightDirection_5;
        private glDirection m_LightDirection_6;
        private glDirection m_LightDirection_7;
        /// <summary>
        /// Spot exponents for lights 0 to 7. Each is a single float wrapped in FloatStorage, so the
        /// property can expose the bare number while the storage object keeps the key and index it
        /// was built with.
        /// </summary>
        private FloatStorage m_LightSpotExponent_0;
        private FloatStorage m_LightSpotExponent_1;
        private FloatStorage m_LightSpotExponent_2;
        private FloatStorage m_LightSpotExponent_3;
        private FloatStorage m_LightSpotExponent_4;
        private FloatStorage m_LightSpotExponent_5;
        private FloatStorage m_LightSpotExponent_6;
        private FloatStorage m_LightSpotExponent_7;
        /// <summary>
        /// Spot cutoffs for lights 0 to 7, in degrees. The exponent and direction fields above only
        /// affect the result once the cutoff for the same light is moved away from 180.
        /// </summary>
        private FloatStorage m_LightSpotCutoff_0;
        private FloatStorage m_LightSpotCutoff_1;
        private FloatStorage m_LightSpotCutoff_2;
        private FloatStorage m_LightSpotCutoff_3;
        private FloatStorage m_LightSpotCutoff_4;
        private FloatStorage m_LightSpotCutoff_5;
        private FloatStorage m_LightSpotCutoff_6;
        private FloatStorage m_LightSpotCutoff_7;
        /// <summary>
        /// Constant attenuation terms for lights 0 to 7. Together with the linear and quadratic
        /// fields below, they form the three coefficients of one denominator per light. The three
        /// fields that share a suffix have to be read together to know a light's falloff.
        /// </summary>
        private FloatStorage m_LightConstantAttenuation_0;
        private FloatStorage m_LightConstantAttenuation_1;
        private FloatStorage m_LightConstantAttenuation_2;
        private FloatStorage m_LightConstantAttenuation_3;
        private FloatStorage m_LightConstantAttenuation_4;
        private FloatStorage m_LightConstantAttenuation_5;
        private FloatStorage m_LightConstantAttenuation_6;
        private FloatStorage m_LightConstantAttenuation_7;
        /// <summary>
        /// Linear attenuation terms for lights 0 to 7. Each is multiplied by the distance from the
        /// light to the vertex being lit.
        /// </summary>
        private FloatStorage m_LightLinearAttenuation_0;
        private FloatStorage m_LightLinearAttenuation_1;
        private FloatStorage m_LightLinearAttenuation_2;
        private FloatStorage m_LightLinearAttenuation_3;
        private FloatStorage m_LightLinearAttenuation_4;
        private FloatStorage m_LightLinearAttenuation_5;
        private FloatStorage m_LightLinearAttenuation_6;
        private FloatStorage m_LightLinearAttenuation_7;
        /// <summary>
        /// Quadratic attenuation terms for lights 0 to 7. Each is multiplied by the square of the
        /// distance, so it dominates at long range. For example, at d = 100 a quadratic factor of
        /// 0.001 adds 10 to the denominator, while a linear factor of 0.001 adds only 0.1.
        /// </summary>
        private FloatStorage m_LightQuadraticAttenuation_0;
        private FloatStorage m_LightQuadraticAttenuation_1;
        private FloatStorage m_LightQuadraticAttenuation_2;
        private FloatStorage m_LightQuadraticAttenuation_3;
        private FloatStorage m_LightQuadraticAttenuation_4;
        private FloatStorage m_LightQuadraticAttenuation_5;
        private FloatStorage m_LightQuadraticAttenuation_6;
        private FloatStorage m_LightQuadraticAttenuation_7;
        /// <summary>
        /// Global lighting switch, bound to GL_STATE_KEY.LIGHTING with index 0. There is one such
        /// field rather than one per light, and the per-light enable flags that follow use a
        /// different key, LIGHT.
        /// </summary>
        private BoolStorage m_LightingEnabled;
        /// <summary>
        /// Per-light enable flags for lights 0 to 7. All of them share GL_STATE_KEY.LIGHT and are
        /// told apart only by the index passed in the constructor, so that index is the only thing
        /// tying each field to its light.
        /// </summary>
        private BoolStorage m_LightEnabled_0;
        private BoolStorage m_LightEnabled_1;
        private BoolStorage m_LightEnabled_2;
        private BoolStorage m_LightEnabled_3;
        private BoolStorage m_LightEnabled_4;
        private BoolStorage m_LightEnabled_5;
        private BoolStorage m_LightEnabled_6;
        private BoolStorage m_LightEnabled_7;
        /// <summary>
        /// Scene-wide ambient colour under GL_STATE_KEY.LIGHTMODEL_AMBIENT. There is exactly one,
        /// so its index is 0. It has the same glColor type as the eight per-light ambient fields
        /// but is built with its own key.
        /// </summary>
        private glColor m_AmbientLightModel;
        /// <summary>
        /// Two-sided lighting flag under GL_STATE_KEY.LIGHTMODEL_TWO_SIDE, the last of the
        /// model-wide values. It is a BoolStorage like the enable flags but is not tied to any
        /// light number.
        /// </summary>
        private BoolStorage m_LightModelTwoSide;
        /// <summary>
        /// Liaison passed to every storage object at construction. It is kept so that all entries
        /// share the same state source.
        /// </summary>
        private GLState m_liaison;
        /// <summary>
        /// Name under which this group of state is presented.
        /// </summary>
        public string GetComponentName()
        {
            // A fixed literal, so every instance reports the same name whatever liaison it was
            // built with. The per-property Category strings, such as Light0, are separate and are
            // not derived from this name.
            return "Lights";
        }
        /// <summary>
        /// ReadOnly(true) only stops editing in the property grid. The setter stays public, so code
        /// can still replace the object.
        /// </summary>
        [Category("Light0"), Description("contains four fixed-point or floating-point values that specify the ambient RGBA intensity of the light."), ReadOnly(true)]
        public glColor AmbientLight_0
        {
            // Returns the field itself rather than a value read from m_data, so the property grid
            // receives the glColor object and shows it with whatever presentation that type
            // provides.
            get
            {
                return m_AmbientLight_0;
            }
            // Stores the given object as it is. The setter does not rebind it to m_liaison, check
            // its key or index, or reject null; after a null assignment the getter returns null.
            set
            {
                m_AmbientLight_0 = value;
            }
        } 
        /// <summary>
        /// The ambient properties for lights 1 to 7 repeat the pattern of AmbientLight_0, and only
        /// the Category string and the backing field change. Adding or moving a light means editing
        /// both in each copy.
        /// </summary>
        [Category("Light1"), Description("contains four fixed-point or floating-point values that specify the ambient RGBA intensity of the light."), ReadOnly(true)]
        public glColor AmbientLight_1
        {
            get
            {
                return m_AmbientLight_1;
            }
            set
            {
                m_AmbientLight_1 = value;
            }
        } 
        [Category("Light2"), Description("contains four fixed-point or floating-point values that specify the ambient RGBA intensity of the light."), ReadOnly(true)]
        public glColor AmbientLight_2
        {
            get
            {
                return m_AmbientLight_2;
            }
            set
            {
                m_AmbientLight_2 = value;
            }
        } 
        [Category("Light3"), Description("contains four fixed-point or floating-point values that specify the ambient RGBA intensity of the light."), ReadOnly(true)]
        public glColor AmbientLight_3
        {
            get
            {
                return m_AmbientLight_3;
            }
            set
            {
                m_AmbientLight_3 = value;
            }
        } 
        [Category("Light4"), Description("contains four fixed-point or floating-point values that specify the ambient RGBA intensity of the light."), ReadOnly(true)]
        public glColor AmbientLight_4
        {
            get
            {
                return m_AmbientLight_4;
            }
            set
            {
                m_AmbientLight_4 = value;
            }
        } 
        [Category("Light5"), Description("contains four fixed-point or floating-point values that specify the ambient RGBA intensity of the light."), ReadOnly(true)]
        public glColor AmbientLight_5
        {
            get
            {
                return m_AmbientLight_5;
            }
            set
            {
                m_AmbientLight_5 = value;
            }
        } 
        [Category("Light6"), Description("contains four fixed-point or floating-point values that specify the ambient RGBA intensity of the light."), ReadOnly(true)]
        public glColor AmbientLight_6
        {
            get
            {
                return m_AmbientLight_6;
            }
            set
            {
                m_AmbientLight_6 = value;
            }
        } 
        [Category("Light7"), Description("contains four fixed-point or floating-point values that specify the ambient RGBA intensity of the light."), ReadOnly(true)]
        public glColor AmbientLight_7
        {
            get
            {
                return m_AmbientLight_7;
            }
            set
            {
                m_AmbientLight_7 = value;
            }
        } 
        /// <summary>
        /// Diffuse properties expose their glColor objects the same way as the ambient ones. For
        /// example, a white diffuse light on a material with diffuse colour (1, 0, 0, 1), striking
        /// a face where N·L is 0.5, contributes (0.5, 0, 0) to the red, green and blue channels
        /// before attenuation and spot effects.
        /// </summary>
        [Category("Light0"), Description("Contains four fixed-point or floating-point values that specify the diffuse RGBA intensity of the light."), ReadOnly(true)]
        public glColor DiffuseLight_0
        {
            get
            {
                return m_DiffuseLight_0;
            }
            set
            {
                m_DiffuseLight_0 = value;
            }
        } 
        [Category("Light1"), Description("Contains four fixed-point or floating-point values that specify the diffuse RGBA intensity of the light."), ReadOnly(true)]
        public glColor DiffuseLight_1
        {
            get
            {
                return m_DiffuseLight_1;
            }
            set
            {
                m_DiffuseLight_1 = value;
            }
        } 
        [Category("Light2"), Description("Contains four fixed-point or floating-point values that specify the diffuse RGBA intensity of the light."), ReadOnly(true)]
        public glColor DiffuseLight_2
        {
            get
            {
                return m_DiffuseLight_2;
            }
            set
            {
                m_DiffuseLight_2 = value;
            }
        } 
        [Category("Light3"), Description("Contains four fixed-point or floating-point values that specify the diffuse RGBA intensity of the light."), ReadOnly(true)]
        public glColor DiffuseLight_3
        {
            get
            {
                return m_DiffuseLight_3;
            }
            set
            {
                m_DiffuseLight_3 = value;
            }
        } 
        [Category("Light4"), Description("Contains four fixed-point or floating-point values that specify the diffuse RGBA intensity of the light."), ReadOnly(true)]
        public glColor DiffuseLight_4
        {
            get
            {
                return m_DiffuseLight_4;
            }
            set
            {
                m_DiffuseLight_4 = value;
            }
        } 
        [Category("Light5"), Description("Contains four fixed-point or floating-point values that specify the diffuse RGBA intensity of the light."), ReadOnly(true)]
        public glColor DiffuseLight_5
        {
            get
            {
                return m_DiffuseLight_5;
            }
            set
            {
                m_DiffuseLight_5 = value;
            }
        } 
        [Category("Light6"), Description("Contains four fixed-point or floating-point values that specify the diffuse RGBA intensity of the light."), ReadOnly(true)]
        public glColor DiffuseLight_6
        {
            get
            {
                return m_DiffuseLight_6;
            }
            set
            {
                m_DiffuseLight_6 = value;
            }
        } 
        [Category("Light7"), Description("Contains four fixed-point or floating-point values that specify the diffuse RGBA intensity of the light."), ReadOnly(true)]
        public glColor DiffuseLight_7
        {
            get
            {
                return m_DiffuseLight_7;
            }
            set
            {
                m_DiffuseLight_7 = value;
            }
        } 
        /// <summary>
        /// Specular properties follow the same pattern. For example, with a white specular light, a
        /// material specular colour of (1, 1, 1, 1), shininess 10 and N·H of 0.9, the term is 0.9
        /// raised to the tenth, about 0.35, in each channel.
        /// </summary>
        [Category("Light0"), Description("Contains four fixed-point or floating-point values that specify the specular RGBA intensity of the light."), ReadOnly(true)]
        public glColor SpecularLight_0
        {
            get
            {
                return m_SpecularLight_0;
            }
            set
            {
                m_SpecularLight_0 = value;
            }
        } 
        [Category("Light1"), Description("Contains four fixed-point or floating-point values that specify the specular RGBA intensity of the light."), ReadOnly(true)]
        public glColor SpecularLight_1
        {
            get
            {
                return m_SpecularLight_1;
            }
            set
            {
                m_SpecularLight_1 = value;
            }
        } 
        [Category("Light2"), Description("Contains four fixed-point or floating-point values that specify the specular RGBA intensity of the light."), ReadOnly(true)]
        public glColor SpecularLight_2
        {
            get
            {
                return m_SpecularLight_2;
            }
            set
            {
                m_SpecularLight_2 = value;
            }
        } 
        [Category("Light3"), Description("Contains four fixed-point or floating-point values that specify the specular RGBA intensity of the light."), ReadOnly(true)]
        public glColor SpecularLight_3
        {
            get
            {
                return m_SpecularLight_3;
            }
            set
            {
                m_SpecularLight_3 = value;
            }
        } 
        [Category("Light4"), Description("Contains four fixed-point or floating-point values that specify the specular RGBA intensity of the light."), ReadOnly(true)]
        public glColor SpecularLight_4
        {
            get
            {
                return m_SpecularLight_4;
            }
            set
            {
                m_SpecularLight_4 = value;
            }
        } 
        [Category("Light5"), Description("Contains four fixed-point or floating-point values that specify the specular RGBA intensity of the light."), ReadOnly(true)]
        public glColor SpecularLight_5
        {
            get
            {
                return m_SpecularLight_5;
            }
            set
            {
                m_SpecularLight_5 = value;
            }
        } 
        [Category("Light6"), Description("Contains four fixed-point or floating-point values that specify the specular RGBA intensity of the light."), ReadOnly(true)]
        public glColor SpecularLight_6
        {
            get
            {
                return m_SpecularLight_6;
            }
            set
            {
                m_SpecularLight_6 = value;
            }
        } 
        [Category("Light7"), Description("Contains four fixed-point or floating-point values that specify the specular RGBA intensity of the light."), ReadOnly(true)]
        public glColor SpecularLight_7
        {
            get
            {
                return m_SpecularLight_7;
            }
            set
            {
                m_SpecularLight_7 = value;
            }
        } 
        /// <summary>
        /// The fourth component decides the light type: w = 0 is directional, nonzero is
        /// positional. The x, y and z values are only a location when w is nonzero.
        /// </summary>
        [Category("Light0"), Description("contains four fixed-point or floating-point values that specify the position of the light in homogeneous object coordinates."), ReadOnly(true)]
        public glPosition LightPosition_0
        {
            // Returns the glPosition object. Reading its fourth component is how to tell whether
            // light 0 is positional or directional, because the class keeps no separate flag for
            // that.
            get
            {
                return m_LightPosition_0;
            }
            set
            {
                m_LightPosition_0 = value;
            }
        } 
        /// <summary>
        /// Position for light 1, laid out the same way as LightPosition_0. A value of (2, 3, 4, 1)
        /// describes a point light at (2, 3, 4), while (2, 3, 4, 0) describes a directional light
        /// travelling along (-2, -3, -4).
        /// </summary>
        [Category("Light1"), Description("contains four fixed-point or floating-point values that specify the position of the light in homogeneous object coordinates."), ReadOnly(true)]
        public glPosition LightPosition_1
        {
            get
            {
                return m_LightPosition_1;
            }
            set
            {
                m_LightPosition_1 = value;
            }
        } 
        [Category("Light2"), Description("contains four fixed-point or floating-point values that specify the position of the light in homogeneous object coordinates."), ReadOnly(true)]
        public glPosition LightPosition_2
        {
            get
            {
                return m_LightPosition_2;
            }
            set
            {
                m_LightPosition_2 = value;
            }
        } 
        [Category("Light3"), Description("contains four fixed-point or floating-point values that specify the position of the light in homogeneous object coordinates."), ReadOnly(true)]
        public glPosition LightPosition_3
        {
            get
            {
                return m_LightPosition_3;
            }
            set
            {
                m_LightPosition_3 = value;
            }
        } 
        [Category("Light4"), Description("contains four fixed-point or floating-point values that specify the position of the light in homogeneous object coordinates."), ReadOnly(true)]
        public glPosition LightPosition_4
        {
            get
            {
                return m_LightPosition_4;
            }
            set
            {
                m_LightPosition_4 = value;
            }
        } 
        [Category("Light5"), Description("contains four fixed-point or floating-point values that specify the position of the light in homogeneous object coordinates."), ReadOnly(true)]
        public glPosition LightPosition_5
        {
            get
            {
                return m_LightPosition_5;
            }
            set
            {
                m_LightPosition_5 = value;
            }
        } 
        [Category("Light6"), Description("contains four fixed-point or floating-point values that specify the position of the light in homogeneous object coordinates."), ReadOnly(true)]
        public glPosition LightPosition_6
        {
            get
            {
                return m_LightPosition_6;
            }
            set
            {
                m_LightPosition_6 = value;
            }
        } 
        [Category("Light7"), Description("contains four fixed-point or floating-point values that specify the position of the light in homogeneous object coordinates."), ReadOnly(true)]
        public glPosition LightPosition_7
        {
            get
            {
                return m_LightPosition_7;
            }
            set
            {
                m_LightPosition_7 = value;
            }
        } 
        /// <summary>
        /// Three components, with no w. This is consulted only for spotlights.
        /// </summary>
        [Category("Light0"), Description("contains three fixed-point or floating-point values that specify the direction of the light in homogeneous object coordinates."), ReadOnly(true)]
        public glDirection LightDirection_0
        {
            // Returns the glDirection object for light 0. Its three components can be read even
            // while the light is not a spotlight, but in that case they do not change shading.
            get
            {
                return m_LightDirection_0;
            }
            set
            {
                m_LightDirection_0 = value;
            }
        } 
        /// <summary>
        /// Spot direction for light 1. Only x, y and z exist here. While light 1 has a spot cutoff
        /// of 180, whatever is stored has no effect on shading.
        /// </summary>
        [Category("Light1"), Description("contains three fixed-point or floating-point values that specify the direction of the light in homogeneous object coordinates."), ReadOnly(true)]
        public glDirection LightDirection_1
        {
            get
            {
                return m_LightDirection_1;
            }
            set
            {
                m_LightDirection_1 = value;
            }
        } 
        [Category("Light2"), Description("contains three fixed-point or floating-point values that specify the direction of the light in homogeneous object coordinates."), ReadOnly(true)]
        public glDirection LightDirection_2
        {
            get
            {
                return m_LightDirection_2;
            }
            set
            {
                m_LightDirection_2 = value;
            }
        } 
        [Category("Light3"), Description("contains three fixed-point or floating-point values that specify the direction of the light in homogeneous object coordinates."), ReadOnly(true)]
        public glDirection LightDirection_3
        {
            get
            {
                return m_LightDirection_3;
            }
            set
            {
                m_LightDirection_3 = value;
            }
        } 
        [Category("Light4"), Description("contains three fixed-point or floating-point values that specify the direction of the light in homogeneous object coordinates."), ReadOnly(true)]
        public glDirection LightDirection_4
        {
            get
            {
                return m_LightDirection_4;
            }
            set
            {
                m_LightDirection_4 = value;
            }
        } 
        [Category("Light5"), Description("contains three fixed-point or floating-point values that specify the direction of the light in homogeneous object coordinates."), ReadOnly(true)]
        public glDirection LightDirection_5
        {
            get
            {
                return m_LightDirection_5;
            }
            set
            {
                m_LightDirection_5 = value;
            }
        } 
        [Category("Light6"), Description("contains three fixed-point or floating-point values that specify the direction of the light in homogeneous object coordinates."), ReadOnly(true)]
        public glDirection LightDirection_6
        {
            get
            {
                return m_LightDirection_6;
            }
            set
            {
                m_LightDirection_6 = value;
            }
        } 
        [Category("Light7"), Description("contains three fixed-point or floating-point values that specify the direction of the light in homogeneous object coordinates."), ReadOnly(true)]
        public glDirection LightDirection_7
        {
            get
            {
                return m_LightDirection_7;
            }
            set
            {
                m_LightDirection_7 = value;
            }
        } 
        /// <summary>
        /// Reads and writes go straight through to the backing storage's m_data, so a change here
        /// is visible to anything else that holds the same storage object.
        /// </summary>
        [Category("Light0"), Description("single fixed-point or floating-point value that specifies the intensity distribution of the light."), ReadOnly(true)]
        public float LightSpotExponent_0
        {
            // Returns m_data from the storage created in the constructor. The field is private and
            // is assigned only there, so the storage object is never null when this runs.
            get
            {
                return m_LightSpotExponent_0.m_data;
            }
            // Stores any float, including negative values or NaN, without a range check. The
            // storage's key and index stay as the constructor set them.
            set
            {
                m_LightSpotExponent_0.m_data = value;
            }
        } 
        /// <summary>
        /// Spot exponent for light 1. The spot factor is the cosine of the angle between the spot
        /// direction and the direction to the vertex, raised to this exponent. At 60 degrees off
        /// axis the cosine is 0.5, so an exponent of 2 gives 0.25 and an exponent of 0 gives 1.
        /// </summary>
        [Category("Light1"), Description("single fixed-point or floating-point value that specifies the intensity distribution of the light."), ReadOnly(true)]
        public float LightSpotExponent_1
        {
            get
            {
                return m_LightSpotExponent_1.m_data;
            }
            set
            {
                m_LightSpotExponent_1.m_data = value;
            }
        } 
        [Category("Light2"), Description("single fixed-point or floating-point value that specifies the intensity distribution of the light."), ReadOnly(true)]
        public float LightSpotExponent_2
        {
            get
            {
                return m_LightSpotExponent_2.m_data;
            }
            set
            {
                m_LightSpotExponent_2.m_data = value;
            }
        } 
        [Category("Light3"), Description("single fixed-point or floating-point value that specifies the intensity distribution of the light."), ReadOnly(true)]
        public float LightSpotExponent_3
        {
            get
            {
                return m_LightSpotExponent_3.m_data;
            }
            set
            {
                m_LightSpotExponent_3.m_data = value;
            }
        } 
        [Category("Light4"), Description("single fixed-point or floating-point value that specifies the intensity distribution of the light."), ReadOnly(true)]
        public float LightSpotExponent_4
        {
            get
            {
                return m_LightSpotExponent_4.m_data;
            }
            set
            {
                m_LightSpotExponent_4.m_data = value;
            }
        } 
        [Category("Light5"), Description("single fixed-point or floating-point value that specifies the intensity distribution of the light."), ReadOnly(true)]
        public float LightSpotExponent_5
        {
            get
            {
                return m_LightSpotExponent_5.m_data;
            }
            set
            {
                m_LightSpotExponent_5.m_data = value;
            }
        } 
        [Category("Light6"), Description("single fixed-point or floating-point value that specifies the intensity distribution of the light."), ReadOnly(true)]
        public float LightSpotExponent_6
        {
            get
            {
                return m_LightSpotExponent_6.m_data;
            }
            set
            {
                m_LightSpotExponent_6.m_data = value;
            }
        } 
        [Category("Light7"), Description("single fixed-point or floating-point value that specifies the intensity distribution of the light."), ReadOnly(true)]
        public float LightSpotExponent_7
        {
            get
            {
                return m_LightSpotExponent_7.m_data;
            }
            set
            {
                m_LightSpotExponent_7.m_data = value;
            }
        } 
        /// <summary>
        /// Spread angle in degrees. 180 disables the spotlight; otherwise the value falls in 0 to
        /// 90.
        /// </summary>
        [Category("Light0"), Description("single fixed-point or floating-point value that specifies the maximum spread angle of a light source."), ReadOnly(true)]
        public float LightSpotCutoff_0
        {
            // Returns the cutoff in degrees exactly as stored. Neither accessor checks it against
            // the 0 to 90 or 180 rule, so any float written here is read back unchanged.
            get
            {
                return m_LightSpotCutoff_0.m_data;
            }
            set
            {
                m_LightSpotCutoff_0.m_data = value;
            }
        } 
        /// <summary>
        /// Cutoff for light 1. With a cutoff of 30, a vertex 20 degrees off the spot direction is
        /// lit, scaled by the spot factor, while a vertex 45 degrees off gets nothing from this
        /// light.
        /// </summary>
        [Category("Light1"), Description("single fixed-point or floating-point value that specifies the maximum spread angle of a light source."), ReadOnly(true)]
        public float LightSpotCutoff_1
        {
            get
            {
                return m_LightSpotCutoff_1.m_data;
            }
            set
            {
                m_LightSpotCutoff_1.m_data = value;
            }
        } 
        [Category("Light2"), Description("single fixed-point or floating-point value that specifies the maximum spread angle of a light source."), ReadOnly(true)]
        public float LightSpotCutoff_2
        {
            get
            {
                return m_LightSpotCutoff_2.m_data;
            }
            set
            {
                m_LightSpotCutoff_2.m_data = value;
            }
        } 
        [Category("Light3"), Description("single fixed-point or floating-point value that specifies the maximum spread angle of a light source."), ReadOnly(true)]
        public float LightSpotCutoff_3
        {
            get
            {
                return m_LightSpotCutoff_3.m_data;
            }
            set
            {
                m_LightSpotCutoff_3.m_data = value;
            }
        } 
        [Category("Light4"), Description("single fixed-point or floating-point value that specifies the maximum spread angle of a light source."), ReadOnly(true)]
        public float LightSpotCutoff_4
        {
            get
            {
                return m_LightSpotCutoff_4.m_data;
            }
            set
            {
                m_LightSpotCutoff_4.m_data = value;
            }
        } 
        [Category("Light5"), Description("single fixed-point or floating-point value that specifies the maximum spread angle of a light source."), ReadOnly(true)]
        public float LightSpotCutoff_5
        {
            get
            {
                return m_LightSpotCutoff_5.m_data;
            }
            set
            {
                m_LightSpotCutoff_5.m_data = value;
            }
        } 
        [Category("Light6"), Description("single fixed-point or floating-point value that specifies the maximum spread angle of a light source."), ReadOnly(true)]
        public float LightSpotCutoff_6
        {
            get
            {
                return m_LightSpotCutoff_6.m_data;
            }
            set
            {
                m_LightSpotCutoff_6.m_data = value;
            }
        } 
        [Category("Light7"), Description("single fixed-point or floating-point value that specifies the maximum spread angle of a light source."), ReadOnly(true)]
        public float LightSpotCutoff_7
        {
            get
            {
                return m_LightSpotCutoff_7.m_data;
            }
            set
            {
                m_LightSpotCutoff_7.m_data = value;
            }
        } 
        /// <summary>
        /// Term added to the attenuation denominator regardless of distance. Keeping it at 1 with
        /// the others at 0 means no falloff.
        /// </summary>
        [Category("Light0"), Description("single fixed-point or floating-point value that specifies the constant attenuation factor."), ReadOnly(true)]
        public float LightConstantAttenuation_0
        {
            get
            {
                // Returns the constant term for light 0 as a plain float, so the grid shows the
                // number directly instead of an object with sub-values as it does for the colours.
                return m_LightConstantAttenuation_0.m_data;
            }
            set
            {
                m_LightConstantAttenuation_0.m_data = value;
            }
        } 
        /// <summary>
        /// Constant term for light 1. Raising it on its own dims the light evenly at every
        /// distance: with constant 2 and the other two terms at 0, the factor is 1 / 2 = 0.5
        /// everywhere.
        /// </summary>
        [Category("Light1"), Description("single fixed-point or floating-point value that specifies the constant attenuation factor."), ReadOnly(true)]
        public float LightConstantAttenuation_1
        {
            get
            {
                return m_LightConstantAttenuation_1.m_data;
            }
            set
            {
                m_LightConstantAttenuation_1.m_data = value;
            }
        } 
        [Category("Light2"), Description("single fixed-point or floating-point value that specifies the constant attenuation factor."), ReadOnly(true)]
        public float LightConstantAttenuation_2
        {
            get
            {
                return m_LightConstantAttenuation_2.m_data;
            }
            set
            {
                m_LightConstantAttenuation_2.m_data = value;
            }
        } 
        [Category("Light3"), Description("single fixed-point or floating-point value that specifies the constant attenuation factor."), ReadOnly(true)]
        public float LightConstantAttenuation_3
        {
            get
            {
                return m_LightConstantAttenuation_3.m_data;
            }
            set
            {
                m_LightConstantAttenuation_3.m_data = value;
            }
        } 
        [Category("Light4"), Description("single fixed-point or floating-point value that specifies the constant attenuation factor."), ReadOnly(true)]
        public float LightConstantAttenuation_4
        {
            get
            {
                return m_LightConstantAttenuation_4.m_data;
            }
            set
            {
                m_LightConstantAttenuation_4.m_data = value;
            }
        } 
        [Category("Light5"), Description("single fixed-point or floating-point value that specifies the constant attenuation factor."), ReadOnly(true)]
        public float LightConstantAttenuation_5
        {
            get
            {
                return m_LightConstantAttenuation_5.m_data;
            }
            set
            {
                m_LightConstantAttenuation_5.m_data = value;
            }
        } 
        [Category("Light6"), Description("single fixed-point or floating-point value that specifies the constant attenuation factor."), ReadOnly(true)]
        public float LightConstantAttenuation_6
        {
            get
            {
                return m_LightConstantAttenuation_6.m_data;
            }
            set
            {
                m_LightConstantAttenuation_6.m_data = value;
            }
        } 
        [Category("Light7"), Description("single fixed-point or floating-point value that specifies the constant attenuation factor."), ReadOnly(true)]
        public float LightConstantAttenuation_7
        {
            get
            {
                return m_LightConstantAttenuation_7.m_data;
            }
            set
            {
                m_LightConstantAttenuation_7.m_data = value;
            }
        } 
        /// <summary>
        /// Multiplied by the distance in the attenuation denominator. This has effect only for
        /// positional lights, where w is nonzero.
        /// </summary>
        [Category("Light0"), Description("single fixed-point or floating-point value that specifies the linear attenuation factor."), ReadOnly(true)]
        public float LightLinearAttenuation_0
        {
            get
            {
                return m_LightLinearAttenuation_0.m_data;
            }
            set
            {
                m_LightLinearAttenuation_0.m_data = value;
            }
        } 
        /// <summary>
        /// Linear term for light 1. With constant 1 and linear 0.05, a vertex at distance 20 gets 1
        /// / (1 + 1) = 0.5, and a vertex at distance 60 gets 1 / (1 + 3) = 0.25.
        /// </summary>
        [Category("Light1"), Description("single fixed-point or floating-point value that specifies the linear attenuation factor."), ReadOnly(true)]
        public float LightLinearAttenuation_1
        {
            get
            {
                return m_LightLinearAttenuation_1.m_data;
            }
            set
            {
                m_LightLinearAttenuation_1.m_data = value;
            }
        } 
        [Category("Light2"), Description("single fixed-point or floating-point value that specifies the linear attenuation factor."), ReadOnly(true)]
        public float LightLinearAttenuation_2
        {
            get
            {
                return m_LightLinearAttenuation_2.m_data;
            }
            set
            {
                m_LightLinearAttenuation_2.m_data = value;
            }
        } 
        [Category("Light3"), Description("single fixed-point or floating-point value that specifies the linear attenuation factor."), ReadOnly(true)]
        public float LightLinearAttenuation_3
        {
            get
            {
                return m_LightLinearAttenuation_3.m_data;
            }
            set
            {
                m_LightLinearAttenuation_3.m_data = value;
            }
        } 
        [Category("Light4"), Description("single fixed-point or floating-point value that specifies the linear attenuation factor."), ReadOnly(true)]
        public float LightLinearAttenuation_4
        {
            get
            {
                return m_LightLinearAttenuation_4.m_data;
            }
            set
            {
                m_LightLinearAttenuation_4.m_data = value;
            }
        } 
        [Category("Light5"), Description("single fixed-point or floating-point value that specifies the linear attenuation factor."), ReadOnly(true)]
        public float LightLinearAttenuation_5
        {
            get
            {
                return m_LightLinearAttenuation_5.m_data;
            }
            set
            {
                m_LightLinearAttenuation_5.m_data = value;
            }
        } 
        [Category("Light6"), Description("single fixed-point or floating-point value that specifies the linear attenuation factor."), ReadOnly(true)]
        public float LightLinearAttenuation_6
        {
            get
            {
                return m_LightLinearAttenuation_6.m_data;
            }
            set
            {
                m_LightLinearAttenuation_6.m_data = value;
            }
        } 
        [Category("Light7"), Description("single fixed-point or floating-point value that specifies the linear attenuation factor."), ReadOnly(true)]
        public float LightLinearAttenuation_7
        {
            get
            {
                return m_LightLinearAttenuation_7.m_data;
            }
            set
            {
                m_LightLinearAttenuation_7.m_data = value;
            }
        } 
        /// <summary>
        /// Multiplied by the distance squared in the attenuation denominator. This has effect only
        /// for positional lights.
        /// </summary>
        [Category("Light0"), Description("single fixed-point or floating-point value that specifies the quadratic attenuation factor."), ReadOnly(true)]
        public float LightQuadraticAttenuation_0
        {
            get
            {
                return m_LightQuadraticAttenuation_0.m_data;
            }
            set
            {
                m_LightQuadraticAttenuation_0.m_data = value;
            }
        } 
        /// <summary>
        /// Quadratic term for light 1. With constant 1 and quadratic 0.01, distance 10 gives 1 / (1
        /// + 1) = 0.5 and distance 20 gives 1 / (1 + 4) = 0.2, so doubling the distance cuts the
        /// light by more than half.
        /// </summary>
        [Category("Light1"), Description("single fixed-point or floating-point value that specifies the quadratic attenuation factor."), ReadOnly(true)]
        public float LightQuadraticAttenuation_1
        {
            get
            {
                return m_LightQuadraticAttenuation_1.m_data;
            }
            set
            {
                m_LightQuadraticAttenuation_1.m_data = value;
            }
        } 
        [Category("Light2"), Description("single fixed-point or floating-point value that specifies the quadratic attenuation factor."), ReadOnly(true)]
        public float LightQuadraticAttenuation_2
        {
            get
            {
                return m_LightQuadraticAttenuation_2.m_data;
            }
            set
            {
                m_LightQuadraticAttenuation_2.m_data = value;
            }
        } 
        [Category("Light3"), Description("single fixed-point or floating-point value that specifies the quadratic attenuation factor."), ReadOnly(true)]
        public float LightQuadraticAttenuation_3
        {
            get
            {
                return m_LightQuadraticAttenuation_3.m_data;
            }
            set
            {
                m_LightQuadraticAttenuation_3.m_data = value;
            }
        } 
        [Category("Light4"), Description("single fixed-point or floating-point value that specifies the quadratic attenuation factor."), ReadOnly(true)]
        public float LightQuadraticAttenuation_4
        {
            get
            {
                return m_LightQuadraticAttenuation_4.m_data;
            }
            set
            {
                m_LightQuadraticAttenuation_4.m_data = value;
            }
        } 
        [Category("Light5"), Description("single fixed-point or floating-point value that specifies the quadratic attenuation factor."), ReadOnly(true)]
        public float LightQuadraticAttenuation_5
        {
            get
            {
                return m_LightQuadraticAttenuation_5.m_data;
            }
            set
            {
                m_LightQuadraticAttenuation_5.m_data = value;
            }
        } 
        [Category("Light6"), Description("single fixed-point or floating-point value that specifies the quadratic attenuation factor."), ReadOnly(true)]
        public float LightQuadraticAttenuation_6
        {
            get
            {
                return m_LightQuadraticAttenuation_6.m_data;
            }
            set
            {
                m_LightQuadraticAttenuation_6.m_data = value;
            }
        } 
        [Category("Light7"), Description("single fixed-point or floating-point value that specifies the quadratic attenuation factor."), ReadOnly(true)]
        public float LightQuadraticAttenuation_7
        {
            get
            {
                return m_LightQuadraticAttenuation_7.m_data;
            }
            set
            {
                m_LightQuadraticAttenuation_7.m_data = value;
            }
        } 
        /// <summary>
        /// Global switch under the LightModel category. When false, none of the per-light settings
        /// affect shading.
        /// </summary>
        [Category("LightModel"), Description("Enables lighting calculations."), ReadOnly(true)]
        public bool LightingEnabled
        {
            // Reads the flag from the single LIGHTING storage. The value is the same whichever
            // light the grid is showing, because it sits under LightModel rather than under any
            // light's category.
            get
            {
                return m_LightingEnabled.m_data;
            }
            set
            {
                // Changes only this flag's m_data and leaves every LightEnabled_n value untouched,
                // so turning lighting back on restores the same set of active lights.
                m_LightingEnabled.m_data = value;
            }
        } 
        /// <summary>
        /// Per-light switch. It takes effect only while LightingEnabled is also true.
        /// </summary>
        [Category("Light0"), Description("Enables a specific light source."), ReadOnly(true)]
        public bool LightEnabled_0
        {
            // For example, with lighting on and only lights 0 and 3 enabled, the colours,
            // positions and attenuation of the other six lights have no effect on shading.
            get
            {
                return m_LightEnabled_0.m_data;
            }
            set
            {
                m_LightEnabled_0.m_data = value;
            }
        } 
        /// <summary>
        /// The enable flags for lights 1 to 7 share a Category with that light's colours and
        /// attenuation, so in the grid each light's switch sits beside the values it gates.
        /// </summary>
        [Category("Light1"), Description("Enables a specific light source."), ReadOnly(true)]
        public bool LightEnabled_1
        {
            get
            {
                return m_LightEnabled_1.m_data;
            }
            set
            {
                m_LightEnabled_1.m_data = value;
            }
        } 
        [Category("Light2"), Description("Enables a specific light source."), ReadOnly(true)]
        public bool LightEnabled_2
        {
            get
            {
                return m_LightEnabled_2.m_data;
            }
            set
            {
                m_LightEnabled_2.m_data = value;
            }
        } 
        [Category("Light3"), Description("Enables a specific light source."), ReadOnly(true)]
        public bool LightEnabled_3
        {
            get
            {
                return m_LightEnabled_3.m_data;
            }
            set
            {
                m_LightEnabled_3.m_data = value;
            }
        } 
        [Category("Light4"), Description("Enables a specific light source."), ReadOnly(true)]
        public bool LightEnabled_4
        {
            get
            {
                return m_LightEnabled_4.m_data;
            }
            set
            {
                m_LightEnabled_4.m_data = value;
            }
        } 
        [Category("Light5"), Description("Enables a specific light source."), ReadOnly(true)]
        public bool LightEnabled_5
        {
            get
            {
                return m_LightEnabled_5.m_data;
            }
            set
            {
                m_LightEnabled_5.m_data = value;
            }
        } 
        [Category("Light6"), Description("Enables a specific light source."), ReadOnly(true)]
        public bool LightEnabled_6
        {
            get
            {
                return m_LightEnabled_6.m_data;
            }
            set
            {
                m_LightEnabled_6.m_data = value;
            }
        } 
        [Category("Light7"), Description("Enables a specific light source."), ReadOnly(true)]
        public bool LightEnabled_7
        {
            get
            {
                // Light 7 is the last of the eight lights. The class has no field or property for
                // any index beyond it.
                return m_LightEnabled_7.m_data;
            }
            set
            {
                m_LightEnabled_7.m_data = value;
            }
        } 
        /// <summary>
        /// Ambient light for the whole scene, separate from each light's own ambient colour.
        /// </summary>
        [Category("LightModel"), Description("Contains four fixed-point or floating-point values that specify the ambient intensity of the entire scene."), ReadOnly(true)]
        public glColor AmbientLightModel
        {
            // Returns the scene ambient glColor. With its default 0.2 grey and a material ambient
            // colour of (1, 1, 1, 1), a lit vertex gets 0.2 in each channel from this term alone,
            // before any light contributes.
            get
            {
                return m_AmbientLightModel;
            }
            set
            {
                // Replacing this object swaps the scene ambient colour exposed here. The
                // replacement keeps whatever key and index it was built with.
                m_AmbientLightModel = value;
            }
        } 
        /// <summary>
        /// Two-sided lighting switch, kept under the LightModel category beside the other
        /// model-wide settings.
        /// </summary>
        [Category("LightModel"), Description("Specifies whether one- or two-sided lighting calculations are done for polygons"), ReadOnly(true)]
        public bool LightModelTwoSide
        {
            get
            {
                // Reads the single LIGHTMODEL_TWO_SIDE flag. It has no per-light counterpart, so
                // it applies to all eight lights at once, whichever of them are enabled.
                return m_LightModelTwoSide.m_data;
            }
            set
            {
                // Writes only the m_data of the two-sided storage. The one-sided or two-sided
                // choice then holds for every polygon shaded through this state.
                m_LightModelTwoSide.m_data = value;
            }
        } 
        /// <summary>
        /// Builds all eight lights and the light model with the fixed-function defaults, all bound
        /// to the same liaison. Each storage object gets a state key plus an index. For per-light
        /// values, the index is the light number 0 to 7 and must match the field's suffix and the
        /// property's Category, or a captured value will show under the wrong light. The model-wide
        /// entries use index 0 because there is only one of each.
        /// </summary>
        public GLLights(GLState liaison)
        {
            // The liaison must be stored before any storage object is built, because every
            // constructor call below reads m_liaison. Moving this line later would hand them the
            // field's default of null instead. The argument is passed on as given, with no null
            // check here.
            m_liaison = liaison;
            // Each light's ambient colour defaults to black with alpha 1, so by default the lights
            // add no ambient light of their own.
            m_AmbientLight_0 = new glColor(m_liaison, GL_STATE_KEY.AMBIENTLIGHT, 0, 0.0f, 0.0f, 0.0f, 1.0f);
            // Lights 1 to 7 repeat the line above with only the index changed. The index is the
            // third argument, between the key and the four colour components.
            m_AmbientLight_1 = new glColor(m_liaison, GL_STATE_KEY.AMBIENTLIGHT, 1, 0.0f, 0.0f, 0.0f, 1.0f);
            m_AmbientLight_2 = new glColor(m_liaison, GL_STATE_KEY.AMBIENTLIGHT, 2, 0.0f, 0.0f, 0.0f, 1.0f);
            m_AmbientLight_3 = new glColor(m_liaison, GL_STATE_KEY.AMBIENTLIGHT, 3, 0.0f, 0.0f, 0.0f, 1.0f);
            m_AmbientLight_4 = new glColor(m_liaison, GL_STATE_KEY.AMBIENTLIGHT, 4, 0.0f, 0.0f, 0.0f, 1.0f);
            m_AmbientLight_5 = new glColor(m_liaison, GL_STATE_KEY.AMBIENTLIGHT, 5, 0.0f, 0.0f, 0.0f, 1.0f);
            m_AmbientLight_6 = new glColor(m_liaison, GL_STATE_KEY.AMBIENTLIGHT, 6, 0.0f, 0.0f, 0.0f, 1.0f);
            m_AmbientLight_7 = new glColor(m_liaison, GL_STATE_KEY.AMBIENTLIGHT, 7, 0.0f, 0.0f, 0.0f, 1.0f);
            // Diffuse and specular colours are all created here as white with alpha 1, for every
            // light index.
            m_DiffuseLight_0 = new glColor(m_liaison, GL_STATE_KEY.DIFFUSELIGHT, 0, 1.0f, 1.0f, 1.0f, 1.0f);
            // The glColor arguments after the index are red, green, blue and alpha in that order,
            // matching the RGBA named in the property Descriptions. Here all four are 1 for each
            // light.
            m_DiffuseLight_1 = new glColor(m_liaison, GL_STATE_KEY.DIFFUSELIGHT, 1, 1.0f, 1.0f, 1.0f, 1.0f);
            m_DiffuseLight_2 = new glColor(m_liaison, GL_STATE_KEY.DIFFUSELIGHT, 2, 1.0f, 1.0f, 1.0f, 1.0f);
            m_DiffuseLight_3 = new glColor(m_liaison, GL_STATE_KEY.DIFFUSELIGHT, 3, 1.0f, 1.0f, 1.0f, 1.0f);
            m_DiffuseLight_4 = new glColor(m_liaison, GL_STATE_KEY.DIFFUSELIGHT, 4, 1.0f, 1.0f, 1.0f, 1.0f);
            m_DiffuseLight_5 = new glColor(m_liaison, GL_STATE_KEY.DIFFUSELIGHT, 5, 1.0f, 1.0f, 1.0f, 1.0f);
            m_DiffuseLight_6 = new glColor(m_liaison, GL_STATE_KEY.DIFFUSELIGHT, 6, 1.0f, 1.0f, 1.0f, 1.0f);
            m_DiffuseLight_7 = new glColor(m_liaison, GL_STATE_KEY.DIFFUSELIGHT, 7, 1.0f, 1.0f, 1.0f, 1.0f);
            // Specular colours get the same white default under their own key, SPECULARLIGHT.
            // Because diffuse and specular values share the type glColor, only the key tells the
            // two sets apart.
            m_SpecularLight_0 = new glColor(m_liaison, GL_STATE_KEY.SPECULARLIGHT, 0, 1.0f, 1.0f, 1.0f, 1.0f);
            m_SpecularLight_1 = new glColor(m_liaison, GL_STATE_KEY.SPECULARLIGHT, 1, 1.0f, 1.0f, 1.0f, 1.0f);
            m_SpecularLight_2 = new glColor(m_liaison, GL_STATE_KEY.SPECULARLIGHT, 2, 1.0f, 1.0f, 1.0f, 1.0f);
            m_SpecularLight_3 = new glColor(m_liaison, GL_STATE_KEY.SPECULARLIGHT, 3, 1.0f, 1.0f, 1.0f, 1.0f);
            m_SpecularLight_4 = new glColor(m_liaison, GL_STATE_KEY.SPECULARLIGHT, 4, 1.0f, 1.0f, 1.0f, 1.0f);
            m_SpecularLight_5 = new glColor(m_liaison, GL_STATE_KEY.SPECULARLIGHT, 5, 1.0f, 1.0f, 1.0f, 1.0f);
            m_SpecularLight_6 = new glColor(m_liaison, GL_STATE_KEY.SPECULARLIGHT, 6, 1.0f, 1.0f, 1.0f, 1.0f);
            m_SpecularLight_7 = new glColor(m_liaison, GL_STATE_KEY.SPECULARLIGHT, 7, 1.0f, 1.0f, 1.0f, 1.0f);
            // A w of 0 makes this a directional light rather than a point light. The default (0,
            // 0, 1, 0) therefore shines along the negative z axis from infinitely far away, and
            // distance attenuation does not apply to it.
            m_LightPosition_0 = new glPosition(m_liaison, GL_STATE_KEY.LIGHTPOSITION, 0, 0.0f, 0.0f, 1.0f, 0.0f);
            // Lights 1 to 7 repeat the same directional default, so all eight start out pointing
            // the same way and differ only in the index passed to glPosition.
            m_LightPosition_1 = new glPosition(m_liaison, GL_STATE_KEY.LIGHTPOSITION, 1, 0.0f, 0.0f, 1.0f, 0.0f);
            m_LightPosition_2 = new glPosition(m_liaison, GL_STATE_KEY.LIGHTPOSITION, 2, 0.0f, 0.0f, 1.0f, 0.0f);
            m_LightPosition_3 = new glPosition(m_liaison, GL_STATE_KEY.LIGHTPOSITION, 3, 0.0f, 0.0f, 1.0f, 0.0f);
            m_LightPosition_4 = new glPosition(m_liaison, GL_STATE_KEY.LIGHTPOSITION, 4, 0.0f, 0.0f, 1.0f, 0.0f);
            m_LightPosition_5 = new glPosition(m_liaison, GL_STATE_KEY.LIGHTPOSITION, 5, 0.0f, 0.0f, 1.0f, 0.0f);
            m_LightPosition_6 = new glPosition(m_liaison, GL_STATE_KEY.LIGHTPOSITION, 6, 0.0f, 0.0f, 1.0f, 0.0f);
            m_LightPosition_7 = new glPosition(m_liaison, GL_STATE_KEY.LIGHTPOSITION, 7, 0.0f, 0.0f, 1.0f, 0.0f);
            // Only used when the light is a spotlight, meaning a cutoff other than 180. The
            // default points down the negative z axis.
            m_LightDirection_0 = new glDirection(m_liaison, GL_STATE_KEY.LIGHTDIRECTION, 0, 0.0f, 0.0f, -1.0f);
            // glDirection takes three components after the index, one fewer than glPosition,
            // because a spot direction has no w. The default (0, 0, -1) for every light points
            // along negative z.
            m_LightDirection_1 = new glDirection(m_liaison, GL_STATE_KEY.LIGHTDIRECTION, 1, 0.0f, 0.0f, -1.0f);
            m_LightDirection_2 = new glDirection(m_liaison, GL_STATE_KEY.LIGHTDIRECTION, 2, 0.0f, 0.0f, -1.0f);
            m_LightDirection_3 = new glDirection(m_liaison, GL_STATE_KEY.LIGHTDIRECTION, 3, 0.0f, 0.0f, -1.0f);
            m_LightDirection_4 = new glDirection(m_liaison, GL_STATE_KEY.LIGHTDIRECTION, 4, 0.0f, 0.0f, -1.0f);
            m_LightDirection_5 = new glDirection(m_liaison, GL_STATE_KEY.LIGHTDIRECTION, 5, 0.0f, 0.0f, -1.0f);
            m_LightDirection_6 = new glDirection(m_liaison, GL_STATE_KEY.LIGHTDIRECTION, 6, 0.0f, 0.0f, -1.0f);
            m_LightDirection_7 = new glDirection(m_liaison, GL_STATE_KEY.LIGHTDIRECTION, 7, 0.0f, 0.0f, -1.0f);
            // An exponent of 0 spreads the light evenly across the spot cone. Larger values
            // concentrate it towards the spot direction.
            m_LightSpotExponent_0 = new FloatStorage(m_liaison, GL_STATE_KEY.LIGHTSPOTEXPONENT, 0, 0.0f);
            // Spot exponents for lights 1 to 7 also start at 0. With the default cutoff of 180 set
            // below, these values are not used until a cutoff is changed.
            m_LightSpotExponent_1 = new FloatStorage(m_liaison, GL_STATE_KEY.LIGHTSPOTEXPONENT, 1, 0.0f);
            m_LightSpotExponent_2 = new FloatStorage(m_liaison, GL_STATE_KEY.LIGHTSPOTEXPONENT, 2, 0.0f);
            m_LightSpotExponent_3 = new FloatStorage(m_liaison, GL_STATE_KEY.LIGHTSPOTEXPONENT, 3, 0.0f);
            m_LightSpotExponent_4 = new FloatStorage(m_liaison, GL_STATE_KEY.LIGHTSPOTEXPONENT, 4, 0.0f);
            m_LightSpotExponent_5 = new FloatStorage(m_liaison, GL_STATE_KEY.LIGHTSPOTEXPONENT, 5, 0.0f);
            m_LightSpotExponent_6 = new FloatStorage(m_liaison, GL_STATE_KEY.LIGHTSPOTEXPONENT, 6, 0.0f);
            m_LightSpotExponent_7 = new FloatStorage(m_liaison, GL_STATE_KEY.LIGHTSPOTEXPONENT, 7, 0.0f);
            // A cutoff of 180 is the special value meaning "not a spotlight": the light emits in
            // all directions, and both the direction and the spot exponent are ignored. Any other
            // cutoff must lie in 0 to 90 degrees to form a cone.
            m_LightSpotCutoff_0 = new FloatStorage(m_liaison, GL_STATE_KEY.LIGHTSPOTCUTOFF, 0, 180.0f);
            // Each of the eight cutoff lines uses the same 180 with the index running from 0 to 7
            // in order, so no light starts out as a spotlight.
            m_LightSpotCutoff_1 = new FloatStorage(m_liaison, GL_STATE_KEY.LIGHTSPOTCUTOFF, 1, 180.0f);
            m_LightSpotCutoff_2 = new FloatStorage(m_liaison, GL_STATE_KEY.LIGHTSPOTCUTOFF, 2, 180.0f);
            m_LightSpotCutoff_3 = new FloatStorage(m_liaison, GL_STATE_KEY.LIGHTSPOTCUTOFF, 3, 180.0f);
            m_LightSpotCutoff_4 = new FloatStorage(m_liaison, GL_STATE_KEY.LIGHTSPOTCUTOFF, 4, 180.0f);
            m_LightSpotCutoff_5 = new FloatStorage(m_liaison, GL_STATE_KEY.LIGHTSPOTCUTOFF, 5, 180.0f);
            m_LightSpotCutoff_6 = new FloatStorage(m_liaison, GL_STATE_KEY.LIGHTSPOTCUTOFF, 6, 180.0f);
            m_LightSpotCutoff_7 = new FloatStorage(m_liaison, GL_STATE_KEY.LIGHTSPOTCUTOFF, 7, 180.0f);
            // Attenuation is 1 / (constant + linear * d + quadratic * d * d) for a light at
            // distance d. With the defaults 1, 0, 0 this is 1 at every distance, so there is no
            // falloff. For example, with linear set to 0.1 and d = 10, the factor is 1 / (1 + 1) =
            // 0.5.
            m_LightConstantAttenuation_0 = new FloatStorage(m_liaison, GL_STATE_KEY.LIGHTCONSTANTATTENUATION, 0, 1.0f);
            // Constant attenuation is 1 for each light. While the other two terms stay 0, this
            // keeps the denominator at 1 and so avoids dividing by zero at any distance.
            m_LightConstantAttenuation_1 = new FloatStorage(m_liaison, GL_STATE_KEY.LIGHTCONSTANTATTENUATION, 1, 1.0f);
            m_LightConstantAttenuation_2 = new FloatStorage(m_liaison, GL_STATE_KEY.LIGHTCONSTANTATTENUATION, 2, 1.0f);
            m_LightConstantAttenuation_3 = new FloatStorage(m_liaison, GL_STATE_KEY.LIGHTCONSTANTATTENUATION, 3, 1.0f);
            m_LightConstantAttenuation_4 = new FloatStorage(m_liaison, GL_STATE_KEY.LIGHTCONSTANTATTENUATION, 4, 1.0f);
            m_LightConstantAttenuation_5 = new FloatStorage(m_liaison, GL_STATE_KEY.LIGHTCONSTANTATTENUATION, 5, 1.0f);
            m_LightConstantAttenuation_6 = new FloatStorage(m_liaison, GL_STATE_KEY.LIGHTCONSTANTATTENUATION, 6, 1.0f);
            m_LightConstantAttenuation_7 = new FloatStorage(m_liaison, GL_STATE_KEY.LIGHTCONSTANTATTENUATION, 7, 1.0f);
            // Linear and quadratic factors default to 0, leaving only the constant term in the
            // attenuation denominator.
            m_LightLinearAttenuation_0 = new FloatStorage(m_liaison, GL_STATE_KEY.LIGHTLINEARATTENUATION, 0, 0.0f);
            // Linear attenuation for lights 1 to 7 is also 0, so distance has no effect until one
            // of these or the quadratic terms is raised.
            m_LightLinearAttenuation_1 = new FloatStorage(m_liaison, GL_STATE_KEY.LIGHTLINEARATTENUATION, 1, 0.0f);
            m_LightLinearAttenuation_2 = new FloatStorage(m_liaison, GL_STATE_KEY.LIGHTLINEARATTENUATION, 2, 0.0f);
            m_LightLinearAttenuation_3 = new FloatStorage(m_liaison, GL_STATE_KEY.LIGHTLINEARATTENUATION, 3, 0.0f);
            m_LightLinearAttenuation_4 = new FloatStorage(m_liaison, GL_STATE_KEY.LIGHTLINEARATTENUATION, 4, 0.0f);
            m_LightLinearAttenuation_5 = new FloatStorage(m_liaison, GL_STATE_KEY.LIGHTLINEARATTENUATION, 5, 0.0f);
            m_LightLinearAttenuation_6 = new FloatStorage(m_liaison, GL_STATE_KEY.LIGHTLINEARATTENUATION, 6, 0.0f);
            m_LightLinearAttenuation_7 = new FloatStorage(m_liaison, GL_STATE_KEY.LIGHTLINEARATTENUATION, 7, 0.0f);
            // Quadratic attenuation starts at 0 for all eight lights, which completes the default
            // that leaves the factor at 1. For directional lights, including every light in its
            // default position, the three attenuation terms are not applied at all.
            m_LightQuadraticAttenuation_0 = new FloatStorage(m_liaison, GL_STATE_KEY.LIGHTQUADRATICATTENUATION, 0, 0.0f);
            m_LightQuadraticAttenuation_1 = new FloatStorage(m_liaison, GL_STATE_KEY.LIGHTQUADRATICATTENUATION, 1, 0.0f);
            m_LightQuadraticAttenuation_2 = new FloatStorage(m_liaison, GL_STATE_KEY.LIGHTQUADRATICATTENUATION, 2, 0.0f);
            m_LightQuadraticAttenuation_3 = new FloatStorage(m_liaison, GL_STATE_KEY.LIGHTQUADRATICATTENUATION, 3, 0.0f);
            m_LightQuadraticAttenuation_4 = new FloatStorage(m_liaison, GL_STATE_KEY.LIGHTQUADRATICATTENUATION, 4, 0.0f);
            m_LightQuadraticAttenuation_5 = new FloatStorage(m_liaison, GL_STATE_KEY.LIGHTQUADRATICATTENUATION, 5, 0.0f);
            m_LightQuadraticAttenuation_6 = new FloatStorage(m_liaison, GL_STATE_KEY.LIGHTQUADRATICATTENUATION, 6, 0.0f);
            m_LightQuadraticAttenuation_7 = new FloatStorage(m_liaison, GL_STATE_KEY.LIGHTQUADRATICATTENUATION, 7, 0.0f);
            // The master lighting switch starts off. A light affects shading only when both this
            // flag and its own LightEnabled flag are true, so checking one flag alone does not
            // show whether a light is active.
            m_LightingEnabled = new BoolStorage(m_liaison, GL_STATE_KEY.LIGHTING, 0, false);
            // Per-light flags use the key LIGHT rather than LIGHTING. The master switch above and
            // light 0's own switch are both BoolStorage with index 0, so the key is all that
            // separates them.
            m_LightEnabled_0 = new BoolStorage(m_liaison, GL_STATE_KEY.LIGHT, 0, false);
            m_LightEnabled_1 = new BoolStorage(m_liaison, GL_STATE_KEY.LIGHT, 1, false);
            m_LightEnabled_2 = new BoolStorage(m_liaison, GL_STATE_KEY.LIGHT, 2, false);
            m_LightEnabled_3 = new BoolStorage(m_liaison, GL_STATE_KEY.LIGHT, 3, false);
            m_LightEnabled_4 = new BoolStorage(m_liaison, GL_STATE_KEY.LIGHT, 4, false);
            m_LightEnabled_5 = new BoolStorage(m_liaison, GL_STATE_KEY.LIGHT, 5, false);
            m_LightEnabled_6 = new BoolStorage(m_liaison, GL_STATE_KEY.LIGHT, 6, false);
            m_LightEnabled_7 = new BoolStorage(m_liaison, GL_STATE_KEY.LIGHT, 7, false);
            // Scene-wide ambient term, added once whatever the individual lights are doing. The
            // default 0.2 grey keeps unlit surfaces faintly visible when lighting is on.
            m_AmbientLightModel = new glColor(m_liaison, GL_STATE_KEY.LIGHTMODEL_AMBIENT, 0, 0.2f, 0.2f, 0.2f, 1.0f);
            // False means only front faces are lit using the front material. True also lights back
            // faces, using reversed normals.
            m_LightModelTwoSide = new BoolStorage(m_liaison, GL_STATE_KEY.LIGHTMODEL_TWO_SIDE, 0, false);
        }
    } 
}
