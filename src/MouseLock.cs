/*
 * A single static flag that records whether the mouse is locked.
 */
using UnityEngine;

public class MouseLock : MonoBehaviour {
	public static bool MouseLocked;
}
