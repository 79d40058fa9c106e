/*
 * Moves this object between height 0 and 1.5 on a repeating timer while recoloring ball green or
 * red.
 */
using UnityEngine;

[ System.Serializable ]
public class Blinking : MonoBehaviour
{
	public float timer;
	
	public float WaitTime;
	
	public float ResetPoint;
	
	public GameObject ball;
	
	
	
	public Blinking() : base()
	{
		WaitTime = 0.5f;
	}
	
	[System.NonSerialized]
	public static float ElapsedBlinkTime;
	
	[System.NonSerialized]
	public static float BlinkCycleLength;
	
	public virtual void Start()
	{
		ResetPoint = (WaitTime * 2);
		// ElapsedBlinkTime is static, so the Start of every Blinking instance clears the same
		// shared value.
		ElapsedBlinkTime=0;
	}
	
	public virtual void Update()
	{
		timer += Time.deltaTime;
		if ( timer > 0.5f )
		{
			ball.renderer.material.color = Color.green;
			transform.position = new Vector3 (transform.position.x, 0, transform.position.z);
		}
		// This check runs after the previous one, so once timer passes one second the red branch
		// overrides the green.
		if ( timer > 1f )
		{
			ball.renderer.material.color = Color.red;
			transform.position = new Vector3 (transform.position.x, 1.5f, transform.position.z);
		}
		// With the default WaitTime of 0.5, ResetPoint is 1, so the frame that turns red also
		// resets timer.
		if ( timer > ResetPoint )
		{
			timer = 0;
		}
	}
}
