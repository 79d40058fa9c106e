/*
 * Orbits the object about position at 25 degrees per second, restarting its audio whenever sound
 * is on.
 */
using UnityEngine;

[System.Serializable]
public class HeliRotation : MonoBehaviour {
	
	
	public Vector3 position;
	
	
	// Update is called once per frame
	public virtual void Update () {
		
		if(PlayerPrefs.GetString("SoundOn")=="True" && !audio.isPlaying)
		{
		audio.Play();
		}
		transform.RotateAround(position,Vector3.down, 25*Time .deltaTime);
		
	}
	
	
	
}
