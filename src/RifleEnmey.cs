/*
 * A stationary rifle enemy: it idles while the player is beyond attackDist, and within range turns
 * toward "Player", plays the attack clip and shoots on a fixed schedule. Update calls Attack every
 * in-range frame; Attack sets up the repeating Anim only once through isAttackAnimationStart. Each
 * Anim shot spawns a short muzzle flash and takes 5 from GameManager.MAX_HEALTH. Leaving range,
 * pausing or running out of health cancels Anim and clears the guard.
 */
using System;
using UnityEngine;

[Serializable]
public class RifleEnmey : StaticEnemyAI
{
	private Transform player;

	private Transform target;

	public Transform model;

	public GameObject muzzelFlash;

	public GameObject muzzelFlashPosition;

	private float tempspeed;

	public AnimationClip idleAnim;

	public AnimationClip attackAnim;

	public AnimationClip dieAnim;

	private float damage = 0.5f;

	private bool isAttackAnimationStart;

	public float attackDist = 5f;

	public virtual void Start()
	{
		player = GameObject.Find("Player").transform;
		model.animation[attackAnim.name].wrapMode = WrapMode.Once;
	}

	public virtual void Update()
	{
		if (GameManager.isPause || GameManager.MAX_HEALTH <= 0)
		{
			model.animation.Stop();
			CancelInvoke("Anim");
			isAttackAnimationStart = false;
			// Returning here skips both distance checks, so a paused enemy neither idles nor
			// attacks.
			return;
		}
		if (Vector3.Distance(model.position, player.position) > attackDist)
		{
			model.animation.Play(idleAnim.name);
		}
		if (Vector3.Distance(model.position, player.position) <= attackDist)
		{
			Attack();
			rigidbody.constraints = RigidbodyConstraints.FreezeAll;
		}
		else
		{
			model.animation[attackAnim.name].layer = -1;
			CancelInvoke("Anim");
			isAttackAnimationStart = false;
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
		model.animation.Stop(idleAnim.name);
		// Layer 1 puts the attack clip above the idle clip on layer 0; Update drops it to -1 when
		// the player leaves range.
		model.animation[attackAnim.name].layer = 1;
		model.animation.Play(attackAnim.name);
		if (!isAttackAnimationStart)
		{
			// First shot immediately, then every 1.5 s; at 5 health per shot that is about 3.3
			// health per second while in range.
			InvokeRepeating("Anim", 0f, 1.5f);
			isAttackAnimationStart = true;
		}
	}

	public virtual void Anim()
	{
		GameObject flash = Instantiate(muzzelFlash, muzzelFlashPosition.transform.position, muzzelFlashPosition.transform.rotation) as GameObject;
		// The flash object is removed 0.07 s after it is spawned.
		Destroy(flash, 0.07f);
		model.animation.Stop(idleAnim.name);
		model.animation[attackAnim.name].layer = 1;
		model.animation.Play(attackAnim.name);
		GameManager.MAX_HEALTH -= 5;
		Vector3 direction = GameObject.Find("Player").transform.position - transform.position;
		RaycastHit hitInfo;
		if (Physics.Raycast(transform.position, direction, out hitInfo) && hitInfo.collider.tag == "Hit")
		{
			Vector3 incoming = hitInfo.point - transform.position;
			Vector3 reflected = Vector3.Reflect(incoming, hitInfo.normal);
			Debug.DrawLine(transform.position, hitInfo.point, Color.red);
			Debug.DrawRay(hitInfo.point, reflected, Color.green);
		}
	}

	public virtual void ShowMuzzleEffect()
	{
		print("Muzzle Flash");
		GameObject flash = Instantiate(muzzelFlash, muzzelFlashPosition.transform.position, muzzelFlashPosition.transform.rotation) as GameObject;
		// A delay of 0 still lets the flash exist until the end of the current frame.
		Destroy(flash, 0f);
	}

	public virtual void Main()
	{
	}
}
