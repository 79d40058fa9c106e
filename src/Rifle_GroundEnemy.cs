/*
 * A rifle enemy that stops and shoots while the player is within attackDist and plays a footstep
 * sound when the player is farther away. Update freezes the rigidbody and cancels firing when
 * paused or out of health; in range it zeroes localSpeed and calls Attack, which faces target and
 * schedules Anim once. Anim shows a muzzle flash, plays the attack clip and takes 0.4 health only
 * while the player is still in range. The player and target transforms come from the Inspector.
 */
using System;
using UnityEngine;

[Serializable]
public class Rifle_GroundEnemy : MonoBehaviour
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

	public float attackDist = 180f;

	public virtual void Start()
	{
		// Keeps the Inspector speed so Update can restore it after an attack sets localSpeed to 0.
		tempspeed = localSpeed;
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
					isZombieHitPlayer = false;
				}
				if (!isZombieRun)
				{
					// isZombieRun is never cleared in this class, so the footstep plays at most
					// once per instance, 0.1 s after the player is first out of range.
					isZombieRun = true;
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
				// Leaving range does not cancel Anim; it keeps repeating until pause or health
				// loss, and its own range check decides whether damage applies.
				model.animation[attackAnim.name].layer = -1;
				localSpeed = tempspeed;
			}
		}
	}

	public virtual void Attack()
	{
		Vector3 lookPos = target.position - transform.position;
		Quaternion rotation = Quaternion.LookRotation(lookPos * 2f);
		rotation.x = 0;
		rotation.z = 0;
		transform.rotation = rotation;
		if (!isAttackAnimationStart)
		{
			// Fires immediately, then every 0.5 s; at 0.4 per shot that is 0.8 health per second.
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
		GameObject flash = Instantiate(muzzelFlash, muzzelFlashPosition.transform.position, muzzelFlashPosition.transform.rotation) as GameObject;
		Destroy(flash, 0.07f);
		model.animation.Stop(moveAnim.name);
		model.animation[attackAnim.name].layer = 1;
		model.animation.Play(attackAnim.name);
		if (Vector3.Distance(model.position, player.position) <= attackDist)
		{
			GameManager.MAX_HEALTH -= 0.4f;
			print("maxxxxxxxxxxxxx");
		}
		// Aims the debug ray at the object named "E1"; it only draws editor lines.
		Vector3 direction = GameObject.Find("E1").transform.position - transform.position;
		RaycastHit hitInfo;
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
