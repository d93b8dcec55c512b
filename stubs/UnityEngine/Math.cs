// Stand-in for the engine's (UnityEngine's) maths types; System.Numerics does the arithmetic.
using System;
using N = System.Numerics;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		internal N.Vector3 n => new N.Vector3(x, y, z);
		internal static Vector3 From(N.Vector3 v) => new Vector3(v.X, v.Y, v.Z);

		public float magnitude => n.Length();
		/// <summary>
		/// Normalizing a zero vector gives NaN components in this stub, whereas Unity returns the
		/// zero vector.
		/// </summary>
		public Vector3 normalized => From(N.Vector3.Normalize(n));
		public static Vector3 operator +(Vector3 a, Vector3 b) => From(a.n + b.n);
		public static Vector3 operator -(Vector3 a, Vector3 b) => From(a.n - b.n);
		public static Vector3 operator *(Vector3 a, float d) => From(a.n * d);
		public override string ToString() => $"({x:0.00}, {y:0.00}, {z:0.00})";
	}

	public struct Quaternion {
		private N.Quaternion q;

		private Quaternion(N.Quaternion q) {
			this.q = q;
		}

		public static Quaternion identity => new Quaternion(N.Quaternion.Identity);

		// The angle is in degrees.
		public static Quaternion AngleAxis(float angle, Vector3 axis) =>
			new Quaternion(N.Quaternion.CreateFromAxisAngle(N.Vector3.Normalize(axis.n), angle * MathF.PI / 180));

		// Turns +z toward forward with y up. CreateWorld points -z along its argument.
		public static Quaternion LookRotation(Vector3 forward) =>
			new Quaternion(N.Quaternion.CreateFromRotationMatrix(N.Matrix4x4.CreateWorld(N.Vector3.Zero, -forward.n, N.Vector3.UnitY)));

		public static Quaternion Slerp(Quaternion a, Quaternion b, float t) => new Quaternion(N.Quaternion.Slerp(a.q, b.q, Math.Clamp(t, 0, 1)));
		public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(a.q * b.q);
		public static Vector3 operator *(Quaternion r, Vector3 v) => Vector3.From(N.Vector3.Transform(v.n, r.q));
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public struct Color {
		public float r, g, b, a;

		public Color(float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}
}
