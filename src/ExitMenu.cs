/*
 * A single static flag that marks the pause menu as open.
 */
using UnityEngine;

public class ExitMenu : MonoBehaviour {
	public static bool isPauseMenu;
}
