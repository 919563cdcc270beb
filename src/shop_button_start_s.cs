/*
 * Asks for "level" plus the saved level pref, or level1 when unset.
 */
using UnityEngine;

public class shop_button_start_s : menu_button_s {
	public override void press () {
		Application.LoadLevel("level"+PlayerPrefs.GetInt("level",1));
	}
}
