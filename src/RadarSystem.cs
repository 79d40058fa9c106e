using UnityEngine;

/// <summary>
/// The player's radar; GameManager turns it off while a dialog is up and on again in play.
/// </summary>
[System.Serializable]
public class RadarSystem : MonoBehaviour {
}
