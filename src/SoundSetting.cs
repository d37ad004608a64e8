/*
 * Sound on/off toggle. The static isSoundOFF survives scene loads, so Start reapplies it to the
 * two labels and to AudioListener.pause. soundSetting flips the flag and applies the new state.
 */
using UnityEngine;

public class SoundSetting : MonoBehaviour {

	public GameObject soundText;
	public GameObject soundOfftext;
	public static bool isSoundOFF;
	// Use this for initialization
	void Start () {
	
		if(isSoundOFF == true)
		{
			soundText.SetActive(false);
			soundOfftext.SetActive(true);
			AudioListener.pause = true;

			Debug.Log ("dfsfsfsfs" + isSoundOFF);

		}
		else
		{
			soundText.SetActive(true);
			soundOfftext.SetActive(false);
			AudioListener.pause = false;
			Debug.Log ("dfsfsfsfs" );

		}
		// Start releases the mouse lock whichever sound state applies.
		MouseLock.MouseLocked = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void soundSetting()
	{
	
		if(isSoundOFF == false)
		{
			soundText.SetActive(false);
			soundOfftext.SetActive(true);
			AudioListener.pause = true;
			isSoundOFF = true;
		}
		else
		{
			soundText.SetActive(true);
			soundOfftext.SetActive(false);
			AudioListener.pause = false;
			isSoundOFF = false;
		}
	
	}
}
