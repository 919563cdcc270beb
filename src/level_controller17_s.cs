/*
 * Runs a short boss level from a frame counter, step. Falling bombs come in two waves of rising
 * frequency while a sky plane fades darker, then the sky brightens back and one boss is spawned.
 * step advances only while no boss exists and is held at zero while the player reports death. Once
 * the boss is destroyed and step passes 1800 with the player alive, the end screen is spawned once
 * with next level 18.
 */
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class level_controller17_s : MonoBehaviour {
    /// <summary>
    /// sky_alpha starts fully opaque and is written into the sky material every frame.
    /// </summary>
    public level_controller17_s() {
        rel = new int[5];
        next_level = 18;
        sky_alpha = 1;
    }

    public GameObject boss1;
    public GameObject boss2;
    public GameObject boss3;
    public GameObject boss4;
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
    int[] rel;
    public GameObject bonus;
    bonus_base_s bonus_s;
    int boss_create;
    int next_level;
    GameObject boss;
    int boss2_create;
    public GameObject end_gui;
    int one_finish;
    GameObject sky;
    float sky_alpha;
    int my_end;
    
    public virtual void Start() {
        my_camera = GameObject.Find("camera");
        my_gg_s = GameObject.Find("gg").GetComponent("gg_s") as gg_s;
        // The sky plane is found by scene name; Update uses it first thing every frame.
        sky = GameObject.Find("plane4");
    }
    
    public virtual void Update() {
        // The alpha is pushed before the schedule runs, so changes made to sky_alpha below show on
        // the next frame.
        sky.renderer.material.SetColor("_Color", new Color(1, 1, 1, sky_alpha));
        // step advances before the boss exists and again after it is destroyed, since destroyed
        // Unity objects equal null; while the boss lives, step stays at 1600.
        if ((boss == null)) {
            step++;
        }
        if (my_gg_s.dead > 0) {
            step = 0;
        }
        if (((step > 200) && (step < 500))) {
            rel[0]++;
            if ((rel[0] > 80)) {
                rel[0] = 0;
                boss1_bomb_s = (Instantiate(boss1_bomb, new Vector3(0, (my_camera.transform.position.y + 140), (my_camera.transform.position.z + (Random.value * 300))), boss1_bomb.transform.rotation) as GameObject).GetComponent("boss1_bomb_s") as boss1_bomb_s;
                boss1_bomb_s.my_camera = my_camera;
                boss1_bomb_s.my_gg_s = my_gg_s;
            }
            // Fades 0.01 per frame from 1 down to about 0.6, roughly 40 frames, then holds.
            if ((sky_alpha > 0.6f)) {
                sky_alpha -= 0.01f;
            }
        }
        // Bombs every 21 frames, 140 above the camera at a random depth up to 300 along z, while
        // the sky darkens further to about 0.3.
        if (((step > 700) && (step < 1200))) {
            rel[0]++;
            if ((rel[0] > 20)) {
                rel[0] = 0;
                boss1_bomb_s = (Instantiate(boss1_bomb, new Vector3(0, (my_camera.transform.position.y + 140), (my_camera.transform.position.z + (Random.value * 300))), boss1_bomb.transform.rotation) as GameObject).GetComponent("boss1_bomb_s") as boss1_bomb_s;
                boss1_bomb_s.my_camera = my_camera;
                boss1_bomb_s.my_gg_s = my_gg_s;
            }
            if ((sky_alpha > 0.3f)) {
                sky_alpha -= 0.01f;
            }
        }
        // From step 1450 the sky regains 0.01 per frame; from 0.3 this takes about 70 frames, so
        // it is back at 1 before the boss appears at 1600.
        if (((step > 1450) && (boss == null) && (sky_alpha < 1))) {
            sky_alpha += 0.01f;
        }
        if (((step == 1600) && (boss_create == 0))) {
            boss_create = 1;
            // The boss keeps the prefab's own position, shifted along z by camera z plus 140.
            boss = (GameObject)Instantiate(boss1, (boss1.transform.position + new Vector3(0, 0, (my_camera.transform.position.z + 140))), boss1.transform.rotation);
        }
        // No enemy count is checked here; step can only pass 1800 once the boss is gone.
        if (((step > 1800) && (my_gg_s.dead == 0) && (one_finish == 0))) {
            one_finish = 1;
            stat_gui_s stat_gui = (Instantiate(end_gui, this.transform.position, Quaternion.Euler(0, 0, 0)) as GameObject).GetComponent("stat_gui_s") as stat_gui_s;
            stat_gui.next_level = next_level;
            my_gg_s.to_side = 1;
        }
    }
    
    public virtual void pause() {
        this.enabled = false;
    }
    
    public virtual void play() {
        this.enabled = true;
    }
    
    public virtual void game_end() {
        my_end++;
    }
    
    public virtual void load_time() {
        step = 0;
    }
}
