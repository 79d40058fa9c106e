using UnityEngine;

/// <summary>
/// The player's own health, which the minitank bullets lower.
/// </summary>
[System.Serializable]
public class PlayerProperties : MonoBehaviour {
	
	[System.NonSerialized]
	public static float playerHealth = 100;
}
