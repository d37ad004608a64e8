/*
 * Switches an enemy to running when a Bullet-tagged collider enters this trigger. It sets the
 * animator's walk-to-run flag and marks the Enemy on runObj as running, resetting its timethink.
 */
using UnityEngine;

public class RunningStateSr : MonoBehaviour {


	public Animator runAnim;
	public static bool isRunnigState;
	public GameObject runObj;
	
	private  Enemy enemyObj;

	void Awake()
	{
		if(runObj!=null)
		{
		  enemyObj =runObj.GetComponent<Enemy> (); 
		}
		
	}
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}



	void OnTriggerEnter(Collider other)
	{
		if(other.tag=="Bullet")
		{
		if(runAnim!=null)
		{
			runAnim.SetBool("isWalktoRun",true);
		}
				
				if(runObj!=null)
				{
					enemyObj.isInRunningPose = true;
					enemyObj.timethink =0;

					// An enemy that is already ready to attack also becomes attackable.
					if(enemyObj.isReadyToAttack)
					{
					  enemyObj.isAttackable = true;
						enemyObj.timethink =0;

					}
				}
		
		}
	}
}
