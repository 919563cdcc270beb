/*
 * Drives a scripted enemy-wave timeline for one level from a frame counter, step, that Update
 * advances once per frame. Exact step values spawn enemy prefabs ahead of the camera and give each
 * one the player component and camera, while rel[0] paces repeating waves inside step ranges. The
 * counter stops while the mini boss exists and is reset to zero while the player's dead value is
 * positive, so the waves replay after a death. At step 2240, with a living player, it opens the
 * end screen; pause, play and load_time let other code stop, resume or rewind the timeline.
 */
using UnityEngine;

[System.Serializable]
public class level_controller1_s : MonoBehaviour {

	public GameObject boss1;
	public GameObject boss2;
	public GameObject boss3;
	
	
	public GameObject enemy;
	public GameObject enemy1;
	public GameObject enemy2;
	public GameObject enemy3;
		public GameObject enemy4;
		public GameObject enemy5;
		public GameObject enemy6;
		public GameObject enemy7;
		public GameObject enemy8;
		public GameObject enemy9;
		public GameObject enemy10;
			public GameObject enemy11;
			public GameObject enemy12;
			public GameObject enemy13;
			public GameObject enemy14;
			public GameObject enemy15;
			public GameObject enemy16;
			public GameObject enemy17;
			public GameObject enemy18;

	
	
	public GameObject mini_boss1;
		public GameObject mini_boss2;
	
		private GameObject my_camera;
		private float y;
		private gg_s my_gg_s;
		/// <summary>
		/// Frame count of the level timeline; every spawn is keyed to an exact value or a range of
		/// it.
		/// </summary>
		private int step;
		private int step2;
		
		private  enemy1_s enemy1_s;
		private  enemy2_s enemy2_s;
		private  enemy3_s enemy3_s;
		private  enemy4_s enemy4_s;
		private  enemy5_s enemy5_s;
		private  enemy6_s enemy6_s;
		private  enemy7_s enemy7_s;
		private  enemy8_s enemy8_s;
		private  enemy9_s enemy9_s;
		private  enemy10_s enemy10_s;
		private  enemy11_s enemy11_first_s;
		private  enemy11_s enemy11_second_s;
		private  enemy12_s enemy12_s;
		private  enemy13_s enemy13_s;
		private  enemy14_s enemy14_s;
		private  enemy15_s enemy15_s;
		private  enemy16_s enemy16_s;
		private  enemy17_s enemy17_s;
		private  enemy18_s enemy18_s;
		
		private  mini_boss1_s mini_boss1_s;
		private  mini_boss2_s mini_boss2_s;
		
		/// <summary>
		/// Only rel[0] is read: it counts frames since the last repeating wave, and spawns clear
		/// it.
		/// </summary>
		private int[] rel;


		public GameObject bonus;

		private  bonus_base_s bonus_s;


	/// <summary>
	/// Set to 1 when the mini boss spawns and never cleared here, so the mini boss is created once
	/// per component lifetime even if the timeline replays.
	/// </summary>
	private int boss_create;

	private int next_level=2;

	

	
	
	// Use this for initialization
	void Start () {
			// Scene objects are found by name, so Update depends on objects named camera, gg and
			// plane4 existing when Start runs.
			my_camera=GameObject.Find("camera");
			my_gg_s =GameObject.Find("gg").GetComponent("gg_s") as gg_s;
				rel = new int[5];

				// The 200 has no effect on the waves here, because steps 250 and 350 clear rel[0]
				// before any range increments it.
				rel[0]=200;

				sky=GameObject.Find("plane4");
	}
	
	public GameObject end_gui;
	/// <summary>
	/// Latch that keeps the end screen from being created more than once.
	/// </summary>
	private int one_finish=0;

		private GameObject sky;

		/// <summary>
		/// Opacity of the plane4 material; it is lowered during the mini boss fight and raised back
		/// afterwards.
		/// </summary>
		private float sky_alpha=1;
		
		
		
