/*
 * Holds a single integer index and defines no methods at all.
 */
using UnityEngine;

public class bonus_base_s : MonoBehaviour {
	public int index;
}
