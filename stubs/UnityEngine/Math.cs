// Stand-in for Unity's math types (Vector2, Vector3, Quaternion, Mathf, Random): the members
// the game's scripts call, with Unity's meaning.
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
		public static Vector2 one { get { return new Vector2 (1, 1); } }
		public static Vector2 left { get { return new Vector2 (-1, 0); } }
		public static Vector2 right { get { return new Vector2 (1, 0); } }
		public static Vector2 up { get { return new Vector2 (0, 1); } }
		public static Vector2 down { get { return new Vector2 (0, -1); } }
		public static float Distance (Vector2 a, Vector2 b) { return (float)Math.Sqrt ((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y)); }
		public static Vector2 operator + (Vector2 a, Vector2 b) { return new Vector2 (a.x + b.x, a.y + b.y); }
		public static Vector2 operator - (Vector2 a, Vector2 b) { return new Vector2 (a.x - b.x, a.y - b.y); }
		public static Vector2 operator - (Vector2 a) { return new Vector2 (-a.x, -a.y); }
		public static Vector2 operator * (Vector2 a, float d) { return new Vector2 (a.x * d, a.y * d); }
		public static implicit operator Vector3 (Vector2 v) { return new Vector3 (v.x, v.y, 0); }
		public static implicit operator Vector2 (Vector3 v) { return new Vector2 (v.x, v.y); }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 one { get { return new Vector3 (1, 1, 1); } }
		public float sqrMagnitude { get { return x * x + y * y + z * z; } }
		public static float Distance (Vector3 a, Vector3 b) { return (float)Math.Sqrt ((a - b).sqrMagnitude); }
		public static Vector3 MoveTowards (Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			Vector3 d = target - current;
			float dist = (float)Math.Sqrt (d.sqrMagnitude);
			if (dist <= maxDistanceDelta || dist == 0f) return target;
			return current + d * (maxDistanceDelta / dist);
		}
		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }
		public override string ToString () { return "(" + x + ", " + y + ", " + z + ")"; }
	}

	public struct Quaternion
	{
		public Vector3 eulerAngles { get; set; }
		public static Quaternion identity { get { return new Quaternion (); } }
	}

	public static class Mathf
	{
		public const float Infinity = float.PositiveInfinity;
		public static float Abs (float f) { return Math.Abs (f); }
		public static float Round (float f) { return (float)Math.Round (f, MidpointRounding.ToEven); }
	}

	public static class Random
	{
		static readonly System.Random rng = new System.Random ();
		/// <summary>Integer range: the maximum is excluded.</summary>
		public static int Range (int min, int max) { return max <= min ? min : rng.Next (min, max); }
		/// <summary>Float range: both ends included.</summary>
		public static float Range (float min, float max) { return min + (float)rng.NextDouble () * (max - min); }
	}
}
