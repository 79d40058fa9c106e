/*
 * Same cycle as Blinking with colors swapped: red at height 0 after half a second, then green at
 * height 1.5 after one second.
 */
using UnityEngine;

[ System.Serializable ]
public class Blinking1 : MonoBehaviour
{
	public float timer;
	
	public float WaitTime;
	
	public float ResetPoint;
	
	public GameObject ball;
	
	
	
	public Blinking1() : base()
	{
		WaitTime = 0.5f;
	}
	
	public virtual void Start()
	{
		ResetPoint = (WaitTime * 2);
	}
	
	public virtual void Update()
	{
		timer += Time.deltaTime;
		if ( timer > 0.5f )
		{
			ball.renderer.material.color = Color.red;
			transform.position = new Vector3 (transform.position.x, 0, transform.position.z);
		}
		if ( timer > 1f )
		{
			ball.renderer.material.color = Color.green;
			transform.position = new Vector3 (transform.position.x, 1.5f, transform.position.z);
		}
		// With the default ResetPoint of 1, the frame that turns green also resets timer to 0.
		if ( timer > ResetPoint )
		{
			timer = 0;
		}
	}
}
