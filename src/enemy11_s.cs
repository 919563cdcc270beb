/*
 * Holds state only: camera, gg_s, motion and size values, two objects, hp.
 */
using UnityEngine;

public class enemy11_s : MonoBehaviour {
	public GameObject my_camera;
	public gg_s my_gg_s;
	public float speed;
	public GameObject first;
	public GameObject second;
	public float scale;
	public int hp;
	public float size;
}
