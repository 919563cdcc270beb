/*
 * An empty MonoBehaviour: it adds no fields and no methods.
 */
using UnityEngine;

public class enemy10_s : MonoBehaviour {
}
