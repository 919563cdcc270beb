/*
 * Pressing it stores difficulty 1, then asks for the mission screen.
 */
using UnityEngine;

public class diff_norm_s : menu_button_s {
	public override void press () {
		PlayerPrefs.SetInt("difficulty",1);
		Application.LoadLevel("mission");
	}
}
