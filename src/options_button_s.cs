/*
 * A menu button whose press asks for the options screen.
 */
using UnityEngine;

public class options_button_s : menu_button_s {
	public override void press () {
		Application.LoadLevel("options");
	}
}
