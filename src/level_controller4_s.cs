/*
 * Runs a level as a script timed in frames. Each Update adds one to step, and set step values or
 * ranges spawn enemy prefabs placed relative to the camera, fade the plane4 sky material and
 * change the camera background. Each spawned enemy is handed the player's gg_s and the camera
 * right after Instantiate. The count stops while either mini-boss component is alive, so the
 * script waits at steps 1300 and 1700 until each one is gone, and it restarts from zero whenever
 * the player is dead. At step 1800, with the player alive, it opens the end screen pointing at
 * level 5.
 */
using UnityEngine;

[System.Serializable]
public class level_controller4_s : MonoBehaviour {
 
	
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
  /// Frame counter that drives the whole timeline; load_time and a player death both set it back to
  /// 0.
  /// </summary>
  private int step;
  private int step2;
  
  private enemy1_s enemy1_s;
  private enemy2_s enemy2_s;
  private enemy3_s enemy3_s;
  private enemy4_s enemy4_s;
  private enemy5_s enemy5_s;
  private enemy6_s enemy6_s;
  private enemy7_s enemy7_s;
  private enemy8_s enemy8_s;
  private enemy9_s enemy9_s;
  private enemy10_s enemy10_s;
  private enemy11_s enemy11_first_s;
  private enemy11_s enemy11_second_s;
  private enemy12_s enemy12_s;
  private enemy13_s enemy13_s;
  private enemy14_s enemy14_s;
  private enemy15_s enemy15_s;
  private enemy16_s enemy16_s;
  private enemy17_s enemy17_s;
  private enemy18_s enemy18_s;
  private mini_boss1_s mini_boss1_s;
  private mini_boss2_s mini_boss2_s;
  /// <summary>
  /// Spawn-interval counters, of which only slots 0 and 1 are used here. Slot 0 is shared by every
  /// timed wave and is not cleared between waves, so the first spawn of a new wave can come early.
  /// </summary>
  private int[] rel = new int[5];
  
  public GameObject bonus;
  private bonus_base_s bonus_s;
  
  /// <summary>
  /// Set when the first mini-boss is spawned and never cleared here, so that mini-boss spawns at
  /// most once for this controller.
  /// </summary>
  private int boss_create;
  private int next_level = 5;
  private GameObject boss;
  private int boss2_create;
  
  public GameObject end_gui;
  /// <summary>
  /// Keeps the end screen to a single instance.
  /// </summary>
  private int one_finish;
  
  private GameObject sky;
  /// <summary>
  /// Alpha written to the sky material every frame; Start lowers it to 0.5.
  /// </summary>
  private float sky_alpha = 1;
  private int start_in_step;
  private GameObject back_controller;
  
