/*
 * Destroys this bullet on its first collision, first taking 7 from the static
 * PlayerProperties.playerHealth when the hit object is tagged Player, Capsule or MainCamera.
 */
using System;
using UnityEngine;

[Serializable]
public class MIniTanksBulletCollision : MonoBehaviour
{
	public PlayerProperties playerObject;

	public virtual void OnCollisionEnter(Collision other)
	{
		print("minitank bullet is hitting:    " + other.gameObject.tag);
		if (other.gameObject.tag == "Player" || other.gameObject.tag == "Capsule" || other.gameObject.tag == "MainCamera")
		{
			PlayerProperties.playerHealth -= 7f;
			Destroy(gameObject);
		}
		else
		{
			Destroy(gameObject);
		}
	}

	public virtual void Main()
	{
	}
}
