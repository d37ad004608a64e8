/*
 * Hides both player objects at start, then counts down 60 frames in Update. At zero it sets the
 * level-complete and player-attacked flags and destroys itself.
 */
using UnityEngine;

public class Screenovelaysr : MonoBehaviour {
	public GameObject playerObj;
	public GameObject playerObj2;
	int counter;
	// Use this for initialization
	void Start () {
		if(playerObj !=null)
		{
		playerObj.SetActive(false);
		}
		if(playerObj2 !=null)
			{
			playerObj2.SetActive(false);
			}

		counter = 60;
	}
	
	// Update is called once per frame
	void Update () {
		if(counter < 1)
		{
			gameObject.SetActive(false);
			DialogScript.isLevelComplete = true;
			Enemy.isPlayerAttacked = true;
			Destroy(gameObject);
		}
		counter --;
	}

	void OnGUI () {
	
	}
}
