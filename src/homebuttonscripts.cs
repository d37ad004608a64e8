/*
 * Home screen controller. It starts the ad SDK with a top banner and toggles an exit confirmation
 * on Escape or the back button. It quits on confirm and loads scenes by name. The static
 * isHomepage records whether the alert is open; MenuScript clears it when returning home.
 */
using UnityEngine;

public class homebuttonscripts : MonoBehaviour {

   public GameObject exitAlert;
	public static bool isHomepage;

	void Awake () {

	}
	// Use this for initialization
	void Start () {
        StartApp.StartAppWrapper.init();
        StartApp.StartAppWrapper.loadAd();
        StartApp.StartAppWrapper.addBanner(StartApp.StartAppWrapper.BannerType.THREED, StartApp.StartAppWrapper.BannerPosition.TOP);
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyUp (KeyCode.Escape))
		{
			// Escape and BackButton share this toggle: the first press shows an ad and opens the
			// alert, and the next press closes it.
			if(exitAlert !=null && isHomepage == false) 
			{
               StartApp.StartAppWrapper.showAd ();
               StartApp.StartAppWrapper.loadAd ();
				exitAlert.SetActive(true);
				isHomepage = true;
			}
			else if(exitAlert !=null && isHomepage == true) 
			{
				exitAlert.SetActive(false);
				isHomepage = false;
			}
		}
	}
	public void ExitMenuLoad()
	{
        // The gun choice is reset to the first gun before quitting.
        gunsetting.gunvalue = 0;
		Application.Quit ();
	}
	
	public void CancelMenu()
	{
		if(exitAlert !=null)
		{
			exitAlert.SetActive(false);
			isHomepage = false;
		}
			
	}
	
	
	public void LoadLevel(string index)
	{
		Application.LoadLevel(index);
	}
	
	public void BackButton()
	{
		
		if(exitAlert !=null && isHomepage == false) 
		{
			StartApp.StartAppWrapper.showAd ();
			StartApp.StartAppWrapper.loadAd ();
			exitAlert.SetActive(true);
			isHomepage = true;
		}
		else if(exitAlert !=null && isHomepage == true) 
		{
			exitAlert.SetActive(false);
			isHomepage = false;
		}
		
	}


    void OnGUI()
	{

	}


}
