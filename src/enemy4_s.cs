/*
 * Holds state only: camera, gg_s, speed_y, to_z and hp; no methods.
 */
using UnityEngine;

public class enemy4_s : MonoBehaviour {
	public GameObject my_camera;
	public gg_s my_gg_s;
	public float speed_y;
	public float to_z;
	public int hp;
}
