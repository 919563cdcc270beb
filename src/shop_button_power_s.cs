/*
 * Each press adds one to the power pref, which starts at 0.
 */
using UnityEngine;

public class shop_button_power_s : menu_button_s {
	public override void press () {
		PlayerPrefs.SetInt("power",PlayerPrefs.GetInt("power")+1);
	}
}
