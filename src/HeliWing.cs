using UnityEngine;

[System.Serializable]
public class HeliWing : MonoBehaviour {

	public GameObject topfan;

	public float wingsSpeed;
	
	public Vector3 v;
	
	
	// Use this for initialization
	public HeliWing ()
	{
		
		wingsSpeed = 7500;
	}
	
	// Update is called once per frame
	public virtual void Update () 
	{ 
		// The stored value 1 spins the rotor at 7500 degrees per second; 2 or any other value
		// leaves it still.
		if(PlayerPrefs.GetInt("rotate") == 1)
		{
			topfan.transform.Rotate(0,wingsSpeed * Time.deltaTime,0);
		}
		 if(PlayerPrefs.GetInt("rotate")== 2)
		{
			topfan.transform.Rotate(0,0 * Time.deltaTime,0);	
		}
	}
}
