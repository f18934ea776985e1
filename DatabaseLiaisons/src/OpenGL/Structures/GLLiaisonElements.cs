/*
 * Wraps OpenGL state values (a color, a position, a direction and a rectangle) as small objects
 * whose properties show as read-only. Each has an ExpandableObjectConverter that lists its
 * components in a fixed order. Each constructor stores the supplied defaults first. When the
 * GLState has a native state block, it asks that block for four values under the given key and
 * index, and overwrites the defaults only if the read reports success. glDirection keeps its
 * defaults, since it never reads the native block. Equality compares component values, and
 * ToString gives a one-line summary of them.
 */
using System;
using FrameElementsManaged;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Design;

namespace Database.Liaisons.OpenGL.Structures
{
    // ********************************************************************
    //
    //   glColor
    //
    // ********************************************************************
    public class glColor
    {
        // prefix for this object
        GLState m_liaison = null;
        /// <summary>
        /// Key and index are stored as given; the constructor passes the same key and index to
        /// GetFloatState.
        /// </summary>
        GL_STATE_KEY m_key = null;
        int m_index = 0;

        /// <summary>
        /// The defaults remain when there is no native state block or GetFloatState returns false;
        /// success is taken to mean readVals holds at least four floats in red, green, blue, alpha
        /// order.
        /// </summary>
        public glColor(GLState liaison, GL_STATE_KEY key, int index, float default_red, float default_green, float default_blue, float default_alpha)
        {
            m_liaison = liaison;
            m_key = key;
            m_index = index;
            Red = default_red;
            Green = default_green;
            Blue = default_blue;
            Alpha = default_alpha;

            // A liaison without a native state block yields the defaults; liaison itself cannot be
            // null, since its property is read here.
            if (liaison.NativeStateBlock == null)
                return; // nothing to do

            float[] readVals;
            // Requests 4 floats for this key at m_index; elements 0 to 3 become Red, Green, Blue
            // and Alpha.
            if (liaison.NativeStateBlock.GetFloatState(key, m_index, 4, out readVals))
            {
                Red = readVals[0];
                Green = readVals[1];
                Blue = readVals[2];
                Alpha = readVals[3];
            }
        }

        /// <summary>
        /// ReadOnly(true) makes a PropertyGrid show the value without letting the user edit it; the
        /// setters stay usable from code.
        /// </summary>
        [ReadOnly(true)]
        public float Red { get; set; }
        [ReadOnly(true)]
        public float Green { get; set; }
        [ReadOnly(true)]
        public float Blue { get; set; }
        [ReadOnly(true)]
        public float Alpha { get; set; }

        /// <summary>
        /// Compares the four channels with exact float equality. A null argument throws
        /// NullReferenceException at the first channel read, and an argument of another type throws
        /// InvalidCastException at the cast.
        /// </summary>
        public override bool Equals(object obj)
        {
            glColor other = (glColor)obj;

            return (Red == other.Red &&
                    Green == other.Green &&
                    Blue == other.Blue &&
                    Alpha == other.Alpha);
        }

        /// <summary>
        /// Returns object's default hash, which does not involve the channel values.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override string ToString()
        {
            // For channels 1, 0, 0, 1 this yields "R=1 G=0 B=0 A=1".
            return String.Format("R={0} G={1} B={2} A={3}", Red, Green, Blue, Alpha);
        }
    }

    // ********************************************************************
    //
    //   glColor_ExpandableObjectConverter
    //
    // ********************************************************************
    public class glColor_ExpandableObjectConverter : ExpandableObjectConverter
    {
        /// <summary>
        /// Takes the properties the base converter finds and sorts them into Red, Green, Blue,
        /// Alpha order, so the expanded entry lists channels in that sequence instead of
        /// alphabetically.
        /// </summary>
        public override PropertyDescriptorCollection GetProperties(System.ComponentModel.ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            return base.GetProperties(context, value, attributes).Sort(new string[] { "Red", "Green", "Blue", "Alpha" });
        }
    }


    // ********************************************************************
    //
    //   glPosition
    //
    // ********************************************************************
    public class glPosition
    {
        // prefix for this object
        GLState m_liaison = null;
        GL_STATE_KEY m_key = null;
        int m_index = 0;

        /// <summary>
        /// Same read pattern as glColor: x, y, z and w take the defaults and are replaced by
        /// elements 0 to 3 only when the native block exists and GetFloatState succeeds.
        /// </summary>
        public glPosition(GLState liaison, GL_STATE_KEY key, int index, float default_x, float default_y, float default_z, float default_w)
        {
            m_liaison = liaison;
            m_key = key;
            m_index = index;
            x = default_x;
            y = default_y;
            z = default_z;
            w = default_w;

            if (liaison.NativeStateBlock == null)
                return; // nothing to do

            float[] readVals;
            if (liaison.NativeStateBlock.GetFloatState(key, m_index, 4, out readVals))
            {
                x = readVals[0];
                y = readVals[1];
                z = readVals[2];
                w = readVals[3];
            }

        }

        [ReadOnly(true)]
        public float x { get; set; }
        [ReadOnly(true)]
        public float y { get; set; }
        [ReadOnly(true)]
        public float z { get; set; }
        [ReadOnly(true)]
        public float w { get; set; }

