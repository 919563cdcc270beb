/*
 * An empty MonoBehaviour: nothing is declared beyond the base class.
 */
using UnityEngine;

public class mini_boss3_s : MonoBehaviour {
}
