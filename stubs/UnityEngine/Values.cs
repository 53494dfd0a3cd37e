// Stand-in for the Unity engine's value types and plain services: vectors, rects, colours, time,
// random numbers, the application, PlayerPrefs (in memory for the run) and Resources.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine {

	public struct Vector2 {
		public float x;
		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public override string ToString()
		{
			// Up to three decimals with trailing zeros dropped, e.g. (1.5, 1), while Unity pads
			// each component to a fixed count of decimals.
			return "(" + Number(x) + ", " + Number(y) + ")";
		}

		internal static string Number(float value)
		{
			return value.ToString("0.###", CultureInfo.InvariantCulture);
		}
	}

	public struct Vector3 {
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public override string ToString()
		{
			return "(" + Vector2.Number(x) + ", " + Vector2.Number(y) + ", " + Vector2.Number(z) + ")";
		}
	}

	public struct Rect {
		public float x;
		public float y;
		public float width;
		public float height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains(Vector2 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}

		public override string ToString()
		{
			return "(" + Vector2.Number(x) + ", " + Vector2.Number(y) + ", " + Vector2.Number(width) + ", " + Vector2.Number(height) + ")";
		}
	}

	public struct Color {
		public float r;
		public float g;
		public float b;
		public float a;

		public static Color white
		{
			get { return new Color { r = 1f, g = 1f, b = 1f, a = 1f }; }
		}
	}

	public static class Time {
		public static float deltaTime
		{
			// A fixed 1/60 s, unlike Unity, where deltaTime is the measured length of the last
			// frame.
			get { return 1f / 60f; }
		}
	}

	public static class Random {
		static readonly System.Random generator = new System.Random();

		// The upper bound is excluded.
		public static int Range(int min, int max)
		{
			return generator.Next(min, max);
		}
	}

	public static class Application {
		internal static string levelToLoad;
		internal static bool quitting;

		public static void Quit()
		{
			Console.WriteLine("Application.Quit");
			quitting = true;
		}

		// The player loads the scene at the end of the frame.
		public static void LoadLevel(string name)
		{
			levelToLoad = name;
		}

		public static void OpenURL(string url)
		{
			Console.WriteLine("Application.OpenURL " + url);
		}
	}

	public static class PlayerPrefs {
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt(string key)
		{
			return values.GetValueOrDefault(key) is int value ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}

		public static float GetFloat(string key)
		{
			return values.GetValueOrDefault(key) is float value ? value : 0f;
		}

		public static void SetFloat(string key, float value)
		{
			values[key] = value;
		}

		public static void DeleteAll()
		{
			values.Clear();
		}
	}

	public class Font : Object {
	}

	public static class Resources {
		// The game keeps only its font in Resources; here every resource is a blank placeholder font.
		public static Object Load(string path)
		{
			// Unity returns null for a path with no asset, while here any path yields a font.
			return new Font { name = path };
		}
	}
}
