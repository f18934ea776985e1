/*
 * Holds scale, position and per-axis rotation for a placed object, with defaults of unit scale,
 * origin and no rotation, and combines them into one transform matrix.
 */
namespace ThreeD {
	public class SceneObject {
		public SceneObject() {
			Position = new Vector(0.0f, 0.0f, 0.0f);
			Rotation = new Vector(0.0f, 0.0f, 0.0f);
			Scaling = new Vector(1.0f, 1.0f, 1.0f);
		}

		public Vector Scaling {
			get;
			set;
		}

		public Vector Position {
			get;
			set;
		}

		public Vector Rotation {
			get;
			set;
		}

		public Matrix GetTransform()
		{
			Matrix S = Matrix.CreateScaleMatrix(Scaling);
			Matrix T = Matrix.CreateTranslationMatrix(Position);
			Matrix Rx = Matrix.CreateRotationMatrixX(Rotation.X);
			Matrix Ry = Matrix.CreateRotationMatrixY(Rotation.Y);
			Matrix Rz = Matrix.CreateRotationMatrixZ(Rotation.Z);

			// The product order is fixed: scale, then Z, X and Y rotations, then translation.
			// Matrix products don't commute, so reordering changes the transform.
			return S * Rz * Rx * Ry * T;
		}
	} //end SceneObject
} //end namespace ThreeD
