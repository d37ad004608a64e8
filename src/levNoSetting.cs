/*
 * Unlocks a level button: when saved "Lev" progress reaches lenno, it shows the label and hides
 * the lock.
 */
using UnityEngine;
using UnityEngine.UI;

public class levNoSetting : MonoBehaviour {

	public Text levtextObj;

	public GameObject lockImg;
	public int lenno;
	// Use this for initialization
	void Start () {

		if(PlayerPrefs.GetInt("Lev")>=lenno)
		{
			levtextObj.text = "LEVEL" + lenno ;
			lockImg.SetActive(false);
		}
	}
}
