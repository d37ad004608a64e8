/*
 * Logs every frame and on every collision. When the colliding object is named "Allosaurus", it
 * shifts that object 10 units along +x.
 */
using UnityEngine;

public class TreeColliderSr : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	   Debug.Log("dinasorrrrrrrrrrrrrrrrrrrrrrr");
	}
	
	
	void OnCollisionEnter(Collision collision)
	{
		if(collision.gameObject.name == "Allosaurus")
		{
			// Each new collision pushes it another 10 units.
			collision.transform.position = new Vector3(collision.transform.position.x+10,collision.transform.position.y,collision.transform.position.z);
			
			Debug.Log("dinasorrrrrrrrrrrrrrrrrrrrrrr");
			
			
		}
		Debug.Log("dinasorrrrrrrrrrrrrrrrrrrrrrr");
	}
}
