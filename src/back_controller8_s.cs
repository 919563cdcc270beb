/*
 * Runs the layered background for this scene variant: each frame it fixes four quads at set
 * heights under the camera, sinks three of them further as the player rises, and scrolls their
 * textures in proportion to gg_s.scroll. A frame counter spawns clouds above the camera and hands
 * each one the camera, a speed and plane1. Ambient light is pulled toward grey every frame.
 * set_color decides whether red overlays fade in with a flickering light or fade out.
 */
using System;
using UnityEngine;
[System.Serializable]
public class back_controller8_s : MonoBehaviour {
	public GameObject plane1;
	public GameObject plane2;
	public GameObject plane3;
	public GameObject plane4;
	private gg_s my_gg_s;
	private GameObject my_camera;
	public GameObject cloud;
	/// <summary>
	/// Frames since the last cloud; spawning happens once it exceeds 200.
	/// </summary>
	private int cloud_rel;
	private int tree_rel;
	private float r;
	private float g;
	private float b;
	private Color color_norm;
	private Color color_black;
	private Color color_red;
	/// <summary>
	/// Holds either color_black or color_norm; only its equality with color_black matters, since
	/// that selects dark mode.
	/// </summary>
	private Color to_color;
	private GameObject my_light;
	private float alpha;
	public GameObject back_ef1;
	public GameObject back_ef2;
	public GameObject back_ef3;
	/// <summary>
	/// Divisor for ambient easing; larger values make the return to color_norm slower.
	/// </summary>
	private float change_time;
	public virtual void Start() {
		color_norm = new Color((0.19f), (0.19f), (0.19f));
		to_color = color_norm;
		color_black = new Color(1, (0.82f), (0.3f));
		my_gg_s = GameObject.Find("gg").GetComponent("gg_s") as gg_s;
		my_camera = GameObject.Find("camera");
		plane1.renderer.material.renderQueue = 2;
		plane2.renderer.material.renderQueue = 2;
		plane3.renderer.material.renderQueue = 2;
		plane4.renderer.material.renderQueue = 1;
		transform.localScale = transform.localScale+new Vector3((0.2f), (0.2f), (0.2f));
		back_ef1.renderer.material.renderQueue = 2;
		back_ef2.renderer.material.renderQueue = 2;
		back_ef3.renderer.material.renderQueue = 2;
		// Update writes this light's intensity, so a Directional light object must be present.
		my_light = GameObject.Find("Directional light");
		gameObject.name = "back_controller";
	}
	public virtual void Update() {
		float plane1_y = my_camera.transform.position.y-46;
		Vector3 plane1_pos = plane1.transform.position;
		plane1_pos.y = plane1_y;
		plane1.transform.position = plane1_pos;
		// plane2 is held 55 below the camera in this variant.
		float plane2_y = my_camera.transform.position.y-55;
		Vector3 plane2_pos = plane2.transform.position;
		plane2_pos.y = plane2_y;
		plane2.transform.position = plane2_pos;
		float plane3_y = my_camera.transform.position.y-26;
		Vector3 plane3_pos = plane3.transform.position;
		plane3_pos.y = plane3_y;
		plane3.transform.position = plane3_pos;
		// The extra drop applies only above player y 0.6: at y 4, plane1 falls a further 1, plane2
		// 0.5 and plane3 0.4.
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
		// Every layer, including plane4 and the overlays, is matched to the camera's z.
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
		// Per-layer scroll factors of 0.06, 0.03 and 0.01 make plane1 the fastest layer and plane3
		// the slowest.
		plane1.renderer.material.mainTextureOffset = plane1.renderer.material.mainTextureOffset+new Vector2(my_gg_s.scroll*(0.06f), 0);
		plane2.renderer.material.mainTextureOffset = plane2.renderer.material.mainTextureOffset+new Vector2(my_gg_s.scroll*(0.03f), 0);
		plane3.renderer.material.mainTextureOffset = plane3.renderer.material.mainTextureOffset+new Vector2(my_gg_s.scroll*(0.01f), 0);
		back_ef1.renderer.material.mainTextureOffset = back_ef1.renderer.material.mainTextureOffset+new Vector2((0.004f), 0);
		back_ef2.renderer.material.mainTextureOffset = back_ef2.renderer.material.mainTextureOffset+new Vector2((0.01f), (0.01f));
		back_ef3.renderer.material.mainTextureOffset = back_ef3.renderer.material.mainTextureOffset+new Vector2((-0.0005f), 0);
		Vector3 cloud_pos = new Vector3();
		cloud_rel++;
		// Spawn point: x fixed at -50, y 30 to 50 above the camera, and z 200 past it.
		if ((cloud_rel>200)) {
			cloud_rel = 0;
			cloud_pos = new Vector3(-50, my_camera.transform.position.y+30+(UnityEngine.Random.value*20), my_camera.transform.position.z+200);
			back1_cloud_s new_cloud = ((GameObject)Instantiate(cloud, cloud_pos, Quaternion.Euler(0, 0, 0))).GetComponent("back1_cloud_s") as back1_cloud_s;
			new_cloud.my_camera = my_camera;
			// Cloud speed is 20 times the scroll value at spawn time.
			new_cloud.speed = (my_gg_s.scroll*20);
			new_cloud.my_parent = plane1;
		}
		tree_rel++;
		// Ambient channels move 1/change_time of the way to color_norm per frame; starting from 0
		// with change_time 15, r goes from 0 to about 0.0127.
		r = r+((color_norm.r-r)/change_time);
		g = g+((color_norm.g-g)/change_time);
		b = b+((color_norm.b-b)/change_time);
		RenderSettings.ambientLight = new Color(r, g, b);
		// Alpha climbs in 0.1 steps while dark, and the light is rerolled between 0.3 and 0.5 each
		// frame.
		if (to_color==color_black) {
			if ((!(alpha>=1))) {
				alpha = (alpha+(0.1f));
			}
			my_light.light.intensity = ((0.3f)+(UnityEngine.Random.value*(0.2f)));
		}
		else {
			// The light is reset to 0.6 on each fade-out step and left as it is once alpha is
			// gone.
			if ((!(alpha<=0))) {
				alpha = (alpha-(0.1f));
				my_light.light.intensity = (0.6f);
			}
		}
		// Renderers follow alpha: hidden at 0 or below, otherwise shown with red tints whose alpha
		// carries the fade.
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
			// back_ef3 uses the _Color property, while the other two use _TintColor.
			back_ef3.renderer.material.SetColor("_Color", new Color((0.3f), 0, 0, alpha));
		}
		// Set last, plane4 keeps a fixed 25 below the camera with no other movement.
		float plane4_y = my_camera.transform.position.y-25;
		Vector3 plane4_pos = plane4.transform.position;
		plane4_pos.y = plane4_y;
		plane4.transform.position = plane4_pos;
	}
	/// <summary>
	/// pause and play only toggle enabled, which controls whether Update runs.
	/// </summary>
	public virtual void pause() {
		enabled = false;
	}
	public virtual void play() {
		enabled = true;
	}
	/// <summary>
	/// Calls with unknown strings change nothing.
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
	/// Throws if fewer than four values are given; the first three are added to the current ambient
	/// channels, not assigned.
	/// </summary>
	public virtual void change_color(float[] parameters_arr) {
		r = r+parameters_arr[0];
		g = g+parameters_arr[1];
		b = b+parameters_arr[2];
		change_time = parameters_arr[3];
	}
	/// <summary>
	/// cloud_rel begins at 100, roughly halving the wait before the first cloud.
	/// </summary>
	public back_controller8_s() {
		cloud_rel = (100);
		tree_rel = (300);
		color_red = new Color(255, 40, 40);
		change_time = (15);
	}
}
