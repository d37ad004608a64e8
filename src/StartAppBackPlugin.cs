using UnityEngine;

		public class StartAppBackPlugin : MonoBehaviour
		{
		// Use this for initialization
			void Start ()
				{
			StartApp.StartAppWrapper.loadAd();
			}
	
			// Update is called once per frame
			void Update ()
				{
			if (Input.GetKeyUp (KeyCode.Escape))
					{
			  // onBackPressed gets the first chance at Escape; the app quits only if it returns
			  // false.
			  if (!StartApp.StartAppWrapper.onBackPressed (gameObject.name))
							{
					exit ();
							}
					}
				}
	
			void exit ()
				{
					Application.Quit ();
				}
				}
