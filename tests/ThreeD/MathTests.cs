/*
 * Checks the ThreeD math against hand-worked points: camera view and projection matrices,
 * quaternion rotation and product order, and a scene object's scale-rotate-translate transform. It
 * also checks the primitive topology a RigidObject binds on a Null-driver Direct3D 11 device.
 * Transform applies a Matrix to a point as a row vector with a homogeneous divide, and Near
 * compares component lists to four decimal places.
 */
using System;
using SlimDX.Direct3D11;
using ThreeD;
using Xunit;

namespace Tests.ThreeDTests
{
    public class MathTests
    {
        // Row vector (x, y, z, 1) times m, divided by w.
        private static float[] Transform(Matrix m, float x, float y, float z)
        {
            float[] v = { x, y, z, 1 };
            float[] r = new float[4];
            // r[j] is the dot product of v with column j of m, the row-vector convention; a w of
            // zero yields infinities or NaN.
            for (int j = 0; j < 4; j++)
                for (int i = 0; i < 4; i++)
                    r[j] += v[i] * m.Rows[i][j];
            return new[] { r[0] / r[3], r[1] / r[3], r[2] / r[3] };
        }

        private static void Near(float[] expected, float[] actual)
        {
            for (int i = 0; i < expected.Length; i++)
                Assert.Equal(expected[i], actual[i], 4);
        }

        [Fact]
        public void CameraViewPutsWhatItLooksAtOnPositiveZAndProjectionMapsNearAndFarToZeroAndOne()
        {
            var camera = new Camera { Position = new Vector(1, 2, 3), ViewDirection = new Vector(1, 0, 0) };
            // A camera at (1,2,3) looking along +x sees (6,2,3) five units straight ahead, so the
            // view maps it to (0,0,5).
            Near(new float[] { 0, 0, 5 }, Transform(camera.GenerateViewMatrix(), 6, 2, 3));

            Matrix projection = camera.GenerateProjectionMatrix();
            Assert.Equal(0, Transform(projection, 0, 0, camera.NearPlane)[2], 4);
            Assert.Equal(1, Transform(projection, 0, 0, camera.FarPlane)[2], 4);
        }

        [Fact]
        public void QuaternionsRotateAndComposeInProductOrder()
        {
            // A quarter turn about z takes x to y; a quarter turn about x takes y to z.
            var q = new ThreeD.Quaternion(new Vector(0, 0, 1), Math.PI / 2);
            var r = new ThreeD.Quaternion(new Vector(1, 0, 0), Math.PI / 2);
            Near(new float[] { 0, 1, 0 }, q.Rotate(new Vector(1, 0, 0)).Tuple);
            // r * q rotates by q first: x -> y -> z.
            Near(new float[] { 0, 0, 1 }, (r * q).Rotate(new Vector(1, 0, 0)).Tuple);
        }

        [Fact]
        public void SceneObjectScalesThenRotatesThenTranslates()
        {
            var obj = new SceneObject { Scaling = new Vector(2, 2, 2), Rotation = new Vector(0, 0, (float)Math.PI / 2), Position = new Vector(10, 0, 0) };
            // (1,0,0) scaled by 2 is (2,0,0), a quarter turn about z makes it (0,2,0), and moving
            // by (10,0,0) gives (10,2,0). Translating first would give (0,22,0) instead.
            Near(new float[] { 10, 2, 0 }, Transform(obj.GetTransform(), 1, 0, 0));
        }

        [Fact]
        public void RigidObjectSetsTopologiesAndPatchListsOnThePipeline()
        {
            // The Null driver gives a device with no hardware, enough to read pipeline state back;
            // the feature level is passed as the string 5_0.
            var manager = new ThreeDManager(new Device(DriverType.Null, DeviceCreationFlags.None), "5_0");
            var obj = new RigidObject(manager);
            var assembler = manager.Device.ImmediateContext.InputAssembler;

            obj.SetTopology(Topology.TRIANGLE_LIST);
            obj.Render();
            Assert.Equal(PrimitiveTopology.TriangleList, assembler.PrimitiveTopology);

            // Captured patch lists come as 11 + control points; 3 points is D3D's 35.
            obj.SetTopology((Topology)(11 + 3));
            obj.Render();
            // Render binds the topology, and the assembler state is read after it.
            Assert.Equal((PrimitiveTopology)35, assembler.PrimitiveTopology);
        }
    }
}