  public void Start () {
    my_camera =  GameObject.Find("camera");
    my_gg_s = GameObject.Find("gg").GetComponent("gg_s") as gg_s;
    
    sky = GameObject.Find("plane4");
    my_camera.camera.backgroundColor = new Color(1,1,1);
	sky_alpha = 0.5f;
    
  }
  
  
  public void Update() {
	
	// Written before any step logic runs, so an alpha change made later in this frame only shows
	// on the next frame.
	sky.renderer.material.SetColor("_Color", new Color(1,1,1, sky_alpha));
	
    if (start_in_step == 0) {
		back_controller = GameObject.Find("back_controller");
		start_in_step = 1;
	  }

    // Unity reports a destroyed component as null, so step stays frozen at the spawn value while a
    // mini-boss lives. The step == 1300 or step == 1700 block then runs every frame, which is what
    // lets its one-step decrement fade the sky down to 0.6.
    if (mini_boss1_s == null && mini_boss2_s == null) step++;
   // While dead is above zero this runs every frame and holds the timeline at 0; rel, boss_create
   // and boss2_create are left as they are.
   if (my_gg_s.dead > 0) step = 0;
   
   // Starting from 0.5 and adding 0.02 per frame, the sky reaches full alpha about 25 frames after
   // step 180.
   if (step > 180 && step < 450 && sky_alpha < 1) sky_alpha +=0.02f;
  
   if (step == 180) {
      // Lane n maps to y = -30 + 10*n, so lane 1 gives y = -20 and lane 9 gives y = 60.
      y = 1; y = -30 + 10*y;
      enemy3_s = (Instantiate(enemy3, new Vector3(0,y,my_camera.transform.position.z+140), Quaternion.Euler(0,0,0)) as GameObject).GetComponent("enemy3_s") as enemy3_s;
      enemy3_s.my_gg_s = my_gg_s;
      enemy3_s.my_camera = my_camera;
      
      y = 9; y = -30 + 10*y;
      enemy3_s = (Instantiate(enemy3, new Vector3(0,y,my_camera.transform.position.z+140), Quaternion.Euler(0,0,0)) as GameObject).GetComponent("enemy3_s") as enemy3_s;
      enemy3_s.my_gg_s = my_gg_s;
      enemy3_s.my_camera = my_camera;
    }
    
    if (step > 300 && step < 530) { 
      rel[0]++;
      // rel[0] has to reach 51 before a spawn, giving one enemy2 every 51 frames.
      if (rel[0] > 50) {
        rel[0] = 0;
        // Random.value lies in [0,1], so Ceil gives lanes 1 to 10 (0 only at exactly 0), which
        // places enemies from y = -20 up to 70.
        y = Mathf.Ceil(Random.value*10); y = -30 + 10*y;
        enemy2_s = (Instantiate(enemy2, new Vector3(0,y,my_camera.transform.position.z+140), Quaternion.Euler(0,0,0)) as GameObject).GetComponent("enemy2_s") as enemy2_s;
        enemy2_s.my_gg_s = my_gg_s;
        enemy2_s.my_camera = my_camera;
        enemy2_s.amplitude = 10;
      }
    }
    
    if (step > 600 && step < 1100) {
      rel[0]++;
      if (rel[0] > 50) {
        rel[0] = 0;
        // -2 + Ceil(0..3) gives lanes -1 to 1 (one lower at exactly 0), so y is -40, -30 or -20.
        y = - 2 + Mathf.Ceil(Random.value*3); y = -30 + 10*y;
        enemy2_s = (Instantiate(enemy2, new Vector3(0,y,my_camera.transform.position.z+140), Quaternion.Euler(0,0,0)) as GameObject).GetComponent("enemy2_s") as enemy2_s;
        enemy2_s.my_gg_s = my_gg_s;
        enemy2_s.my_camera = my_camera;
        enemy2_s.amplitude = 10;
      }
      rel[1]++;
      if (rel[1] > 80) {
        rel[1] = 0;
        // Every 81 frames an enemy5 starts 90 above the camera and 40 behind it in z.
        enemy5_s = (Instantiate(enemy5, new Vector3(0,my_camera.transform.position.y+90,my_camera.transform.position.z-40), Quaternion.Euler(0,0,0)) as GameObject).GetComponent("enemy5_s") as enemy5_s;
        enemy5_s.my_gg_s = my_gg_s;
        enemy5_s.my_camera = my_camera;
        enemy5_s.y = 1;
      
      }
   }
    
    if (step == 1300 ) {
      my_camera.camera.backgroundColor = new Color(0.17f,0.4f,1);
      if (sky_alpha > 0.6f) sky_alpha -=0.05f;
      if (boss_create == 0) {
        boss_create = 1;
        mini_boss1_s = (Instantiate(mini_boss1, new Vector3(0,my_camera.transform.position.y+150,my_camera.transform.position.z+150), Quaternion.Euler(0,0,0)) as GameObject).GetComponent("mini_boss1_s") as mini_boss1_s;
        mini_boss1_s.my_gg_s = my_gg_s;
        mini_boss1_s.my_camera = my_camera;
      }
    }
    
    if (step > 1380 && step < 1600) { 
     if (sky_alpha < 1) sky_alpha +=0.05f;
      rel[0]++;
      // Every 91 frames this spawns a mirrored fan of five enemy1 at y = -20, 0, 20, 40 and 60.
      // The outer pair is tilted ±40 with dir_y ±0.065, the inner pair ±25 with ±0.06, and the
      // middle one flies straight. Each gets 10 extra hp.
      if (rel[0] > 90) {
         rel[0] = 0;
        y = 1; y = -30 + 10*y;
        enemy1_s = (Instantiate(enemy1, new Vector3(0,y,my_camera.transform.position.z+180), Quaternion.Euler(0,0,-40)) as GameObject).GetComponent("enemy1_s") as enemy1_s;
        enemy1_s.my_gg_s = my_gg_s;
        enemy1_s.my_camera = my_camera;
        enemy1_s.speed = 0.6f;
        enemy1_s.dir_y = -0.065f;
        enemy1_s.hp += 10;
      
        y = 3; y = -30 + 10*y;
        enemy1_s = (Instantiate(enemy1, new Vector3(0,y,my_camera.transform.position.z+160), Quaternion.Euler(0,0,-25)) as GameObject).GetComponent("enemy1_s") as enemy1_s;
        enemy1_s.my_gg_s = my_gg_s;
        enemy1_s.my_camera = my_camera;
        enemy1_s.speed = 0.7f;
        enemy1_s.dir_y = -0.06f;
        enemy1_s.hp += 10;
      
        y = 5; y = -30 + 10*y;
        enemy1_s = (Instantiate(enemy1, new Vector3(0,y,my_camera.transform.position.z+140), Quaternion.Euler(0,0,0)) as GameObject).GetComponent("enemy1_s") as enemy1_s;
        enemy1_s.my_gg_s = my_gg_s;
        enemy1_s.my_camera = my_camera;
        enemy1_s.speed = 0.8f;
        enemy1_s.hp += 10;
      
        y = 7; y = -30 + 10*y;
        enemy1_s = (Instantiate(enemy1, new Vector3(0,y,my_camera.transform.position.z+160), Quaternion.Euler(0,0,25)) as GameObject).GetComponent("enemy1_s") as enemy1_s;
        enemy1_s.my_gg_s = my_gg_s;
        enemy1_s.my_camera = my_camera;
        enemy1_s.speed = 0.7f;
        enemy1_s.dir_y = 0.06f;
        enemy1_s.hp += 10;
      
        y = 9; y = -30 + 10*y;
        enemy1_s = (Instantiate(enemy1, new Vector3(0,y,my_camera.transform.position.z+180), Quaternion.Euler(0,0,40)) as GameObject).GetComponent("enemy1_s") as enemy1_s;
        enemy1_s.my_gg_s = my_gg_s;
        enemy1_s.my_camera = my_camera;
        enemy1_s.speed = 0.6f;
        enemy1_s.dir_y = 0.065f;
        enemy1_s.hp += 10;
     }
   }   
   
   if (step == 1700) {
      my_camera.camera.backgroundColor = new Color(0,0.73f,0.74f);
      if (sky_alpha > 0.6f) sky_alpha -=0.05f;
       if (boss2_create == 0) {
        boss2_create = 1;
        mini_boss2_s = (Instantiate(mini_boss2, new Vector3(0,my_camera.transform.position.y+150,my_camera.transform.position.z+150), Quaternion.Euler(0,0,0)) as GameObject).GetComponent("mini_boss2_s") as mini_boss2_s;
        mini_boss2_s.my_gg_s = my_gg_s;
        mini_boss2_s.my_camera = my_camera;
      }
    }
    
    // Brings the sky back up once the second mini-boss is gone; while step is held at 1700 only
    // the fade-down above runs.
    if (step > 1700 && sky_alpha < 1) sky_alpha +=0.05f;
    
		// Because step keeps rising it equals 1800 for only one frame per life, and one_finish
		// blocks any repeat. The stat screen is given next_level, and to_side is set on the
		// player.
		if (step == 1800 && my_gg_s.dead == 0 && one_finish == 0) {
			one_finish = 1;
			stat_gui_s stat_gui = (Instantiate(end_gui, transform.position, Quaternion.Euler(0,0,0)) as GameObject).GetComponent("stat_gui_s") as stat_gui_s;
			stat_gui.next_level = next_level;
			my_gg_s.to_side = 1;
			
    }

    
      
  }
  /// <summary>
  /// Disabling the component stops Update, so the timeline and all spawning freeze until play is
  /// called.
  /// </summary>
  public virtual void pause() {
    this.enabled = false;
  }
  public virtual void play() {
    this.enabled = true;
  }
  public virtual void load_time() {
    step = 0;
  }
}
