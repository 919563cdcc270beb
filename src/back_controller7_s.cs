/*
 * Same camera-following background as the other controllers, but spawns no clouds: its counter
 * cycles without instantiating anything. Each frame it pins four quads to the camera, lowers three
 * by player height, and scrolls their textures with gg_s.scroll. It also eases ambient light back
 * to grey and fades red overlays in or out according to the mode set_color chose. change_color
 * pushes the ambient color away from grey, and Update pulls it back.
 */
using System;
using UnityEngine;
[System.Serializable]
public class back_controller7_s : MonoBehaviour {
	public GameObject plane1;
	public GameObject plane2;
	public GameObject plane3;
	public GameObject plane4;
	private gg_s my_gg_s;
	private GameObject my_camera;
	public GameObject cloud;
	private int cloud_rel;
	private int tree_rel;
	private float r;
	private float g;
	private float b;
	private Color color_norm;
	private Color color_black;
	private Color color_red;
	private Color to_color;
	private GameObject my_light;
	private float alpha;
	public GameObject back_ef1;
	public GameObject back_ef2;
	public GameObject back_ef3;
	private float change_time;
	/// <summary>
	/// Caches scene objects by name and sets draw order; Update dereferences my_gg_s, my_camera and
	/// my_light without checks, so those objects must exist.
	/// </summary>
	public virtual void Start() {
		color_norm = new Color((0.19f), (0.19f), (0.19f));
		to_color = color_norm;
		// Not a dark value; it serves only as the token compared against to_color in Update.
		color_black = new Color(1, (0.82f), (0.3f));
		my_gg_s = GameObject.Find("gg").GetComponent("gg_s") as gg_s;
		my_camera = GameObject.Find("camera");
		// plane4's queue of 1 draws it ahead of the others at 2, making it the rearmost layer.
		plane1.renderer.material.renderQueue = 2;
		plane2.renderer.material.renderQueue = 2;
		plane3.renderer.material.renderQueue = 2;
		plane4.renderer.material.renderQueue = 1;
		transform.localScale = transform.localScale+new Vector3((0.2f), (0.2f), (0.2f));
		back_ef1.renderer.material.renderQueue = 2;
		back_ef2.renderer.material.renderQueue = 2;
		back_ef3.renderer.material.renderQueue = 2;
		my_light = GameObject.Find("Directional light");
		gameObject.name = "back_controller";
	}
	public virtual void Update() {
		float plane1_y = my_camera.transform.position.y-46;
		Vector3 plane1_pos = plane1.transform.position;
		plane1_pos.y = plane1_y;
		plane1.transform.position = plane1_pos;
		// plane2 sits 40 below the camera here, between plane3 at 26 and plane1 at 46.
		float plane2_y = my_camera.transform.position.y-40;
		Vector3 plane2_pos = plane2.transform.position;
		plane2_pos.y = plane2_y;
		plane2.transform.position = plane2_pos;
		float plane3_y = my_camera.transform.position.y-26;
		Vector3 plane3_pos = plane3.transform.position;
		plane3_pos.y = plane3_y;
		plane3.transform.position = plane3_pos;
		// The shift subtracts player y divided by 4, 8 and 10; at player y 0.6 or lower nothing
		// moves, and at y 2 plane1 drops 0.5.
		if ((!(my_gg_s.transform.position.y<=(0.6f)))) {
			float plane1_shift_y = plane1.transform.position.y-(my_gg_s.transform.position.y/4);
			Vector3 plane1_shift_pos = plane1.transform.position;
			plane1_shift_pos.y = plane1_shift_y;
			plane1.transform.position = plane1_shift_pos;
			float plane2_shift_y = plane2.transform.position.y-(my_gg_s.transform.position.y/8);
			Vector3 plane2_shift_pos = plane2.transform.position;
			plane2_shift_pos.y = plane2_shift_y;
			plane2.transform.position = plane2_shift_pos;
			float plane3_shift_y = plane3.transform.position.y-(my_gg_s.transform.position.y/10);
			Vector3 plane3_shift_pos = plane3.transform.position;
			plane3_shift_pos.y = plane3_shift_y;
			plane3.transform.position = plane3_shift_pos;
		}
		// All planes and overlays take the camera's z each frame so they stay at its depth.
		float plane1_z = my_camera.transform.position.z;
		Vector3 plane1_z_pos = plane1.transform.position;
		plane1_z_pos.z = plane1_z;
		plane1.transform.position = plane1_z_pos;
		float plane2_z = my_camera.transform.position.z;
		Vector3 plane2_z_pos = plane2.transform.position;
		plane2_z_pos.z = plane2_z;
		plane2.transform.position = plane2_z_pos;
		float plane3_z = my_camera.transform.position.z;
		Vector3 plane3_z_pos = plane3.transform.position;
		plane3_z_pos.z = plane3_z;
		plane3.transform.position = plane3_z_pos;
		float plane4_z = my_camera.transform.position.z;
		Vector3 plane4_z_pos = plane4.transform.position;
		plane4_z_pos.z = plane4_z;
		plane4.transform.position = plane4_z_pos;
		float ef1_z = my_camera.transform.position.z;
		Vector3 ef1_pos = back_ef1.transform.position;
		ef1_pos.z = ef1_z;
		back_ef1.transform.position = ef1_pos;
		float ef2_z = my_camera.transform.position.z;
		Vector3 ef2_pos = back_ef2.transform.position;
		ef2_pos.z = ef2_z;
		back_ef2.transform.position = ef2_pos;
		float ef3_z = my_camera.transform.position.z;
		Vector3 ef3_pos = back_ef3.transform.position;
		ef3_pos.z = ef3_z;
		back_ef3.transform.position = ef3_pos;
		plane1.renderer.material.mainTextureOffset = plane1.renderer.material.mainTextureOffset+new Vector2(my_gg_s.scroll*(0.06f), 0);
		plane2.renderer.material.mainTextureOffset = plane2.renderer.material.mainTextureOffset+new Vector2(my_gg_s.scroll*(0.03f), 0);
		plane3.renderer.material.mainTextureOffset = plane3.renderer.material.mainTextureOffset+new Vector2(my_gg_s.scroll*(0.01f), 0);
		// Overlays drift at constant rates regardless of the player, even while their renderers
		// are disabled.
		back_ef1.renderer.material.mainTextureOffset = back_ef1.renderer.material.mainTextureOffset+new Vector2((0.004f), 0);
		back_ef2.renderer.material.mainTextureOffset = back_ef2.renderer.material.mainTextureOffset+new Vector2((0.01f), (0.01f));
		back_ef3.renderer.material.mainTextureOffset = back_ef3.renderer.material.mainTextureOffset+new Vector2((-0.0005f), 0);
		// The counter wraps past 200 but triggers no spawn in this class.
		cloud_rel++;
		if ((cloud_rel>200)) {
			cloud_rel = 0;
		}
		tree_rel++;
		// Exponential ease toward color_norm: with change_time 15 the gap shrinks by a fifteenth
		// per frame, to about 36% after 15 frames.
		r = r+((color_norm.r-r)/change_time);
		g = g+((color_norm.g-g)/change_time);
		b = b+((color_norm.b-b)/change_time);
		RenderSettings.ambientLight = new Color(r, g, b);
		// While dark, alpha rises by 0.1 per frame until it reaches 1, and the light flickers
		// between 0.3 and 0.5.
		if (to_color==color_black) {
			if ((!(alpha>=1))) {
				alpha = (alpha+(0.1f));
			}
			my_light.light.intensity = ((0.3f)+(UnityEngine.Random.value*(0.2f)));
		}
		else {
			// When fading out, alpha drops by 0.1 per frame and the light is held at 0.6 until the
			// overlays vanish.
			if ((!(alpha<=0))) {
				alpha = (alpha-(0.1f));
				my_light.light.intensity = (0.6f);
			}
		}
		// At alpha 0 or below the overlays are not drawn; otherwise alpha goes into each overlay's
		// tint over a red base.
		if ((!(alpha>0))) {
			back_ef1.renderer.enabled = false;
			back_ef2.renderer.enabled = false;
			back_ef3.renderer.enabled = false;
		}
		else {
			back_ef1.renderer.enabled = true;
			back_ef2.renderer.enabled = true;
			back_ef3.renderer.enabled = true;
			back_ef1.renderer.material.SetColor("_TintColor", new Color((0.23f), 0, 0, alpha));
			back_ef2.renderer.material.SetColor("_TintColor", new Color((0.22f), 0, 0, alpha));
			back_ef3.renderer.material.SetColor("_Color", new Color((0.3f), 0, 0, alpha));
		}
		// plane4 only tracks the camera's height, with no player shift or texture scroll.
		float plane4_y = my_camera.transform.position.y-25;
		Vector3 plane4_pos = plane4.transform.position;
		plane4_pos.y = plane4_y;
		plane4.transform.position = plane4_pos;
	}
	/// <summary>
	/// Turning the component off stops Unity calling Update, so everything above freezes.
	/// </summary>
	public virtual void pause() {
		enabled = false;
	}
	public virtual void play() {
		enabled = true;
	}
	public virtual void set_color(string color) {
		if ((color=="black")) {
			to_color = color_black;
		}
		if ((color=="norm")) {
			to_color = color_norm;
		}
	}
	/// <summary>
	/// Index 3 replaces the easing divisor; smaller values return the color faster, and 1 snaps to
	/// color_norm in one frame.
	/// </summary>
	public virtual void change_color(float[] parameters_arr) {
		r = r+parameters_arr[0];
		g = g+parameters_arr[1];
		b = b+parameters_arr[2];
		change_time = parameters_arr[3];
	}
	/// <summary>
	/// Construction-time defaults; change_time 15 governs easing until change_color replaces it.
	/// </summary>
	public back_controller7_s() {
		cloud_rel = (100);
		tree_rel = (300);
		color_red = new Color(255, 40, 40);
		change_time = (15);
	}
}
