/*
 * A four-float vector kept in one array that X, Y, Z, W and the indexer all read and write, with
 * component-wise arithmetic and three-component dot and cross products.
 */
using System;

namespace ThreeD
{
    /// <summary>
    /// Four-component vector (X, Y, Z, W) kept in Tuple; the three-component form leaves W at 0.
    /// </summary>
    public class Vector
    {
        public Vector() : this(0, 0, 0, 0) { }

        public Vector(Single x, Single y, Single z) : this(x, y, z, 0) { }

        public Vector(Single x, Single y, Single z, Single w)
        {
            Tuple = new Single[] { x, y, z, w };
        }

        /// <summary>
        /// The setter accepts any array and the accessors use it from then on, so an array shorter
        /// than four throws IndexOutOfRangeException on the missing components.
        /// </summary>
        public Single[] Tuple { get; set; }

        public Single X { get { return Tuple[0]; } set { Tuple[0] = value; } }
        public Single Y { get { return Tuple[1]; } set { Tuple[1] = value; } }
        public Single Z { get { return Tuple[2]; } set { Tuple[2] = value; } }
        public Single W { get { return Tuple[3]; } set { Tuple[3] = value; } }

        public Single this[int index]
        {
            get { return Tuple[index]; }
            set { Tuple[index] = value; }
        }

        /// <summary>
        /// Each operator returns a new Vector and leaves the operands' arrays unchanged.
        /// </summary>
        public static Vector operator +(Vector a, Vector b)
        {
            return new Vector(a.X + b.X, a.Y + b.Y, a.Z + b.Z, a.W + b.W);
        }

        public static Vector operator -(Vector a)
        {
            return new Vector(-a.X, -a.Y, -a.Z, -a.W);
        }

        public static Vector operator *(Vector a, Single s)
        {
            return new Vector(a.X * s, a.Y * s, a.Z * s, a.W * s);
        }

        public static Vector operator *(Single s, Vector a)
        {
            return a * s;
        }

        /// <summary>
        /// Ignores W, so (1,2,3,9) and (4,5,6,7) give 4 + 10 + 18 = 32.
        /// </summary>
        public static Single DotProduct3(Vector a, Vector b)
        {
            return a.X * b.X + a.Y * b.Y + a.Z * b.Z;
        }

        /// <summary>
        /// Uses only X, Y and Z and sets W to 0; for example (1,0,0) and (0,1,0) give (0,0,1).
        /// </summary>
        public static Vector CrossProduct(Vector a, Vector b)
        {
            return new Vector(a.Y * b.Z - a.Z * b.Y, a.Z * b.X - a.X * b.Z, a.X * b.Y - a.Y * b.X);
        }
    }
}
