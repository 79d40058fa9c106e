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
		float num = 0f;
		float y = Input.GetAxis("Horizontal");
		float y2 = Input.GetAxis("Vertical");
		bool flag = Mathf.Abs(y) == 0f && Mathf.Abs(y2) == 0f;
		if (flag)
		{
			this.timer = 0f;
		}
		else
		{
			num = Mathf.Sin(this.timer);
			this.timer += this.bobbingSpeed;
			// 6.28318548 is 2π; wrapping keeps the timer small while the sine repeats. At 0.18 per
			// frame, one full bob takes about 35 frames.
			bool flag2 = this.timer > 6.28318548f;
			if (flag2)
			{
				this.timer -= 6.28318548f;
			}
		}
		bool flag3 = num != 0f;
		if (flag3)
		{
			float num2 = num * this.bobbingAmount;
			float num3 = Mathf.Abs(y) + Mathf.Abs(y2);
			num3 = Mathf.Clamp(num3, 0f, 1f);
			num2 *= num3;
			// The height swings between midpoint ± bobbingAmount, e.g. 1.8 to 2.2 with the
			// defaults.
			float num4 = this.midpoint + num2;
			Vector3 localPosition = base.transform.localPosition;
			localPosition.y = num4;
			base.transform.localPosition = localPosition;
		}
		else
		{
			// When the sine is exactly zero, the height snaps to the resting midpoint.
			float num7 = this.midpoint;
			Vector3 localPosition2 = base.transform.localPosition;
			localPosition2.y = num7;
			base.transform.localPosition = localPosition2;
		}
	}

	private float timer;

	public float bobbingSpeed;

	public float bobbingAmount;

	public float midpoint;
}
