/*
 * Holds state only: a camera object, a gg_s reference and hp.
 */
using UnityEngine;

public class enemy3_s : MonoBehaviour {
	public GameObject my_camera;
	public gg_s my_gg_s;
	public int hp;
}
