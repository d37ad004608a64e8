using UnityEngine;

/// <summary>
/// Chooses between two guns. The static gunvalue (0 or 1) persists across scenes. Start shows the
/// matching gun and the button for the other one. PrevGun and NextGun switch guns, store the choice
/// and hide this object.
/// </summary>
public class gunsetting : MonoBehaviour {
	public static int gunvalue;
	public GameObject gun1;
	public GameObject gun2;

	public GameObject buttonhide1;
	public GameObject buttonhide2;
	// Use this for initialization
	void Awake () {

	}

	void Start () {
		// Any value other than 0 or 1 leaves every object as it was set in the scene.
		if(gunvalue == 0)
		{
			gun1.SetActive(true);
			gun2.SetActive(false);

			if(buttonhide1 != null)
			{
				buttonhide1.SetActive(false);
			}
			if(buttonhide2 != null)
			{
				buttonhide2.SetActive(true);
			}
		
		
		}else if(gunvalue == 1)
		{
			
			gun1.SetActive(false);
			gun2.SetActive(true);
			if(buttonhide1 != null)
			{
				buttonhide1.SetActive(true);
			}
			if(buttonhide2 != null)
			{
				buttonhide2.SetActive(false);
			}
			
		}



	
	}
	
	// Update is called once per frame
	void Update () {
	}

	public void PrevGun()
	{
		gun1.SetActive(true);
		gun2.SetActive(false);
		gunvalue = 0;
		if(buttonhide1 != null)
		{
			buttonhide1.SetActive(false);
		}
		if(buttonhide2 != null)
		{
			buttonhide2.SetActive(true);
		}
		
		gameObject.SetActive(false);
	
	}

	public void NextGun()
	{
		gun1.SetActive(false);
		gun2.SetActive(true);
		gunvalue = 1;

		if(buttonhide2 != null)
		{
			buttonhide2.SetActive(false);
		}
		if(buttonhide1 != null)
		{
			buttonhide1.SetActive(true);
		}

		gameObject.SetActive(false);
	}

	/// <summary>
	/// gunvalue is not reset here, so Start applies the same choice on the next load that contains
	/// this script.
	/// </summary>
	public void gunSelect()
	{
		Application.LoadLevel(0);
	}
}
