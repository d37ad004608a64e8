using UnityEngine;

public class GunHanddle : MonoBehaviour {
	public bool isZoom;

	// Switches the gun's scope zoom on or off.
	public void Zoom()
	{
		isZoom = !isZoom;
		FPSInputController.isZoomingIn = isZoom;
	}
}
