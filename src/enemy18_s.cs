/*
 * An empty MonoBehaviour: it adds no fields and no methods.
 */
using UnityEngine;

public class enemy18_s : MonoBehaviour {
}
