using UnityEngine;

[System.Serializable]
public class HeliAIReturn : MonoBehaviour {
	public float verticalDistance;
	public float maxMovementSpeed;
	public Transform target;
	
	/// <summary>
	/// Static flag set by HeliAI; it stays true once set, since nothing shown clears it.
	/// </summary>
	[System.NonSerialized]
	public  static bool heliDepart;
	public GameObject heliChild;
	
	
		
	
	
	// Use this for initialization
	public virtual void Start () {
	
	}
	
	// Update is called once per frame
	public virtual void Update () {

		
		
	}
}
