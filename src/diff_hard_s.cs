/*
 * Pressing it stores difficulty 2, then asks for the mission screen.
 */
using UnityEngine;

public class diff_hard_s : menu_button_s {
	public override void press () {
		PlayerPrefs.SetInt("difficulty",2);
		Application.LoadLevel("mission");
	}
}
