/*
 * Turns controller input into a screen cursor that highlights and presses the menu buttons of
 * whichever screen curr_scene names. Start caches the button components for that screen by object
 * name. Each Update then eases and applies the stick values, keeps the cursor on screen, and, once
 * connected() has set ready, scales every button back to 1. It enlarges the one under the cursor
 * to 1.1 and calls its press() when a face button was reported since the last frame. The button_*
 * and get_dir_* methods only store values that the next Update consumes, and OnGUI draws the
 * cursor.
 */
using UnityEngine;

[System.Serializable]
public class moga_s : MonoBehaviour
{
	
	/// <summary>
	/// Eased copies of the stick axes: each Update moves dir_x and dir_y one fifth of the way
	/// toward dir_x2 and dir_y2.
	/// </summary>
	public float dir_x;
	public float dir_y;
	public float dir_z;
	public float dir_r;
	/// <summary>
	/// Latest raw axis values stored by the get_dir_* methods. The cursor moves by these directly,
	/// not by the eased copies.
	/// </summary>
	public float dir_x2;
	public float dir_y2;
	public float dir_z2;
	public float dir_r2;
	/// <summary>
	/// Set to 1 by button_a() and the others, and read by the next Update to press the hovered
	/// button. Outside the pause screen they are cleared at the end of every Update, so one report
	/// triggers at most one frame of presses.
	/// </summary>
	public int button_value_a;
	public int button_value_b;
	public int button_value_x;
	public int button_value_y;
	public int button_value_start;
	private shop_button_cannon_s shop_button_cannon_s;
	private shop_button_energy_s shop_button_energy_s;
	private shop_button_life_s shop_button_life_s;
	private shop_button_power_s shop_button_power_s;
	private shop_button_start_s shop_button_start_s;
	private shop_button_superattack_s shop_button_superattack_s;
	private shop_button_return_s shop_button_return_s;
	private button_exit_game_s button_exit_game_s;
	private button_new_s button_new_s;
	private button_to_mission_select_s button_to_mission_select_s;
	private options_button_s options_button_s;
	private facebook_s facebook_s;
	private moregames_s moregames_s;
	private rateme_s rateme_s;
	private adv_s adv_s;
	private options_return_s options_return_s;
	private button_to_shop_s button_to_shop_s;
	private mission_return_s mission_return_s;
	private diff_return_s diff_return_s;
	private diff_easy_s diff_easy_s;
	private diff_hard_s diff_hard_s;
	private diff_norm_s diff_norm_s;
	private button_later_s button_later_s;
	private button_rateme_s button_rateme_s;
	/// <summary>
	/// Screen name chosen outside this class, for example in the Inspector. Start and Update
	/// compare it with "shop", "base_menu", "options", "mission", "diff", "pause" and "rateme", and
	/// any other value gives a cursor with no buttons.
	/// </summary>
	public string curr_scene;
	/// <summary>
	/// Stays 0 until connected() sets it to 1. Until then the cursor still moves, but nothing is
	/// highlighted, pressed or drawn.
	/// </summary>
	public int ready;
	private int one_cursor_create;
	public Texture2D cursor_image;
	public float cursor_x;
	public float cursor_y;
	/// <summary>
	/// Size of the drawn cursor image, fixed in Start from the screen size at that moment.
	/// </summary>
	private float cursor_width;
	private float cursor_height;
	/// <summary>
	/// Frames left before the *_pressed flags are cleared. Each *_was_pressed call sets it to 2.
	/// </summary>
	private int up_end;
	/// <summary>
	/// Short-lived press flags that are public for other scripts to read. Update clears all four
	/// together when up_end runs out.
	/// </summary>
	public int a_pressed;
	public int b_pressed;
	public int x_pressed;
	public int y_pressed;
	private pause_menu_s pause_menu_s;
	private pause_continue_s pause_continue_s;
	/// <summary>
	/// Counts consecutive paused Updates on the pause screen, and is reset to 0 whenever time runs
	/// again.
	/// </summary>
	private int pause_time;
	
