/*
 * Each press adds one to the life pref, which starts at 0.
 */
using UnityEngine;

public class shop_button_life_s : menu_button_s {
	public override void press () {
		PlayerPrefs.SetInt("life",PlayerPrefs.GetInt("life")+1);
	}
}
