using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

public class LevelTests
{
	static bool Boss(GameObject o) => o.tag == "enemy" && (o.name.StartsWith("boss") || o.name.StartsWith("mini_boss"));
	static GameObject[] Ends() => Scene.objects.Where(o => o.GetComponent<stat_gui_s>() != null).ToArray();

	// Plays the level as a player who brings down each boss as it comes, and every enemy where
	// shoot_all; a boss brought down tells the level game_end. Returns what came on which frame.
	static List<(int frame, GameObject o)> PlayToEnd(string level, bool shoot_all)
	{
		Load(level);
		var came = new List<(int, GameObject)>();
		int left = 300;
		for (int frame = 1; frame < 6000 && left > 0; frame++)
		{
			List<GameObject> before = Scene.objects.ToList();
			Frames(1);
			came.AddRange(Scene.objects.Except(before).Select(o => (frame, o)));
			foreach (GameObject o in Scene.objects.Where(o => o.tag == "enemy" && (shoot_all || Boss(o))).ToList())
			{
				Object.Destroy(o);
				if (Boss(o))
					GameObject.Find("level_controller").SendMessage("game_end");
			}
			if (Ends().Length > 0)
				left--;
		}
		return came;
	}

	// Per level: the step of its first spawn, what comes, its height and its settings.
	[Theory]
	[InlineData(1, 250, "enemy4(Clone)", 20, "my_camera camera, my_gg_s gg, speed_y 30, to_z 70, hp 30")]
	[InlineData(2, 201, "boss1_bomb(Clone)", 140, "my_camera camera, my_gg_s gg")]
	[InlineData(4, 180, "enemy3(Clone)", -20, "my_camera camera, my_gg_s gg, hp 0")]
	[InlineData(5, 281, "boss1_bomb(Clone)", 140, "my_camera camera, my_gg_s gg")]
	[InlineData(7, 100, "enemy8(Clone)", 20, "my_camera camera, my_gg_s gg, hp 0, screen_part 3")]
	[InlineData(8, 281, "boss1_bomb(Clone)", 140, "my_camera camera, my_gg_s gg")]
	[InlineData(16, 250, "enemy14(Clone)", 90, "my_camera camera, my_gg_s gg, y 1, hp 100")]
	[InlineData(17, 281, "boss1_bomb(Clone)", 140, "my_camera camera, my_gg_s gg")]
	[InlineData(20, 281, "boss1_bomb(Clone)", 140, "my_camera camera, my_gg_s gg")]
	public void ScheduleRunsToTheEndScreen(int level, int step, string first, float y, string settings)
	{
		List<(int frame, GameObject o)> came = PlayToEnd("level" + level, level == 7 || level == 16);
		(int frame, GameObject spawn) = came.First(c => c.o.name.Contains("(Clone)") && c.o.name != "cloud(Clone)");
		Assert.Equal((first, step, y), (spawn.name, frame, spawn.transform.position.y));
		Assert.Contains("{ " + settings + " }", Program.Fields(spawn));
		stat_gui_s end = Assert.Single(Ends()).GetComponent<stat_gui_s>();
		Assert.Equal(level + 1, end.next_level);
		Assert.Equal(1, Script<gg_s>("gg").to_side);
		Assert.Equal(level + 1, PlayerPrefs.GetInt("level"));
	}
}
