// Stand-in for the Unity engine: the screen, the clock, the preferences, the data path and the
// Resources folder.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public enum ScreenOrientation
	{
		LandscapeLeft
	}

	public static class Screen
	{
		public static int width { get; private set; } = 1920;

		public static int height { get; private set; } = 1080;

		public static bool fullScreen { get; set; }

		public static ScreenOrientation orientation { get; set; }

		public static void SetResolution(int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
			fullScreen = fullscreen;
		}
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
	}

	// Kept in memory for the run.
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static void SetInt(string key, int value) { values[key] = value; }

		public static int GetInt(string key, int defaultValue)
		{
			return values.TryGetValue(key, out object value) && value is int number ? number : defaultValue;
		}

		public static float GetFloat(string key, float defaultValue)
		{
			return values.TryGetValue(key, out object value) && value is float number ? number : defaultValue;
		}
	}

	public static class Application
	{
		public static string persistentDataPath => Directory.GetCurrentDirectory();
	}

	// Assets are the files in the Resources folder beside the program; a missing one is null.
	public static class Resources
	{
		public static T Load<T>(string path) where T : Object
		{
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png");
			if (typeof(T) != typeof(Sprite) || !File.Exists(file)) return null;
			return (T)(Object)new Sprite { name = path };
		}
	}
}
