/*
 * Drives level screens frame by frame and checks the spawn schedule: when the first spawn comes
 * and with what settings, that it holds while a boss or mini boss lives, that it restarts on death
 * or load_time, and that it stops on pause. It also checks that the end screen, any object
 * carrying stat_gui_s, appears with the right next level. PlayToEnd is the shared driver: it loads
 * a level, steps frames, destroys enemies and sends game_end to level_controller when a boss
 * falls. Other tests step with Frames and find objects with Named, all in one shared scene.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

public class LevelTests
{
	/// <summary>
	/// Only the tag and the name prefix decide this, so clone names such as "boss3(Clone)" and
	/// "mini_boss1(Clone)" match.
	/// </summary>
	static bool Boss(GameObject o) => o.tag == "enemy" && (o.name.StartsWith("boss") || o.name.StartsWith("mini_boss"));
	/// <summary>
	/// Tests expect no such object before a level ends and exactly one after.
	/// </summary>
	static GameObject[] Ends() => Scene.objects.Where(o => o.GetComponent<stat_gui_s>() != null).ToArray();

	// Plays the level as a player who brings down each boss as it comes, and every enemy where
	// shoot_all; a boss brought down tells the level game_end. Returns what came on which frame.
	static List<(int frame, GameObject o)> PlayToEnd(string level, bool shoot_all)
	{
		Load(level);
		var came = new List<(int, GameObject)>();
		// left counts down only on frames where an end screen exists, so a run stops 300 frames
		// after it first appears, or at frame 6000 at most.
		int left = 300;
		for (int frame = 1; frame < 6000 && left > 0; frame++)
		{
			// Each object Screens.Frame reports as new this frame is paired with the frame number,
			// so frame 1 is the first step after Load.
			came.AddRange(Screens.Frame().came.Select(o => (frame, o)));
			// ToList takes every match before any Destroy call in the loop runs.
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
		// Levels 7 and 16 are played shooting every enemy, because their end screen waits until no
		// enemy is left.
		List<(int frame, GameObject o)> came = PlayToEnd("level" + level, level == 7 || level == 16);
		(int frame, GameObject spawn) = came.First(c => c.o.name.Contains("(Clone)") && c.o.name != "cloud(Clone)");
		// One tuple checks name, frame and height together; for level 1 that is enemy4(Clone) on
		// frame 250 at y 20.
		Assert.Equal((first, step, y), (spawn.name, frame, spawn.transform.position.y));
		// Contains needs the listed settings as one unbroken run in this order inside the braces.
		Assert.Contains("{ " + settings + " }", Program.Fields(spawn));
		stat_gui_s end = Assert.Single(Ends()).GetComponent<stat_gui_s>();
		Assert.Equal(level + 1, end.next_level);
		Assert.Equal(1, Script<gg_s>("gg").to_side);
		// The next level is saved to PlayerPrefs as well as shown on the end screen.
		Assert.Equal(level + 1, PlayerPrefs.GetInt("level"));
	}

	[Fact]
	public void StepIsHeldWhileTheMiniBossLives()
	{
		Load("level1");
		Frames(1300);
		GameObject mini_boss = Assert.Single(Named("mini_boss1(Clone)"));
		Frames(100);
		// From frame 1300 to 1400 no enemy4 with speed_y 20 appears, because the schedule waits on
		// the mini boss.
		Assert.DoesNotContain(Named("enemy4(Clone)"), o => o.GetComponent<enemy4_s>().speed_y == 20);
		Assert.Equal(new Color(0.17f, 0.4f, 1), GameObject.Find("camera").camera.backgroundColor);
		// Precision 2 compares the alpha to two decimal places.
		Assert.Equal(0.6f, GameObject.Find("plane4").renderer.material.GetColor("_Color").a, 2);
		Object.Destroy(mini_boss);
		Frames(50);
		Assert.DoesNotContain(Named("enemy4(Clone)"), o => o.GetComponent<enemy4_s>().speed_y == 20);
		Frames(1);
		// It appears on the 51st frame after the mini boss is destroyed, not earlier.
		Assert.Single(Named("enemy4(Clone)"), o => o.GetComponent<enemy4_s>().speed_y == 20);
	}

	[Fact]
	public void StepIsHeldWhileTheBossLives()
	{
		Load("level8");
		Frames(2100);
		GameObject boss = Assert.Single(Named("boss3(Clone)"));
		Assert.Empty(Ends());
		Object.Destroy(boss);
		Frames(200);
		Assert.Empty(Ends());
		// The end screen comes 202 frames after boss3 is destroyed, not at 200.
		Frames(2);
		Assert.Single(Ends());
	}

	/// <summary>
	/// Level 1 spawns at step 250. After load_time the reset frame counts as 1, and 248 + 1 more
	/// frames reach 250. After dead the step is 0 after that frame, so 249 + 1 frames are needed.
	/// </summary>
	[Theory]
	// Death sets the step to 0 after that frame's count, load_time before it.
	[InlineData("dead", 249)]
	[InlineData("load_time", 248)]
	public void DeathAndLoadTimeRestartTheSchedule(string how, int frames_before_spawn)
	{
		Load("level1");
		Frames(200);
		if (how == "dead")
			Script<gg_s>("gg").dead = 1;
		else
			GameObject.Find("level_controller").SendMessage("load_time");
		Frames(1);
		// dead is cleared so the schedule runs again from the reset.
		Script<gg_s>("gg").dead = 0;
		Frames(frames_before_spawn);
		Assert.Empty(Named("enemy4(Clone)"));
		Frames(1);
		Assert.Single(Named("enemy4(Clone)"));
	}

	[Fact]
	public void PauseStopsTheScheduleUntilPlay()
	{
		Load("level1");
		Frames(100);
		GameObject.Find("level_controller").SendMessage("pause");
		Frames(300);
		Assert.Empty(Named("enemy4(Clone)"));
		GameObject.Find("level_controller").SendMessage("play");
		// Frames 100 before the pause plus 150 after play make 250 counted frames, and the 300
		// paused frames add none.
		Frames(149);
		Assert.Empty(Named("enemy4(Clone)"));
		Frames(1);
		Assert.Single(Named("enemy4(Clone)"));
	}

	[Fact]
	public void Level20EndsAfterGameEnd()
	{
		Load("level20");
		Frames(10);
		GameObject.Find("level_controller").SendMessage("game_end");
		// The end screen shows on the 249th frame after game_end, with next_level 21.
		Frames(248);
		Assert.Empty(Ends());
		Frames(1);
		Assert.Equal(21, Assert.Single(Ends()).GetComponent<stat_gui_s>().next_level);
	}

	[Theory]
	[InlineData(7)]
	[InlineData(16)]
	public void EndWaitsForNoEnemyLeft(int level)
	{
		// Shooting only bosses leaves enemies alive, so no end screen shows even 300 frames on;
		// once every tagged enemy is gone it shows within 2 frames.
		PlayToEnd("level" + level, false);
		Assert.Empty(Ends());
		foreach (GameObject o in GameObject.FindGameObjectsWithTag("enemy"))
			Object.Destroy(o);
		Frames(2);
		Assert.Single(Ends());
	}
}
