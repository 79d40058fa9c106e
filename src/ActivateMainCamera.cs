/*
 * Shows a start texture over the screen and, about eight seconds after play begins, switches from
 * FirstCamera to MCamera.
 */
using UnityEngine;

[ System.Serializable ]
public class ActivateMainCamera : MonoBehaviour
{
	public GameObject MCamera;
	
	public GameObject FirstCamera;
	
	public Texture starttexture;
	
	
	
	
	public virtual void Start()
	{
		Time.timeScale = 1f;
	}
	
	public virtual void Update()
	{
		// Runs every frame, so MainC is scheduled again on each frame, each call landing eight
		// seconds later.
		Invoke("MainC", 8f);
	}
	
	public virtual void MainC()
	{
		MCamera.SetActive(true);
		FirstCamera.SetActive(false);
	}
	
	public virtual void OnGUI()
	{
		float SW = Screen.width;
		float SH = Screen.height;
		// The rectangle is 60% of screen width and centred horizontally; at 1000 px wide it is 600
		// by about 37.8.
		GUI.DrawTexture (new Rect ((SW-SW*0.6f)/2, (SH-SW*0.9f*29/460)/2, SW*0.6f, SW*0.6f*29/460),starttexture);
		
		
		GUI.DrawTexture (new Rect ((SW-SW*0.6f)/2, (SH-SW*0.9f*29/460)/2, SW*0.6f, SW*0.6f*29/460),starttexture);
		
		GUI.DrawTexture (new Rect ((SW-SW*0.6f)/2, (SH-SW*0.9f*29/460)/2, SW*0.6f, SW*0.6f*29/460),starttexture);
	}
}
