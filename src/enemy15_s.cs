/*
 * An empty MonoBehaviour: it adds no fields and no methods.
 */
using UnityEngine;

public class enemy15_s : MonoBehaviour {
}
