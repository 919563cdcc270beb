/*
 * Holds state only: a camera object, a speed and a parent object.
 */
using UnityEngine;

public class back1_cloud_s : MonoBehaviour {
	public GameObject my_camera;
	public float speed;
	public GameObject my_parent;
}
