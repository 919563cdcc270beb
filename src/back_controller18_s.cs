/*
 * Drives a camera-following background that adds a recurring lightning flash. A counter fires the
 * flash every 300 frames. Each flash shows a white overlay, spikes the ambient colour through
 * change_color and spawns a sound object at the player's volume. Update also pins parallax planes
 * and overlays to the camera, scrolls their textures, eases the ambient light and mirrors it into
 * the camera's background colour. It fades dark-red overlays in or out according to set_color.
 * Start must run first to cache the "gg", "camera" and "Directional light" objects that Update
 * reads.
 */
using UnityEngine;

public class back_controller18_s : MonoBehaviour {
	public GameObject plane1;
	public GameObject plane2;
	public GameObject plane3;
	public GameObject plane4;
	gg_s my_gg_s;
	GameObject my_camera;
	public GameObject cloud;
	int cloud_rel = 100;
	int tree_rel = 300;
	
	float r;
	float g;
	float b;
	
	Color color_norm;
	Color color_black;
	Color color_red = new Color(255,40,40);
	
	Color to_color;
	
	GameObject my_light;
	
	//blackout
	float alpha;
	public GameObject back_ef1;
	public GameObject back_ef2;
	public GameObject back_ef3;
	
	//change color
	float change_time = 15;
	
