using UnityEngine;

public class SplashAdsSr : MonoBehaviour {

	// Use this for initialization
	void Awake () {
     
		StartApp.StartAppWrapper.init ();
		StartApp.StartAppWrapper.showSplash();
	}
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if(!Application.isLoadingLevel )
		{
		}
	}
}
