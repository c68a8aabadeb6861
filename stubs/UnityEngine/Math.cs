// Stand-in for Unity's engine: vectors, rotations, colours and the maths helpers the game's scripts
// call. It is not Unity's code; rotations use System.Numerics.
using System;
using Numerics = System.Numerics;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public float this[int index]
		{
			// Any index other than 0 gives y here, where Unity throws for an index outside 0 and
			// 1.
			get => index == 0 ? x : y;
			set { if (index == 0) x = value; else y = value; }
		}

		public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);

		public static Vector2 operator *(Vector2 a, float d) => new Vector2(a.x * d, a.y * d);

		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);

		public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);

		public override string ToString() => $"({x:0.00}, {y:0.00})";
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public float this[int index]
		{
			// Any index other than 0 or 1 gives z here, where Unity throws for one outside 0 to 2.
			get => index == 0 ? x : index == 1 ? y : z;
			set { if (index == 0) x = value; else if (index == 1) y = value; else z = value; }
		}

		public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);

		public Vector3 normalized => magnitude > 1e-5f ? this * (1 / magnitude) : new Vector3();

		public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);

		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

		internal Numerics.Vector3 ToNumerics() => new Numerics.Vector3(x, y, z);

		internal static Vector3 From(Numerics.Vector3 v) => new Vector3(v.X, v.Y, v.Z);

		public override string ToString() => $"({x:0.00}, {y:0.00}, {z:0.00})";
	}

	public struct Quaternion
	{
		Numerics.Quaternion value;

		Quaternion(Numerics.Quaternion value) => this.value = value;

		public static Quaternion identity => new Quaternion(Numerics.Quaternion.Identity);

		/// <summary>The rotation that turns +z toward forward, keeping +y up.</summary>
		public static Quaternion LookRotation(Vector3 forward)
		{
			Numerics.Vector3 f = forward.ToNumerics();
			if (f.LengthSquared() < 1e-10f)
				return identity;
			f = Numerics.Vector3.Normalize(f);
			Numerics.Vector3 right = Numerics.Vector3.Cross(Numerics.Vector3.UnitY, f);
			right = right.LengthSquared() < 1e-10f ? Numerics.Vector3.UnitX : Numerics.Vector3.Normalize(right);
			Numerics.Vector3 up = Numerics.Vector3.Cross(f, right);
			Numerics.Matrix4x4 m = new Numerics.Matrix4x4(
				right.X, right.Y, right.Z, 0,
				up.X, up.Y, up.Z, 0,
				f.X, f.Y, f.Z, 0,
				0, 0, 0, 1);
			return new Quaternion(Numerics.Quaternion.CreateFromRotationMatrix(m));
		}

		public static Quaternion Slerp(Quaternion a, Quaternion b, float t) =>
			new Quaternion(Numerics.Quaternion.Slerp(a.value, b.value, Math.Clamp(t, 0, 1)));

		public static Vector3 operator *(Quaternion rotation, Vector3 point) =>
			Vector3.From(Numerics.Vector3.Transform(point.ToNumerics(), rotation.value));
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a = 1)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color white => new Color(1, 1, 1);

		public static Color black => new Color(0, 0, 0);

		public static Color Lerp(Color from, Color to, float t)
		{
			t = Math.Clamp(t, 0, 1);
			return new Color(from.r + (to.r - from.r) * t, from.g + (to.g - from.g) * t, from.b + (to.b - from.b) * t, from.a + (to.a - from.a) * t);
		}
	}

	public static class Mathf
	{
		/// <summary>Goes from 0 up to length and back down as t grows.</summary>
		public static float PingPong(float t, float length)
		{
			float cycle = t - (float)Math.Floor(t / (length * 2)) * length * 2;
			return length - Math.Abs(cycle - length);
		}
	}

	public static class Random
	{
		static readonly System.Random source = new System.Random();

		/// <summary>A whole number from min up to, but not including, max.</summary>
		public static int Range(int min, int max) => min < max ? source.Next(min, max) : min;
	}
}
