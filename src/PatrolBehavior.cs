using UnityEngine;

/// <summary>
/// The patrol script that EnemyScriptActiveDeactive runs while the player is out of reach.
/// </summary>
[System.Serializable]
public class PatrolBehavior : MonoBehaviour {
}
