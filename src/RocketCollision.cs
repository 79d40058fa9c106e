using System;
using UnityEngine;

/// <summary>
/// Hides this rocket when it hits the player or a "WoodenTower".
/// </summary>
[Serializable]
public class RocketCollision : MonoBehaviour
{
	public virtual void OnCollisionEnter(Collision collision)
	{
		if (collision.gameObject.tag == "Player")
		{
			gameObject.SetActive(false);
		}
		if (collision.gameObject.tag == "WoodenTower")
		{
			gameObject.SetActive(false);
		}
	}

	public virtual void Main()
	{
	}
}
