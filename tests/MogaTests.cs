/*
 * Checks moga_s, which takes messages (connected, stick values from get_dir_x and get_dir_y,
 * button_a, button_start, b_was_pressed) and moves a cursor over menu_button_s buttons. Each
 * message goes by SendMessage to the moga object and takes effect as frames are stepped. A button
 * under the cursor gets force_scale 1.1, and button_a acts on it. Steer walks the cursor into a
 * given button. Tests cover screen bounds, the strict inside test, the connected requirement and
 * the timing on the pause screen.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

public class MogaTests
{
	/// <summary>
	/// value stays null for messages such as connected that carry none.
	/// </summary>
	static void Send(string message, object value = null) => GameObject.Find("moga").SendMessage(message, value);

	// Steers the cursor with the stick until its point lies inside the button.
	static void Steer(menu_button_s button)
	{
		moga_s moga = Script<moga_s>("moga");
		// Steering stops only once the cursor is more than 8 units inside every edge, or after 200
		// frames.
		for (int i = 0; i < 200 && !(moga.cursor_x > button.x + 8 && moga.cursor_x < button.x + button.width - 8 && moga.cursor_y > button.y + 8 && moga.cursor_y < button.y + button.height - 8); i++)
		{
			// Sign gives -1, 0 or 1 toward the button centre, so each axis is pushed at full
			// strength until it lines up.
			Send("get_dir_x", (float)Math.Sign(button.x + button.width / 2 - moga.cursor_x));
			Send("get_dir_y", (float)Math.Sign(button.y + button.height / 2 - moga.cursor_y));
			Frames(1);
		}
		// The stick is zeroed so the cursor stays on the button.
		Send("get_dir_x", 0f);
		Send("get_dir_y", 0f);
	}

	// Per screen: the button pressed, then the screen loaded, a PlayerPrefs value, or what is printed.
	[Theory]
	[InlineData("shop", "button_energy", "shop", "energy", 1, "")]
	[InlineData("base_menu", "options_button", "options", "", 0, "")]
	[InlineData("options", "return_button", "base_menu", "", 0, "")]
	[InlineData("mission", "button_start", "shop", "", 0, "")]
	[InlineData("diff", "level_hard", "mission", "difficulty", 2, "")]
	[InlineData("rateme", "button_rateme", "rateme", "", 0, "Application.OpenURL https://pages.example/button_rateme")]
	[InlineData("pause", "pause_continue(Clone)", "pause", "", 0, "")]
	public void CursorPressesTheButtonUnderIt(string screen, string name, string loaded, string pref, int value, string printed)
	{
		// Cleared prefs make GetInt return 0 for rows that expect no stored value.
		PlayerPrefs.DeleteAll();
		Load(screen);
		Send("connected");
		// Eleven frames get past the ten-frame wait that pause screen buttons need.
		Frames(11);
		menu_button_s button = Script<menu_button_s>(name);
		Steer(button);
		Frames(1);
		// Only the button under the cursor scales to 1.1; every other button stays at 1.
		Assert.All(Scene.objects.Select(o => o.GetComponent<menu_button_s>()).Where(b => b != null), b => Assert.Equal(b == button ? 1.1f : 1, b.force_scale));
		// Console output is captured only around the press, then restored before the checks.
		TextWriter console = Console.Out;
		var output = new StringWriter();
		Console.SetOut(output);
		Send("button_a");
		Frames(1);
		Console.SetOut(console);
		// Every press must leave time running at scale 1, the pause continue included.
		Assert.Equal((loaded, value, 1f), (Application.loadedLevelName, PlayerPrefs.GetInt(pref), Time.timeScale));
		Assert.Contains(printed, output.ToString());
	}

	[Fact]
	public void CursorStaysOnTheScreen()
	{
		Load("options");
		moga_s moga = Script<moga_s>("moga");
		Send("get_dir_x", 1f);
		Send("get_dir_y", -1f);
		Frames(60);
		// After 60 frames the cursor is clamped at x 1280 and y 0; after 90 frames the other way
		// it reaches x 0 and y 720.
		Assert.Equal((1280f, 0f), (moga.cursor_x, moga.cursor_y));
		Send("get_dir_x", -1f);
		Send("get_dir_y", 1f);
		Frames(90);
		Assert.Equal((0f, 720f), (moga.cursor_x, moga.cursor_y));
	}

	[Fact]
	public void PointOnTheEdgeIsNotInside()
	{
		Load("options");
		Send("connected");
		Frames(1);
		moga_s moga = Script<moga_s>("moga");
		menu_button_s button = Script<menu_button_s>("return_button");
		(moga.cursor_x, moga.cursor_y) = (button.x, button.y + 50);
		Frames(1);
		Assert.Equal(1, button.force_scale);
		(moga.cursor_x, moga.cursor_y) = (button.x + 1, button.y + button.height);
		Frames(1);
		Assert.Equal(1, button.force_scale);
		(moga.cursor_x, moga.cursor_y) = (button.x + 1, button.y + 1);
		Frames(1);
		Assert.Equal(1.1f, button.force_scale);
	}

	[Fact]
	public void NothingHappensBeforeConnected()
	{
		Load("options");
		menu_button_s button = Script<menu_button_s>("return_button");
		// Before connected, neither the stick nor button_a changes scale, screen or
		// button_value_a, and only the button's own rect is drawn.
		Steer(button);
		Send("button_a");
		Frames(1);
		Assert.Equal((1f, "options"), (button.force_scale, Application.loadedLevelName));
		Assert.Equal(0, Script<moga_s>("moga").button_value_a);
		Assert.Equal(new[] { new Rect(button.x, button.y, button.width, button.height) }, GUI.drawn);
	}

	[Fact]
	public void PauseScreenKeepsTheButtonWhileTimeRuns()
	{
		Load("pause");
		Send("connected");
		Time.timeScale = 1;
		// While time runs, a press stays held as button_value_a 1 and nothing 128 wide is drawn;
		// once timeScale is 0 it clears within a frame.
		Send("button_a");
		Frames(3);
		Assert.Equal(1, Script<moga_s>("moga").button_value_a);
		Assert.DoesNotContain(GUI.drawn, r => r.width == 128);
		Time.timeScale = 0;
		Frames(1);
		Assert.Equal(0, Script<moga_s>("moga").button_value_a);
	}

	[Fact]
	public void PauseButtonsWaitTenPausedFrames()
	{
		Load("pause");
		Send("connected");
		// After 9 paused frames the press has no effect, and time stays stopped; the scale goes to
		// 1.1 on the tenth frame.
		Frames(9);
		Send("button_a");
		Frames(1);
		Assert.Equal((1f, 0f), (Script<menu_button_s>("pause_continue(Clone)").force_scale, Time.timeScale));
		Frames(1);
		Assert.Equal(1.1f, Script<menu_button_s>("pause_continue(Clone)").force_scale);
	}

	[Fact]
	public void PressedFlagsHoldTwoFramesAndStartStaysLatched()
	{
		Load("base_menu");
		moga_s moga = Script<moga_s>("moga");
		Send("b_was_pressed");
		Send("button_start");
		// b_pressed holds for two frames and clears on the third, while button_value_start stays
		// at 1.
		Frames(2);
		Assert.Equal(1, moga.b_pressed);
		Frames(1);
		Assert.Equal(0, moga.b_pressed);
		Assert.Equal(1, moga.button_value_start);
	}
}
