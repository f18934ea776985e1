using System;

namespace ThreeD
{
    /// <summary>
    /// 4x4 matrix for row vectors (v * M), as Direct3D uses: translation sits in row 3, and A * B applies A
    /// first. A new Matrix is the identity.
    /// </summary>
    public class Matrix
    {
        public Matrix()
        {
            Rows = new Vector[] { new Vector(1, 0, 0, 0), new Vector(0, 1, 0, 0), new Vector(0, 0, 1, 0), new Vector(0, 0, 0, 1) };
        }

        public Vector[] Rows { get; private set; }

        public static Matrix operator *(Matrix a, Matrix b)
        {
            Matrix m = new Matrix();
            for (int i = 0; i < 4; i++)
                for (int j = 0; j < 4; j++)
                {
                    Single sum = 0;
                    for (int k = 0; k < 4; k++)
                        sum += a.Rows[i][k] * b.Rows[k][j];
                    m.Rows[i][j] = sum;
                }
            return m;
        }

        public static Matrix CreateScaleMatrix(Vector scale)
        {
            Matrix m = new Matrix();
            m.Rows[0][0] = scale.X;
            m.Rows[1][1] = scale.Y;
            m.Rows[2][2] = scale.Z;
            return m;
        }

        public static Matrix CreateTranslationMatrix(Vector offset)
        {
            Matrix m = new Matrix();
            m.Rows[3][0] = offset.X;
            m.Rows[3][1] = offset.Y;
            m.Rows[3][2] = offset.Z;
            return m;
        }

        // Rotations by an angle in radians about one axis; X turns Y toward Z, Y turns Z toward X, Z turns X
        // toward Y.
        public static Matrix CreateRotationMatrixX(Single angle)
        {
            return CreateRotation(1, 2, angle);
        }

        public static Matrix CreateRotationMatrixY(Single angle)
        {
            return CreateRotation(2, 0, angle);
        }

        public static Matrix CreateRotationMatrixZ(Single angle)
        {
            return CreateRotation(0, 1, angle);
        }

        private static Matrix CreateRotation(int from, int to, Single angle)
        {
            Single c = (Single)Math.Cos(angle);
            Single s = (Single)Math.Sin(angle);
            Matrix m = new Matrix();
            m.Rows[from][from] = c;
            m.Rows[from][to] = s;
            m.Rows[to][from] = -s;
            m.Rows[to][to] = c;
            return m;
        }

        /// <summary>
        /// The rotation matrix of a unit quaternion laid out in rows as for column vectors, so that a row
        /// vector times it turns by the inverse rotation (what the camera's view matrix needs).
        /// </summary>
        public static Matrix FromQuaternion(Quaternion q)
        {
            Single x = q.X, y = q.Y, z = q.Z, w = q.W;
            Matrix m = new Matrix();
            m.Rows[0] = new Vector(1 - 2 * (y * y + z * z), 2 * (x * y - z * w), 2 * (x * z + y * w), 0);
            m.Rows[1] = new Vector(2 * (x * y + z * w), 1 - 2 * (x * x + z * z), 2 * (y * z - x * w), 0);
            m.Rows[2] = new Vector(2 * (x * z - y * w), 2 * (y * z + x * w), 1 - 2 * (x * x + y * y), 0);
            return m;
        }
    }
}
