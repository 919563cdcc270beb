/*
 * Holds state only: a camera object and a gg_s reference, no methods.
 */
using UnityEngine;

public class boss1_bomb_s : MonoBehaviour {
	public GameObject my_camera;
	public gg_s my_gg_s;
}
