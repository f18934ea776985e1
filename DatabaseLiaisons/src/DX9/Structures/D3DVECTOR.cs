/*
 * Editable three-float vector copied from a loader D3DVECTOR. ExpandableObjectConverter lets a
 * property grid show X, Y and Z as expandable sub-properties, and ToString formats them with a
 * localized pattern.
 */
using System;
using System.ComponentModel;

/* UI NECESSARY COMPONENTS */

namespace Database.Liaisons.DX9.Structures
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class D3DVECTOR
    {
        private float x;
        private float y;
        private float z;

        public D3DVECTOR(DX9PayloadLoader.D3DVECTOR vec)
        {
            x = vec.x;
            y = vec.y;
            z = vec.z;
        }

        public float X
        {
            get { return x; }
            set { x = value; }
        }

        public float Y
        {
            get { return y; }
            set { y = value; }
        }

        public float Z
        {
            get { return z; }
            set { z = value; }
        }


        public override bool Equals(object obj)
        {
            D3DVECTOR vector = obj as D3DVECTOR;
            if (vector == null)
                return false;
            // Components are compared with exact float equality; any object that is not a
            // D3DVECTOR, including null, is unequal.
            return this.x == vector.x && this.y == vector.y && this.z == vector.z;
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        public override string ToString()
        {
            return String.Format(LocalizationStrings.D3DVECTOR_FormatString, x, y, z);
        }
    }
}
