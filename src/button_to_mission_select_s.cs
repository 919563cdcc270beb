/*
 * A menu button whose press asks for the mission screen to load.
 */
using UnityEngine;

public class button_to_mission_select_s : menu_button_s {
	public override void press () {
		Application.LoadLevel("mission");
	}
}
