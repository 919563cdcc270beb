/*
 * Makes a four-plane backdrop and three overlay layers follow the object named "camera", with
 * texture scrolling driven by gg's scroll value. Start caches gg, the camera and the directional
 * light, and Update depends on those references every frame. Update also spawns clouds on a frame
 * counter and eases the ambient colour toward dim grey. change_color offsets that colour, and
 * set_color decides whether a red overlay fades in while the light flickers.
 */
using UnityEngine;

public class back_controller4_s : MonoBehaviour {
	public GameObject plane1,plane2,plane3,plane4;
	gg_s my_gg_s;
	GameObject my_camera;
	public GameObject cloud;
	int cloud_rel=100;
	int tree_rel=300;
	
	/// <summary>
	/// Ambient channels start at zero, so the ambient light rises from black to color_norm over the
	/// first frames.
	/// </summary>
	float r,g,b;
	Color color_norm;
	Color color_black;
	Color color_red=new Color(255, 40f, 40f);
	Color to_color;
	
	GameObject my_light;
	
	float alpha;
	
	public GameObject back_ef1,back_ef2,back_ef3;
	
	/// <summary>
	/// Per-frame easing divisor; a value of 15 closes one fifteenth of the gap each frame.
	/// </summary>
	float change_time=15;
	
	// Use this for initialization
	public void Start () {
		color_norm=new Color(0.19f,0.19f,0.19f);
		to_color=color_norm;
		color_black=new Color(1, 0.82f, 0.3f);
		my_gg_s=GameObject.Find("gg").GetComponent("gg_s") as gg_s;
		my_camera=GameObject.Find("camera");
		plane1.renderer.material.renderQueue=2;
		plane2.renderer.material.renderQueue=2;
		plane3.renderer.material.renderQueue=2;
		plane4.renderer.material.renderQueue=1;
		
		transform.localScale+=new Vector3(0.2f,0.2f,0.2f);
		
		back_ef1.renderer.material.renderQueue=2;
		back_ef2.renderer.material.renderQueue=2;
		back_ef3.renderer.material.renderQueue=2;
		my_light=GameObject.Find("Directional light");
		
		this.gameObject.name="back_controller";
		
	}
	
