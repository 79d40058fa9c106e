using System;
using UnityEngine;

/// <summary>
/// Same as LauncherEnemy1 but with a 10-unit attack range and a stronger forward force of 3200.
/// </summary>
[Serializable]
public class LauncherEnemy_menu : MonoBehaviour
{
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

	private bool isAttackAnimationStart;

	public virtual void Start()
	{
		player = GameObject.Find("Player").transform;
		model.animation[attackAnim.name].wrapMode = WrapMode.Once;
	}

	public virtual void Update()
	{
		Vector3 vector = player.position - base.transform.position;
		Quaternion rotation = Quaternion.LookRotation(vector * 2f);
		rotation.x = 0;
		rotation.z = 0;
		base.transform.rotation = rotation;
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
		UnityEngine.Object.Destroy(GameObject.Find("Rocket(Clone)"), 0.7f);
	}

	public virtual void Attack()
	{
		player = GameObject.Find("First Person Controls").transform;
		if (!isAttackAnimationStart)
		{
			// The flag stops per-frame calls from stacking timers; the first launch comes 0.3 s
			// in, then every 4 s.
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
		// Uses the scene object "Launcher_enemy", so every instance shares that one "Rocket"
		// child.
		Component[] componentsInChildren = GameObject.Find("Launcher_enemy").GetComponentsInChildren(typeof(Transform));
		for (int i = 0; i < componentsInChildren.Length; i++)
		{
			Transform transform = (Transform)componentsInChildren[i];
			if (transform.gameObject.name == "Rocket")
			{
				transform.gameObject.active = true;
				// Components are added only once, since Rigidbody can't be added twice.
				if (!isRigidBodyAdd)
				{
					transform.gameObject.AddComponent(typeof(Rigidbody));
					transform.gameObject.AddComponent(typeof(BoxCollider));
					transform.gameObject.tag = "Rocket";
					transform.rigidbody.mass = 0.4f;
					transform.rigidbody.useGravity = false;
					isRigidBodyAdd = true;
				}
				if (!isRocketInstantiate)
				{
					rocketObject = transform.gameObject;
					rocketObject.transform.localScale = new Vector3(0.5f, 0.4f, 0.3f);
					prefebRL = (GameObject)UnityEngine.Object.Instantiate(rocketObject, rocketPostion.transform.position, rocketPostion.transform.rotation);
					if ((bool)prefebRL.rigidbody)
					{
						// The int overload excludes 410, giving 390 to 409.
						int num = UnityEngine.Random.Range(390, 410);
						prefebRL.rigidbody.AddForce(base.transform.TransformDirection(new Vector3(5f, num, 3200f)));
						model.animation[attackAnim.name].layer = 2;
						model.animation.Play(attackAnim.name);
						// 20 health comes off at every launch, hit or miss.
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
