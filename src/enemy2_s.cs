/*
 * Holds state only: camera, gg_s, an amplitude and hp; no methods.
 */
using UnityEngine;

public class enemy2_s : MonoBehaviour {
	public GameObject my_camera;
	public gg_s my_gg_s;
	public float amplitude;
	public int hp;
}
