/*
 * Each press adds one to the energy pref, which starts at 0.
 */
using UnityEngine;

public class shop_button_energy_s : menu_button_s {
	public override void press () {
		PlayerPrefs.SetInt("energy",PlayerPrefs.GetInt("energy")+1);
	}
}
