/*
 * Holds state only: a camera object and a gg_s; no methods.
 */
using UnityEngine;

public class mini_boss2_s : MonoBehaviour {
	public GameObject my_camera;
	public gg_s my_gg_s;
}
