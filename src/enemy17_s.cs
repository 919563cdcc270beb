/*
 * An empty MonoBehaviour: nothing is declared beyond the base class.
 */
using UnityEngine;

public class enemy17_s : MonoBehaviour {
}
