/*
 * Drives a scripted enemy-wave schedule for one level from a frame counter, step, which Update
 * advances once per frame while no mini-boss is alive and resets to zero while the player object
 * reports death. Each range or exact value of step spawns prefabs placed relative to the camera
 * found in Start. Every spawned script gets the shared camera and player references plus its
 * health, lane or direction. Two mini-bosses halt the counter in turn, and enemy11_attack builds a
 * grid of linked enemy pairs. Once the schedule is over and no tagged enemies remain, the end
 * screen is spawned a single time with the next level number.
 */
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class level_controller16_s : MonoBehaviour {
    /// <summary>
    /// rel holds the spawn timers used in Update, and next_level (17) is copied into the end screen
    /// when the level finishes.
    /// </summary>
    public level_controller16_s() {
        rel = new int[5];
        next_level = 17;
    }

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
    public GameObject mini_boss3;
    /// <summary>
    /// Set in Start; nearly every spawn position below is offset from this object's y and z, so
    /// Update depends on Start having found it.
    /// </summary>
    GameObject my_camera;
    /// <summary>
    /// Scratch value shared by several spawns, used as an absolute y coordinate and overwritten
    /// before each use.
    /// </summary>
    float y;
    gg_s my_gg_s;
    /// <summary>
    /// Frame counter for the whole schedule; see Update for when it advances, freezes and resets.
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
    mini_boss3_s mini_boss3_s;
    /// <summary>
    /// Spawn timers: rel[0] is shared by several step windows, and rel[1] is used only by the
    /// enemy5 window. They are not cleared between windows, so a window can fire its first spawn
    /// early with a count left over from an earlier one.
    /// </summary>
    int[] rel;
    public GameObject bonus;
    bonus_base_s bonus_s;
    /// <summary>
    /// Set once mini_boss1 is spawned, and boss2_create likewise for mini_boss2. Neither is reset
    /// when step returns to zero, so each mini-boss appears at most once per controller.
    /// </summary>
    int boss_create;
    int boss2_create;
    int next_level;
    GameObject boss;
    public GameObject end_gui;
    /// <summary>
    /// Guard so the end screen is spawned once; step keeps growing after the finish condition first
    /// holds.
    /// </summary>
    int one_finish;
    /// <summary>
    /// Vertical offset shared by both members of one enemy11 pair, between -40 and 40.
    /// </summary>
    float random_for_enemy11;
    
    /// <summary>
    /// Looks up the camera and player by scene name; Update reads both on its first frame.
    /// </summary>
    public virtual void Start() {
        my_camera = GameObject.Find("camera");
        my_gg_s = GameObject.Find("gg").GetComponent("gg_s") as gg_s;
    }
    
    public virtual void Update() {
        // A destroyed Unity object compares equal to null, so step advances before either
        // mini-boss is spawned and again once the current one has been destroyed. While one is
        // alive, the schedule is paused.
        if ((mini_boss1_s == null && mini_boss2_s == null)) {
            step++;
        }
        // While the player's dead counter is positive, step is forced back to zero every frame,
        // restarting every wave from the top. The spawn timers and mini-boss flags keep their
        // values.
        if (my_gg_s.dead > 0) {
            step = 0;
        }
        // rel[0] must hit exactly 200 to fire, so a pair of enemy14 appears every 200 frames, one
        // 90 above and one 90 below the camera at camera z plus 50. Its y field is 1 for the upper
        // one and 2 for the lower.
        if (((step > 50) && (step < 1000))) {
            rel[0]++;
            if ((rel[0] == 200)) {
                rel[0] = 0;
                {
                    enemy14_s = (Instantiate(enemy14, new Vector3(0, (my_camera.transform.position.y + 90), (my_camera.transform.position.z + 50)), Quaternion.Euler(0, 0, 0)) as GameObject).GetComponent("enemy14_s") as enemy14_s;
                    enemy14_s.my_gg_s = my_gg_s;
                    enemy14_s.my_camera = my_camera;
                    enemy14_s.y = 1;
                    enemy14_s.hp = 100;
                    
                    enemy14_s = (Instantiate(enemy14, new Vector3(0, (my_camera.transform.position.y - 90), (my_camera.transform.position.z + 50)), Quaternion.Euler(0, 0, 0)) as GameObject).GetComponent("enemy14_s") as enemy14_s;
                    enemy14_s.my_gg_s = my_gg_s;
                    enemy14_s.my_camera = my_camera;
                    enemy14_s.y = 2;
                    enemy14_s.hp = 100;
                }
            }
        }
        // Same 200-frame timer, now spawning enemy6 pairs at camera y plus and minus 80, with
        // target_y -20 for the upper one and 70 for the lower. Both windows use strict bounds, so
        // neither runs at step 1000 itself.
        if (((step > 1000) && (step < 2000))) {
            rel[0]++;
            if ((rel[0] == 200)) {
                rel[0] = 0;
                y = (my_camera.transform.position.y + 80);
                enemy6_s = (Instantiate(enemy6, new Vector3(0, y, (my_camera.transform.position.z + 30)), Quaternion.Euler(0, 0, 0)) as GameObject).GetComponent("enemy6_s") as enemy6_s;
                enemy6_s.my_gg_s = my_gg_s;
                enemy6_s.my_camera = my_camera;
                enemy6_s.y = 1;
                enemy6_s.target_y = -20;
                y = (my_camera.transform.position.y - 80);
                enemy6_s = (Instantiate(enemy6, new Vector3(0, y, (my_camera.transform.position.z + 30)), Quaternion.Euler(0, 0, 0)) as GameObject).GetComponent("enemy6_s") as enemy6_s;
                enemy6_s.my_gg_s = my_gg_s;
                enemy6_s.my_camera = my_camera;
                enemy6_s.y = 2;
                enemy6_s.target_y = 70;
            }
        }
        // At exactly step 1000 a bonus of index 1 is placed at the camera's height, 150 further
        // along z.
        if ((step == 1000)) {
            bonus_s = (Instantiate(bonus, new Vector3(0, my_camera.transform.position.y, (my_camera.transform.position.z + 150)), Quaternion.Euler(0, 0, 0)) as GameObject).GetComponent("bonus_base_s") as bonus_base_s;
            bonus_s.index = 1;
        }
        // Two enemy3 with 150 hp at fixed, not camera-relative, heights: y = -30 + 10 * lane gives
        // -40 for lane -1 and 80 for lane 11.
        if (((step == 1000) || (step == 1300))) {
            y = -1;
            y = (-30 + (10 * y));
            enemy3_s = (Instantiate(enemy3, new Vector3(0, y, (my_camera.transform.position.z + 140)), Quaternion.Euler(0, 0, 0)) as GameObject).GetComponent("enemy3_s") as enemy3_s;
            enemy3_s.my_gg_s = my_gg_s;
            enemy3_s.my_camera = my_camera;
            // Adds 0.5 on each axis to the prefab's existing scale rather than replacing it.
            enemy3_s.transform.localScale = (enemy3_s.transform.localScale + new Vector3(0.5f, 0.5f, 0.5f));
            enemy3_s.hp = 150;
            y = 11;
            y = (-30 + (10 * y));
            enemy3_s = (Instantiate(enemy3, new Vector3(0, y, (my_camera.transform.position.z + 140)), Quaternion.Euler(0, 0, 0)) as GameObject).GetComponent("enemy3_s") as enemy3_s;
            enemy3_s.my_gg_s = my_gg_s;
            enemy3_s.my_camera = my_camera;
            enemy3_s.transform.localScale = (enemy3_s.transform.localScale + new Vector3(0.5f, 0.5f, 0.5f));
            enemy3_s.hp = 150;
        }
        // Overlaps the enemy6 window but uses its own timer rel[1]. Firing when the count passes
        // 80 means one enemy5 pair every 81 frames, placed at camera z minus 40.
        if (((step > 1650) && (step < 2000))) {
            rel[1]++;
            if ((rel[1] > 80)) {
                rel[1] = 0;
                enemy5_s = (Instantiate(enemy5, new Vector3(0, (my_camera.transform.position.y + 90), (my_camera.transform.position.z - 40)), Quaternion.Euler(0, 0, 0)) as GameObject).GetComponent("enemy5_s") as enemy5_s;
                enemy5_s.my_gg_s = my_gg_s;
                enemy5_s.my_camera = my_camera;
                enemy5_s.y = 1;
                
                enemy5_s = (Instantiate(enemy5, new Vector3(0, (my_camera.transform.position.y - 90), (my_camera.transform.position.z - 40)), Quaternion.Euler(0, 0, 0)) as GameObject).GetComponent("enemy5_s") as enemy5_s;
                enemy5_s.my_gg_s = my_gg_s;
                enemy5_s.my_camera = my_camera;
                enemy5_s.y = 2;
            }
        }
        // An enemy12 pair every 71 frames: the upper one starts 100 above the camera heading down,
        // and the lower one 100 below heading up, at different depths.
        if (((step > 2050) && (step < 2300))) {
            rel[0]++;
            if ((rel[0] > 70)) {
                rel[0] = 0;
                enemy12_s = (Instantiate(enemy12, new Vector3(0, (my_camera.transform.position.y + 100), (my_camera.transform.position.z + 70)), Quaternion.Euler(0, 0, 0)) as GameObject).GetComponent("enemy12_s") as enemy12_s;
                enemy12_s.my_gg_s = my_gg_s;
                enemy12_s.my_camera = my_camera;
                enemy12_s.dir = "down";
                enemy12_s.hp = 20;
                
                enemy12_s = (Instantiate(enemy12, new Vector3(0, (my_camera.transform.position.y - 100), (my_camera.transform.position.z + 30)), Quaternion.Euler(0, 0, 0)) as GameObject).GetComponent("enemy12_s") as enemy12_s;
                enemy12_s.my_gg_s = my_gg_s;
                enemy12_s.my_camera = my_camera;
                enemy12_s.dir = "up";
                enemy12_s.hp = 20;
            }
        }
        // The flag matters because step stays at 2400 for every frame the first mini-boss is
        // alive.
        if (((step == 2400) && (boss_create == 0))) {
            boss_create = 1;
            mini_boss1_s = (Instantiate(mini_boss1, new Vector3(0, (my_camera.transform.position.y + 150), (my_camera.transform.position.z + 150)), Quaternion.Euler(0, 0, 0)) as GameObject).GetComponent("mini_boss1_s") as mini_boss1_s;
            mini_boss1_s.my_gg_s = my_gg_s;
            mini_boss1_s.my_camera = my_camera;
        }
        // Reached only after mini_boss1 has been destroyed, since step cannot pass 2400 before
        // then.
        if (((step == 2500) && (boss2_create == 0))) {
            boss2_create = 1;
            mini_boss2_s = (Instantiate(mini_boss2, new Vector3(0, (my_camera.transform.position.y + 150), (my_camera.transform.position.z + 150)), Quaternion.Euler(0, 0, 0)) as GameObject).GetComponent("mini_boss2_s") as mini_boss2_s;
            mini_boss2_s.my_gg_s = my_gg_s;
            mini_boss2_s.my_camera = my_camera;
        }
        // Every 41 frames, two enemy11 spawn 60 apart vertically around a shared random offset.
        // For example, Random.value 0.25 gives -40 + 20 = -20, so they appear at camera y + 10 and
        // camera y - 50.
        if (((step > 2800) && (step < 3200))) {
            rel[0]++;
            if ((rel[0] > 40)) {
                rel[0] = 0;
                random_for_enemy11 = -40;
                random_for_enemy11 += (Random.value * 80);
                enemy11_first_s = (Instantiate(enemy11, new Vector3(0, ((my_camera.transform.position.y + 30) + random_for_enemy11), (my_camera.transform.position.z + 130)), Quaternion.Euler(0, 0, 0)) as GameObject).GetComponent("enemy11_s") as enemy11_s;
                enemy11_first_s.my_gg_s = my_gg_s;
                enemy11_first_s.my_camera = my_camera;
                enemy11_first_s.speed = 4;
                // The first enemy's first points at itself and its second at the partner; the
                // partner's second points back, linking the pair both ways.
                enemy11_first_s.first = enemy11_first_s.gameObject;
                enemy11_first_s.scale = 1.25f;
                enemy11_first_s.hp = 40;
                enemy11_second_s = (Instantiate(enemy11, new Vector3(0, ((my_camera.transform.position.y - 30) + random_for_enemy11), (my_camera.transform.position.z + 130)), Quaternion.Euler(0, 0, 0)) as GameObject).GetComponent("enemy11_s") as enemy11_s;
                enemy11_second_s.my_gg_s = my_gg_s;
                enemy11_second_s.my_camera = my_camera;
                enemy11_second_s.speed = 4;
                enemy11_second_s.hp = 40;
                enemy11_first_s.second = enemy11_second_s.gameObject;
                enemy11_second_s.second = enemy11_first_s.gameObject;
            }
        }
        // Every 81 frames, enemy11_attack lays down a grid of enemy11 pairs.
        if (((step > 3250) && (step < 3800))) {
            rel[0]++;
            if ((rel[0] > 80)) {
                rel[0] = 0;
                enemy11_attack();
                
            }
        }
        // Bonus of index 1 here, and another of index 2 at step 4500, both at camera height, 150
        // further along z.
        if ((step == 4100)) {
            bonus_s = (Instantiate(bonus, new Vector3(0, my_camera.transform.position.y, (my_camera.transform.position.z + 150)), Quaternion.Euler(0, 0, 0)) as GameObject).GetComponent("bonus_base_s") as bonus_base_s;
            bonus_s.index = 1;
        }
        if ((step == 4500)) {
            bonus_s = (Instantiate(bonus, new Vector3(0, my_camera.transform.position.y, (my_camera.transform.position.z + 150)), Quaternion.Euler(0, 0, 0)) as GameObject).GetComponent("bonus_base_s") as bonus_base_s;
            bonus_s.index = 2;
        }
        // enemy13 with 80 hp, 100 below the camera, three times 300 steps apart; the first one
        // comes just before the enemy9 window opens.
        if (((step == 4000) || (step == 4300) || (step == 4600))) {
            enemy13_s = (Instantiate(enemy13, new Vector3(0, (my_camera.transform.position.y - 100), (my_camera.transform.position.z + 50)), Quaternion.Euler(0, 0, 0)) as GameObject).GetComponent("enemy13_s") as enemy13_s;
            enemy13_s.my_gg_s = my_gg_s;
            enemy13_s.my_camera = my_camera;
            enemy13_s.hp = 80;
        }
        // enemy9 with 50 hp every 71 frames, 90 below the camera.
        if (((step > 4000) && (step < 5000))) {
            rel[0]++;
            if ((rel[0] > 70)) {
                rel[0] = 0;
                enemy9_s = (Instantiate(enemy9, new Vector3(0, (my_camera.transform.position.y - 90), (my_camera.transform.position.z + 100)), Quaternion.Euler(0, 0, 0)) as GameObject).GetComponent("enemy9_s") as enemy9_s;
                enemy9_s.my_gg_s = my_gg_s;
                enemy9_s.my_camera = my_camera;
                enemy9_s.hp = 50;
            }
        }
        // Finishes only after step 5100, when no object tagged enemy is found and the player is
        // alive. Because one_finish is tested last, the tag search runs every frame past 5100.
        if (((step > 5100) && (GameObject.FindGameObjectsWithTag("enemy").Length == 0) && (my_gg_s.dead == 0) && (one_finish == 0))) {
            one_finish = 1;
            // The end screen is spawned at this controller's position and told which level
            // follows, and to_side = 1 is set on the player at the same moment.
            stat_gui_s stat_gui = (Instantiate(end_gui, this.transform.position, Quaternion.Euler(0, 0, 0)) as GameObject).GetComponent("stat_gui_s") as stat_gui_s;
            stat_gui.next_level = next_level;
            my_gg_s.to_side = 1;
        }
    }
    
    /// <summary>
    /// Disabling the behaviour stops Unity calling Update, freezing step and all timers until play
    /// re-enables it.
    /// </summary>
    public virtual void pause() {
        this.enabled = false;
    }
    
    public virtual void play() {
        this.enabled = true;
    }
    
    /// <summary>
    /// Builds enemy11 pairs at five fixed heights, leaving one height out at random. skipped_row =
    /// 1 + Ceil(Random.value * 3) lies between 1 and 4 (0.5 gives 1 + 2 = 3, and 0 gives 1). So one
    /// of the first four heights is always dropped, the fifth is always built, and each call makes
    /// four pairs, eight enemies.
    /// </summary>
    public virtual void enemy11_attack() {
        int skipped_row = (int)(1 + Mathf.Ceil((Random.value * 3)));
        if ((skipped_row != 1)) {
            y = -7;
            y = (-30 + (10 * y));
            // Heights here are absolute, not camera-relative: centre -30 + 10 * -7 = -100 puts the
            // pair at y -70 and -130.
            enemy11_first_s = (Instantiate(enemy11, new Vector3(0, (y + 30), (my_camera.transform.position.z + 130)), Quaternion.Euler(0, 0, 0)) as GameObject).GetComponent("enemy11_s") as enemy11_s;
            enemy11_first_s.my_gg_s = my_gg_s;
            enemy11_first_s.my_camera = my_camera;
            enemy11_first_s.speed = 3.5f;
            enemy11_first_s.first = enemy11_first_s.gameObject;
            enemy11_first_s.scale = 1.25f;
            enemy11_first_s.hp = 100;
            enemy11_first_s.size = 10;
            enemy11_second_s = (Instantiate(enemy11, new Vector3(0, (y - 30), (my_camera.transform.position.z + 130)), Quaternion.Euler(0, 0, 0)) as GameObject).GetComponent("enemy11_s") as enemy11_s;
            enemy11_second_s.my_gg_s = my_gg_s;
            enemy11_second_s.my_camera = my_camera;
            enemy11_second_s.speed = 3.5f;
            enemy11_second_s.hp = 100;
            enemy11_second_s.size = 10;
            enemy11_first_s.second = enemy11_second_s.gameObject;
            enemy11_second_s.second = enemy11_first_s.gameObject;
        }
        // Centre -50, members at -20 and -80. Centres are 50 apart while members are 60 apart, so
        // neighbouring pairs interleave.
        if ((skipped_row != 2)) {
            y = -2;
            y = (-30 + (10 * y));
            enemy11_first_s = (Instantiate(enemy11, new Vector3(0, (y + 30), (my_camera.transform.position.z + 130)), Quaternion.Euler(0, 0, 0)) as GameObject).GetComponent("enemy11_s") as enemy11_s;
            enemy11_first_s.my_gg_s = my_gg_s;
            enemy11_first_s.my_camera = my_camera;
            enemy11_first_s.speed = 3.5f;
            enemy11_first_s.first = enemy11_first_s.gameObject;
            enemy11_first_s.scale = 1.25f;
            enemy11_first_s.hp = 100;
            enemy11_first_s.size = 10;
            enemy11_second_s = (Instantiate(enemy11, new Vector3(0, (y - 30), (my_camera.transform.position.z + 130)), Quaternion.Euler(0, 0, 0)) as GameObject).GetComponent("enemy11_s") as enemy11_s;
            enemy11_second_s.my_gg_s = my_gg_s;
            enemy11_second_s.my_camera = my_camera;
            enemy11_second_s.speed = 3.5f;
            enemy11_second_s.hp = 100;
            enemy11_second_s.size = 10;
            enemy11_first_s.second = enemy11_second_s.gameObject;
            enemy11_second_s.second = enemy11_first_s.gameObject;
        }
        // Centre 0, members at 30 and -30.
        if ((skipped_row != 3)) {
            y = 3;
            y = (-30 + (10 * y));
            enemy11_first_s = (Instantiate(enemy11, new Vector3(0, (y + 30), (my_camera.transform.position.z + 130)), Quaternion.Euler(0, 0, 0)) as GameObject).GetComponent("enemy11_s") as enemy11_s;
            enemy11_first_s.my_gg_s = my_gg_s;
            enemy11_first_s.my_camera = my_camera;
            enemy11_first_s.speed = 3.5f;
            enemy11_first_s.first = enemy11_first_s.gameObject;
            enemy11_first_s.scale = 1.25f;
            enemy11_first_s.hp = 100;
            enemy11_first_s.size = 10;
            enemy11_second_s = (Instantiate(enemy11, new Vector3(0, (y - 30), (my_camera.transform.position.z + 130)), Quaternion.Euler(0, 0, 0)) as GameObject).GetComponent("enemy11_s") as enemy11_s;
            enemy11_second_s.my_gg_s = my_gg_s;
            enemy11_second_s.my_camera = my_camera;
            enemy11_second_s.speed = 3.5f;
            enemy11_second_s.hp = 100;
            enemy11_second_s.size = 10;
            enemy11_first_s.second = enemy11_second_s.gameObject;
            enemy11_second_s.second = enemy11_first_s.gameObject;
        }
        if ((skipped_row != 4)) {
            y = 8;
            y = (-30 + (10 * y));
            enemy11_first_s = (Instantiate(enemy11, new Vector3(0, (y + 30), (my_camera.transform.position.z + 130)), Quaternion.Euler(0, 0, 0)) as GameObject).GetComponent("enemy11_s") as enemy11_s;
            enemy11_first_s.my_gg_s = my_gg_s;
            enemy11_first_s.my_camera = my_camera;
            enemy11_first_s.speed = 3.5f;
            enemy11_first_s.first = enemy11_first_s.gameObject;
            enemy11_first_s.scale = 1.25f;
            enemy11_first_s.hp = 100;
            enemy11_first_s.size = 10;
            enemy11_second_s = (Instantiate(enemy11, new Vector3(0, (y - 30), (my_camera.transform.position.z + 130)), Quaternion.Euler(0, 0, 0)) as GameObject).GetComponent("enemy11_s") as enemy11_s;
            enemy11_second_s.my_gg_s = my_gg_s;
            enemy11_second_s.my_camera = my_camera;
            enemy11_second_s.speed = 3.5f;
            enemy11_second_s.hp = 100;
            enemy11_second_s.size = 10;
            enemy11_first_s.second = enemy11_second_s.gameObject;
            enemy11_second_s.second = enemy11_first_s.gameObject;
        }
        if ((skipped_row != 5)) {
            y = 13;
            y = (-30 + (10 * y));
            enemy11_first_s = (Instantiate(enemy11, new Vector3(0, (y + 30), (my_camera.transform.position.z + 130)), Quaternion.Euler(0, 0, 0)) as GameObject).GetComponent("enemy11_s") as enemy11_s;
            enemy11_first_s.my_gg_s = my_gg_s;
            enemy11_first_s.my_camera = my_camera;
            enemy11_first_s.speed = 3.5f;
            enemy11_first_s.first = enemy11_first_s.gameObject;
            enemy11_first_s.scale = 1.25f;
            enemy11_first_s.hp = 100;
            enemy11_first_s.size = 10;
            enemy11_second_s = (Instantiate(enemy11, new Vector3(0, (y - 30), (my_camera.transform.position.z + 130)), Quaternion.Euler(0, 0, 0)) as GameObject).GetComponent("enemy11_s") as enemy11_s;
            enemy11_second_s.my_gg_s = my_gg_s;
            enemy11_second_s.my_camera = my_camera;
            enemy11_second_s.speed = 3.5f;
            enemy11_second_s.hp = 100;
            enemy11_second_s.size = 10;
            enemy11_first_s.second = enemy11_second_s.gameObject;
            enemy11_second_s.second = enemy11_first_s.gameObject;
        }
    }
    
    /// <summary>
    /// Restarts the schedule from step zero without touching timers, flags or objects already
    /// spawned.
    /// </summary>
    public virtual void load_time() {
        step = 0;
    }
}