	public virtual void Start()
	{
		// On a 1280x720 screen the cursor is 128 by 93.6 pixels and starts at 640,360.
		cursor_width = Screen.width * 0.1f;
		cursor_height = Screen.height * 0.13f;
		// Integer division, so an odd width such as 1281 gives 640.
		cursor_x = Screen.width / 2;
		cursor_y = Screen.height / 2;
		// Only the current screen's buttons are looked up. Update uses these references without
		// null checks, so the named objects must already exist in the scene when Start runs.
		if (curr_scene == "shop"){
			print("moga in shop");
			shop_button_cannon_s = (shop_button_cannon_s)GameObject.Find("button_cannon").GetComponent("shop_button_cannon_s");
			shop_button_energy_s = (shop_button_energy_s)GameObject.Find("button_energy").GetComponent("shop_button_energy_s");
			shop_button_life_s = (shop_button_life_s)GameObject.Find("button_life").GetComponent("shop_button_life_s");
			shop_button_power_s = (shop_button_power_s)GameObject.Find("button_power").GetComponent("shop_button_power_s");
			shop_button_start_s = (shop_button_start_s)GameObject.Find("button_start").GetComponent("shop_button_start_s");
			shop_button_superattack_s = (shop_button_superattack_s)GameObject.Find("button_superattack").GetComponent("shop_button_superattack_s");
			shop_button_return_s = (shop_button_return_s)GameObject.Find("button_return").GetComponent("shop_button_return_s");
		}
		if (curr_scene == "base_menu"){
			button_exit_game_s = GameObject.Find("game_exit").GetComponent<button_exit_game_s>();
			button_new_s = GameObject.Find("game_new").GetComponent<button_new_s>();
			button_to_mission_select_s = GameObject.Find("game_start").GetComponent<button_to_mission_select_s>();
			options_button_s = GameObject.Find("options_button").GetComponent<options_button_s>();
			facebook_s = GameObject.Find("facebook").GetComponent<facebook_s>();
			moregames_s = GameObject.Find("moregames").GetComponent<moregames_s>();
			rateme_s = GameObject.Find("rateme").GetComponent<rateme_s>();
			adv_s = GameObject.Find("adv").GetComponent<adv_s>();
		}
		// The pause screen's buttons are not fetched here. Update finds them later, because they
		// exist only while the game is paused.
		if (curr_scene == "options")
			options_return_s = GameObject.Find("return_button").GetComponent<options_return_s>();
		if (curr_scene == "mission"){
			button_to_shop_s = GameObject.Find("button_start").GetComponent<button_to_shop_s>();
			mission_return_s = GameObject.Find("return").GetComponent<mission_return_s>();
		}
		if (curr_scene == "diff"){
			diff_return_s = GameObject.Find("return").GetComponent<diff_return_s>();
			diff_easy_s = GameObject.Find("level_easy").GetComponent<diff_easy_s>();
			diff_norm_s = GameObject.Find("level_norm").GetComponent<diff_norm_s>();
			diff_hard_s = GameObject.Find("level_hard").GetComponent<diff_hard_s>();
		}
		if (curr_scene == "rateme"){
			button_later_s = GameObject.Find("button_later").GetComponent<button_later_s>();
			button_rateme_s = GameObject.Find("button_rateme").GetComponent<button_rateme_s>();
		}
	}
	
