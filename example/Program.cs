// The host program: does the engine's part for the scripts of src/ on the stand-in of
// stubs/UnityEngine. It loads the screen named by its first argument, then reads one command a
// line until the end of its input: frames N, send OBJECT METHOD [VALUES], move OBJECT X Y Z,
// destroy OBJECT, show OBJECT, load NAME.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		if (args.Length == 0 || !Screens.Build(args[0]))
		{
			Console.WriteLine("usage: example SCREEN (level1 to level20, base_menu, options, mission, diff, shop, rateme, pause)");
			return;
		}
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0)
				continue;
			try
			{
				Run(words, line);
			}
			catch (Exception e)
			{
				// As the engine's console does, a script's failure is shown and the game goes on.
				Console.WriteLine("error: " + (e.InnerException ?? e).Message);
			}
		}
	}

	static void Run(string[] words, string line)
	{
		// The object's name may hold spaces ("Directional light"): the longest run of words that names one.
		int end = Enumerable.Range(2, Math.Max(0, words.Length - 1)).Reverse().FirstOrDefault(i => GameObject.Find(string.Join(" ", words[1..i])) != null);
		GameObject target = end > 0 ? GameObject.Find(string.Join(" ", words[1..end])) : null;
		string[] rest = words[Math.Max(end, Math.Min(2, words.Length))..];
		if (words[0] == "frames" && words.Length == 2 && int.TryParse(words[1], out int n))
			Frames(n);
		else if (words[0] == "load" && words.Length == 2)
			Console.WriteLine(Screens.Build(words[1]) ? "loaded " + words[1] : "no screen named " + words[1]);
		else if (new[] { "send", "move", "destroy", "show" }.Contains(words[0]) && words.Length > 1 && target == null)
			Console.WriteLine("no object named " + words[1]);
		else if (words[0] == "send" && rest.Length > 0)
			target.SendMessage(rest[0], Value(rest[1..]));
		else if (words[0] == "move" && rest.Length == 3 && rest.All(v => float.TryParse(v, out _)))
			target.transform.position = new Vector3(float.Parse(rest[0]), float.Parse(rest[1]), float.Parse(rest[2]));
		else if (words[0] == "destroy" && rest.Length == 0)
			UnityEngine.Object.Destroy(target);
		else if (words[0] == "show" && rest.Length == 0)
			Show(target);
		else
			Console.WriteLine("unknown command: " + line);
	}

	// No value, one number, several numbers or a word, as the message's receiver takes it.
	static object Value(string[] values)
	{
		if (values.Length == 0)
			return null;
		if (values.All(v => float.TryParse(v, out _)))
			return values.Length == 1 ? float.Parse(values[0]) : values.Select(float.Parse).ToArray();
		return string.Join(" ", values);
	}

	static void Frames(int n)
	{
		for (int i = 0; i < n; i++)
		{
			(List<GameObject> came, List<GameObject> left) = Screens.Frame();
			foreach (GameObject o in came)
				Console.WriteLine($"frame {Time.frameCount}: + {o.name} at {o.transform.position}{Fields(o)}");
			foreach (GameObject o in left)
				Console.WriteLine($"frame {Time.frameCount}: - {o.name}");
		}
		Console.WriteLine($"frame {Time.frameCount}, ambient {RenderSettings.ambientLight}, timeScale {Time.timeScale}, screen {Application.loadedLevelName}, drawn [{string.Join(" ", GUI.drawn)}], prefs [{string.Join(" ", PlayerPrefs.ints.OrderBy(p => p.Key, StringComparer.Ordinal).Select(p => p.Key + " " + p.Value))}]");
	}

	static void Show(GameObject o)
	{
		Console.WriteLine($"{o.name}: position {o.transform.position}, rotation {o.transform.rotation.eulerAngles}, scale {o.transform.localScale}");
		if (o.renderer is Renderer r)
			Console.WriteLine($"  renderer enabled {r.enabled}, renderQueue {r.material.renderQueue}, offset {r.material.mainTextureOffset}, colors {string.Join(" ", r.material.colors.Select(c => c.Key + " " + c.Value))}");
		if (o.camera is Camera c)
			Console.WriteLine($"  camera background {c.backgroundColor}");
		if (o.light is Light l)
			Console.WriteLine($"  light intensity {l.intensity}");
		if (o.audio is AudioSource a)
			Console.WriteLine($"  audio volume {a.volume}");
		string fields = Fields(o);
		if (fields != "")
			Console.WriteLine(" " + fields.TrimStart(',', ' '));
	}

	// The public fields of each script of the object.
	public static string Fields(GameObject o)
	{
		var parts = new List<string>();
		foreach (var script in o.GetComponents<MonoBehaviour>())
			parts.Add($"{script.GetType().Name} {{ " + string.Join(", ", script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)
				.Where(f => f.DeclaringType != typeof(Behaviour)).Select(f => f.Name + " " + Text(f.GetValue(script)))) + " }");
		return parts.Count == 0 ? "" : ", " + string.Join(", ", parts);
	}

	static string Text(object value) => value is UnityEngine.Object o ? (o == null ? "null" : o.name) : value is float f ? f.ToString("0.###") : value?.ToString() ?? "null";
}
