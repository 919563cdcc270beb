/*
 * A menu button whose press asks the application to quit.
 */
using UnityEngine;

public class button_exit_game_s : menu_button_s {
	public override void press () {
		Application.Quit();
	}
}