        /// <summary>
        /// Exact componentwise float comparison over x, y, z and w; null or another type throws, as
        /// in glColor.
        /// </summary>
        public override bool Equals(object obj)
        {
            glPosition other = (glPosition)obj;

            return (x == other.x &&
                    y == other.y &&
                    z == other.z &&
                    w == other.w);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        public override string ToString()
        {
            // For 0, 1, 0, 1 this yields "X=0 Y=1 Z=0 W=1", with the names in upper case although
            // the properties are lower case.
            return String.Format("X={0} Y={1} Z={2} W={3}", x, y, z, w);
        }
    }

    // ********************************************************************
    //
    //   glPosition_ExpandableObjectConverter
    //
    // ********************************************************************
    public class glPosition_ExpandableObjectConverter : ExpandableObjectConverter
    {
        public override PropertyDescriptorCollection GetProperties(System.ComponentModel.ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            // The names must match the lower-case property names exactly for the sort to put them
            // in x, y, z, w order.
            return base.GetProperties(context, value, attributes).Sort(new string[] { "x", "y", "z", "w" });
        }
    }


    // ********************************************************************
    //
    //   glDirection
    //
    // ********************************************************************
    public class glDirection
    {
        // prefix for this object
        GLState m_liaison = null;
        GL_STATE_KEY m_key = null;
        int m_index = 0;

        /// <summary>
        /// Only stores the defaults; unlike the other wrappers it never consults the native state
        /// block, so X, Y and Z equal the constructor arguments until set from code.
        /// </summary>
        public glDirection(GLState liaison, GL_STATE_KEY key, int index, float default_x, float default_y, float default_z)
        {
            m_liaison = liaison;
            m_key = key;
            m_index = index;
            X = default_x;
            Y = default_y;
            Z = default_z;
        }

        [ReadOnly(true)]
        public float X { get; set; }
        [ReadOnly(true)]
        public float Y { get; set; }
        [ReadOnly(true)]
        public float Z { get; set; }

        public override bool Equals(object obj)
        {
            glDirection other = (glDirection)obj;

            // Exact float comparison over three components; null or another type throws, as in the
            // other wrappers.
            return (X == other.X &&
                    Y == other.Y &&
                    Z == other.Z);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override string ToString()
        {
            return String.Format("X={0} Y={1} Z={2}", X, Y, Z);
        }
    }

    // ********************************************************************
    //
    //   glDirection_ExpandableObjectConverter
    //
    // ********************************************************************
    public class glDirection_ExpandableObjectConverter : ExpandableObjectConverter
    {
        public override PropertyDescriptorCollection GetProperties(System.ComponentModel.ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            // Lists the three components in X, Y, Z order.
            return base.GetProperties(context, value, attributes).Sort(new string[] { "X", "Y", "Z"});
        }
    }


    // ********************************************************************
    //
    //   glRectangle
    //
    // ********************************************************************
    public class glRectangle
    {
        // prefix for this object
        GLState m_liaison = null;
        GL_STATE_KEY m_key = null;
        int m_index = 0;

        /// <summary>
        /// Reads unsigned integers through GetUintState instead of floats; on success elements 0 to
        /// 3 become X, Y, Width and Height.
        /// </summary>
        public glRectangle(GLState liaison, GL_STATE_KEY key, int index, uint x, uint y,
                    uint w, uint h)
        {
            m_liaison = liaison;
            m_key = key;
            m_index = index;
            X = x;
            Y = y;
            Width = w;
            Height = h;

            if (liaison.NativeStateBlock == null)
                return; // nothing to do

            uint[] readVals;
            if (liaison.NativeStateBlock.GetUintState(key, m_index, 4, out readVals))
            {
                X = readVals[0];
                Y = readVals[1];
                Width = readVals[2];
                Height = readVals[3];
            }

        }

        [ReadOnly(true)]
        public uint X { get; set; }
        [ReadOnly(true)]
        public uint Y { get; set; }
        [ReadOnly(true)]
        public uint Width { get; set; }
        [ReadOnly(true)]
        public uint Height { get; set; }

        public override bool Equals(object obj)
        {
            glRectangle other = (glRectangle)obj;

            // Integer fields, so equality is exact with no float rounding involved.
            return (X == other.X &&
                    Y == other.Y &&
                    Width == other.Width &&
                    Height == other.Height);
        }


        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override string ToString()
        {
            // For 0, 0, 640, 480 this yields "X=0 Y=0 Width=640 Height=480".
            return String.Format("X={0} Y={1} Width={2} Height={3}", X, Y, Width, Height);
        }
    }

    // ********************************************************************
    //
    //   glRectangle_ExpandableObjectConverter
    //
    // ********************************************************************
    public class glRectangle_ExpandableObjectConverter : ExpandableObjectConverter
    {
        public override PropertyDescriptorCollection GetProperties(System.ComponentModel.ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            // Puts the position before the size: X, Y, Width, then Height.
            return base.GetProperties(context, value, attributes).Sort(new string[] { "X", "Y", "Width", "Height" });
        }
    }
}
