/*
 * Keeps this object turned toward the player and, while the player is within attackDist, fires a
 * rocket every few seconds. Update runs each frame: when paused or health is gone it stops all
 * animation and the fire schedule, in range it calls Attack, and out of range it cancels the
 * schedule. Attack sets up Anim once through the isAttackAnimationStart guard. Anim finds the
 * "Rocket" child of "Launcher_enemy", clones it at rocketPostion, pushes the clone forward, takes
 * 20 from GameManager.MAX_HEALTH and schedules HideRocket.
 */
using System;
using UnityEngine;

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

	/// <summary>
	/// Guards Attack so InvokeRepeating is set up only once; Update clears it whenever it cancels
	/// Anim, so the next in-range frame restarts the schedule.
	/// </summary>
	private bool isAttackAnimationStart;

	public virtual void Start()
	{
		player = GameObject.Find("Player").transform;
		model.animation[attackAnim.name].wrapMode = WrapMode.Once;
	}

	public virtual void Update()
	{
		Vector3 lookPos = player.position - transform.position;
		// LookRotation depends only on direction, so the factor 2 has no effect; zeroing the x and
		// z quaternion parts leaves only a turn about the vertical axis.
		Quaternion rotation = Quaternion.LookRotation(lookPos * 2f);
		rotation.x = 0;
		rotation.z = 0;
		transform.rotation = rotation;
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
			model.animation[attackAnim.name].layer = -1;
			CancelInvoke("Anim");
			isAttackAnimationStart = false;
			print("lower");
		}
	}

	public virtual void HideRocket()
	{
		Destroy(GameObject.Find("Rocket(Clone)"), 0.7f);
	}

	public virtual void Attack()
	{
		// Replaces the "Player" transform found in Start, so from the first attack on, Update
		// measures distance and facing against this object.
		player = GameObject.Find("First Person Controls").transform;
		if (!isAttackAnimationStart)
		{
			// First shot 0.3 s after coming into range, then one every 4 s until Update cancels
			// it.
			InvokeRepeating("Anim", 0.3f, 4);
			isAttackAnimationStart = true;
		}
	}

	public virtual void ZombieHitPlayer()
	{
		int rand = UnityEngine.Random.Range(0, 2);
		if (rand == 0)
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
		Component[] componentsInChildren = GameObject.Find("Launcher_enemy").GetComponentsInChildren(typeof(Transform));
		for (int i = 0; i < componentsInChildren.Length; i++)
		{
			Transform child = (Transform)componentsInChildren[i];
			if (child.gameObject.name == "Rocket")
			{
				child.gameObject.active = true;
				// The Rigidbody and BoxCollider are added only on the first call, before the clone
				// is made, so the clone below inherits them and can be pushed.
				if (!isRigidBodyAdd)
				{
					child.gameObject.AddComponent(typeof(Rigidbody));
					child.gameObject.AddComponent(typeof(BoxCollider));
					child.gameObject.tag = "Rocket";
					child.rigidbody.mass = 0.4f;
					child.rigidbody.useGravity = false;
					isRigidBodyAdd = true;
				}
				if (!isRocketInstantiate)
				{
					rocketObject = child.gameObject;
					rocketObject.transform.localScale = new Vector3(0.5f, 0.4f, 0.3f);
					prefebRL = (GameObject)Instantiate(rocketObject, rocketPostion.transform.position, rocketPostion.transform.rotation);
					if (prefebRL.rigidbody)
					{
						// The int overload of Range excludes the max, giving 390 to 409; with 5
						// sideways and 2500 forward, TransformDirection turns this local vector
						// into world space.
						int forceSpeed = UnityEngine.Random.Range(390, 410);
						prefebRL.rigidbody.AddForce(transform.TransformDirection(new Vector3(5f, forceSpeed, 2500f)));
						model.animation[attackAnim.name].layer = 2;
						model.animation.Play(attackAnim.name);
						// Health drops by 20 when the rocket is fired, whether or not it ever
						// collides.
						GameManager.MAX_HEALTH -= 20;
						Vector3 direction = GameObject.Find("Player").transform.position - transform.position;
						RaycastHit hitInfo;
						if (Physics.Raycast(transform.position, direction, out hitInfo) && hitInfo.collider.tag == "Hit")
						{
							Vector3 incoming = hitInfo.point - transform.position;
							Vector3 reflected = Vector3.Reflect(incoming, hitInfo.normal);
							Debug.DrawLine(transform.position, hitInfo.point, Color.red);
							Debug.DrawRay(hitInfo.point, reflected, Color.green);
						}
						isRocketFire = true;
						child.localPosition = new Vector3(-192.7407f, 20.44312f, 117.4433f);
						// HideRocket runs 0.6 s later and destroys a found clone after another 0.7
						// s, about 1.3 s after launch.
						Invoke("HideRocket", 0.6f);
					}
					else
					{
						Destroy(prefebRL.gameObject);
					}
				}
			}
		}
	}

	public virtual void Main()
	{
	}
}
