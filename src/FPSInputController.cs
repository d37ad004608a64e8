/*
 * A single static flag that mirrors whether the scope zoom is on.
 */
using UnityEngine;

public class FPSInputController : MonoBehaviour {
	public static bool isZoomingIn;
}
