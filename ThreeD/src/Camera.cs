using System;

namespace ThreeD
{
    /// <summary>
    /// Contains three basis vectors + projection matrix.
    /// </summary>
    public class Camera
    {
        /// <summary>
        /// Constructor with default settings. Spans an orthonormal basis.
        /// </summary>
        public Camera()
        {
            Position = new Vector( 0, 0, 0 );
            ViewDirection = new Vector( 0, 0, 1 );
            UpDirection =   new Vector( 0, 1, 0 );

            NearPlane = 2.0f;
            FarPlane = 500.0f;
            AspectRatio = 1.0f;
            // Pi/4 radians.
            FOV_vertical = 1.0f * (Single)Math.PI * 0.25f; // 45 degrees
        }

        public Camera(Camera camera)
        {
            Position = new Vector(camera.Position.X, camera.Position.Y, camera.Position.Z, camera.Position.W);
            ViewDirection = new Vector(camera.ViewDirection.X, camera.ViewDirection.Y, camera.ViewDirection.Z, camera.ViewDirection.W);
            UpDirection = new Vector(camera.UpDirection.X, camera.UpDirection.Y, camera.UpDirection.Z, camera.UpDirection.W);

            NearPlane = camera.NearPlane;
            FarPlane = camera.FarPlane;
            AspectRatio = camera.AspectRatio;
            FOV_vertical = camera.FOV_vertical;
        }

        public Vector Position { get; set; }
        public Vector ViewDirection { get; set; }
        public Vector UpDirection { get; set; }

        // near 2, far 500. choose these wisely (the near/far ratio is proportional to the z-buffer precision)
        // if the z changes from 2.0 to 500.0, the z precision is ~250x worse
        public Single NearPlane { get; set; }
        public Single FarPlane { get; set; }

        // aspect ratio. 1.0f for square window, 2.0f for two times wider window, 0.5f for two times taller window
        // (this consideration matters for projection matrix)
        public Single AspectRatio { get; set; }

        // radians. setting to Pi/2 will result in viewing angle of Pi/2 in vertical direction
        public Single FOV_vertical { get; set; }

        // Derived from AspectRatio.
        public Single FOV_horizontal
        {
            get
            {
                var tan =  Math.Tan(FOV_vertical * 0.5);
                // Horizontal FOV = 2*atan(aspect*tan(vfov/2)); with 45 degrees vertical and aspect
                // 2 this gives about 79.6 degrees.
                var atan = 2.0 * Math.Atan(AspectRatio * tan);
                return (Single)atan;
            }
            set
            {
                var tan =  Math.Tan(value * 0.5);
                // Inverse of the getter, so setting it changes FOV_vertical and keeps AspectRatio.
                var atan = 2.0 * Math.Atan(tan / AspectRatio);
                FOV_vertical = (Single)atan;
            }
        }

        public Matrix GenerateViewMatrix()
        {
            Matrix matTranslate = Matrix.CreateTranslationMatrix(-Position);

            Matrix matPureRotation;
            Vector ux1 = new Vector(0, 0, 1);

            float dotProductCos = Vector.DotProduct3(ux1, ViewDirection);
            // Parallel or opposite views give a zero cross product, so no rotation axis exists
            // there.
            if (Math.Abs(dotProductCos) < 1.0f)
            {
                Vector ux2 = Vector.CrossProduct(ux1, ViewDirection);
                // Acos expects a unit ViewDirection; the dot product is used directly as the
                // cosine.
                float angle = (float)Math.Acos(dotProductCos);

                Quaternion quat = new ThreeD.Quaternion(ux2, angle);
                matPureRotation = Matrix.FromQuaternion(quat);
            }
            else if (dotProductCos < 0.0f)
            {
                matPureRotation = Matrix.FromQuaternion(new ThreeD.Quaternion(new Vector(0, 1, 0), (float)Math.PI));
            }
            else
            {
                matPureRotation = new Matrix();
            }

            return matTranslate * matPureRotation;
        }

        public Matrix GenerateProjectionMatrix()
        {
            float height = (Single)(1 / Math.Tan(FOV_vertical * 0.5));
            float width = (Single)(1 / Math.Tan(FOV_horizontal * 0.5));

            // Maps the near plane to depth 0 and the far plane to 1, e.g. near 2, far 500 gives
            // invR of about 1.004.
            float invR = FarPlane / (FarPlane - NearPlane);

            Matrix projection = new Matrix();
            projection.Rows[0][0] = width;
            projection.Rows[1][1] = height;
            projection.Rows[2][2] = invR;
            projection.Rows[3][2] = -invR * NearPlane;
            // Copies view-space z into w for the perspective divide in this row-vector layout.
            projection.Rows[2][3] = 1.0f;
            projection.Rows[3][3] = 0.0f;

            return projection;
        }
    }
}
