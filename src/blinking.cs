/*
 * Pulses a GUI texture's alpha while alarm is set and reacts once an attacking object is gone. The
 * static inAttakingPose is shared with other scripts that set and reset it.
 */
using UnityEngine;

public class blinking : MonoBehaviour {

	bool increment = true;
	public bool alarm;
	Color aColor;
	float len = 0.5f;
	float opac = 0.4f;
	public static bool inAttakingPose;
	public bool inblinkingPose;
	public GameObject[] attackingObj;
	public GameObject bloodSplater;
	
	void Start() {
	
	}
	
	void Update()
	{
		if(alarm)
		{
			aColor= guiTexture.color;
			if(increment)
			{
				// Alpha moves at opac/len per second, 0.8 with the defaults, so a ramp from 0 to
				// 0.4 takes about half a second before reversing.
				aColor.a += opac*Time.deltaTime / len;
			}
			else
			{
				aColor.a -= opac*Time.deltaTime / len;
			}
			if(aColor.a > opac)
			{
				increment =false;
			}
			else if (aColor.a < 0f )
			{
				increment = true;
			}
			guiTexture.color = aColor;
			
			
			if(inAttakingPose)
			{
				// The first destroyed (null) entry shows the blood splatter here; in blinking pose
				// it instead disables this texture.
				for(int i =0;i<attackingObj.Length;i++)
				{
					if(attackingObj[i] ==null && bloodSplater !=null)
					{
						bloodSplater.SetActive(true);
						return;
					}
				}
			}
			else if(inblinkingPose && !inAttakingPose)
			{
				for(int i =0;i<attackingObj.Length;i++)
				{
					if(attackingObj[i] ==null)
					{
						gameObject.GetComponent<GUITexture>().enabled = false;
						return;
					}
				}
			}
			
		}
	}
}
