/*
 * Holds state only: camera, gg_s, speed, dir_y and hp; no methods.
 */
using UnityEngine;

public class enemy1_s : MonoBehaviour {
	public GameObject my_camera;
	public gg_s my_gg_s;
	public float speed;
	public float dir_y;
	public int hp;
}
