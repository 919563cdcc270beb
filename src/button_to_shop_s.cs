/*
 * A menu button whose press asks for the shop screen to load.
 */
using UnityEngine;

public class button_to_shop_s : menu_button_s {
	public override void press () {
		Application.LoadLevel("shop");
	}
}
