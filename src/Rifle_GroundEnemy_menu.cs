/*
 * A rifle enemy that faces and aims at the player within attackDist and plays a footstep when the
 * player is farther off. Start sets the wrap modes of the move, attack and "Daying_on_back" clips.
 * Update freezes the rigidbody and cancels firing when paused or out of health; in range it zeroes
 * localSpeed and calls Attack, which faces "Player" and schedules Anim once. Anim only casts a ray
 * toward "Player" and draws debug lines, with no health change.
 */
using System;
using UnityEngine;

[Serializable]
public class Rifle_GroundEnemy_menu : MonoBehaviour
{
	public Transform player;

	public Transform target;

	public Transform model;

	public GameObject muzzelFlash;

	public GameObject muzzelFlashPosition;

	public AnimationClip moveAnim;

	public AnimationClip attackAnim;

	public AnimationClip dieAnim;

	public float localSpeed = 9f;

	[NonSerialized]
	public static bool onetime = true;

	private float tempspeed;

	[NonSerialized]
	public static bool thirdtime = true;

	[NonSerialized]
	public static bool secondtime = true;

	private bool isZombieHit;

	private bool isZombieRun;

	[NonSerialized]
	public static bool isZombieHitPlayer;

	[NonSerialized]
	public static bool fourthtime = true;

	[NonSerialized]
	public static bool fifthtime = true;

	private bool isAttackAnimationStart;

	public AudioClip zombieFootStep;

	public AudioClip zombieAttack1;

	public AudioClip zombieAttack2;

	private float damage = 0.5f;

	public float attackDist = 50f;

	public virtual void Start()
	{
		tempspeed = localSpeed;
		// Loop repeats the move clip, Once plays the attack clip a single time, and ClampForever
		// holds the last frame of "Daying_on_back".
		model.animation[moveAnim.name].wrapMode = WrapMode.Loop;
		model.animation[attackAnim.name].wrapMode = WrapMode.Once;
		model.animation["Daying_on_back"].wrapMode = WrapMode.ClampForever;
	}

	public virtual void Update()
	{
		if (GameManager.isPause || GameManager.MAX_HEALTH <= 0)
		{
			model.animation.Stop();
			CancelInvoke("Anim");
			isAttackAnimationStart = false;
			rigidbody.constraints = RigidbodyConstraints.FreezeAll;
		}
		else
		{
			if (Vector3.Distance(model.position, player.position) > attackDist)
			{
				if (model.animation.IsPlaying("Daying_on_back"))
				{
					model.animation.Stop(moveAnim.name);
				}
				else
				{
					// Clears the shared static flag for every instance whenever this enemy is out
					// of range and not playing the death clip.
					isZombieHitPlayer = false;
				}
				if (!isZombieRun)
				{
					isZombieRun = true;
					// isZombieRun is set here only, so the footstep plays once per instance.
					Invoke("ZombieRun", 0.1f);
				}
			}
			if (Vector3.Distance(model.position, player.position) <= attackDist)
			{
				localSpeed = 0f;
				Attack();
				rigidbody.constraints = RigidbodyConstraints.FreezeAll;
			}
			else
			{
				// Anim keeps repeating after the player leaves range; only the pause or health
				// branch cancels it.
				model.animation[attackAnim.name].layer = -1;
				localSpeed = tempspeed;
			}
		}
	}

	public virtual void Attack()
	{
		target = GameObject.Find("Player").transform;
		Vector3 lookPos = target.position - transform.position;
		Quaternion rotation = Quaternion.LookRotation(lookPos * 2f);
		rotation.x = 0;
		rotation.z = 0;
		transform.rotation = rotation;
		if (!isAttackAnimationStart)
		{
			// First call immediately, then every 0.5 s.
			InvokeRepeating("Anim", 0f, 0.5f);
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
		Vector3 direction = GameObject.Find("Player").transform.position - transform.position;
		RaycastHit hitInfo;
		// A hit counts only on a collider tagged "Hit"; the result only draws red and green lines
		// in the editor.
		if (Physics.Raycast(transform.position, direction, out hitInfo) && hitInfo.collider.tag == "Hit")
		{
			Vector3 incoming = hitInfo.point - transform.position;
			Vector3 reflected = Vector3.Reflect(incoming, hitInfo.normal);
			Debug.DrawLine(transform.position, hitInfo.point, Color.red);
			Debug.DrawRay(hitInfo.point, reflected, Color.green);
		}
	}

	public virtual void Main()
	{
	}
}
