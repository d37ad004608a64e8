using UnityEngine;

public class buttonPressSr : MonoBehaviour {

	// Use this for initialization
	public Sprite[] buttonsPressed;

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
