/*
 * Runs an enemy that approaches and then shoots from a standing pose. `Update` chooses between a
 * chase band and an attack range, both measured from `model` to the player. Once the player enters
 * attack range, `Attack` faces the player and starts the repeating `Anim`. `Anim` shows a flash
 * and an impact effect, plays the attack clip and reduces `GameManager.MAX_HEALTH`.
 */
using UnityEngine;
 
public class EnemyAI3:MonoBehaviour {  //Enemy3
 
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
 	 public RaycastHit hit;
 	 public static Vector3 gravity;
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
  			    // The enemy moves toward `target` but turns to face the player while doing so.
  			    transform.position = Vector3.Slerp(transform.position, target.position, 0.07f * Time.deltaTime);
                transform.LookAt(player);
  			
  					animation["Run"].speed = 0.9f; //set speed of run animation
  			      animation.Play("Run"); 
		 	}
		 	// Entering this block rewrites `attackDist2` below, so the wider band can be crossed
		 	// only once per component.
		 	if ((Vector3.Distance(model.position, player.position))<attackDist2)
      				{
			   					if (animation.IsPlaying("Run"))
        		 					animation.Stop(moveAnim.name);
        						 // With `attackDist1` 5 and `attackDist2` 20, the attack starts
        						 // anywhere under 20, but from then on this block needs the player
        						 // under 5.
        						 attackDist2=attackDist1;
        						animation.Play("Fire_standing");
        						 rigidbody.constraints=RigidbodyConstraints.FreezeAll;
        						Attack();
      			}
		}
	 	 
          public virtual void  Attack (){
          	 Vector3 lookPos = player.position- transform.position;
         	 Quaternion rotation = Quaternion.LookRotation(lookPos*2);
          rotation.x=0;
    		 rotation.z=0;
         	 transform.rotation = rotation;
  				if (!isAttackAnimationStart){
   					// The first call fires immediately and later calls follow every 0.5 s;
   					// `isAttackAnimationStart` stays true, so repeated `Attack` calls do not stack
   					// timers.
   					InvokeRepeating("Anim", 0, 0.5f);
   					isAttackAnimationStart = true;
  						}
			          }
		 
 	public virtual void Anim()
 	{
 		GameObject flash=(GameObject)Instantiate(muzzelFlash, muzzelFlashPosition.transform.position, muzzelFlashPosition.transform.rotation);
  		// The flash lasts 0.07 s, under a third of the 0.5 s interval, so each shot shows as a
  		// short blink.
  		Destroy(flash, 0.07f);
  		
  		//instantiate metal effect
  		GameObject metalHit=(GameObject)Instantiate(metaleffect, player.transform.position, player.transform.rotation);
  		Destroy(metalHit, 0.07f);
  
  		model.animation.Stop(moveAnim.name);
  		
		model.animation[attackAnim.name].layer=1;
		 model.animation.Play(attackAnim.name);
		 // No distance check guards this, so 0.35 is taken every 0.5 s, 0.7 per second, for as
		 // long as the repetition runs.
		 GameManager.MAX_HEALTH-=0.35f;
		 
		  // The object named "E1" is searched for by name on each call; the ray toward it only
		  // draws debug lines when it hits a collider tagged "Hit".
		  Vector3 direction= GameObject.Find("E1").transform.position - transform.position;
		  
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
 	}
	public virtual void Main (){}
}
