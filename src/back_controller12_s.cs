/*
 * Drives a parallax backdrop: each frame it pins three scrolling layers and a backing layer to the
 * camera, lowers the layers by part of the gg_s object's height, and slides their textures by
 * gg_s's scroll. The same frame eases ambient light toward a base grey and fades three red overlay
 * quads according to the target chosen by set_color. change_color adds a jolt to the ambient
 * light, and pause and play stop and resume all of it.
 */
using UnityEngine;
[System.Serializable]
public class back_controller12_s : MonoBehaviour
{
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
	float alpha;
	public  GameObject back_ef1;
	public  GameObject back_ef2;
	public  GameObject back_ef3;
	float change_time = 15;

	public virtual void Start()
	{
		color_norm = new Color(0.19f,0.19f,0.19f);
		to_color=color_norm;
		color_black = new Color(1f,0.82f,0.3f);
		// If no object is named gg this line throws; if it has no gg_s, my_gg_s stays null and
		// Update throws on its first frame instead.
		my_gg_s=GameObject.Find("gg").GetComponent("gg_s") as gg_s;
		my_camera=GameObject.Find("camera");
		plane1.renderer.material.renderQueue = 2;
		plane2.renderer.material.renderQueue = 2;
		plane3.renderer.material.renderQueue = 2;
		// plane4 sits in a lower render queue than the other layers, so it is drawn before them.
		plane4.renderer.material.renderQueue = 1;
		transform.localScale+=new Vector3(0.2f,0.2f,0.2f);
		back_ef1.renderer.material.renderQueue=2;
		back_ef2.renderer.material.renderQueue=2;
		back_ef3.renderer.material.renderQueue=2;
		my_light = GameObject.Find("Directional light");
		gameObject.name="back_controller";
	}