	// Update is called once per frame
	public void Update () {
		float plane_y=my_camera.transform.position.y-46;
		Vector3 my_position=plane1.transform.position;
		my_position.y=plane_y;
		plane1.transform.position=my_position;
		
		plane_y=my_camera.transform.position.y-48;
		my_position=plane2.transform.position;
		my_position.y=plane_y;	
		plane2.transform.position=my_position;
		
		plane_y=my_camera.transform.position.y-26;
		my_position=plane3.transform.position;
		my_position.y=plane_y;	
		plane3.transform.position=my_position;
		
		// When gg is above 0.6 the planes drop by gg's height divided by 4, 8 and 10. At gg y = 2
		// that gives 0.5, 0.25 and 0.2 units.
		if(my_gg_s.transform.position.y>0.6f){
			plane_y=plane1.transform.position.y-my_gg_s.transform.position.y/4;
			my_position=plane1.transform.position;
			my_position.y=plane_y;	
			plane1.transform.position=my_position;
			
			plane_y=plane2.transform.position.y-my_gg_s.transform.position.y/8;
			my_position=plane2.transform.position;
			my_position.y=plane_y;	
			plane2.transform.position=my_position;
			
			plane_y=plane3.transform.position.y-my_gg_s.transform.position.y/10;
			my_position=plane3.transform.position;
			my_position.y=plane_y;	
			plane3.transform.position=my_position;
		}
		
		
		float my_camera_z=my_camera.transform.position.z;
		my_position=plane1.transform.position;
		my_position.z=my_camera_z;	
		plane1.transform.position=my_position;
		
		 my_camera_z=my_camera.transform.position.z;
		my_position=plane2.transform.position;
		my_position.z=my_camera_z;	
		plane2.transform.position=my_position;
		
		my_camera_z=my_camera.transform.position.z;
		my_position=plane3.transform.position;
		my_position.z=my_camera_z;	
		plane3.transform.position=my_position;
		
		my_camera_z=my_camera.transform.position.z;
		my_position=plane4.transform.position;
		my_position.z=my_camera_z;	
		plane4.transform.position=my_position;
		
		my_camera_z=my_camera.transform.position.z;
		my_position=back_ef1.transform.position;
		my_position.z=my_camera_z;	
		back_ef1.transform.position=my_position;
		
		my_camera_z=my_camera.transform.position.z;
		my_position=back_ef2.transform.position;
		my_position.z=my_camera_z;	
		back_ef2.transform.position=my_position;
		
		my_camera_z=my_camera.transform.position.z;
		my_position=back_ef3.transform.position;
		my_position.z=my_camera_z;	
		back_ef3.transform.position=my_position;
		
		// Layer textures scroll with gg.scroll at decreasing rates, while the overlays drift at
		// constant speeds.
		plane1.renderer.material.mainTextureOffset +=new Vector2(my_gg_s.scroll*0.06f,0);
		plane2.renderer.material.mainTextureOffset +=new Vector2(my_gg_s.scroll*0.03f,0);
		plane3.renderer.material.mainTextureOffset +=new Vector2(my_gg_s.scroll*0.01f,0);
		back_ef1.renderer.material.mainTextureOffset +=new Vector2(0.004f,0);
		back_ef2.renderer.material.mainTextureOffset +=new Vector2(0.01f,0.01f);
		back_ef3.renderer.material.mainTextureOffset +=new Vector2(-0.0005f,0);
		
		back1_cloud_s my_cloud;
		Vector3 position=new Vector3();
		// Starting at 100, the first cloud spawns on frame 101 and then one every 201 frames. Each
		// cloud gets the camera, speed 20 × scroll and plane1.
		cloud_rel++;
		if(cloud_rel>200){
			cloud_rel=0;
			position=new Vector3(-50,my_camera.transform.position.y+30+Random.value*20,my_camera.transform.position.z+200);
			my_cloud=(GameObject.Instantiate(cloud, position,Quaternion.Euler(0,0,0)) as GameObject).GetComponent("back1_cloud_s") as back1_cloud_s;
			my_cloud.my_camera=my_camera;
			my_cloud.speed=my_gg_s.scroll*20;
			my_cloud.my_parent=plane1;
		}
		tree_rel++;
		
		
		// Example: r = 0.69 and change_time 15 give r ≈ 0.657 next frame, nearing 0.19 without
		// overshoot while change_time is at least 1.
		r+=(color_norm.r-r)/change_time;
		g+=(color_norm.g-g)/change_time;
		b+=(color_norm.b-b)/change_time;
		RenderSettings.ambientLight=new Color(r,g,b);
		
		// Alpha changes by 0.1 per frame, about ten frames for a full fade. The light jitters
		// between 0.3 and 0.5 only while black is selected.
		if(to_color==color_black){
		if(alpha<1)
		alpha+=0.1f;
		my_light.light.intensity=0.3f+Random.value*0.2f;
		}
		else{
		if(alpha>0)
		alpha-=0.1f;
		my_light.light.intensity=0.6f;
		}
		// The overlays are disabled once alpha reaches zero instead of drawn invisible.
		if(alpha<=0){
		back_ef1.renderer.enabled=false;
		back_ef2.renderer.enabled=false;
		back_ef3.renderer.enabled=false;
		}
		else{
		back_ef1.renderer.enabled=true;
		back_ef2.renderer.enabled=true;
		back_ef3.renderer.enabled=true;
		back_ef1.renderer.material.SetColor("_TintColor",new Color(0.23f,0,0,alpha));
		back_ef2.renderer.material.SetColor("_TintColor",new Color(0.22f,0,0,alpha));
		back_ef3.renderer.material.SetColor("_Color",new Color(0.3f,0,0,alpha));
		}
		
		// plane4 sits 25 units below the camera, set after all other layers.
		plane_y=my_camera.transform.position.y-25;
		my_position=plane4.transform.position;
		my_position.y=plane_y;
		plane4.transform.position=my_position;		 
	}
	
	public void pause(){
		// No Update runs while disabled, so everything freezes until play.
		this.enabled=false;	
	}
	public void play(){
		this.enabled=true;	
	}
	
	/// <summary>
	/// Strings other than "black" and "norm" are ignored.
	/// </summary>
	public void set_color(string color){
		if(color=="black")
		to_color=color_black;	
		if(color=="norm")
		to_color=color_norm;
	}
	
	public void change_color(float[] parameters_arr){
		// Expects at least four values: three channel deltas and a new easing divisor.
		r+=parameters_arr[0];g+=parameters_arr[1];b+=parameters_arr[2];change_time=parameters_arr[3];
	}
}
