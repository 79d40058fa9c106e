using UnityEngine;

[System.Serializable]
public class tyrotate : MonoBehaviour {
	
	public float wingsSpeed;
	
	
	
	// Use this for initialization
	public tyrotate ()
	{
		
		wingsSpeed = 200;
	}
	
	// Update is called once per frame
	public virtual void Update () 
	{ 
		// Negative sign spins about Z the opposite way from tyrotate2 at 200 degrees per second.
		transform.Rotate(0,0,-wingsSpeed * Time.deltaTime);
	}
}