		private int start_in_step=0;
		
		private GameObject back_controller;

	// Update is called once per frame
	void Update () {
			
		// This is written before the step logic, so an alpha change made later in this frame shows
		// on the next frame.
		sky.renderer.material.SetColor("_Color", new Color(1.0f, 1.0f, 1.0f, sky_alpha));
			
			
		if(start_in_step==0)
		{
			back_controller=GameObject.Find("back_controller");
			start_in_step=1;
		}
			
			
		// The timeline stops while the mini boss component exists; Unity compares a destroyed
		// component equal to null, so step resumes once it is gone. Before the spawn at 1300 the
		// field is null and the counter runs freely.
		if(mini_boss1_s==null)
		step++;

		// This check runs after the increment, so while dead stays positive the counter is held at
		// zero and the waves start over once dead clears.
		if(my_gg_s.dead>0)
		step=0;
		
		
		
		if(step==250)
		{
				rel[0]=0;
			
				y=Mathf.Ceil(Random.value*10);
			
				y=5;
			
				// Maps a lane index to a height: lane 5 gives -30+50 = 20, and lanes 0 to 11 in
				// this file span -30 to 80. Spawns sit 140 units ahead of the camera on z.
				y=-30+(10*y);
			
				enemy4_s=(Instantiate(enemy4,new Vector3(0,y,my_camera.transform.position.z+140),Quaternion.Euler(0,0, 0)) as GameObject).GetComponent("enemy4_s") as enemy4_s;
				
				
				enemy4_s.my_gg_s=my_gg_s;
				enemy4_s.my_camera=my_camera;
				enemy4_s.speed_y=30;
				enemy4_s.to_z=70;
				enemy4_s.hp=30;
		}
		
		
		
		if(step==350)
		{
			rel[0]=0;
			
				y=Mathf.Ceil(Random.value*10);
			
				y=8;
			
				y=-30+(10*y);
			
				// Three enemy1 spawns at heights 50, 30 and 10, each slightly faster than the last
				// and with a steeper negative dir_y.
				enemy1_s=(Instantiate(enemy1,new Vector3(0,y,my_camera.transform.position.z+140),Quaternion.Euler(0,0, 0)) as GameObject).GetComponent("enemy1_s") as enemy1_s;
				
				
				enemy1_s.my_gg_s=my_gg_s;
				enemy1_s.my_camera=my_camera;
				enemy1_s.speed=0.7f;
				enemy1_s.dir_y=-0.06f;
				
				
				
				
				
				
				y=Mathf.Ceil(Random.value*10);
			
				y=6;
			
				y=-30+(10*y);
			
				enemy1_s=(Instantiate(enemy1,new Vector3(0,y,my_camera.transform.position.z+140),Quaternion.Euler(0,0, 0)) as GameObject).GetComponent("enemy1_s") as enemy1_s;
				
				
				enemy1_s.my_gg_s=my_gg_s;
				enemy1_s.my_camera=my_camera;
				enemy1_s.speed=0.8f;
				enemy1_s.dir_y=-0.07f;
				
				
				
				
				
				
				y=Mathf.Ceil(Random.value*10);
			
				y=4;
			
				y=-30+(10*y);
			
				enemy1_s=(Instantiate(enemy1,new Vector3(0,y,my_camera.transform.position.z+140),Quaternion.Euler(0,0, 0)) as GameObject).GetComponent("enemy1_s") as enemy1_s;
				
				
				enemy1_s.my_gg_s=my_gg_s;
				enemy1_s.my_camera=my_camera;
				enemy1_s.speed=0.9f;
				enemy1_s.dir_y=-0.08f;
				
		}
		
		
		
		
		
		if(step==450)
		{
			
			
				y=Mathf.Ceil(Random.value*10);
			
				y=5;
			
				y=-30+(10*y);
			
				enemy4_s=(Instantiate(enemy4,new Vector3(0,y,my_camera.transform.position.z+140),Quaternion.Euler(0,0, 0)) as GameObject).GetComponent("enemy4_s") as enemy4_s;
				
				
				enemy4_s.my_gg_s=my_gg_s;
				enemy4_s.my_camera=my_camera;
				enemy4_s.speed_y=30;
				enemy4_s.to_z=80;
				enemy4_s.hp=30;
		}
		
		
		
		if(step==550)
		{
			
			
				y=Mathf.Ceil(Random.value*10);
			
				y=1;
			
				y=-30+(10*y);
			
				// Mirror of the step-350 wave: heights -20, 0 and 20 with positive dir_y.
				enemy1_s=(Instantiate(enemy1,new Vector3(0,y,my_camera.transform.position.z+140),Quaternion.Euler(0,0, 0)) as GameObject).GetComponent("enemy1_s") as enemy1_s;
				
				
				enemy1_s.my_gg_s=my_gg_s;
				enemy1_s.my_camera=my_camera;
				enemy1_s.speed=0.7f;
				enemy1_s.dir_y=0.06f;
				
				
				
				
				
				
				y=Mathf.Ceil(Random.value*10);
			
				y=3;
			
				y=-30+(10*y);
			
				enemy1_s=(Instantiate(enemy1,new Vector3(0,y,my_camera.transform.position.z+140),Quaternion.Euler(0,0, 0)) as GameObject).GetComponent("enemy1_s") as enemy1_s;
				
				
				enemy1_s.my_gg_s=my_gg_s;
				enemy1_s.my_camera=my_camera;
				enemy1_s.speed=0.8f;
				enemy1_s.dir_y=0.07f;
				
				
				
				
				
				
				y=Mathf.Ceil(Random.value*10);
			
				y=5;
			
				y=-30+(10*y);
			
				enemy1_s=(Instantiate(enemy1,new Vector3(0,y,my_camera.transform.position.z+140),Quaternion.Euler(0,0, 0)) as GameObject).GetComponent("enemy1_s") as enemy1_s;
				
				
				enemy1_s.my_gg_s=my_gg_s;
				enemy1_s.my_camera=my_camera;
				enemy1_s.speed=0.9f;
				enemy1_s.dir_y=0.08f;
				
		}
		
		
		
		
		if(step==700)
		{
			
				y=5;
			
				y=-30+(10*y);
			
				enemy3_s=(Instantiate(enemy3,new Vector3(0,y,my_camera.transform.position.z+140),Quaternion.Euler(0,0, 0)) as GameObject).GetComponent("enemy3_s") as enemy3_s;
				
				
				enemy3_s.my_gg_s=my_gg_s;
				enemy3_s.my_camera=my_camera;
				enemy3_s.hp=45;
				
				
				
				
				
				y=11;
			
				y=-30+(10*y);
			
				// The two enemy2 spawns use lanes 11 and 0, heights 80 and -30, and sit 150 units
				// ahead instead of 140.
				enemy2_s=(Instantiate(enemy2,new Vector3(0,y,my_camera.transform.position.z+150),Quaternion.Euler(0,0, 0)) as GameObject).GetComponent("enemy2_s") as enemy2_s;
				
				
				enemy2_s.my_gg_s=my_gg_s;
				enemy2_s.my_camera=my_camera;
				enemy2_s.amplitude=10;
				
				
				
				y=0;
			
				y=-30+(10*y);
			
				enemy2_s=(Instantiate(enemy2,new Vector3(0,y,my_camera.transform.position.z+150),Quaternion.Euler(0,0, 0)) as GameObject).GetComponent("enemy2_s") as enemy2_s;
				
				
				enemy2_s.my_gg_s=my_gg_s;
				enemy2_s.my_camera=my_camera;
				enemy2_s.amplitude=10;
				
				
				
				
		}
		
		
		
		
		if(step==1000)
		{
			
				// The bonus spawns at the camera's own height rather than at a lane height.
				bonus_s=(Instantiate(bonus,new Vector3(0,my_camera.transform.position.y,my_camera.transform.position.z+150),Quaternion.Euler(0,0, 0)) as GameObject).GetComponent("bonus_base_s") as bonus_base_s;
			
				bonus_s.index=2;
		}
		
		
		
		
		// On an uninterrupted run, rel[0] is 0 here because step 350 cleared it. It passes 100 at
		// step 1101, and the window closes before a second pair can spawn, so one pair of enlarged
		// 40 hp enemies appears.
		if(step>1000 && step<1200)
		{
			rel[0]=rel[0]+1;
			
			if(rel[0]>100)
			{
				rel[0]=0;
			
								y=Mathf.Ceil(Random.value*10);
			
								y=2;
			
								y=-30+(10*y);
			
								enemy1_s=(Instantiate(enemy1,new Vector3(0,y,my_camera.transform.position.z+140),Quaternion.Euler(0,0, 0)) as GameObject).GetComponent("enemy1_s") as enemy1_s;
								enemy1_s.my_gg_s=my_gg_s;
								enemy1_s.my_camera=my_camera;
								enemy1_s.speed=0.8f;
								enemy1_s.dir_y=-0.01f;
				
								enemy1_s.transform.localScale=new Vector3(1.5f,1.5f,-1.5f);
								enemy1_s.hp=40;
				
				
								
								y=Mathf.Ceil(Random.value*10);
			
											y=7;
			
											y=-30+(10*y);
			
											enemy1_s=(Instantiate(enemy1,new Vector3(0,y,my_camera.transform.position.z+140),Quaternion.Euler(0,0, 0)) as GameObject).GetComponent("enemy1_s") as enemy1_s;
											
											
											enemy1_s.my_gg_s=my_gg_s;
											enemy1_s.my_camera=my_camera;
											enemy1_s.speed=0.9f;
											enemy1_s.dir_y=0.01f;
											
											
											enemy1_s.transform.localScale=new Vector3(1.5f,1.5f,-1.5f);
											enemy1_s.hp=40;
				
					
			}
		}
		
		
		
		
		
		if(step==1300)
		{
			// This block runs on every frame the counter is held at 1300, so the sky fades by 0.05
			// per frame to about 0.6 while the mini boss lives.
			my_camera.camera.backgroundColor=new Color(0.17f, 0.4f, 1f);
				
				if(sky_alpha>0.6f)
				{
					sky_alpha-=0.05f;
				}
				
				
			
						// boss_create limits the spawn to one, even though this block repeats
						// while step is stalled.
						if(boss_create==0)
						{
								boss_create=1;
						
								mini_boss1_s=(Instantiate(mini_boss1,new Vector3(0,my_camera.transform.position.y+150,my_camera.transform.position.z+150),Quaternion.Euler(0,0, 0)) as GameObject).GetComponent("mini_boss1_s") as mini_boss1_s;
								mini_boss1_s.my_gg_s=my_gg_s;
								mini_boss1_s.my_camera=my_camera;
						
						
						}
			     
		}
		
		
		
		// After the mini boss is gone, the sky returns to full opacity at 0.05 per frame.
		if(step>1300)
			if(sky_alpha<1)
				{
					sky_alpha+=0.05f;
				}
		
		
		
		if(step==1350)
		{
			y=2;
			
				y=-30+(10*y);
			
				enemy4_s=(Instantiate(enemy4,new Vector3(0,y,my_camera.transform.position.z+140),Quaternion.Euler(0,0, 0)) as GameObject).GetComponent("enemy4_s") as enemy4_s;
				
				
				enemy4_s.my_gg_s=my_gg_s;
				enemy4_s.my_camera=my_camera;
				enemy4_s.speed_y=20;
				enemy4_s.to_z=30;
				enemy4_s.hp=30;
		}
		
		
		
		
		// rel[0] carries 98 over from the earlier window. On an uninterrupted run it passes 160 at
		// step 1463 and then every 161 steps, giving fans at 1463, 1624, 1785 and 1946.
		if(step>1400 && step<2000)
		{
			rel[0]=rel[0]+1;
			
			if(rel[0]>160)
			{
				rel[0]=0;
			
								y=3;
			
								y=-30+(10*y);
			
								// Each fan is five enemy1 at heights 0 to 40, with tilts and z
								// offsets mirrored around the middle one, which keeps its prefab
								// dir_y.
								enemy1_s=(Instantiate(enemy1,new Vector3(0,y,my_camera.transform.position.z+180),Quaternion.Euler(0,0, -40)) as GameObject).GetComponent("enemy1_s") as enemy1_s;
								
								
								enemy1_s.my_gg_s=my_gg_s;
								enemy1_s.my_camera=my_camera;
								enemy1_s.speed=0.6f;
								enemy1_s.dir_y=-0.065f;
				
				
								y=4;
			
								y=-30+(10*y);
			
								enemy1_s=(Instantiate(enemy1,new Vector3(0,y,my_camera.transform.position.z+160),Quaternion.Euler(0,0, -25)) as GameObject).GetComponent("enemy1_s") as enemy1_s;
								
								
								enemy1_s.my_gg_s=my_gg_s;
								enemy1_s.my_camera=my_camera;
								enemy1_s.speed=0.7f;
								enemy1_s.dir_y=-0.06f;
								
								
								
								
								y=5;
			
								y=-30+(10*y);
			
								enemy1_s=(Instantiate(enemy1,new Vector3(0,y,my_camera.transform.position.z+140),Quaternion.Euler(0,0, 0)) as GameObject).GetComponent("enemy1_s") as enemy1_s;
								enemy1_s.my_gg_s=my_gg_s;
								enemy1_s.my_camera=my_camera;
								enemy1_s.speed=0.8f;
								
								
								
					
								
								y=6;
			
								y=-30+(10*y);
			
								enemy1_s=(Instantiate(enemy1,new Vector3(0,y,my_camera.transform.position.z+160),Quaternion.Euler(0,0, 25)) as GameObject).GetComponent("enemy1_s") as enemy1_s;
								
								
								enemy1_s.my_gg_s=my_gg_s;
								enemy1_s.my_camera=my_camera;
								enemy1_s.speed=0.7f;
								enemy1_s.dir_y=0.06f;
								
								
								
								y=7;
			
								y=-30+(10*y);
			
								enemy1_s=(Instantiate(enemy1,new Vector3(0,y,my_camera.transform.position.z+180),Quaternion.Euler(0,0, 40)) as GameObject).GetComponent("enemy1_s") as enemy1_s;
								
								
								enemy1_s.my_gg_s=my_gg_s;
								enemy1_s.my_camera=my_camera;
								enemy1_s.speed=0.6f;
								enemy1_s.dir_y=0.065f;
				
					
			}
		}
		
		
		
		
		
		
		
		// If the player is dead on step 2240, nothing happens here; the reset to zero gives
		// another pass through the timeline.
		if(step==2240 && my_gg_s.dead==0 && one_finish==0)
		{
			one_finish=1;
		
				stat_gui_s  my_load_progress_s =(Instantiate(end_gui,transform.position,Quaternion.Euler(0,0, 0)) as GameObject).GetComponent("stat_gui_s") as stat_gui_s;
				
				my_load_progress_s.next_level=next_level;
				
				
				my_gg_s.to_side=1;
				
				
		}
		
		
	}
	
	/// <summary>
	/// Disabling the component stops Unity from calling Update, which freezes the timeline and the
	/// sky.
	/// </summary>
	public virtual  void  pause (){
		enabled = false;
	}
	public virtual  void  play (){
		enabled = true;
	}
	/// <summary>
	/// This rewinds only step; rel, boss_create and one_finish keep their values.
	/// </summary>
	public virtual  void  load_time (){
		step = 0;
	}
}
