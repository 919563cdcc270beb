/*
 * Each press adds one to the cannon pref, which starts at 0.
 */
using UnityEngine;

public class shop_button_cannon_s : menu_button_s {
	public override void press () {
		PlayerPrefs.SetInt("cannon",PlayerPrefs.GetInt("cannon")+1);
	}
}
