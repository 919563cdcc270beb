// The host's part of the engine: builds each screen in code, as its scene file would hold it, and
// plays its frames, loading the screen that a script asks for at the end of the frame.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Screens
{
	static readonly Assembly scripts = typeof(gg_s).Assembly;

	// The script on the prefab that a controller's field names, where it differs from name + "_s".
	static readonly Dictionary<string, string> prefab_scripts = new Dictionary<string, string> {
		["bonus"] = "bonus_base_s", ["end_gui"] = "stat_gui_s", ["cloud"] = "back1_cloud_s", ["sound_lighting"] = "sound_s" };

	// Each menu screen's buttons: object name and script.
	static readonly Dictionary<string, string[]> menus = new Dictionary<string, string[]> {
		["shop"] = new[] { "button_cannon:shop_button_cannon_s", "button_energy:shop_button_energy_s", "button_life:shop_button_life_s",
			"button_power:shop_button_power_s", "button_superattack:shop_button_superattack_s", "button_start:shop_button_start_s",
			"button_return:shop_button_return_s" },
		["base_menu"] = new[] { "game_exit:button_exit_game_s", "game_new:button_new_s", "game_start:button_to_mission_select_s",
			"options_button:options_button_s", "facebook:facebook_s", "moregames:moregames_s", "rateme:rateme_s", "adv:adv_s" },
		["options"] = new[] { "return_button:options_return_s" },
		["mission"] = new[] { "button_start:button_to_shop_s", "return:mission_return_s" },
		["diff"] = new[] { "return:diff_return_s", "level_easy:diff_easy_s", "level_norm:diff_norm_s", "level_hard:diff_hard_s" },
		["rateme"] = new[] { "button_later:button_later_s", "button_rateme:button_rateme_s" },
		["pause"] = new[] { "pause_continue:pause_continue_s", "pause_menu:pause_menu_s" },
	};

	// Loads the screen of that name in place of the old one; false where there is no such screen.
	public static bool Build(string name)
	{
		Type back = scripts.GetType("back_controller" + name.Replace("level", "") + "_s");
		Type level = scripts.GetType("level_controller" + name.Replace("level", "") + "_s");
		if (!menus.ContainsKey(name) && !(name.StartsWith("level") && (back != null || level != null)))
			return false;
		Scene.Clear();
		Application.loadedLevelName = name;
		Time.timeScale = name == "pause" ? 0 : 1;
		if (menus.TryGetValue(name, out string[] buttons))
		{
			Moga(name);
			for (int i = 0; i < buttons.Length; i++)
			{
				// The pause buttons are copies made while the game is paused, the first one under the cursor.
				string[] parts = buttons[i].Split(':');
				GameObject o = name == "pause" ? UnityEngine.Object.Instantiate(Prefab(parts[0], parts[1]), Vector3.zero, Quaternion.Euler(0, 0, 0)) as GameObject : new GameObject(parts[0]);
				var button = (menu_button_s)(o.GetComponent(parts[1]) ?? o.AddComponent(scripts.GetType(parts[1])));
				button.x = (name == "pause" ? 570 : 10) + i * 155;
				button.y = name == "pause" ? 300 : 500;
				button.width = 140;
				button.height = 100;
				button.button_image = new Texture2D(1, 1);
				if (button is url_button_s page)
					page.url = "https://pages.example/" + parts[0];
			}
		}
		else
		{
			gg_s gg = new GameObject("gg").AddComponent<gg_s>();
			gg.scroll = 0.18f;
			gg.sound_value = 1;
			new GameObject("camera").AddComponent<Camera>();
			new GameObject("Directional light").AddComponent<Light>();
			foreach (string part in new[] { "plane1", "plane2", "plane3", "plane4", "back_ef1", "back_ef2", "back_ef3", "lighting" })
				new GameObject(part).AddComponent<Renderer>();
			foreach (Type controller in new[] { back, level }.Where(t => t != null))
			{
				Component script = new GameObject(controller.Name.Replace("_s", "").TrimEnd("0123456789".ToCharArray())).AddComponent(controller);
				foreach (FieldInfo field in controller.GetFields().Where(f => f.FieldType == typeof(GameObject)))
					field.SetValue(script, GameObject.Find(field.Name) ?? Prefab(field.Name, prefab_scripts.GetValueOrDefault(field.Name, field.Name + "_s")));
			}
			new GameObject("rotate").AddComponent<rotate_s>();
			Moga("pause");
		}
		return true;
	}

	static void Moga(string scene)
	{
		moga_s moga = new GameObject("moga").AddComponent<moga_s>();
		moga.curr_scene = scene;
		moga.cursor_image = new Texture2D(1, 1);
	}

	static GameObject Prefab(string name, string script)
	{
		GameObject prefab = GameObject.Prefab(name);
		if (scripts.GetType(script) is Type type)
			prefab.AddComponent(type);
		if (name == "sound_lighting")
			prefab.AddComponent<AudioSource>();
		if ((name.StartsWith("enemy") || name.StartsWith("mini_boss") || name.StartsWith("boss")) && !name.Contains("bomb"))
			prefab.tag = "enemy";
		return prefab;
	}

	// Plays one frame, then loads the screen that a script asked for during it; returns the objects
	// that came into the scene and those that left it.
	public static (List<GameObject> came, List<GameObject> left) Frame()
	{
		List<GameObject> before = Scene.objects.ToList();
		Scene.Frame();
		string asked = Application.levelToLoad;
		Application.levelToLoad = null;
		if (asked != null && !Build(asked))
			Console.WriteLine("no screen named " + asked);
		return (Scene.objects.Except(before).ToList(), before.Except(Scene.objects).ToList());
	}
}
