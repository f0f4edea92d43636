// Stand-in for the Unity engine: a point or direction in space.
using System;

namespace UnityEngine;

public struct Vector3 {
	public float x, y, z;

	public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

	public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
	public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
	public static Vector3 operator * (Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

	float magnitude { get { return MathF.Sqrt(x * x + y * y + z * z); } }

	// Length 1, or zero for a vector too short to scale.
	public Vector3 normalized { get { return magnitude > 1E-05f ? this * (1 / magnitude) : new Vector3(0, 0, 0); } }

	public static Vector3 ClampMagnitude (Vector3 vector, float maxLength) { return vector.magnitude > maxLength ? vector.normalized * maxLength : vector; }

	public static float Distance (Vector3 a, Vector3 b) { return (a - b).magnitude; }

	public override string ToString () { return "(" + x + ", " + y + ", " + z + ")"; }
}
