using UnityEngine;

// The player. Its steering, shooting and death are not in these files: the fields that the other scripts read.
public class gg_s : MonoBehaviour {
	public int dead;
	public int to_side;
	public float scroll;
	public float sound_value;
}
