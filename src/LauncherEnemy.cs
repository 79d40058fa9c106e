/*
 * Controls a rocket-firing enemy that always turns toward the tracked player. Within `attackDist`,
 * it starts `Anim` on a 4 s repeat. `Anim` launches a rocket, plays the attack clip and takes
 * health. Pausing, zero health or leaving range cancels the repeat and resets the start flag so a
 * later `Attack` can begin it again.
 */
using UnityEngine;

public class LauncherEnemy : MonoBehaviour {
	public 
	float attackDist=150;
	public AnimationClip attackAnim;
	public AnimationClip dieAnim;
	private GameObject rocket;
	public GameObject rocketObject;
	private GameObject prefebRL;
	public GameObject rocketPostion;
	public AudioClip zombieFootStep;
	public AudioClip zombieAttack1;
	public AudioClip zombieAttack2;
	public Transform lookAtTarget;
	public Transform model;
	private 
	Transform player;
    private bool isZombieHit;
    public static bool isZombieHitPlayer;
    private bool isZombieRun;
    private bool isRocketInstantiate;
    private bool isRigidBodyAdd;
    public static bool isRocketFire;
	
	private bool isAttackAnimationStart;
	public virtual void  Start (){
		player = GameObject.Find ("Player").transform;
		// With `WrapMode.Once`, the attack clip plays a single time per `Play` call instead of
		// looping between shots.
		model.animation[attackAnim.name].wrapMode = WrapMode.Once;
	}
	
	public virtual void  Update (){
	
	Vector3 lookPos = player.position- transform.position;
         	 Quaternion rotation = Quaternion.LookRotation(lookPos*2);
          // Zeroing x and z keeps only the vertical-axis turn, so the enemy faces the player
          // without tilting.
          rotation.x=0;
    		 rotation.z=0;
         	 transform.rotation = rotation;
         	 
         	 
         	 	// This check comes before the range test, so a paused game or zero health stops
         	 	// firing even when the player is in range.
         	 	if(GameManager.isPause||(GameManager.MAX_HEALTH<=0)){
         	 		model.animation.Stop();
         	 		CancelInvoke("Anim");
         	 		isAttackAnimationStart = false;
         	 	}
         	 	else if ((Vector3.Distance(model.position, player.position))<=attackDist)
      				{
      				Attack();
      				rigidbody.constraints=RigidbodyConstraints.FreezeAll;
      				}
      				else
      				{
      			// Dropping the attack clip to layer -1 puts it below other layers once the player
      			// is out of range.
      			model.animation[attackAnim.name].layer = -1;
      			CancelInvoke("Anim");
      			isAttackAnimationStart = false;
      				print("lower");
      			
      				}
      				
      				
	}
	public virtual void  HideRocket (){
		}
	public virtual void  Attack (){
  	// Switches the tracked player to the object named "First Person Controls" from here on, so
  	// later distance checks and aiming use it.
  	player = GameObject.Find ("First Person Controls").transform;

  				if (!isAttackAnimationStart){
   					// The first rocket follows 0.3 s after entering range, then one every 4 s
   					// while the flag keeps further calls from adding timers.
   					InvokeRepeating("Anim", 0.3f, 4);
   					
   					isAttackAnimationStart = true;
  						}
			}
			
		public virtual void  ZombieHitPlayer (){
  			// The integer overload of `Random.Range` excludes the upper bound, so `rand` is 0 or 1
  			// and each clip has an even chance.
  			int rand = UnityEngine.Random.Range(0,2); 
   			if (rand == 0)
    				audio.PlayOneShot(zombieAttack1, 2.0f);
  			else
   					audio.PlayOneShot(zombieAttack2, 2.0f);
		}
	
		
	
	public virtual void  ZombieRun (){
  		audio.PlayOneShot(zombieFootStep, 5.0f);
	}
	public virtual void Anim()
	{
		rocketObject.transform.localScale=new Vector3(0.5f, 0.4f, 0.3f);
		    prefebRL = (GameObject)Instantiate(rocketObject, rocketPostion.transform.position, rocketPostion.transform.rotation);
		// The integer range yields 450 to 459, giving each rocket a slightly different upward
		// push.
		int forceSpeed=UnityEngine.Random.Range(450, 460);
		       // The vector is in the enemy's local space and is turned to world space, so the
		       // 2500 component pushes the rocket along the enemy's facing.
		       prefebRL.rigidbody.AddForce(transform.TransformDirection(new Vector3(5f, forceSpeed, 2500f)));
			model.animation[attackAnim.name].layer = 2;
      			model.animation.Play(attackAnim.name);
      				// 20 health is taken on every shot, 5 per second at the 4 s interval,
      				// regardless of whether the rocket lands.
      				GameManager.MAX_HEALTH-=20;
     				
      				// The ray aims at the object named "Player", which can differ from the "First
      				// Person Controls" object `Attack` now tracks.
      				Vector3 direction= GameObject.Find ("Player").transform.position - transform.position;
		  			RaycastHit hit;
  	if(Physics.Raycast(transform.position, direction, out hit))
  		{
  		
  		if(hit.collider.tag == "Hit")
  		{
  		Vector3 incoming=hit.point - transform.position;
  		Vector3 reflected=Vector3.Reflect(incoming, hit.normal);
  		Debug.DrawLine(transform.position, hit.point, Color.red);
  		Debug.DrawRay(hit.point, reflected, Color.green);
  		}
  		}
      				isRocketFire=true;
      				// Each rocket is removed 3 seconds after its own launch.
      				Destroy(prefebRL, 3);
		}
		
		
		public virtual void  Main (){}
}