	public virtual void Update()
	{
		// With dir_x at 0 and dir_x2 held at 1, dir_x becomes 0.2, then 0.36, then 0.488, closing
		// one fifth of the remaining gap each frame.
		dir_x -= ((dir_x - dir_x2) / 5);
		dir_y -= ((dir_y - dir_y2) / 5);
		// The move is 16 pixels per frame per unit of stick and is not scaled by frame time, so a
		// full deflection of 1 moves 16 pixels each frame. Because GUI coordinates grow downward,
		// a positive dir_y2 moves the cursor down.
		cursor_x += (dir_x2 * 16);
		cursor_y += (dir_y2 * 16);
		// Clamping keeps the cursor's top-left corner within 0 to Screen.width and 0 to
		// Screen.height. The image itself can still hang past the right or bottom edge.
		if ((cursor_x > Screen.width)){
			cursor_x = Screen.width;
		}
		if ((cursor_y > Screen.height)){
			cursor_y = Screen.height;
		}
		if ((cursor_x < 0)){
			cursor_x = 0;
		}
		if ((cursor_y < 0)){
			cursor_y = 0;
		}
		// Hover and press handling wait for connected(). The button values are still cleared below
		// even when ready is 0.
		if ((ready == 1)){
			if (curr_scene == "shop"){
				// All buttons go back to scale 1 first, so only a button hovered in this frame
				// keeps the 1.1 highlight. Without this reset a highlight would stay after the
				// cursor leaves.
				shop_button_cannon_s.force_scale = 1;
				shop_button_energy_s.force_scale = 1;
				shop_button_life_s.force_scale = 1;
				shop_button_power_s.force_scale = 1;
				shop_button_return_s.force_scale = 1;
				shop_button_start_s.force_scale = 1;
				shop_button_superattack_s.force_scale = 1;
				// Tests the cursor's top-left point against the button's x, y, width and height
				// with strict comparisons, so a point exactly on an edge does not count as inside.
				if ((((((cursor_x > shop_button_cannon_s.x) && (cursor_x < shop_button_cannon_s.x + shop_button_cannon_s.width)) && (cursor_y > shop_button_cannon_s.y)) && (cursor_y < shop_button_cannon_s.y + shop_button_cannon_s.height)))){
					shop_button_cannon_s.force_scale = 1.1f;
					// Any of the four face buttons presses the hovered button, and start does not.
					// press() is called in every frame the value is 1, which is normally one frame
					// per report.
					if ((((((button_value_a == 1) || (button_value_b == 1)) || (button_value_x == 1)) || (button_value_y == 1)))){
						shop_button_cannon_s.press();
					}
				}
				if ((((((cursor_x > shop_button_energy_s.x) && (cursor_x < shop_button_energy_s.x + shop_button_energy_s.width)) && (cursor_y > shop_button_energy_s.y)) && (cursor_y < shop_button_energy_s.y + shop_button_energy_s.height)))){
					shop_button_energy_s.force_scale = 1.1f;
					if ((((((button_value_a == 1) || (button_value_b == 1)) || (button_value_x == 1)) || (button_value_y == 1)))){
						shop_button_energy_s.press();
					}
				}
				if ((((((cursor_x > shop_button_life_s.x) && (cursor_x < shop_button_life_s.x + shop_button_life_s.width)) && (cursor_y > shop_button_life_s.y)) && (cursor_y < shop_button_life_s.y + shop_button_life_s.height)))){
					shop_button_life_s.force_scale = 1.1f;
					if ((((((button_value_a == 1) || (button_value_b == 1)) || (button_value_x == 1)) || (button_value_y == 1)))){
						shop_button_life_s.press();
					}
				}
				if ((((((cursor_x > shop_button_power_s.x) && (cursor_x < shop_button_power_s.x + shop_button_power_s.width)) && (cursor_y > shop_button_power_s.y)) && (cursor_y < shop_button_power_s.y + shop_button_power_s.height)))){
					shop_button_power_s.force_scale = 1.1f;
					if ((((((button_value_a == 1) || (button_value_b == 1)) || (button_value_x == 1)) || (button_value_y == 1)))){
						shop_button_power_s.press();
					}
				}
				if ((((((cursor_x > shop_button_return_s.x) && (cursor_x < shop_button_return_s.x + shop_button_return_s.width)) && (cursor_y > shop_button_return_s.y)) && (cursor_y < shop_button_return_s.y + shop_button_return_s.height)))){
					shop_button_return_s.force_scale = 1.1f;
					if ((((((button_value_a == 1) || (button_value_b == 1)) || (button_value_x == 1)) || (button_value_y == 1)))){
						shop_button_return_s.press();
					}
				}
				if ((((((cursor_x > shop_button_start_s.x) && (cursor_x < shop_button_start_s.x + shop_button_start_s.width)) && (cursor_y > shop_button_start_s.y)) && (cursor_y < shop_button_start_s.y + shop_button_start_s.height)))){
					shop_button_start_s.force_scale = 1.1f;
					if ((((((button_value_a == 1) || (button_value_b == 1)) || (button_value_x == 1)) || (button_value_y == 1)))){
						shop_button_start_s.press();
					}
				}
				if ((((((cursor_x > shop_button_superattack_s.x) && (cursor_x < shop_button_superattack_s.x + shop_button_superattack_s.width)) && (cursor_y > shop_button_superattack_s.y)) && (cursor_y < shop_button_superattack_s.y + shop_button_superattack_s.height)))){
					shop_button_superattack_s.force_scale = 1.1f;
					if ((((((button_value_a == 1) || (button_value_b == 1)) || (button_value_x == 1)) || (button_value_y == 1)))){
						shop_button_superattack_s.press();
					}
				}
			}
			// Each button is tested separately and the values are not cleared between tests. If
			// two buttons overlap under the cursor, both are highlighted and both are pressed in
			// the same frame.
			if (curr_scene == "base_menu"){
				button_exit_game_s.force_scale = 1;
				button_new_s.force_scale = 1;
				button_to_mission_select_s.force_scale = 1;
				options_button_s.force_scale = 1;
				facebook_s.force_scale = 1;
				moregames_s.force_scale = 1;
				rateme_s.force_scale = 1;
				adv_s.force_scale = 1;
				if ((((((cursor_x > button_exit_game_s.x) && (cursor_x < button_exit_game_s.x + button_exit_game_s.width)) && (cursor_y > button_exit_game_s.y)) && (cursor_y < button_exit_game_s.y + button_exit_game_s.height)))){
					button_exit_game_s.force_scale = 1.1f;
					if ((((((button_value_a == 1) || (button_value_b == 1)) || (button_value_x == 1)) || (button_value_y == 1)))){
						button_exit_game_s.press();
					}
				}
				if ((((((cursor_x > button_new_s.x) && (cursor_x < button_new_s.x + button_new_s.width)) && (cursor_y > button_new_s.y)) && (cursor_y < button_new_s.y + button_new_s.height)))){
					button_new_s.force_scale = 1.1f;
					if ((((((button_value_a == 1) || (button_value_b == 1)) || (button_value_x == 1)) || (button_value_y == 1)))){
						button_new_s.press();
					}
				}
				if ((((((cursor_x > button_to_mission_select_s.x) && (cursor_x < button_to_mission_select_s.x + button_to_mission_select_s.width)) && (cursor_y > button_to_mission_select_s.y)) && (cursor_y < button_to_mission_select_s.y + button_to_mission_select_s.height)))){
					button_to_mission_select_s.force_scale = 1.1f;
					if ((((((button_value_a == 1) || (button_value_b == 1)) || (button_value_x == 1)) || (button_value_y == 1)))){
						button_to_mission_select_s.press();
					}
				}
				if ((((((cursor_x > options_button_s.x) && (cursor_x < options_button_s.x + options_button_s.width)) && (cursor_y > options_button_s.y)) && (cursor_y < options_button_s.y + options_button_s.height)))){
					options_button_s.force_scale = 1.1f;
					if ((((((button_value_a == 1) || (button_value_b == 1)) || (button_value_x == 1)) || (button_value_y == 1)))){
						options_button_s.press();
					}
				}
				if ((((((cursor_x > facebook_s.x) && (cursor_x < facebook_s.x + facebook_s.width)) && (cursor_y > facebook_s.y)) && (cursor_y < facebook_s.y + facebook_s.height)))){
					facebook_s.force_scale = 1.1f;
					if ((((((button_value_a == 1) || (button_value_b == 1)) || (button_value_x == 1)) || (button_value_y == 1)))){
						facebook_s.press();
					}
				}
				if ((((((cursor_x > moregames_s.x) && (cursor_x < moregames_s.x + moregames_s.width)) && (cursor_y > moregames_s.y)) && (cursor_y < moregames_s.y + moregames_s.height)))){
					moregames_s.force_scale = 1.1f;
					if ((((((button_value_a == 1) || (button_value_b == 1)) || (button_value_x == 1)) || (button_value_y == 1)))){
						moregames_s.press();
					}
				}
				if ((((((cursor_x > rateme_s.x) && (cursor_x < rateme_s.x + rateme_s.width)) && (cursor_y > rateme_s.y)) && (cursor_y < rateme_s.y + rateme_s.height)))){
					rateme_s.force_scale = 1.1f;
					if ((((((button_value_a == 1) || (button_value_b == 1)) || (button_value_x == 1)) || (button_value_y == 1)))){
						rateme_s.press();
					}
				}
				if ((((((cursor_x > adv_s.x) && (cursor_x < adv_s.x + adv_s.width)) && (cursor_y > adv_s.y)) && (cursor_y < adv_s.y + adv_s.height)))){
					adv_s.force_scale = 1.1f;
					if ((((((button_value_a == 1) || (button_value_b == 1)) || (button_value_x == 1)) || (button_value_y == 1)))){
						adv_s.press();
					}
				}
			}
			if (curr_scene == "options"){
				options_return_s.force_scale = 1;
				if ((((((cursor_x > options_return_s.x) && (cursor_x < options_return_s.x + options_return_s.width)) && (cursor_y > options_return_s.y)) && (cursor_y < options_return_s.y + options_return_s.height)))){
					options_return_s.force_scale = 1.1f;
					if ((((((button_value_a == 1) || (button_value_b == 1)) || (button_value_x == 1)) || (button_value_y == 1)))){
						options_return_s.press();
					}
				}
			}
			if (curr_scene == "mission"){
				button_to_shop_s.force_scale = 1;
				mission_return_s.force_scale = 1;
				if ((((((cursor_x > button_to_shop_s.x) && (cursor_x < button_to_shop_s.x + button_to_shop_s.width)) && (cursor_y > button_to_shop_s.y)) && (cursor_y < button_to_shop_s.y + button_to_shop_s.height)))){
					button_to_shop_s.force_scale = 1.1f;
					if ((((((button_value_a == 1) || (button_value_b == 1)) || (button_value_x == 1)) || (button_value_y == 1)))){
						button_to_shop_s.press();
					}
				}
				if ((((((cursor_x > mission_return_s.x) && (cursor_x < mission_return_s.x + mission_return_s.width)) && (cursor_y > mission_return_s.y)) && (cursor_y < mission_return_s.y + mission_return_s.height)))){
					mission_return_s.force_scale = 1.1f;
					if ((((((button_value_a == 1) || (button_value_b == 1)) || (button_value_x == 1)) || (button_value_y == 1)))){
						mission_return_s.press();
					}
				}
			}
			// The pause buttons are handled only while Time.timeScale is exactly 0.
			if (curr_scene == "pause"){
				if ((Time.timeScale == 0)){
					pause_time += 1;
					if ((pause_time > 10)){
						// Looked up again in every frame after the delay, because the "(Clone)"
						// names belong to copies created at runtime. Both objects must exist, or
						// the calls below fail on null.
						pause_continue_s = (pause_continue_s)GameObject.Find("pause_continue(Clone)").GetComponent("pause_continue_s");
						pause_menu_s = (pause_menu_s)GameObject.Find("pause_menu(Clone)").GetComponent("pause_menu_s");
						pause_continue_s.force_scale = 1;
						pause_menu_s.force_scale = 1;
						if ((((((cursor_x > pause_continue_s.x) && (cursor_x < pause_continue_s.x + pause_continue_s.width)) && (cursor_y > pause_continue_s.y)) && (cursor_y < pause_continue_s.y + pause_continue_s.height)))){
							pause_continue_s.force_scale = 1.1f;
							if ((((((button_value_a == 1) || (button_value_b == 1)) || (button_value_x == 1)) || (button_value_y == 1)))){
								pause_continue_s.press();
								// Clearing the values right after press() means the menu button
								// below cannot also fire in this frame if the two buttons overlap.
								button_value_a = 0;
								button_value_b = 0;
								button_value_x = 0;
								button_value_y = 0;
							}
						}
						if ((((((cursor_x > pause_menu_s.x) && (cursor_x < pause_menu_s.x + pause_menu_s.width)) && (cursor_y > pause_menu_s.y)) && (cursor_y < pause_menu_s.y + pause_menu_s.height)))){
							pause_menu_s.force_scale = 1.1f;
							if ((((((button_value_a == 1) || (button_value_b == 1)) || (button_value_x == 1)) || (button_value_y == 1)))){
								pause_menu_s.press();
								button_value_a = 0;
								button_value_b = 0;
								button_value_x = 0;
								button_value_y = 0;
							}
						}
					}
				}
				else{
					// When time runs again the count starts over, so every new pause waits another
					// 10 frames.
					pause_time = 0;
				}
			}
			// Same reset, hover and press pattern as the other screens, using the four difficulty
			// buttons.
			if (curr_scene == "diff"){
				diff_return_s.force_scale = 1;
				diff_easy_s.force_scale = 1;
				diff_norm_s.force_scale = 1;
				diff_hard_s.force_scale = 1;
				if ((((((cursor_x > diff_return_s.x) && (cursor_x < diff_return_s.x + diff_return_s.width)) && (cursor_y > diff_return_s.y)) && (cursor_y < diff_return_s.y + diff_return_s.height)))){
					diff_return_s.force_scale = 1.1f;
					if ((((((button_value_a == 1) || (button_value_b == 1)) || (button_value_x == 1)) || (button_value_y == 1)))){
						diff_return_s.press();
					}
				}
				if ((((((cursor_x > diff_easy_s.x) && (cursor_x < diff_easy_s.x + diff_easy_s.width)) && (cursor_y > diff_easy_s.y)) && (cursor_y < diff_easy_s.y + diff_easy_s.height)))){
					diff_easy_s.force_scale = 1.1f;
					if ((((((button_value_a == 1) || (button_value_b == 1)) || (button_value_x == 1)) || (button_value_y == 1)))){
						diff_easy_s.press();
					}
				}
				if ((((((cursor_x > diff_norm_s.x) && (cursor_x < diff_norm_s.x + diff_norm_s.width)) && (cursor_y > diff_norm_s.y)) && (cursor_y < diff_norm_s.y + diff_norm_s.height)))){
					diff_norm_s.force_scale = 1.1f;
					if ((((((button_value_a == 1) || (button_value_b == 1)) || (button_value_x == 1)) || (button_value_y == 1)))){
						diff_norm_s.press();
					}
				}
				if ((((((cursor_x > diff_hard_s.x) && (cursor_x < diff_hard_s.x + diff_hard_s.width)) && (cursor_y > diff_hard_s.y)) && (cursor_y < diff_hard_s.y + diff_hard_s.height)))){
					diff_hard_s.force_scale = 1.1f;
					if ((((((button_value_a == 1) || (button_value_b == 1)) || (button_value_x == 1)) || (button_value_y == 1)))){
						diff_hard_s.press();
					}
				}
			}
			if (curr_scene == "rateme"){
				button_later_s.force_scale = 1;
				button_rateme_s.force_scale = 1;
				if ((((((cursor_x > button_later_s.x) && (cursor_x < button_later_s.x + button_later_s.width)) && (cursor_y > button_later_s.y)) && (cursor_y < button_later_s.y + button_later_s.height)))){
					button_later_s.force_scale = 1.1f;
					if ((((((button_value_a == 1) || (button_value_b == 1)) || (button_value_x == 1)) || (button_value_y == 1)))){
						button_later_s.press();
					}
				}
				if ((((((cursor_x > button_rateme_s.x) && (cursor_x < button_rateme_s.x + button_rateme_s.width)) && (cursor_y > button_rateme_s.y)) && (cursor_y < button_rateme_s.y + button_rateme_s.height)))){
					button_rateme_s.force_scale = 1.1f;
					if ((((((button_value_a == 1) || (button_value_b == 1)) || (button_value_x == 1)) || (button_value_y == 1)))){
						button_rateme_s.press();
					}
				}
			}
		}
		// On the pause screen the values are kept while time runs, so a report during play
		// survives until the first paused frame clears it.
		if (curr_scene != "pause"){
			button_value_a = 0;
			button_value_b = 0;
			button_value_x = 0;
			button_value_y = 0;
		}
		else{
			if ((Time.timeScale == 0)){
				button_value_a = 0;
				button_value_b = 0;
				button_value_x = 0;
				button_value_y = 0;
			}
		}
		// After a *_was_pressed call sets up_end to 2, the next Update lowers it to 1 and the one
		// after lowers it to 0. The third Update clears the flags, so a flag reads 1 for about two
		// frames. Any new call restarts the countdown for all four flags.
		if ((up_end > 0)){
			up_end -= 1;
		}
		else{
			a_pressed = 0;
			b_pressed = 0;
			x_pressed = 0;
			y_pressed = 0;
		}
	}
	
