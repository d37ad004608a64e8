using UnityEngine;

public class FPSController : MonoBehaviour {
	public Vector3 aim;

	// Sets the direction the player aims in.
	public void Aim(Vector3 direction)
	{
		aim = direction;
	}
}
