/*
 * Moves a helicopter soldier toward player and makes it shoot. While jump is true and player is
 * beyond attackDist, each frame turns the model toward player and advances it through its
 * rigidbody. Within 1.6 of player it stops walking for good and enables Rifle_GroundEnemy if
 * player2 is beyond attackDist. It fires through Attack once player2 is within runDistance.
 * GameManager's pause and health statics are checked first.
 */
using UnityEngine;

[System.Serializable]
public class HeliSoldierAI : MonoBehaviour {

	public float attackDist = 1.7f;
	public float runDistance = 0.1f;
	
	public Transform player;
	public Transform player2;

	public Transform target;
	public Transform checkHitByEnemy;
	

	public AnimationClip moveAnim;
	public AnimationClip attackAnim;
	public AnimationClip idleAnim;
	public AnimationClip runAnim;
	
	
	
	public AudioClip zombieFootStep;
	public AudioClip zombieAttack1;
	public AudioClip zombieAttack2;
	
	
	public Transform model;
	
	private float tempspeed;
	public float localSpeed = 0.8f;
	
	public GameManager pauseCheck;
	
	public GameManager gameManager_var;

	[System.NonSerialized]
	public static bool sixtime = true;
	public bool jump = true;
	
	public bool onetime1 = true;

	public GameObject flame;
	
	public GameObject rocketPostion;
	
	public Transform posGo;
	public Rifle_GroundEnemy AIScriptInvoke;

	// Use this for initialization
	public virtual void Start () {

		tempspeed = this.localSpeed;
		// Walking loops, while the attack clip plays once per Play call, so each Attack call
		// restarts it.
		model.animation[moveAnim.name].wrapMode = WrapMode.Loop;
		
		model.animation[attackAnim.name].wrapMode = WrapMode.Once;
		
	}
	
	// Update is called once per frame
	public virtual void Update () 
	{ 
		 if(GameManager.isPause)
		{
			model.animation.Stop();
			
			return;
		}
		// Health is a shared static, so at zero every soldier stands idle.
		if (GameManager.MAX_HEALTH<=0)
		{
			model.animation.Play(idleAnim.name);
			
			return;
		}
		
		if(Vector3.Distance(model.position,player.position) <= attackDist)
	    {
	     
	    } 
	    
	    else if(jump)
	    {
	    	// While any death clip plays, walking stops instead of steering.
	    	if(model.animation.IsPlaying("Daying_on_belt") || model.animation.IsPlaying("Daying_squat") || model.animation.IsPlaying("Daying_on_back"))
	    	 {
	    		model.animation.Stop(moveAnim.name);
	    	 }
	    	 else
	    	{
				var lookRotation =  Quaternion.LookRotation(player.position - model.position );
				model.rotation = Quaternion.Slerp(model.rotation, lookRotation , Time.deltaTime * 9);
				// Keeping only yaw holds the soldier upright when player is above or below it.
				model.eulerAngles = (new Vector3(0, model.eulerAngles.y, 0));
				// localSpeed is units per second along the model's facing; e.g. 0.8 times a 0.02 s
				// frame moves 0.016 units.
				Vector3 	forward = model.TransformDirection(0,0,localSpeed);
				rigidbody.MovePosition(new Vector3(rigidbody.position.x,rigidbody.position.y, rigidbody.position.z) + forward*Time.deltaTime);
		
				model.animation.Play(moveAnim.name);
	    	}
	    }
	    
	  	
	  	
	    if(Vector3.Distance(model.position,player.position) <= 1.6f)
	    {
	    	// Clearing jump skips the walk branch on every later frame.
	    	jump = false;
	    	model.animation.Stop(moveAnim.name);
	    	
	    	
	    	if(Vector3.Distance(model.position,player2.position) > attackDist)
	    	{
	    		AIScriptInvoke.enabled = true;
	    		
	    	}
	    	
	    	if(Vector3.Distance(model.position,player2.position) <= runDistance)
	    		{
					
					
					target = GameObject.Find("Player").transform;
					Vector3 relativePos2 = target.position - this.transform.position;
					Quaternion rotation2 = Quaternion.LookRotation(relativePos2 * 2f);
					
					checkHitByEnemy = GameObject.Find("Capsule").transform;
					
					// Zeroing the quaternion's x and z leaves only its y and w parts, so the
					// soldier turns about the vertical axis toward Player.
					rotation2.x= 0;
					rotation2.z= 0;
					
					this.transform.rotation = rotation2;
					localSpeed = 0;
					
					model.animation.Stop(runAnim.name);
					Attack();
					 
	    			
	    		}	
			
	    }
	    
	    
	    	
	}
	public virtual void Attack ()
	{
		GameObject flameTemp = null;
		
		
		// The muzzle flame is spawned only when no attack or death animation is playing; otherwise
		// flameTemp stays null.
		if(!model.animation.IsPlaying(attackAnim.name)) 
		{
			if( !model.animation.IsPlaying("Daying_on_belt")&&!model.animation.IsPlaying("MRG_Daying_squat")&&!model.animation.IsPlaying("Daying_squat")&&!model.animation.IsPlaying("Daying_on_back")) 
			{
		
				flameTemp = (GameObject)Instantiate(flame,posGo.transform.position,posGo.transform.rotation);
			
			
			}		
		}
		
		
		model.animation[attackAnim.name].layer=1;
		model.animation.Play(attackAnim.name);
		
		// The flame lives 0.07 s, a brief muzzle flash.
		Destroy (flameTemp, .07f);
		this.animation.CrossFade(idleAnim.name, 0.2f);
		
		model.animation.Stop(idleAnim.name);
	
	
		// Aims at the object named Capsule, which Update looks up just before calling Attack.
		Vector3 direction = checkHitByEnemy.transform.position - this.transform.position;
		RaycastHit hit;
		int randomNumber = Random.Range(0,5);
		
		// Damage is applied only for a shot, the frame its flame is spawned, and only when the first
		// collider on the ray is tagged Player; each hit removes 0.4 from the shared static health.
		if(flameTemp != null && Physics.Raycast(this.transform.position,direction, out hit)){
		
			if(hit.collider.tag == "Player")
			{
				
				// Each hit removes 0.4; e.g. from 2.0 health, five hits reach 0 and all soldiers
				// idle.
				GameManager.MAX_HEALTH -=.4f;
				
				
				// These vectors only feed the debug lines drawn below.
				Vector3 incoming = hit.point - this.transform.position;
				Vector3 reflected = Vector3.Reflect(incoming ,hit.normal);
				
			
				
				Debug.DrawLine (this.transform.position, hit.point, Color.red);
				Debug.DrawRay(hit.point, reflected, Color.green);
				
				
			}
		}
		
	}
	
}
