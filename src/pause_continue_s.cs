/*
 * Pressing it sets timeScale back to 1; no other screen is loaded.
 */
using UnityEngine;

public class pause_continue_s : menu_button_s {
	public override void press () {
		Time.timeScale = 1;
	}
}
