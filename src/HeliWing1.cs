using UnityEngine;

[System.Serializable]
public class HeliWing1 : MonoBehaviour {
	
	public GameObject topfan;
	
	public float wingsSpeed;
	
	public Vector3 v;
	
	
	// Use this for initialization
	public HeliWing1 ()
	{
		
		wingsSpeed = 20;
	}

	
	// Update is called once per frame
	public virtual void Update () 
	{ 
		
		// The fixed 15 degrees on X and Y turn every frame whatever the frame time; only Z scales
		// with time.
		topfan.transform.Rotate(15,15,wingsSpeed * Time.deltaTime);

	}

}
