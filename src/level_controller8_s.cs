/*
 * Runs a level built around falling bombs and one boss. A frame counter drives two bomb windows,
 * the second denser than the first, while a sky plane's alpha fades down during them and back up
 * afterwards. boss3 appears at frame 1700, and the counter stops while it exists, so the end
 * screen after frame 1900 waits until the boss is gone.
 */
using UnityEngine;

public class level_controller8_s : MonoBehaviour {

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

public GameObject boss1_bomb;

GameObject my_camera;
float y;
gg_s my_gg_s;
int step;
int step2;
enemy1_s enemy1_s;
enemy2_s enemy2_s;
enemy3_s enemy3_s;
enemy4_s enemy4_s;
enemy5_s enemy5_s;
enemy6_s enemy6_s;
enemy7_s enemy7_s;
enemy8_s enemy8_s;
enemy9_s enemy9_s;
enemy10_s enemy10_s;
enemy11_s enemy11_first_s;
enemy11_s enemy11_second_s;
enemy12_s enemy12_s;
enemy13_s enemy13_s;
enemy14_s enemy14_s;
enemy15_s enemy15_s;
enemy16_s enemy16_s;
enemy17_s enemy17_s;
enemy18_s enemy18_s;
mini_boss1_s mini_boss1_s;
mini_boss2_s mini_boss2_s;

boss1_bomb_s boss1_bomb_s;

int[] rel = new int[5];

public 	GameObject bonus;
bonus_base_s bonus_s;
 
int boss_create;
int next_level = 9;
GameObject boss;
int boss2_create;

public GameObject end_gui;
int one_finish;

GameObject sky;
/// <summary>
/// Alpha written to the plane4 material every frame. It starts fully opaque.
/// </summary>
float sky_alpha = 1;

void Start () {
my_camera = GameObject.Find("camera");
my_gg_s = GameObject.Find("gg").GetComponent("gg_s") as gg_s; 
sky = GameObject.Find("plane4");
}

void Update () {
sky.renderer.material.SetColor("_Color", new Color(1,1,1,sky_alpha));

	// Counting pauses while the boss object exists. A destroyed Unity object compares equal to
	// null, so counting resumes once the boss is gone.
	if(boss == null)
	step++;

	if(my_gg_s.dead > 0)
	step = 0;


	if(step > 200 && step < 500)
	{
	rel[0]++;
	if(rel[0] > 80)
	{
	rel[0] = 0;
	// A bomb drops from 140 above the camera at a random depth between 0 and 300 ahead, every 81
	// frames.
	boss1_bomb_s = (Instantiate(boss1_bomb, new Vector3(0, my_camera.transform.position.y + 140, my_camera.transform.position.z + Random.value * 300), boss1_bomb.transform.rotation) as GameObject).GetComponent("boss1_bomb_s") as boss1_bomb_s;
	boss1_bomb_s.my_camera = my_camera;
	boss1_bomb_s.my_gg_s = my_gg_s;
	}
	// The sky fades in 0.01 steps and stops once it reaches about 0.3.
	if(sky_alpha > 0.3f)
	sky_alpha -= 0.01f;
	}

	if(step > 700 && step < 1200)
	{
	rel[0]++;
	// The interval drops to 21 frames, and the sky fades further toward 0.1.
	if(rel[0] > 20)
	{
	rel[0] = 0;
	boss1_bomb_s = (Instantiate(boss1_bomb, new Vector3(0, my_camera.transform.position.y + 140, my_camera.transform.position.z + Random.value * 300), boss1_bomb.transform.rotation) as GameObject).GetComponent("boss1_bomb_s") as boss1_bomb_s;
	boss1_bomb_s.my_camera = my_camera;
	boss1_bomb_s.my_gg_s = my_gg_s;
	}
	if(sky_alpha > 0.1f)
	sky_alpha -= 0.01f;
	}

	// After frame 1450 the sky brightens again until it is opaque or the boss appears.
	if(step > 1450 && boss == null && sky_alpha < 1)
	sky_alpha += 0.01f;

	// boss_create ensures that only one boss is spawned.
	if(step == 1700 && boss_create == 0)
	{
	boss = Instantiate(boss3, new Vector3(0, my_camera.transform.position.y + 100, my_camera.transform.position.z + 100), boss3.transform.rotation) as GameObject;
	boss_create = 1;
	}

	// Completion checks only the frame count and the player, not any remaining enemies.
	if(step > 1900 && my_gg_s.dead == 0 && one_finish == 0)
	{
	one_finish = 1;
	stat_gui_s end = (Instantiate(end_gui, transform.position, Quaternion.Euler(0,0,0)) as GameObject).GetComponent("stat_gui_s") as stat_gui_s;
	end.next_level = next_level;
	my_gg_s.to_side = 1;
	}
}

public void pause(){enabled = false;}
public void play(){enabled = true;}
public void load_time(){step = 0;}

}
