/*
 * Scripts a timed wave sequence for one level. A frame counter advances in Update, and at fixed
 * values or inside fixed windows it spawns prefab instances ahead of or around the camera, handing
 * each one the player's gg_s component and the camera object. Fixed spawns take a row number and
 * convert it to a height, while repeating spawns inside a window are paced by a shared counter.
 * The counter restarts whenever the player is dead, so the whole sequence replays from the start.
 * Once the timeline is past the last wave and no object tagged enemy is left, an end screen is
 * created once and given the next level number.
 */
using UnityEngine;

public class level_controller7_s : MonoBehaviour {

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


/// <summary>
/// Found by name in Start. Each spawn position reads its transform, so spawns follow the camera's
/// current position.
/// </summary>
GameObject my_camera;
/// <summary>
/// Scratch height reused by each spawn. Fixed spawns set it to a row number r and then convert it
/// with -30 + 10 * r, so row 5 gives 20 and row 11 gives 80.
/// </summary>
float y;
/// <summary>
/// Player component looked up once in Start. Its dead field restarts the timeline, and it is passed
/// to every spawned enemy.
/// </summary>
gg_s my_gg_s;
/// <summary>
/// Frames since the timeline last restarted. Each wave below is keyed to one value or to a range of
/// it.
/// </summary>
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
/// <summary>
/// Only rel[0] is used here, as a pacing counter shared by every repeating window. It is not
/// cleared between windows or on restart, so the first spawn in a window can come before a full
/// interval has passed.
/// </summary>
int[] rel = new int[5];

public 	GameObject bonus;
bonus_base_s bonus_s;

int boss_create;
/// <summary>
/// Handed to the end screen once the level is complete.
/// </summary>
int next_level = 8;
GameObject boss;
int boss2_create;

public GameObject end_gui;
/// <summary>
/// Latch set to 1 when the end screen is created, so it is created only once.
/// </summary>
int one_finish;

/// <summary>
/// Update reads both lookups without a check, so objects named camera and gg must exist when the
/// level starts.
/// </summary>
void Start () {
my_camera = GameObject.Find("camera");
my_gg_s = GameObject.Find("gg").GetComponent("gg_s") as gg_s; 
}

void Update () {
	step++;
	
	// While the player is dead the counter is forced back to 0 every frame, so the waves resume
	// from the beginning only after dead returns to 0.
	if(my_gg_s.dead > 0)
	step = 0;

	if(step == 100)
        {
	y = Mathf.Ceil(Random.value * 10);
	y = 5;
	// Row 5 becomes height 20.
	y = -30 + 10 * y;
	// Spawned 140 units ahead of the camera along z. Fields assigned right after Instantiate are
	// in place before the instance's Start runs.
	enemy8_s = (Instantiate(enemy8, new Vector3(0, y, my_camera.transform.position.z + 140), Quaternion.Euler(0,0,0)) as GameObject).GetComponent("enemy8_s") as enemy8_s;
	enemy8_s.my_gg_s = my_gg_s;
	enemy8_s.my_camera = my_camera;
	enemy8_s.screen_part = 3;
	}

	if(step == 200)
	{
	// A fan of five enemy1 on rows 3 to 7, at heights 0 to 40. The outer pair is tilted by 40
	// degrees and starts 180 ahead, and the inner pair by 25 degrees and 160 ahead. dir_y takes
	// the sign of the tilt, and the centre one gets no dir_y.
	y = 3;
	y = -30 + 10 * y;
	enemy1_s = (Instantiate(enemy1, new Vector3(0, y, my_camera.transform.position.z + 180), Quaternion.Euler(0,0,-40)) as GameObject).GetComponent("enemy1_s") as enemy1_s;
	enemy1_s.my_gg_s = my_gg_s;
	enemy1_s.my_camera = my_camera;
	enemy1_s.speed = 0.6f;
	enemy1_s.dir_y = -0.065f;

	y = 4;
	y = -30 + 10 * y;
	enemy1_s = (Instantiate(enemy1, new Vector3(0, y, my_camera.transform.position.z + 160), Quaternion.Euler(0,0,-25)) as GameObject).GetComponent("enemy1_s") as enemy1_s;
	enemy1_s.my_gg_s = my_gg_s;
	enemy1_s.my_camera = my_camera;
	enemy1_s.speed = 0.7f;
	enemy1_s.dir_y = -0.06f;

	y = 5;
	y = -30 + 10 * y;
	enemy1_s = (Instantiate(enemy1, new Vector3(0, y, my_camera.transform.position.z + 140), Quaternion.Euler(0,0,0)) as GameObject).GetComponent("enemy1_s") as enemy1_s;
	enemy1_s.my_gg_s = my_gg_s;
	enemy1_s.my_camera = my_camera;
	enemy1_s.speed = 0.8f;

	y = 6;
	y = -30 + 10 * y;
	enemy1_s = (Instantiate(enemy1, new Vector3(0, y, my_camera.transform.position.z + 160), Quaternion.Euler(0,0,25)) as GameObject).GetComponent("enemy1_s") as enemy1_s;
	enemy1_s.my_gg_s = my_gg_s;
	enemy1_s.my_camera = my_camera;
	enemy1_s.speed = 0.7f;
	enemy1_s.dir_y = 0.06f;

	y = 7;
	y = -30 + 10 * y;
	enemy1_s = (Instantiate(enemy1, new Vector3(0, y, my_camera.transform.position.z + 180), Quaternion.Euler(0,0,40)) as GameObject).GetComponent("enemy1_s") as enemy1_s;
	enemy1_s.my_gg_s = my_gg_s;
	enemy1_s.my_camera = my_camera;
	enemy1_s.speed = 0.6f;
	enemy1_s.dir_y = 0.065f;
	}

	if(step == 300)
        {
	// Row 9 gives height 60.
	y = 9;
	y = -30 + 10 * y;
	enemy8_s = (Instantiate(enemy8, new Vector3(0, y, my_camera.transform.position.z + 140), Quaternion.Euler(0,0,0)) as GameObject).GetComponent("enemy8_s") as enemy8_s;
	enemy8_s.my_gg_s = my_gg_s;
	enemy8_s.my_camera = my_camera;
	enemy8_s.screen_part = 2;
	}

	if(step == 600)
	{
	y = 5;
	y = -30 + 10 * y;
	enemy3_s = (Instantiate(enemy3, new Vector3(0, y, my_camera.transform.position.z + 140), Quaternion.Euler(0,0,0)) as GameObject).GetComponent("enemy3_s") as enemy3_s;
	enemy3_s.my_gg_s = my_gg_s;
	enemy3_s.my_camera = my_camera;
	}

	// Window of frames 601 to 899. rel[0] triggers a pair each time it passes 90, which is every
	// 91 frames.
	if(step > 600 && step < 900)
	{
	rel[0]++;
	if(rel[0] > 90)
	{
	rel[0] = 0;
	// The pair starts 90 above and 90 below the camera and 40 behind it. The y values 1 and 2 tell
	// the two instances apart.
	enemy5_s = (Instantiate(enemy5, new Vector3(0, my_camera.transform.position.y + 90, my_camera.transform.position.z - 40), Quaternion.Euler(0,0,0)) as GameObject).GetComponent("enemy5_s") as enemy5_s;
	enemy5_s.my_gg_s = my_gg_s;
	enemy5_s.my_camera = my_camera;
	enemy5_s.y = 1;
	
	enemy5_s = (Instantiate(enemy5, new Vector3(0, my_camera.transform.position.y - 90, my_camera.transform.position.z - 40), Quaternion.Euler(0,0,0)) as GameObject).GetComponent("enemy5_s") as enemy5_s;
	enemy5_s.my_gg_s = my_gg_s;
	enemy5_s.my_camera = my_camera;
	enemy5_s.y = 2;
	}
	}


	if(step == 1000)
	{
	// A single bonus at the camera's current height, 150 units ahead.
	bonus_s = (Instantiate(bonus, new Vector3(0, my_camera.transform.position.y, my_camera.transform.position.z + 150), Quaternion.Euler(0,0,0)) as GameObject).GetComponent("bonus_base_s") as bonus_base_s;	
	bonus_s.index = 1;
	}

	// Every 51 frames from 1001 to 1399, a pair of enemy6 enters 80 above and 80 below the camera,
	// 30 ahead. The upper one gets target_y -20 and the lower one gets 70.
	if(step > 1000 && step < 1400)
	{
	rel[0]++;
	if(rel[0] > 50)
	{
	rel[0] = 0;
	y = my_camera.transform.position.y + 80;
	enemy6_s = (Instantiate(enemy6, new Vector3(0, y, my_camera.transform.position.z + 30), Quaternion.Euler(0,0,0)) as GameObject).GetComponent("enemy6_s") as enemy6_s;
	enemy6_s.my_gg_s = my_gg_s;
	enemy6_s.my_camera = my_camera;
	enemy6_s.y = 1;
	enemy6_s.target_y = -20;

	y = my_camera.transform.position.y - 80;
	enemy6_s = (Instantiate(enemy6, new Vector3(0, y, my_camera.transform.position.z + 30), Quaternion.Euler(0,0,0)) as GameObject).GetComponent("enemy6_s") as enemy6_s;
	enemy6_s.my_gg_s = my_gg_s;
	enemy6_s.my_camera = my_camera;
	enemy6_s.y = 2;
	enemy6_s.target_y = 70;
	}
	}

	if(step == 1500)
	{
	// Row 11 (height 80) and row -3 (height -60) hold two enlarged, tougher enemy2, with an enemy3
	// between them on row 5 (height 20).
	y = 11;
	y = -30 + 10 * y;
	enemy2_s = (Instantiate(enemy2, new Vector3(0, y, my_camera.transform.position.z + 140), Quaternion.Euler(0,0,0)) as GameObject).GetComponent("enemy2_s") as enemy2_s;
	enemy2_s.my_gg_s = my_gg_s;
	enemy2_s.my_camera = my_camera;
	enemy2_s.amplitude = 5;
	enemy2_s.hp += 40;
	// Scale grows by 0.5 in x and y and shrinks by 0.5 in z.
	enemy2_s.transform.localScale += new Vector3(0.5f, 0.5f, -0.5f);

	y = 5;
	y = -30 + 10 * y;
	enemy3_s = (Instantiate(enemy3, new Vector3(0, y, my_camera.transform.position.z + 140), Quaternion.Euler(0,0,0)) as GameObject).GetComponent("enemy3_s") as enemy3_s;
	enemy3_s.my_gg_s = my_gg_s;
	enemy3_s.my_camera = my_camera;

	y = -3;
	y = -30 + 10 * y;
	enemy2_s = (Instantiate(enemy2, new Vector3(0, y, my_camera.transform.position.z + 140), Quaternion.Euler(0,0,0)) as GameObject).GetComponent("enemy2_s") as enemy2_s;
	enemy2_s.my_gg_s = my_gg_s;
	enemy2_s.my_camera = my_camera;
	enemy2_s.amplitude = 5;
	enemy2_s.hp += 40;
	enemy2_s.transform.localScale += new Vector3(0.5f, 0.5f, -0.5f);
	
	}

	// Every 81 frames from 1551 to 1799, one reinforced, enlarged enemy1 appears at height 20.
	if(step > 1550 && step < 1800)
	{
	rel[0]++;
	if(rel[0] > 80)
	{
        rel[0] = 0;
	y = 5;
	y = -30 + 10 * y;
	enemy1_s = (Instantiate(enemy1, new Vector3(0, y, my_camera.transform.position.z + 140), Quaternion.Euler(0,0,0)) as GameObject).GetComponent("enemy1_s") as enemy1_s;
	enemy1_s.my_gg_s = my_gg_s;
	enemy1_s.my_camera = my_camera;
	enemy1_s.speed = 0.8f;
	enemy1_s.hp += 30;
	enemy1_s.transform.localScale += new Vector3(0.5f, 0.5f, -2.5f);
	}
	}

	if(step == 2000)
	{
	// Two enemy8 at heights 0 and 40 with screen_part 1 and 2. hp is set outright to 65 instead of
	// being added to.
	y = 3;
	y = -30 + 10 * y;
	enemy8_s = (Instantiate(enemy8, new Vector3(0, y, my_camera.transform.position.z + 160), Quaternion.Euler(0,0,0)) as GameObject).GetComponent("enemy8_s") as enemy8_s;
	enemy8_s.my_gg_s = my_gg_s;
	enemy8_s.my_camera = my_camera;
	enemy8_s.screen_part = 1;
	enemy8_s.hp = 65;

	y = 7;
	y = -30 + 10 * y;
	enemy8_s = (Instantiate(enemy8, new Vector3(0, y, my_camera.transform.position.z + 160), Quaternion.Euler(0,0,0)) as GameObject).GetComponent("enemy8_s") as enemy8_s;
	enemy8_s.my_gg_s = my_gg_s;
	enemy8_s.my_camera = my_camera;
	enemy8_s.screen_part = 2;
	enemy8_s.hp = 65;
	}

	if(step == 2200)
	{
	// Row 8 gives height 50.
	y = 8;
	y = -30 + 10 * y;
	enemy3_s = (Instantiate(enemy3, new Vector3(0, y, my_camera.transform.position.z + 140), Quaternion.Euler(0,0,0)) as GameObject).GetComponent("enemy3_s") as enemy3_s;
	enemy3_s.my_gg_s = my_gg_s;
	enemy3_s.my_camera = my_camera;
	}

	// Every 61 frames from 2201 to 2499, only the lower enemy6 of the earlier pair appears,
	// heading for target_y 70.
	if(step > 2200 && step < 2500)
	{
	rel[0]++;
	if(rel[0] > 60)
	{
	rel[0] = 0;
	y = my_camera.transform.position.y - 80;
	enemy6_s = (Instantiate(enemy6, new Vector3(0, y, my_camera.transform.position.z + 30), Quaternion.Euler(0,0,0)) as GameObject).GetComponent("enemy6_s") as enemy6_s;
	enemy6_s.my_gg_s = my_gg_s;
	enemy6_s.my_camera = my_camera;
	enemy6_s.y = 2;
	enemy6_s.target_y = 70;
	}
	}


	if(step == 2550)
	{
	// The same five-ship fan as at frame 200.
	y = 3;
	y = -30 + 10 * y;
	enemy1_s = (Instantiate(enemy1, new Vector3(0, y, my_camera.transform.position.z + 180), Quaternion.Euler(0,0,-40)) as GameObject).GetComponent("enemy1_s") as enemy1_s;
	enemy1_s.my_gg_s = my_gg_s;
	enemy1_s.my_camera = my_camera;
	enemy1_s.speed = 0.6f;
	enemy1_s.dir_y = -0.065f;

	y = 4;
	y = -30 + 10 * y;
	enemy1_s = (Instantiate(enemy1, new Vector3(0, y, my_camera.transform.position.z + 160), Quaternion.Euler(0,0,-25)) as GameObject).GetComponent("enemy1_s") as enemy1_s;
	enemy1_s.my_gg_s = my_gg_s;
	enemy1_s.my_camera = my_camera;
	enemy1_s.speed = 0.7f;
	enemy1_s.dir_y = -0.06f;

	y = 5;
	y = -30 + 10 * y;
	enemy1_s = (Instantiate(enemy1, new Vector3(0, y, my_camera.transform.position.z + 140), Quaternion.Euler(0,0,0)) as GameObject).GetComponent("enemy1_s") as enemy1_s;
	enemy1_s.my_gg_s = my_gg_s;
	enemy1_s.my_camera = my_camera;
	enemy1_s.speed = 0.8f;

	y = 6;
	y = -30 + 10 * y;
	enemy1_s = (Instantiate(enemy1, new Vector3(0, y, my_camera.transform.position.z + 160), Quaternion.Euler(0,0,25)) as GameObject).GetComponent("enemy1_s") as enemy1_s;
	enemy1_s.my_gg_s = my_gg_s;
	enemy1_s.my_camera = my_camera;
	enemy1_s.speed = 0.7f;
	enemy1_s.dir_y = 0.06f;

	y = 7;
	y = -30 + 10 * y;
	enemy1_s = (Instantiate(enemy1, new Vector3(0, y, my_camera.transform.position.z + 180), Quaternion.Euler(0,0,40)) as GameObject).GetComponent("enemy1_s") as enemy1_s;
	enemy1_s.my_gg_s = my_gg_s;
	enemy1_s.my_camera = my_camera;
	enemy1_s.speed = 0.6f;
	enemy1_s.dir_y = 0.065f;
	}

	if(step == 2700)
	{
	// Rows 0 and 10 give heights -30 and 70 for two enlarged enemy3 with hp fixed at 200.
	y = 0;
	y = -30 + 10 * y;
	enemy3_s = (Instantiate(enemy3, new Vector3(0, y, my_camera.transform.position.z + 140), Quaternion.Euler(0,0,0)) as GameObject).GetComponent("enemy3_s") as enemy3_s;
	enemy3_s.my_gg_s = my_gg_s;
	enemy3_s.my_camera = my_camera;
	enemy3_s.transform.localScale += new Vector3(0.5f, 0.5f, 0.5f);
	enemy3_s.hp = 200;

	y = 10;
	y = -30 + 10 * y;
	enemy3_s = (Instantiate(enemy3, new Vector3(0, y, my_camera.transform.position.z + 140), Quaternion.Euler(0,0,0)) as GameObject).GetComponent("enemy3_s") as enemy3_s;
	enemy3_s.my_gg_s = my_gg_s;
	enemy3_s.my_camera = my_camera;
	enemy3_s.transform.localScale += new Vector3(0.5f, 0.5f, 0.5f);
	enemy3_s.hp = 200;
	}

	// Completion needs the timeline past 3050, no live object tagged enemy, a living player and no
	// earlier end screen. The tag search runs every frame after 3050 until the latch is set.
	if(step > 3050 && GameObject.FindGameObjectsWithTag("enemy").Length == 0 && my_gg_s.dead == 0 && one_finish == 0)
	{
	one_finish = 1;
	// The end screen spawns at this controller's position, and the player gets to_side = 1 as the
	// level closes.
	stat_gui_s end = (Instantiate(end_gui, transform.position, Quaternion.Euler(0,0,0)) as GameObject).GetComponent("stat_gui_s") as stat_gui_s;
	end.next_level = next_level;
	my_gg_s.to_side = 1;
	}
}

/// <summary>
/// Disabling the component stops Update, so the timeline freezes until play enables it again.
/// </summary>
public void pause(){enabled = false;}
public void play(){enabled = true;}
/// <summary>
/// Restarts the timeline at frame 0 without touching rel[0], one_finish or enemies already spawned.
/// </summary>
public void load_time(){step = 0;}
}
