using UnityEngine;

// A menu button that the gamepad cursor hovers and presses; drawn larger while force_scale is up.
public class menu_button_s : MonoBehaviour {
	public float x;
	public float y;
	public float width;
	public float height;
	public float force_scale = 1;
	public Texture2D button_image;
	
	public virtual void OnGUI () {
		GUI.DrawTexture(new Rect(x,y,width*force_scale,height*force_scale),button_image);
	}
	
	public virtual void press () {
	}
}
