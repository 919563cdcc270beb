using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

public class MogaTests
{
	static void Send(string message, object value = null) => GameObject.Find("moga").SendMessage(message, value);

	// Steers the cursor with the stick until its point lies inside the button.
	static void Steer(menu_button_s button)
	{
		moga_s moga = Script<moga_s>("moga");
		for (int i = 0; i < 200 && !(moga.cursor_x > button.x + 8 && moga.cursor_x < button.x + button.width - 8 && moga.cursor_y > button.y + 8 && moga.cursor_y < button.y + button.height - 8); i++)
		{
			Send("get_dir_x", (float)Math.Sign(button.x + button.width / 2 - moga.cursor_x));
			Send("get_dir_y", (float)Math.Sign(button.y + button.height / 2 - moga.cursor_y));
			Frames(1);
		}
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
		PlayerPrefs.DeleteAll();
		Load(screen);
		Send("connected");
		Frames(11);
		menu_button_s button = Script<menu_button_s>(name);
		Steer(button);
		Frames(1);
		Assert.All(Scene.objects.Select(o => o.GetComponent<menu_button_s>()).Where(b => b != null), b => Assert.Equal(b == button ? 1.1f : 1, b.force_scale));
		TextWriter console = Console.Out;
		var output = new StringWriter();
		Console.SetOut(output);
		Send("button_a");
		Frames(1);
		Console.SetOut(console);
		Assert.Equal((loaded, value, 1f), (Application.loadedLevelName, PlayerPrefs.GetInt(pref), Time.timeScale));
		Assert.Contains(printed, output.ToString());
	}
}
