    /*
     * Moves a target object through three stages as its matching Enemy reaches it. Tag "target"
     * sends it to posObj and sets isGotPosion. Tag "Pos" sends it to desObj and clears the flag.
     * Tag "Dest" destroys the enemy one second later.
     */
    using UnityEngine;

public class TargetScript : MonoBehaviour {
	
	public  GameObject posObj;
	public  GameObject desObj;
	public int levNo =1;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () { 
	}
	
	void OnTriggerEnter(Collider other)
	{
		
		
		Enemy EnemyObj = other.gameObject.GetComponent <Enemy>();
		
		
		// Only an enemy whose first targetObj has this object's name can advance it; both moves
		// reset its timethink.
		if(EnemyObj!=null && EnemyObj.isGotPosion == false && gameObject.tag == "target" &&(EnemyObj.targetObj[0].name == gameObject.name))
		{
			gameObject.transform.position = posObj.transform.position;
			gameObject.tag = "Pos";
			  EnemyObj.isGotPosion =true;
			EnemyObj.timethink =0;


			
		}else if(EnemyObj!=null && EnemyObj.isGotPosion==true && gameObject.tag == "Pos" &&(EnemyObj.targetObj[0].name == gameObject.name))
		{
			gameObject.transform.position = desObj.transform.position;
			gameObject.tag = "Dest";
			  EnemyObj.isGotPosion =false;
			EnemyObj.timethink =0;

		}else if(EnemyObj!=null && gameObject.tag == "Dest" &&(EnemyObj.targetObj[0].name == gameObject.name))
		{
			// Enemies leaving in levels 11 to 15 are not counted in TotalGoOut.
			if(levNo<11 || levNo>15)
			{
				DialogScript.TotalGoOut++;
			}
            Destroy(other.gameObject,1.0f);
		}
		
	}
	
	
	
	
}
