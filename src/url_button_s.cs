using UnityEngine;

// A menu button that opens the page in url.
public class url_button_s : menu_button_s {
	public string url;
	
	public override void press () {
		Application.OpenURL(url);
	}
}
