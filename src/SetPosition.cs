using UnityEngine;

/// <summary>
/// Places scene transforms at fixed world points on Start. Each curPos entry goes to a pos point
/// and each curDest entry to a dest point; null entries are skipped.
/// </summary>
public class SetPosition : MonoBehaviour {

	public Vector3[] pos;
	public Transform[] curPos;
	
	
	public Vector3[] dest;
	public Transform[] curDest;

	// Use this for initialization
	void Start () {
	
		// pos and dest need at least four elements, sized in the inspector, or these writes throw.
		pos[0] = new Vector3(214.4f, 0.4f, 900f);    //Home-tree
		pos[1] = new Vector3(185.4f, 0.4f, 890.2f);  //Zuu
		pos[2] = new Vector3(180.83f, 0.4f, 849.73f); //Bush
		pos[3] = new Vector3(190.8f, 0.4f, 818.8f);   //flower


		for(int i =0; i< curPos.Length;i++)
		{
			if(curPos[i] !=null)
			{
				// Indices 0 to 3 take their own point, and 4 to 7 reuse them in the order 2, 0, 1,
				// 3. For example, curPos[5] lands on pos[0].
				if(i ==4)
			{
				curPos[i].position = pos[2];
			}
		else if(i ==5)
			{
				curPos[i].position = pos[0];
			}
			else if(i ==6)
			{
				curPos[i].position = pos[1];
			}
			else if(i ==7)
			{
				curPos[i].position = pos[3];
			}
			else 
			{
				curPos[i].position = pos [i];
			}
			}
		}





		dest[0] = new Vector3(336.6f, 0.4f, 880.7f); //well-water
		dest[1] = new Vector3(288.76f, 0.4f, 979.82f); //river
		dest[2] = new Vector3(288.76f, 0.4f, 979.82f); //river
		dest[3] = new Vector3(328.41f, 0.4f, 827.9f); //cloude

		// Same mapping as curPos: curDest[4] gets dest[2], 5 gets dest[0], 6 gets dest[1] and 7
		// gets dest[3].
		for(int j =0; j< curDest.Length;j++)
		{
			if(curDest[j] !=null)
			{
				if(j ==4)
				{
					curDest[j].position = dest[2];
				}
				else if(j ==5)
				{
					curDest[j].position = dest[0];
				}
				else if(j ==6)
				{
					curDest[j].position = dest[1];
				}
				else if(j ==7)
				{
					curDest[j].position = dest[3];
				}
				else 
				{
					curDest[j].position = dest [j];
				}
			}
		}
	

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