	public virtual void OnGUI()
	{
		// The cursor is hidden until connected() has been called.
		if ((ready == 1)){
			// Depth 0 places the cursor in front of GUI drawn by scripts with a higher depth.
			GUI.depth = 0;
			if (curr_scene != "pause"){
				// The image's top-left corner sits at cursor_x, cursor_y, which is the exact point
				// Update tests against the buttons.
				GUI.DrawTexture(new Rect(cursor_x, cursor_y, cursor_width, cursor_height), cursor_image);
			}
			else{
				// On the pause screen the cursor appears only while the game is paused, matching
				// when the pause buttons react.
				if ((Time.timeScale == 0)){
					GUI.DrawTexture(new Rect(cursor_x, cursor_y, cursor_width, cursor_height), cursor_image);
				}
			}
		}
	}
	
	public virtual void get_dir_x(float value)
	{
		// Stores the stick value as the target that the next Update applies to the cursor and
		// eases dir_x toward.
		dir_x2 = value;
	}
	
	public virtual void get_dir_y(float value)
	{
		// Same as get_dir_x for the vertical axis, which Update uses for cursor_y and dir_y.
		dir_y2 = value;
	}
	
	public virtual void get_dir_z(float value)
	{
		dir_z2 = value;
	}
	
	public virtual void get_dir_r(float value)
	{
		dir_r2 = value;
	}
	
