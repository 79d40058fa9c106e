using System;
using UnityEngine;

/// <summary>
/// Hides a rocket clone when something hits the player or a "WoodenTower".
/// </summary>
[Serializable]
public class RocketCollision : MonoBehaviour
{
	public virtual void OnCollisionEnter(Collision collision)
	{
		if (collision.gameObject.tag == "Player")
		{
			// Find returns an arbitrary active "Rocket(Clone)", not necessarily this one, and
			// throws if none is active.
			GameObject.Find("Rocket(Clone)").SetActive(false);
		}
		if (collision.gameObject.tag == "WoodenTower")
		{
			GameObject.Find("Rocket(Clone)").SetActive(false);
		}
	}

	public virtual void Main()
	{
	}
}
