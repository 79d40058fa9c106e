using UnityEngine;

[System.Serializable]
public class HeliBackWingSpin : MonoBehaviour {

	public GameObject backFan;

	public float wingsSpeed;
	
	
	
	// Use this for initialization
	public HeliBackWingSpin ()
	{
		
		// Degrees per second about local X; the fixed 180 on Y and Z is applied every frame
		// regardless of frame time.
		wingsSpeed = 1000;
	}

	
	// Update is called once per frame
	public virtual void Update () 
	{ 

		backFan.transform.Rotate( wingsSpeed * Time.deltaTime,180,180);

	}
}
