using UnityEngine;

[System.Serializable]
public class tyrotate1 : MonoBehaviour {
	
	public float wingsSpeed;
	
	
	
	// Use this for initialization
	public tyrotate1 ()
	{
		
		wingsSpeed = 100;
	}
	
	// Update is called once per frame
	public virtual void Update () 
	{ 
		// Spins about local X at 100 degrees per second, backward.
		transform.Rotate(-wingsSpeed * Time.deltaTime,0,0);
	}
}
