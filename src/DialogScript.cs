using UnityEngine;

public class DialogScript : MonoBehaviour {
	public static bool isLevelComplete;
	// The count of enemies that got away with their target.
	public static int TotalGoOut;
}
