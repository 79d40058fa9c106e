using System;
using UnityEngine;

[Serializable]
public class MouseLock : MonoBehaviour
{
	public MouseLock()
	{
		this.axes = RotationAxes.MouseXAndY;
		this.minimumX = -360f;
		this.maximumX = 360f;
		this.minimumY = -20f;
		this.maximumY = 20f;
	}

	public virtual void Update()
	{
		// While paused, no input is read, but the z component is still zeroed at the end of the
		// frame.
		bool flag = !GameManager.isPause;
		if (flag)
		{
			bool flag2 = Application.platform == RuntimePlatform.WindowsEditor;
			if (flag2)
			{
				// In the Windows editor, the mouse turns the view only while the left button is
				// held inside the turning area.
				bool flag3 = this.rectRotate.Contains(Input.mousePosition) && Input.GetMouseButton(0);
				if (flag3)
				{
					bool flag4 = this.axes == RotationAxes.MouseXAndY;
					if (flag4)
					{
						this.rotationX += Input.GetAxis("Mouse X") * MouseLock.sensitivityX;
						this.rotationY += Input.GetAxis("Mouse Y") * MouseLock.sensitivityY;
						this.rotationX = this.ClampAngle(this.rotationX, this.minimumX, this.maximumX);
						this.rotationY = this.ClampAngle(this.rotationY, this.minimumY, this.maximumY);
						Quaternion quaternion = Quaternion.AngleAxis(this.rotationX, Vector3.up);
						Quaternion quaternion2 = Quaternion.AngleAxis(this.rotationY, -Vector3.right);
						// Yaw is applied before pitch, so pitch turns about the axis left after
						// yaw.
						base.transform.localRotation = this.originalRotation * quaternion * quaternion2;
						Quaternion localRotation = base.transform.localRotation;
						localRotation.z = 0f;
						base.transform.localRotation = localRotation;
					}
					else
					{
						bool flag5 = this.axes == RotationAxes.MouseX;
						if (flag5)
						{
							this.rotationX += Input.GetAxis("Mouse X") * MouseLock.sensitivityX;
							Quaternion quaternion5 = Quaternion.AngleAxis(this.rotationX, Vector3.up);
							base.transform.localRotation = this.originalRotation * quaternion5;
							Quaternion localRotation2 = base.transform.localRotation;
							localRotation2.z = 0f;
							base.transform.localRotation = localRotation2;
						}
						else
						{
							this.rotationY += Input.GetAxis("Mouse Y") * MouseLock.sensitivityY;
							this.rotationY = this.ClampAngle(this.rotationY, this.minimumY, this.maximumY);
							// A negative angle about right matches a positive angle about -right
							// in the two-axis case.
							Quaternion quaternion8 = Quaternion.AngleAxis(-this.rotationY, Vector3.right);
							base.transform.localRotation = this.originalRotation * quaternion8;
							Quaternion localRotation3 = base.transform.localRotation;
							localRotation3.z = 0f;
							base.transform.localRotation = localRotation3;
						}
					}
				}
			}
			else
			{
				// Every touch inside the area adds its delta, so two fingers there turn the view
				// by their sum.
				for (int i = 0; i < Input.touches.Length; i++)
				{
					bool flag6 = this.rectRotate.Contains(Input.touches[i].position);
					if (flag6)
					{
						bool flag7 = this.axes == RotationAxes.MouseXAndY;
						if (flag7)
						{
							this.rotationX += Input.touches[i].deltaPosition.x * MouseLock.sensitivityX;
							this.rotationY += Input.touches[i].deltaPosition.y * MouseLock.sensitivityY;
							this.rotationX = this.ClampAngle(this.rotationX, this.minimumX, this.maximumX);
							this.rotationY = this.ClampAngle(this.rotationY, this.minimumY, this.maximumY);
							Quaternion quaternion11 = Quaternion.AngleAxis(this.rotationX, Vector3.up);
							Quaternion quaternion12 = Quaternion.AngleAxis(this.rotationY, -Vector3.right);
							base.transform.localRotation = this.originalRotation * quaternion11 * quaternion12;
							Quaternion localRotation4 = base.transform.localRotation;
							localRotation4.z = 0f;
							base.transform.localRotation = localRotation4;
						}
						else
						{
							bool flag8 = this.axes == RotationAxes.MouseX;
							if (flag8)
							{
								this.rotationX += Input.touches[i].deltaPosition.x * MouseLock.sensitivityX;
								this.rotationX = this.ClampAngle(this.rotationX, this.minimumX, this.maximumX);
								Quaternion quaternion15 = Quaternion.AngleAxis(this.rotationX, Vector3.up);
								base.transform.localRotation = this.originalRotation * quaternion15;
								Quaternion localRotation5 = base.transform.localRotation;
								localRotation5.z = 0f;
								base.transform.localRotation = localRotation5;
							}
							else
							{
								this.rotationY += Input.touches[i].deltaPosition.y * MouseLock.sensitivityY;
								this.rotationY = this.ClampAngle(this.rotationY, this.minimumY, this.maximumY);
								Quaternion quaternion18 = Quaternion.AngleAxis(-this.rotationY, Vector3.right);
								base.transform.localRotation = this.originalRotation * quaternion18;
								Quaternion localRotation6 = base.transform.localRotation;
								localRotation6.z = 0f;
								base.transform.localRotation = localRotation6;
							}
						}
					}
				}
			}
		}
		Quaternion localRotation7 = base.transform.localRotation;
		localRotation7.z = 0f;
		base.transform.localRotation = localRotation7;
	}

	public virtual void Start()
	{
		// The turning area is the left 85% of the screen at full height. A 1000-pixel-wide screen
		// gives 850 pixels, so touches on the right strip never turn the view.
		this.rectRotate = new Rect(0f, 0f, (float)Screen.width - (float)Screen.width * 0.15f, (float)Screen.height);
		bool flag = base.rigidbody;
		if (flag)
		{
			base.rigidbody.freezeRotation = true;
		}
		// All rotation is built on this pose, captured once at start.
		this.originalRotation = base.transform.localRotation;
	}

	/// <summary>
	/// Wraps by at most one turn, then clamps. For example, -370 becomes -10, which stays -10
	/// within -20..20.
	/// </summary>
	public virtual float ClampAngle(float angle, float min, float max)
	{
		bool flag = angle < -360f;
		if (flag)
		{
			angle += 360f;
		}
		bool flag2 = angle > 360f;
		if (flag2)
		{
			angle -= 360f;
		}
		return Mathf.Clamp(angle, min, max);
	}

	public RotationAxes axes;

	public float minimumX;

	public float maximumX;

	public float minimumY;

	public float maximumY;

	/// <summary>
	/// Static and not serialized, so every instance shares one value that the inspector does not
	/// set.
	/// </summary>
	[NonSerialized]
	public static float sensitivityX = 0.85f;

	[NonSerialized]
	public static float sensitivityY = 0.85f;

	public float rotationX;

	public float rotationY;

	public Quaternion originalRotation;

	private Rect rectRotate;
}
