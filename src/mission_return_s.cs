/*
 * A menu button whose press asks for the base_menu screen.
 */
using UnityEngine;

public class mission_return_s : menu_button_s {
	public override void press () {
		Application.LoadLevel("base_menu");
	}
}
