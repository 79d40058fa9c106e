using System;
using UnityEngine;

/// <summary>
/// Turns toward the player every frame and, once within attackDist, launches a rocket clone every 4
/// seconds, taking 20 off GameManager.MAX_HEALTH per launch.
/// </summary>
[Serializable]
public class LauncherEnemy1 : MonoBehaviour
{
	public float attackDist = 160f;

	public AnimationClip attackAnim;

	public AnimationClip dieAnim;

	private GameObject rocket;

	private GameObject rocketObject;

	private GameObject prefebRL;

	public GameObject rocketPostion;

	public AudioClip zombieFootStep;

	public AudioClip zombieAttack1;

	public AudioClip zombieAttack2;

	public Transform lookAtTarget;

	public Transform model;

	private Transform player;

	private bool isZombieHit;

	private bool isZombieRun;

	[NonSerialized]
	public static bool isZombieHitPlayer;

	private bool isRocketInstantiate;

	private bool isRigidBodyAdd;

	[NonSerialized]
	public static bool isRocketFire;

	private bool isAttackAnimationStart;

	public virtual void Start()
	{
		player = GameObject.Find("Player").transform;
		// WrapMode.Once makes each Play of the attack clip run a single cycle per rocket rather
		// than looping between launches.
		model.animation[attackAnim.name].wrapMode = WrapMode.Once;
	}

	public virtual void Update()
	{
		Vector3 vector = player.position - base.transform.position;
		// Zeroing x and z without renormalising leaves a yaw-only rotation, so the enemy turns
		// about the vertical axis and never tilts toward the player's height.
		Quaternion rotation = Quaternion.LookRotation(vector * 2f);
		rotation.x = 0;
		rotation.z = 0;
		base.transform.rotation = rotation;
		// Pausing or player death cancels the repeating launch and clears the flag, so Attack
		// schedules a fresh InvokeRepeating when play resumes.
		if (GameManager.isPause || GameManager.MAX_HEALTH <= 0)
		{
			model.animation.Stop();
			CancelInvoke("Anim");
			isAttackAnimationStart = false;
		}
		else if (Vector3.Distance(model.position, player.position) <= attackDist)
		{
			Attack();
			rigidbody.constraints = RigidbodyConstraints.FreezeAll;
			print("greater");
		}
		else
		{
			// Layer -1 puts the attack clip below other layers while the player is out of range.
			model.animation[attackAnim.name].layer = -1;
			CancelInvoke("Anim");
			isAttackAnimationStart = false;
			print("lower");
		}
	}

	public virtual void HideRocket()
	{
		// Destroys whichever "Rocket(Clone)" Find returns first, so with several clones alive only
		// one goes per call.
		UnityEngine.Object.Destroy(GameObject.Find("Rocket(Clone)"), 0.7f);
	}

	public virtual void Attack()
	{
		// Reassigns player, so from the first attack onward Update aims and measures range against
		// "First Person Controls" instead of "Player".
		player = GameObject.Find("First Person Controls").transform;
		if (!isAttackAnimationStart)
		{
			// The flag keeps Update, which calls this every in-range frame, from stacking repeats:
			// first launch after 0.3 s, then every 4 s.
			InvokeRepeating("Anim", 0.3f, 4);
			isAttackAnimationStart = true;
		}
	}

	public virtual void ZombieHitPlayer()
	{
		int num = UnityEngine.Random.Range(0, 2);
		if (num == 0)
		{
			audio.PlayOneShot(zombieAttack1, 2f);
		}
		else
		{
			audio.PlayOneShot(zombieAttack2, 2f);
		}
	}

	public virtual void ZombieRun()
	{
		audio.PlayOneShot(zombieFootStep, 5f);
	}

	public virtual void Anim()
	{
		// Searches the object named "Launcher_enemy", not this one, so every instance fires from
		// that same object's "Rocket" child.
		Component[] componentsInChildren = GameObject.Find("Launcher_enemy").GetComponentsInChildren(typeof(Transform));
		for (int i = 0; i < componentsInChildren.Length; i++)
		{
			Transform transform = (Transform)componentsInChildren[i];
			if (transform.gameObject.name == "Rocket")
			{
				transform.gameObject.active = true;
				// Physics components are added once; a second AddComponent of Rigidbody on the
				// same object would fail.
				if (!isRigidBodyAdd)
				{
					transform.gameObject.AddComponent(typeof(Rigidbody));
					transform.gameObject.AddComponent(typeof(BoxCollider));
					transform.gameObject.tag = "Rocket";
					transform.rigidbody.mass = 0.4f;
					transform.rigidbody.useGravity = false;
					isRigidBodyAdd = true;
				}
				// isRocketInstantiate is never set in this class, so this branch runs on every
				// invocation.
				if (!isRocketInstantiate)
				{
					rocketObject = transform.gameObject;
					rocketObject.transform.localScale = new Vector3(0.5f, 0.4f, 0.3f);
					prefebRL = (GameObject)UnityEngine.Object.Instantiate(rocketObject, rocketPostion.transform.position, rocketPostion.transform.rotation);
					if ((bool)prefebRL.rigidbody)
					{
						// Range with ints excludes the upper bound, giving a vertical force of 390
						// to 409.
						int num = UnityEngine.Random.Range(390, 410);
						prefebRL.rigidbody.AddForce(base.transform.TransformDirection(new Vector3(5f, num, 2500f)));
						model.animation[attackAnim.name].layer = 2;
						model.animation.Play(attackAnim.name);
						// Damage is applied at launch, whether or not the rocket later hits
						// anything.
						GameManager.MAX_HEALTH -= 20;
						Vector3 vector = GameObject.Find("Player").transform.position - base.transform.position;
						RaycastHit hitInfo = default(RaycastHit);
						if (Physics.Raycast(base.transform.position, vector, out hitInfo) && hitInfo.collider.tag == "Hit")
						{
							Vector3 vector2 = hitInfo.point - base.transform.position;
							Vector3 vector3 = Vector3.Reflect(vector2, hitInfo.normal);
							Debug.DrawLine(base.transform.position, hitInfo.point, Color.red);
							Debug.DrawRay(hitInfo.point, vector3, Color.green);
						}
						isRocketFire = true;
						transform.gameObject.transform.localPosition = new Vector3(-192.7407f, 20.44312f, 117.4433f);
						// Hiding at 0.6 s plus the 0.7 s destroy delay removes a clone about 1.3 s
						// after launch.
						Invoke("HideRocket", 0.6f);
					}
					else
					{
						UnityEngine.Object.Destroy(prefebRL.gameObject);
					}
				}
			}
		}
	}

	public virtual void Main()
	{
	}
}
