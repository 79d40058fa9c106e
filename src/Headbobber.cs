/*
 * Bobs the object's local height on a sine wave while either horizontal or vertical input is held,
 * and returns it to midpoint when both are zero. The timer advances by bobbingSpeed once per
 * frame, so bob rate depends on frame rate.
 */
using System;
using UnityEngine;

[Serializable]
public class Headbobber : MonoBehaviour
{
	public Headbobber()
	{
		this.bobbingSpeed = 0.18f;
		this.bobbingAmount = 0.2f;
		this.midpoint = 2f;
	}

	public virtual void Update()
	{
		float wave = 0f;
		float horizontal = Input.GetAxis("Horizontal");
		float vertical = Input.GetAxis("Vertical");
		// Resetting the timer to zero makes the next movement start at sin(0), so the bob begins
		// from midpoint.
		if (Mathf.Abs(horizontal) == 0f && Mathf.Abs(vertical) == 0f)
		{
			this.timer = 0f;
		}
		else
		{
			wave = Mathf.Sin(this.timer);
			this.timer += this.bobbingSpeed;
			// Wrapping at 2π keeps the timer small while the sine repeats. At 0.18 per frame, one
			// full bob takes about 35 frames.
			if (this.timer > Mathf.PI * 2)
			{
				this.timer -= Mathf.PI * 2;
			}
		}
		if (wave != 0f)
		{
			float translateChange = wave * this.bobbingAmount;
			float totalAxes = Mathf.Abs(horizontal) + Mathf.Abs(vertical);
			// Full diagonal input gives 1 + 1 = 2, clamped to 1, so the bob is no taller than on
			// one axis; half input on one axis gives half height.
			totalAxes = Mathf.Clamp(totalAxes, 0f, 1f);
			translateChange *= totalAxes;
			Vector3 localPosition = transform.localPosition;
			localPosition.y = this.midpoint + translateChange;
			transform.localPosition = localPosition;
		}
		else
		{
			Vector3 localPosition = transform.localPosition;
			localPosition.y = this.midpoint;
			transform.localPosition = localPosition;
		}
	}

	private float timer;

	public float bobbingSpeed;

	public float bobbingAmount;

	public float midpoint;
}
