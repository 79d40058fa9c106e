using UnityEngine;

[System.Serializable]
public class HeliMainWing : MonoBehaviour {

	public GameObject topfan;

	public float wingsSpeed;
	
	
	
	// Use this for initialization
	public HeliMainWing ()
	{
		
		// Degrees per second about local Z.
		wingsSpeed = 1000;
	}

	
	// Update is called once per frame
	public virtual void Update () 
	{ 
		
		topfan.transform.Rotate(0,0,wingsSpeed * Time.deltaTime);

	}

}
