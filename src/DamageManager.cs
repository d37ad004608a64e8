/*
 * Holds a shared counter, couter, in one static field.
 */
using UnityEngine;

public class DamageManager : MonoBehaviour {
	public static int couter;
}
