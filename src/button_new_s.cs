/*
 * Pressing it erases every saved pref, then asks for the diff screen.
 */
using UnityEngine;

public class button_new_s : menu_button_s {
	public override void press () {
		PlayerPrefs.DeleteAll();
		Application.LoadLevel("diff");
	}
}
