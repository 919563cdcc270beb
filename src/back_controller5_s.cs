/*
 * Keeps background quads pinned to the camera each frame, pushes the first three lower as the
 * player climbs, and scrolls their textures by gg_s.scroll so nearer layers move faster. Every 201
 * frames a cloud prefab is spawned above the camera. Ambient light eases toward a grey tone after
 * change_color knocks it off, and set_color switches a dark mode that fades in red overlays while
 * the directional light flickers. Start must run before Update, which relies on the objects it
 * finds.
 */
using System;
using UnityEngine;
[System.Serializable]
public class back_controller5_s : MonoBehaviour {
	public GameObject plane1;
	public GameObject plane2;
	public GameObject plane3;
	public GameObject plane4;
	private gg_s my_gg_s;
	private GameObject my_camera;
	public GameObject cloud;
	private int cloud_rel;
	private int tree_rel;
	/// <summary>
	/// Current ambient channels; they start at 0, so after load the scene eases up from black to
	/// color_norm.
	/// </summary>
	private float r;
	private float g;
	private float b;
	private Color color_norm;
	/// <summary>
	/// Used only as a marker for dark mode: Update compares to_color to it, and the ambient light
	/// never eases toward it.
	/// </summary>
	private Color color_black;
	private Color color_red;
	private Color to_color;
	private GameObject my_light;
	/// <summary>
	/// Overlay opacity, stepped by 0.1 per frame; at or below 0 the overlays are hidden.
	/// </summary>
	private float alpha;
	public GameObject back_ef1;
	public GameObject back_ef2;
	public GameObject back_ef3;
	private float change_time;
	public virtual void Start() {
		color_norm = new Color((0.19f), (0.19f), (0.19f));
		to_color = color_norm;
		color_black = new Color(1, (0.82f), (0.3f));
		my_gg_s = GameObject.Find("gg").GetComponent("gg_s") as gg_s;
		my_camera = GameObject.Find("camera");
		// Low queue values draw before standard geometry; plane4 at 1 draws before the rest at 2,
		// so it sits furthest back.
		plane1.renderer.material.renderQueue = 2;
		plane2.renderer.material.renderQueue = 2;
		plane3.renderer.material.renderQueue = 2;
		plane4.renderer.material.renderQueue = 1;
		// Adds 0.2 to the existing scale on each axis rather than setting it.
		transform.localScale = transform.localScale+new Vector3((0.2f), (0.2f), (0.2f));
		back_ef1.renderer.material.renderQueue = 2;
		back_ef2.renderer.material.renderQueue = 2;
		back_ef3.renderer.material.renderQueue = 2;
		my_light = GameObject.Find("Directional light");
		gameObject.name = "back_controller";
	}
	public virtual void Update() {
		// Base heights are rewritten from the camera every frame, so the player-height shift below
		// never accumulates.
		float plane1_y = my_camera.transform.position.y-46;
		Vector3 plane1_pos = plane1.transform.position;
		plane1_pos.y = plane1_y;
		plane1.transform.position = plane1_pos;
		float plane2_y = my_camera.transform.position.y-57;
		Vector3 plane2_pos = plane2.transform.position;
		plane2_pos.y = plane2_y;
		plane2.transform.position = plane2_pos;
		float plane3_y = my_camera.transform.position.y-26;
		Vector3 plane3_pos = plane3.transform.position;
		plane3_pos.y = plane3_y;
		plane3.transform.position = plane3_pos;
		// Above player height 0.6 the layers drop by a fraction of it; player y 8 drops plane1 by
		// 2, plane2 by 1 and plane3 by 0.8.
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
		// Texture scroll scales with gg_s.scroll; plane1 at 0.06 slides six times faster than
		// plane3 at 0.01.
		plane1.renderer.material.mainTextureOffset = plane1.renderer.material.mainTextureOffset+new Vector2(my_gg_s.scroll*(0.06f), 0);
		plane2.renderer.material.mainTextureOffset = plane2.renderer.material.mainTextureOffset+new Vector2(my_gg_s.scroll*(0.03f), 0);
		plane3.renderer.material.mainTextureOffset = plane3.renderer.material.mainTextureOffset+new Vector2(my_gg_s.scroll*(0.01f), 0);
		back_ef1.renderer.material.mainTextureOffset = back_ef1.renderer.material.mainTextureOffset+new Vector2((0.004f), 0);
		back_ef2.renderer.material.mainTextureOffset = back_ef2.renderer.material.mainTextureOffset+new Vector2((0.01f), (0.01f));
		back_ef3.renderer.material.mainTextureOffset = back_ef3.renderer.material.mainTextureOffset+new Vector2((-0.0005f), 0);
		Vector3 cloud_pos = new Vector3();
		// Counts Updates, not seconds: from the initial 100 the first cloud spawns on the 101st
		// frame, then one every 201 frames.
		cloud_rel++;
		if ((cloud_rel>200)) {
			cloud_rel = 0;
			cloud_pos = new Vector3(-50, my_camera.transform.position.y+30+(UnityEngine.Random.value*20), my_camera.transform.position.z+200);
			back1_cloud_s new_cloud = ((GameObject)Instantiate(cloud, cloud_pos, Quaternion.Euler(0, 0, 0))).GetComponent("back1_cloud_s") as back1_cloud_s;
			new_cloud.my_camera = my_camera;
			// Speed is taken from the current scroll once, at spawn.
			new_cloud.speed = (my_gg_s.scroll*20);
			new_cloud.my_parent = plane1;
		}
		tree_rel++;
		// Each frame closes 1/change_time of the gap to color_norm: with change_time 15 and r at
		// 0.79, r becomes 0.79 + (0.19 - 0.79)/15 = 0.75.
		r = r+((color_norm.r-r)/change_time);
		g = g+((color_norm.g-g)/change_time);
		b = b+((color_norm.b-b)/change_time);
		RenderSettings.ambientLight = new Color(r, g, b);
		// Dark mode rerolls the light intensity between 0.3 and 0.5 every frame for a flicker,
		// while alpha climbs to about 1 in ten frames.
		if (to_color==color_black) {
			if ((!(alpha>=1))) {
				alpha = (alpha+(0.1f));
			}
			my_light.light.intensity = ((0.3f)+(UnityEngine.Random.value*(0.2f)));
		}
		else {
			// Intensity returns to 0.6 only while a fade-out is still running.
			if ((!(alpha<=0))) {
				alpha = (alpha-(0.1f));
				my_light.light.intensity = (0.6f);
			}
		}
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
		float plane4_y = my_camera.transform.position.y-25;
		Vector3 plane4_pos = plane4.transform.position;
		plane4_pos.y = plane4_y;
		plane4.transform.position = plane4_pos;
	}
	/// <summary>
	/// Disabling the component stops Update, freezing scroll, clouds, easing and fades until play
	/// is called.
	/// </summary>
	public virtual void pause() {
		enabled = false;
	}
	public virtual void play() {
		enabled = true;
	}
	/// <summary>
	/// Other strings, including null, leave the mode as it was.
	/// </summary>
	public virtual void set_color(string color) {
		if ((color=="black")) {
			to_color = color_black;
		}
		if ((color=="norm")) {
			to_color = color_norm;
		}
	}
	/// <summary>
	/// Needs at least four entries: the first three kick the ambient channels and the fourth sets
	/// the easing divisor; {0.6, 0, 0, 15} gives the 0.79 example in Update.
	/// </summary>
	public virtual void change_color(float[] parameters_arr) {
		r = r+parameters_arr[0];
		g = g+parameters_arr[1];
		b = b+parameters_arr[2];
		change_time = parameters_arr[3];
	}
	/// <summary>
	/// Defaults before Start: the cloud counter starts at 100 so the first cloud comes early, and
	/// the easing divisor is 15.
	/// </summary>
	public back_controller5_s() {
		cloud_rel = (100);
		tree_rel = (300);
		color_red = new Color(255, 40, 40);
		change_time = (15);
	}
}
