using UnityEngine;

[System.Serializable]
public class tyrotate2 : MonoBehaviour {
	
	public float wingsSpeed;
	
	
	
	// Use this for initialization
	public tyrotate2 ()
	{
		
		wingsSpeed = 100;
	}
	
	// Update is called once per frame
	public virtual void Update () 
	{ 
		// Spins about local Z at 100 degrees per second.
		transform.Rotate(0,0, wingsSpeed * Time.deltaTime);
	}
}