	/// <summary>
	/// Only latches the value. The press itself happens in the next Update, if the cursor is over a
	/// button on a known screen.
	/// </summary>
	public virtual void button_a()
	{
		button_value_a = 1;
	}
	
	public virtual void button_b()
	{
		button_value_b = 1;
	}
	
	public virtual void button_x()
	{
		button_value_x = 1;
	}
	
	public virtual void button_y()
	{
		button_value_y = 1;
	}
	
	/// <summary>
	/// Latches start separately from the face buttons. Update neither reads nor clears it, so it
	/// stays at 1 once set.
	/// </summary>
	public virtual void button_start()
	{
		button_value_start = 1;
	}
	
	/// <summary>
	/// Enables hover, press and cursor drawing from the next frame onward. Nothing in this class
	/// sets ready back to 0.
	/// </summary>
	public virtual void connected()
	{
		ready = 1;
	}
	
	public virtual void a_was_pressed()
	{
		// Raises the flag and restarts the shared two-frame countdown. Repeated calls keep the
		// flag at 1 for as long as they keep arriving.
		a_pressed = 1;
		up_end = 2;
	}
	
	public virtual void b_was_pressed()
	{
		b_pressed = 1;
		up_end = 2;
	}
	
	public virtual void x_was_pressed()
	{
		x_pressed = 1;
		up_end = 2;
	}
	
	public virtual void y_was_pressed()
	{
		y_pressed = 1;
		up_end = 2;
	}
}
