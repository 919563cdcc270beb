// Stand-in for the Unity engine (not Unity itself): Application and PlayerPrefs. Loading a level
// only remembers its name for the host to build; Quit and OpenURL print what they were asked.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Application
	{
		public static string loadedLevelName;
		// The level asked for by LoadLevel, for the host to build at the end of the frame.
		public static string levelToLoad;

		public static void LoadLevel(string name) => levelToLoad = name;
		public static void Quit() => Console.WriteLine("Application.Quit");
		public static void OpenURL(string url) => Console.WriteLine("Application.OpenURL " + url);
	}

	// Kept in memory only, where the host reads them.
	public static class PlayerPrefs
	{
		public static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		public static int GetInt(string key, int defaultValue = 0) => ints.TryGetValue(key, out int v) ? v : defaultValue;
		public static void SetInt(string key, int value) => ints[key] = value;
		public static void DeleteAll() => ints.Clear();
	}
}

namespace UnityScript.Lang
{
	// Only declares the namespace that some scripts name.
	static class Namespace { }
}