	public virtual void Update()
	{
		float	plane1_l = my_camera.transform.position.y - 35;
		Vector3 position_1 = plane1.transform.position;
		position_1.y=plane1_l;
		plane1.transform.position=position_1;
		float	plane2_l = my_camera.transform.position.y - 53;
		Vector3 position_2 = plane2.transform.position;
		position_2.y=plane2_l;
		plane2.transform.position=position_2;
		float	plane3_l = my_camera.transform.position.y - 25;
		Vector3 position_3 = plane3.transform.position;
		position_3.y=plane3_l;
		plane3.transform.position=position_3;
	
		// The shift applies only when gg is above 0.6; at gg y 2, plane1 lowers by 0.5 and plane2
		// and plane3 by 0.25.
		if ( my_gg_s.transform.position.y >0.6f){
			float	plane1_up = plane1.transform.position.y-my_gg_s.transform.position.y/4;
			Vector3 position1_ = plane1.transform.position;
			position1_.y=plane1_up;
			plane1.transform.position=position1_;
			float	plane2_up = plane2.transform.position.y-my_gg_s.transform.position.y/8;
			Vector3 position2_ = plane2.transform.position;
			position2_.y=plane2_up;
			plane2.transform.position=position2_;
			float	plane3_up = plane3.transform.position.y-my_gg_s.transform.position.y/8;
			Vector3 position3_ = plane3.transform.position;
			position3_.y=plane3_up;
			plane3.transform.position=position3_;
		}
		
		float	plane1_z = my_camera.transform.position.z;
		Vector3 position1_z = plane1.transform.position;
		position1_z.z=plane1_z;
		plane1.transform.position=position1_z;
		float	plane2_z = my_camera.transform.position.z;
		Vector3 position2_z = plane2.transform.position;
		position2_z.z=plane2_z;
		plane2.transform.position=position2_z;
		float	plane3_z = my_camera.transform.position.z;
		Vector3 position3_z = plane3.transform.position;
		position3_z.z=plane3_z;
		plane3.transform.position=position3_z;
		float	plane4_z = my_camera.transform.position.z;
		Vector3 position4_z = plane4.transform.position;
		position4_z.z=plane4_z;
		plane4.transform.position=position4_z;
		float	back_ef1_z = my_camera.transform.position.z;
		Vector3 position_ef1_z = back_ef1.transform.position;
		position_ef1_z.z=back_ef1_z;
		back_ef1.transform.position=position_ef1_z;		
		float	back_ef2_z = my_camera.transform.position.z;
		Vector3 position_ef2_z = back_ef2.transform.position;
		position_ef2_z.z=back_ef2_z;
		back_ef2.transform.position=position_ef2_z;		
		float	back_ef3_z = my_camera.transform.position.z;
		Vector3 position_ef3_z = back_ef3.transform.position;
		position_ef3_z.z=back_ef3_z;
		back_ef3.transform.position=position_ef3_z;
		
		plane1.renderer.material.mainTextureOffset += new Vector2(my_gg_s.scroll * .06f,0);
		plane2.renderer.material.mainTextureOffset += new Vector2(my_gg_s.scroll * .03f,0);
		plane3.renderer.material.mainTextureOffset += new Vector2(my_gg_s.scroll * .01f,0);
		back_ef1.renderer.material.mainTextureOffset += new Vector2(0.004f,0);
		back_ef2.renderer.material.mainTextureOffset += new Vector2(0.010f,0.010f);
		back_ef3.renderer.material.mainTextureOffset += new Vector2(-0.0005f,0);
		
		Vector3 cloud_pos = new Vector3();
        //	TIMING LOGIC  

		cloud_rel ++;
		// Starting from 100, the counter first exceeds 200 on the 101st frame and afterwards every
		// 201 frames.
		if (cloud_rel > 200) {
			cloud_rel = 0;
		}
		tree_rel ++;
		r += (color_norm.r-r)/change_time;
		g += (color_norm.g-g)/change_time;
		b += (color_norm.b-b)/change_time;
		RenderSettings.ambientLight = new Color(r,g,b); 
		// to_color matters only through this comparison with color_black; any other value,
		// including color_norm, fades the overlay out.
		if (to_color == color_black){
			if (alpha<1) alpha+=0.1f;
			my_light.light.intensity = 0.3f+Random.value*0.2f;
		}else if (alpha>0){
			alpha-=0.1f;
			my_light.light.intensity = 0.6f;
		}
		///BLACK
		if (alpha<=0){
			
			back_ef1.renderer.enabled=false;
			back_ef2.renderer.enabled=false;
			back_ef3.renderer.enabled=false;
		}else{
			
			back_ef1.renderer.enabled=true;
			back_ef2.renderer.enabled=true;
			back_ef3.renderer.enabled=true;
			back_ef1.renderer.material.SetColor("_TintColor",new Color(0.23f,0,0,alpha));
			back_ef2.renderer.material.SetColor("_TintColor",new Color(0.22f,0,0,alpha));
			back_ef3.renderer.material.SetColor("_Color",new Color(0.3f,0,0,alpha));
			
		}	
		// plane4 follows the camera 10 units down and takes no part in the height shift.
		float	plane4_l_back = my_camera.transform.position.y - 10;
		Vector3 position4_back = plane4.transform.position;
		position4_back.y=plane4_l_back;
		plane4.transform.position=position4_back;
		
		
	}

	public virtual void pause(){
		// Turning enabled off stops Update, so the scroll, ambient ease and overlay fade freeze
		// where they are until play.
		enabled = false;
	}

	public virtual void play(){
		enabled = true;
	}

	public virtual void set_color(string color)
	{
		// Strings other than black and norm leave the target as it was.
		if (color=="black")to_color = color_black;
		if (color=="norm")to_color = color_norm;
	}

	public virtual void change_color(float[] parameters_arr)
	{
		// A short array throws IndexOutOfRangeException. Adding 0.3 to r at 0.19 gives 0.49, which
		// Update eases back by a fifteenth of the gap per frame when change_time is 15.
		r += parameters_arr[0];
		g += parameters_arr[1];
		b += parameters_arr[2];
		change_time = parameters_arr[3];	
	}
	
	public virtual void Main() {
	}
}
