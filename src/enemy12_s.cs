/*
 * Holds state only: a camera object, a gg_s, a dir string, hp.
 */
using UnityEngine;

public class enemy12_s : MonoBehaviour {
	public GameObject my_camera;
	public gg_s my_gg_s;
	public string dir;
	public int hp;
}
