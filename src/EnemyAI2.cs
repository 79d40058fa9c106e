/*
 * Drives an enemy that walks toward `target` and then stands and fires at the player. `Update`
 * compares the player's distance with `attackDist1` and `attackDist2`, moving and playing "Run" in
 * the outer band. Once the player is nearer than `attackDist2`, it freezes the body and calls
 * `Attack`. `Attack` turns the enemy toward the player and starts `Anim` repeating, which spawns
 * brief effects and lowers `GameManager.MAX_HEALTH`.
 */
using UnityEngine;
 
public class EnemyAI2:MonoBehaviour {  //Enemy2
 
	public Transform player;
	public Transform target;
	public Transform model;
	public GameObject muzzelFlash;
	public GameObject muzzelFlashPosition;
	public GameObject metaleffect;
	public AnimationClip moveAnim;
	public AnimationClip attackAnim;
	public AnimationClip dieAnim;
	public AudioClip zombieFootStep;
	public AudioClip zombieAttack1;
	public AudioClip zombieAttack2;
	private float tempspeed;
    private bool isZombieHit;
    public static bool isZombieHitPlayer;
    private bool isZombieRun;
	
	private bool isAttackAnimationStart;
	public float attackDist2;
	public float attackDist1;
	
	private float damage=0.5f;
 	 /// <summary>
 	 /// Overwritten by each raycast in `Anim`, so it holds only the most recent hit.
 	 /// </summary>
 	 public RaycastHit hit;
  	 public static bool onetime=true;
 	  public static bool thirdtime=true;
 	 public static bool secondtime=true;
 	  public static bool fourthtime=true;
 	  public static bool fifthtime=true;
	public virtual void  Start (){
     	}
     	
     	public virtual void  Update (){
     	
     	 
     	  if (((Vector3.Distance(model.position, player.position))>=attackDist1) && ((Vector3.Distance(model.position, player.position))<=attackDist2))
  			{
  			    // The interpolation factor is 0.07 × deltaTime, about 0.0012 per frame at 60
  			    // frames per second, so the enemy covers only a small part of the way each frame.
  			    transform.position = Vector3.Slerp(transform.position, target.position, 0.07f * Time.deltaTime);
                transform.LookAt(target);
  			
  					animation["Run"].speed = 0.9f; //set speed of run animation
  			      animation.Play("Run"); 
		 	}
		 	// Both blocks can run in one frame: with `attackDist1` 5, `attackDist2` 20 and the
		 	// player at 10, "Run" starts above and this block then switches to firing.
		 	if ((Vector3.Distance(model.position, player.position))<attackDist2)
      				{
			   					if (animation.IsPlaying("Run"))
        		 					animation.Stop(moveAnim.name);
        						 // After this, the chase band is only a distance exactly equal to
        						 // `attackDist1`, and this block needs the player nearer than
        						 // `attackDist1`.
        						 attackDist2=attackDist1;
        						animation.Play("Fire_standing");
        						 rigidbody.constraints=RigidbodyConstraints.FreezeAll;
        						Attack();
      			}
		}
	 	 
          public virtual void  Attack (){
          	 Vector3 lookPos = player.position- transform.position;
         	 // Scaling by 2 leaves the direction unchanged, and zeroing x and z keeps only the
         	 // turn about the vertical axis, so the enemy does not tilt.
         	 Quaternion rotation = Quaternion.LookRotation(lookPos*2);
          rotation.x=0;
    		 rotation.z=0;
         	 transform.rotation = rotation;
  				if (!isAttackAnimationStart){
   					// `Anim` runs at once and then every 0.5 s; the flag is never cleared here, so
   					// the repetition is started once.
   					InvokeRepeating("Anim", 0, 0.5f);
   					isAttackAnimationStart = true;
  						}
			          }
		 
 	public virtual void Anim()
 	{
 		GameObject flash=(GameObject)Instantiate(muzzelFlash, muzzelFlashPosition.transform.position, muzzelFlashPosition.transform.rotation);
  		Destroy(flash, 0.07f);
  		
  		//instantiate metal effect
  		GameObject metalHit=(GameObject)Instantiate(metaleffect, player.transform.position, player.transform.rotation);
  		Destroy(metalHit, 0.07f);
  
  		model.animation.Stop(moveAnim.name);
  		
		model.animation[attackAnim.name].layer=1;
		 model.animation.Play(attackAnim.name);
		 // `attackDist2` already equals `attackDist1` at this point, so 3 health is lost per call,
		 // 6 per second, only while the player is that close.
		 if (((Vector3.Distance(model.position, player.position))<=attackDist2))
		 {
		 GameManager.MAX_HEALTH-=3;
		 }
		  Vector3 direction= target.transform.position - transform.position;
		  
  	if(Physics.Raycast(transform.position, direction, out hit))
  		{
  		
  		if(hit.collider.tag == "Container")
  		{
  		print("targettttt22");
  		Vector3 incoming=hit.point - transform.position;
  		Vector3 reflected=Vector3.Reflect(incoming, hit.normal);
  		Debug.DrawLine(transform.position, hit.point, Color.red);
  		Debug.DrawRay(hit.point, reflected, Color.green);
  		}
  		}
 	}
	public virtual void Main (){}
}
