using UnityEngine;

/// <summary>
/// The attack script that EnemyScriptActiveDeactive hands control to once the player is nearer than
/// enemyActivationDistance; RifleEnmey is the one the enemies carry.
/// </summary>
[System.Serializable]
public class StaticEnemyAI : MonoBehaviour {
	
	// The attack distance that GameManager keeps as attackDistnew.
	[System.NonSerialized]
	public static float enemyActivationDistance = 20;
}