	//lighting
	public GameObject lighting;
	/// <summary>
	/// Opacity of the flash overlay. It is set to 1 on each flash and falls 0.07 per frame.
	/// </summary>
	float lighting_alpha;
	float lighting_rel;
	/// <summary>
	/// Reused buffer for the flash's change_color call. change_color's own parameter shadows this
	/// field.
	/// </summary>
	float[] parameters_arr = new float[4];
	public GameObject sound_lighting;
	
	
	// Use this for initialization
	public virtual void Start () {
		color_norm = new Color(0.19f,0.19f,0.19f);
		to_color = color_norm;
		color_black = new Color(1,0.82f,0.3f);
		
		my_gg_s = (gg_s)GameObject.Find("gg").GetComponent("gg_s");
		my_camera = GameObject.Find("camera");
		
		plane2.renderer.material.renderQueue = 2;
		plane3.renderer.material.renderQueue = 2;
		plane4.renderer.material.renderQueue = 1;
		
		transform.localScale += new Vector3(0.2f,0.2f,0.2f);
		
		back_ef1.renderer.material.renderQueue = 2;
		back_ef2.renderer.material.renderQueue = 2;
		back_ef3.renderer.material.renderQueue = 2;
		
		lighting.renderer.material.renderQueue = 1;
		
		my_light = GameObject.Find("Directional light");
		
		gameObject.name = "back_controller";
		
		lighting.renderer.material.SetColor("_TintColor",new Color(1,1,1,0));
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
		//lighting
		lighting_rel += 1;
		// The counter rises by exactly 1 each frame, so it reaches 300 exactly and the equality
		// check holds.
		if(lighting_rel==300){
			lighting_rel = 0;
			lighting_alpha = 1;
			// These entries lift r by 0.95, g by 1 and b by 0.8, then let them fade back with
			// divisor 20.
			parameters_arr[0] = 0.95f;
			parameters_arr[1] = 1;
			parameters_arr[2] = 0.8f;
			parameters_arr[3] = 20;
			change_color(parameters_arr);
			
			GameObject new_sound = (GameObject)Instantiate(sound_lighting,Vector3.zero,Quaternion.Euler(0,0,0));
			// The new sound object receives the player's sound_value through a set_volume message.
			new_sound.SendMessage("set_volume",my_gg_s.sound_value);
		}
		// From 1, the alpha needs 15 frames to drop below zero: 1 minus 14 × 0.07 is 0.02, and the
		// next step gives -0.05.
		if(lighting_alpha>0)lighting_alpha -= 0.07f;
		lighting.renderer.material.SetColor("_TintColor",new Color(1,1,1,lighting_alpha));
		
		plane1.transform.position = new Vector3(plane1.transform.position.x,my_camera.transform.position.y-46,plane1.transform.position.z);
		// These depth offsets and the parallax divisors of 4, 8 and 10 differ from the other
		// background controllers.
		plane2.transform.position = new Vector3(plane2.transform.position.x,my_camera.transform.position.y-55,plane2.transform.position.z);
		plane3.transform.position = new Vector3(plane3.transform.position.x,my_camera.transform.position.y-26,plane3.transform.position.z);
		if(my_gg_s.transform.position.y>0.6f){
			plane1.transform.position -= new Vector3(0,my_gg_s.transform.position.y/4,0);
			plane2.transform.position -= new Vector3(0,my_gg_s.transform.position.y/8,0);
			plane3.transform.position -= new Vector3(0,my_gg_s.transform.position.y/10,0);
		}
		plane1.transform.position = new Vector3(plane1.transform.position.x,plane1.transform.position.y,my_camera.transform.position.z);
		plane2.transform.position = new Vector3(plane2.transform.position.x,plane2.transform.position.y,my_camera.transform.position.z);
		plane3.transform.position = new Vector3(plane3.transform.position.x,plane3.transform.position.y,my_camera.transform.position.z);
		plane4.transform.position = new Vector3(plane4.transform.position.x,plane4.transform.position.y,my_camera.transform.position.z);
		
		back_ef1.transform.position = new Vector3(back_ef1.transform.position.x,back_ef1.transform.position.y,my_camera.transform.position.z);
		back_ef2.transform.position = new Vector3(back_ef2.transform.position.x,back_ef2.transform.position.y,my_camera.transform.position.z);
		back_ef3.transform.position = new Vector3(back_ef3.transform.position.x,back_ef3.transform.position.y,my_camera.transform.position.z);
		
		// plane1 drifts at a fixed 0.03 per frame whatever the scroll value.
		plane1.renderer.material.mainTextureOffset = plane1.renderer.material.mainTextureOffset+new Vector2(0.03f,0);
		plane2.renderer.material.mainTextureOffset = plane2.renderer.material.mainTextureOffset+new Vector2(my_gg_s.scroll*0.03f,0);
		plane3.renderer.material.mainTextureOffset = plane3.renderer.material.mainTextureOffset+new Vector2(my_gg_s.scroll*0.01f,0);
		
		back_ef1.renderer.material.mainTextureOffset = back_ef1.renderer.material.mainTextureOffset+new Vector2(0.004f,0);
		back_ef2.renderer.material.mainTextureOffset = back_ef2.renderer.material.mainTextureOffset+new Vector2(0.010f,0.01f);
		back_ef3.renderer.material.mainTextureOffset = back_ef3.renderer.material.mainTextureOffset+new Vector2(-0.0005f,0);
		
		cloud_rel++;
		// The counter still cycles, but no cloud is spawned.
		if(cloud_rel>200){
			cloud_rel = 0;
		}
		
		tree_rel++;
		// Each channel moves 1/change_time of the remaining gap toward color_norm. After a flash,
		// the gap on g shrinks by 19/20 each frame.
		r = r+(color_norm.r-r)/change_time;
		g = g + (color_norm.g-g)/change_time;
		b = b + (color_norm.b-b)/change_time;
		//ambient
		RenderSettings.ambientLight = new Color(r,g,b);
		//camera background
		my_camera.camera.backgroundColor = new Color(r*0.7f,g*0.7f,b*0.7f);
		
		// Alpha climbs 0.1 per frame while the dark state is set, and the light flickers at 0.3 to
		// 0.5.
		if(to_color==color_black){ //dark
			if(alpha<1)alpha += 0.1f;
			my_light.light.intensity = 0.3f + Random.value*0.2f;
		}
		else if(alpha>0){ 
			alpha -= 0.1f;
			my_light.light.intensity = 0.6f;
		}
		// Overlays show only while alpha is positive. They use the current alpha as their opacity.
		if(alpha<=0){
			back_ef1.renderer.enabled = false;
			back_ef2.renderer.enabled = false;
			back_ef3.renderer.enabled = false;
		}
		else{
			back_ef1.renderer.enabled = true;
			back_ef2.renderer.enabled = true;
			back_ef3.renderer.enabled = true;
			back_ef1.renderer.material.SetColor("_TintColor",new Color(0.23f,0.0f,0,alpha));
			back_ef2.renderer.material.SetColor("_TintColor",new Color(0.22f,0.0f,0,alpha));
			back_ef3.renderer.material.SetColor("_Color",new Color(0.3f,0.0f,0,alpha));
		}
		
		// plane4 sits exactly at camera height, unlike the lower planes.
		plane4.transform.position = new Vector3(plane4.transform.position.x,my_camera.transform.position.y,plane4.transform.position.z);
	}//Update
	
	public virtual void pause(){
		enabled = false;	
	}
	public virtual void play(){
		enabled = true;	
	}
	public virtual void set_color(string color){
		if(color=="black")to_color = color_black;
		if(color=="norm")to_color = color_norm;
	}
	/// <summary>
	/// The fourth entry replaces the easing divisor for every later frame and must not be zero.
	/// </summary>
	public virtual void change_color(float[] parameters_arr){
		r += parameters_arr[0];
		g += parameters_arr[1];
		b += parameters_arr[2];
		change_time = parameters_arr[3];
	}
	
}
