/*
 * Level-select screen. Start initializes two ad SDKs, level buttons load only unlocked scenes, and
 * page buttons switch to the named neighbouring scenes. Escape or backbutton shows an interstitial
 * and loads scene 0.
 */
using UnityEngine;
using UnityEngine.UI;


public class LoadLevelSr : MonoBehaviour {
	public string levprev, levnext;
	public GameObject[] levtext;

	// Use this for initialization
	void Start () 
	{
        StartApp.StartAppWrapper.init();
        StartApp.StartAppWrapper.loadAd();

        HeyzapAds.start("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);


	}
	
	// Update is called once per frame
	void Update () 
		{
			if(Input.GetKeyUp("escape"))
			{
            HZInterstitialAd.show("default");
            Application.LoadLevel(0);
			}
	
		}

		public void LoadLevel(int index)
    {
			// Level 1 is always open; any other index needs saved "Lev" progress of at least that
			// index, otherwise the click does nothing.
			if(PlayerPrefs.GetInt("Lev")>=index||index==1)
			{
               StartApp.StartAppWrapper.showAd();
               StartApp.StartAppWrapper.loadAd();
              
				Application.LoadLevel(index);
			}
    	}
	public void LoadLevPagePre()
{
		Application.LoadLevel(levprev);
	}
	
	public void LoadLevPageNext()
	{

		Application.LoadLevel(levnext);
	}



	public void backbutton()
		{
        HZInterstitialAd.show("default");
        Application.LoadLevel(0);
		
	}

}
