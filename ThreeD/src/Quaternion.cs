/*
 * Stores quaternions in the Vector's X, Y, Z and W fields, with W as the scalar part. The
 * axis-angle constructor builds a rotation, and the product operator composes two of them. Rotate
 * turns a vector with q * v * conjugate(q), which acts as a rotation for unit quaternions.
 */
using System;

namespace ThreeD
{
    public class Quaternion : Vector
    {
        public Quaternion() : base( 0, 0, 0, 1 ) { }
        public Quaternion(Vector v) : base(v.X, v.Y, v.Z, v.W) { }

        public Quaternion( Single x, Single y, Single z, Single w ) : base( x, y, z, w ) { }

        // angle in radians
        public Quaternion( Vector axis, double angle )
        {
            // halfangle holds sin(angle/2), and the axis is scaled by it, so a unit axis gives a
            // unit quaternion. For example, axis (0,1,0) and angle pi give about (0,1,0,0).
            Single halfangle = (Single) (Math.Sin( angle * 0.5 ));
            Single cosb = (Single) (Math.Cos( angle * 0.5 ));
            
            Vector v = axis * halfangle;
            v.W = cosb;

            Tuple = v.Tuple;
        }

        public Quaternion Conjugate()
        {
            Quaternion q = new Quaternion( );
            q.X = -X;
            q.Y = -Y;
            q.Z = -Z;
            q.W = W;
            return q;
        }

        public Vector Rotate( Vector v )
        {
            Quaternion qv = new Quaternion( v );
            // Zeroing W makes a pure quaternion, so the product returns the rotated point in X, Y
            // and Z.
            qv.W = 0;

            Quaternion qr = this * qv * Conjugate( );
            return qr;
        }

        // NOTE: not commutative
        static public Quaternion operator * ( Quaternion a, Quaternion b )
        {
            // Hamilton product: the vector part is a.w*b + b.w*a + a×b and the scalar part is
            // a.w*b.w - a·b; swapping the operands flips the sign of the cross product.
            Vector av = a.W * (Vector) b + b.W * (Vector) a + CrossProduct( a, b );
            av.W = a.W * b.W - DotProduct3( a, b );
            Quaternion q = new Quaternion( av );
            return q;
        }
    }
}
