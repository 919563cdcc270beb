/*
 * Each press adds one to the superattack pref, starting from 0.
 */
using UnityEngine;

public class shop_button_superattack_s : menu_button_s {
	public override void press () {
		PlayerPrefs.SetInt("superattack",PlayerPrefs.GetInt("superattack")+1);
	}
}
