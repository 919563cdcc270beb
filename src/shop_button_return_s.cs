/*
 * A menu button whose press asks for the mission screen again.
 */
using UnityEngine;

public class shop_button_return_s : menu_button_s {
	public override void press () {
		Application.LoadLevel("mission");
	}
}
