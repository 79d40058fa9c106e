/*
 * Turns this object to face the player on the vertical axis each frame and, while the player is
 * within attackDist, fires a rocket on a repeating schedule. Update stops animation and the
 * schedule when paused or out of health, calls Attack in range, and cancels the schedule out of
 * range. Attack starts Anim only once per stretch in range, guarded by isAttackAnimationStart.
 * Anim clones the "Rocket" child of "Launcher_enemy" at rocketPostion, launches the clone, plays
 * the attack clip, takes 20 from GameManager.MAX_HEALTH and schedules HideRocket.
 */
using System;
using UnityEngine;

[Serializable]
public class LauncherEnemy_menu : MonoBehaviour
{
	/// <summary>
	/// Distance from model to player at or under which Update calls Attack.
	/// </summary>
	public float attackDist = 10f;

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
	/// Set once the repeating Anim is scheduled; cleared every time Update cancels it, so
	/// re-entering range schedules it anew.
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
		// Scaling by 2 does not change the look direction; clearing x and z of the quaternion
		// keeps only rotation about the vertical axis.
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
		// From the first attack on, player points at "First Person Controls" instead of the
		// "Player" object found in Start.
		player = GameObject.Find("First Person Controls").transform;
		if (!isAttackAnimationStart)
		{
			// Fires 0.3 s after the first in-range frame, then every 4 s.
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
				// Physics components are added once; the clone made afterwards copies them, which
				// is why the prefebRL.rigidbody check can pass.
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
						// Range(390, 410) yields an int from 390 to 409 as upward force; 3200 is
						// the forward part, and the vector is rotated into world space by this
						// object's transform.
						int forceSpeed = UnityEngine.Random.Range(390, 410);
						prefebRL.rigidbody.AddForce(transform.TransformDirection(new Vector3(5f, forceSpeed, 3200f)));
						model.animation[attackAnim.name].layer = 2;
						model.animation.Play(attackAnim.name);
						// 20 health is taken at fire time, independent of any hit.
						GameManager.MAX_HEALTH -= 20;
						Vector3 direction = GameObject.Find("Player").transform.position - transform.position;
						RaycastHit hitInfo;
						// Only draws editor debug lines, red to the hit and green along the
						// reflection; no game state changes.
						if (Physics.Raycast(transform.position, direction, out hitInfo) && hitInfo.collider.tag == "Hit")
						{
							Vector3 incoming = hitInfo.point - transform.position;
							Vector3 reflected = Vector3.Reflect(incoming, hitInfo.normal);
							Debug.DrawLine(transform.position, hitInfo.point, Color.red);
							Debug.DrawRay(hitInfo.point, reflected, Color.green);
						}
						isRocketFire = true;
						child.localPosition = new Vector3(-192.7407f, 20.44312f, 117.4433f);
						// A clone found by name is destroyed 0.7 s after this 0.6 s delay, 1.3 s
						// after launch.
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
