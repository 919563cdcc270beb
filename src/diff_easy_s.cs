/*
 * Pressing it stores difficulty 0, then asks for the mission screen.
 */
using UnityEngine;

public class diff_easy_s : menu_button_s {
	public override void press () {
		PlayerPrefs.SetInt("difficulty",0);
		Application.LoadLevel("mission");
	}
}
