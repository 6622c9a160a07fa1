// Stand-in for the Unity engine, not a rebuild: its value types, Random and the static services
// the scripts call. A rotation is kept as Euler angles, applied z, then x, then y, as Unity's are.
using System;
using System.Collections.Generic;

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

		public static Vector3 zero => new Vector3(0, 0, 0);
		public static Vector3 back => new Vector3(0, 0, -1);

		public Vector3 normalized
		{
			get
			{
				float length = MathF.Sqrt(x * x + y * y + z * z);
				return length > 1e-5f ? this * (1 / length) : zero;
			}
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
	}

	public struct Quaternion
	{
		Vector3 euler;

		public static Quaternion Euler(Vector3 euler) => new Quaternion { euler = euler };

		/// <summary>Each angle in [0, 360).</summary>
		public Vector3 eulerAngles => new Vector3(Wrap(euler.x), Wrap(euler.y), Wrap(euler.z));

		static float Wrap(float angle) => (angle % 360 + 360) % 360;

		public static Vector3 operator *(Quaternion rotation, Vector3 point)
		{
			var e = rotation.euler;
			return Turn(Turn(Turn(point, new Vector3(0, 0, 1), e.z), new Vector3(1, 0, 0), e.x), new Vector3(0, 1, 0), e.y);
		}

		/// <summary>Turns a vector about an axis by the given degrees (Rodrigues' formula).</summary>
		internal static Vector3 Turn(Vector3 v, Vector3 axis, float degrees)
		{
			var k = axis.normalized;
			float radians = degrees * MathF.PI / 180, cos = MathF.Cos(radians), sin = MathF.Sin(radians);
			var cross = new Vector3(k.y * v.z - k.z * v.y, k.z * v.x - k.x * v.z, k.x * v.y - k.y * v.x);
			float dot = k.x * v.x + k.y * v.y + k.z * v.z;
			return v * cos + cross * sin + k * (dot * (1 - cos));
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public static class Random
	{
		static readonly System.Random generator = new System.Random();

		/// <summary>The upper bound is excluded.</summary>
		public static int Range(int min, int max) => min < max ? generator.Next(min, max) : min;

		public static float Range(float min, float max) => min + (float)generator.NextDouble() * (max - min);
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
	}

	/// <summary>The host sets the held buttons and the axes.</summary>
	public static class Input
	{
		public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		public static readonly HashSet<string> buttons = new HashSet<string>();

		public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);

		public static bool GetButton(string buttonName) => buttons.Contains(buttonName);
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadLevel(string name)
		{
			Engine.pendingLevel = name;
		}

		public static void Quit()
		{
			Engine.quit = true;
		}
	}

	/// <summary>Kept in memory for the run.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue = 0) => ints.GetValueOrDefault(key, defaultValue);

		public static void SetInt(string key, int value)
		{
			ints[key] = value;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}
}
