/*
 * Pressing it restores timeScale to 1, then asks for base_menu.
 */
using UnityEngine;

public class pause_menu_s : menu_button_s {
	public override void press () {
		Time.timeScale = 1;
		Application.LoadLevel("base_menu");
	}
}
