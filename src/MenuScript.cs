/*
 * Pause and navigation menu for a gameplay scene. Awake caches the player's gun and motor
 * components. PauseMenu shows the pause panel and an ad, and ResumeMenu hides it. BacktoHome and
 * RestartLev reset static flags of other classes before loading a scene, since statics outlive
 * scene loads.
 */
using UnityEngine;

public class MenuScript : MonoBehaviour {
	public GameObject pauseObj;

	private FPSController FPSmotor;
	private GunHanddle gunHanddle;
	public GameObject playerObj;
	// Use this for initialization
	 void Awake() {


		gunHanddle = playerObj.GetComponent <GunHanddle>();
		FPSmotor = playerObj.GetComponent<FPSController>();



	}

	void Start () {
       StartApp.StartAppWrapper.init();
       StartApp.StartAppWrapper.loadAd();
	}
	
	public void PauseMenu () {
		if(pauseObj!=null)
		{
		// Pausing is refused while the attacking-pose flag or the level-complete flag is set.
		if(!blinking.inAttakingPose && !DialogScript.isLevelComplete)
		{
			
			if(FPSmotor!=null)
			{
				FPSmotor.Aim(new Vector3(0f,0f,0f));
			}
			
			// While zoomed in, Zoom is called and the flag is cleared, so the menu opens out of
			// zoom.
			if(FPSInputController.isZoomingIn)
			{
					gunHanddle.Zoom();
				FPSInputController.isZoomingIn = false;
			}
			
			
			
			MouseLock.MouseLocked = false;
            StartApp.StartAppWrapper.showAd();
            StartApp.StartAppWrapper.loadAd();
			pauseObj.SetActive(true);
			ExitMenu.isPauseMenu = true;
		}
		
		}
	}
	
	
	
	public void ResumeMenu()
	{
		if(pauseObj!=null)
		{
			pauseObj.SetActive(false);
			ExitMenu.isPauseMenu = false;
		}
		
	}



	public void BacktoHome()
	{
					
			homebuttonscripts.isHomepage = false;
			ExitMenu.isPauseMenu = false;
			DialogScript.isLevelComplete = false;
				FPSInputController.isZoomingIn = false;
				blinking.inAttakingPose = false;
				Enemy.isPlayerAttacked = false;
				gunsetting.gunvalue = 0;
		   MouseLock.MouseLocked = false;
		   DamageManager.couter = 0;
		   Application.LoadLevel(0);
		
	}





	/// <summary>
	/// Unlike BacktoHome, this keeps gunsetting.gunvalue and MouseLock.MouseLocked, so the chosen
	/// gun carries into the reloaded level.
	/// </summary>
	public void RestartLev(int index)
	{
	
			
			homebuttonscripts.isHomepage = false;
			ExitMenu.isPauseMenu = false;
			DialogScript.isLevelComplete = false;
			blinking.inAttakingPose = false;
				FPSInputController.isZoomingIn = false;
				Enemy.isPlayerAttacked = false;
                DamageManager.couter = 0;
			Application.LoadLevel(index);
		
	}
}
