/*
 * Turns the object by mouse drags in the Windows editor or by touch drags on other platforms,
 * accepted only inside a region covering the left 85% of the screen and only while
 * GameManager.isPause is false. Yaw and pitch accumulate in rotationX and rotationY, are clamped,
 * and are applied on top of the originalRotation captured in Start, so Start must run before the
 * first Update. After each change, and again at the end of every frame even while paused, the
 * rotation quaternion's z component is set to zero.
 */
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
		if (!GameManager.isPause)
		{
			if (Application.platform == RuntimePlatform.WindowsEditor)
			{
				if (this.rectRotate.Contains(Input.mousePosition) && Input.GetMouseButton(0))
				{
					if (this.axes == RotationAxes.MouseXAndY)
					{
						// The sensitivities are static, so changing them affects every MouseLock
						// at once.
						this.rotationX += Input.GetAxis("Mouse X") * MouseLock.sensitivityX;
						this.rotationY += Input.GetAxis("Mouse Y") * MouseLock.sensitivityY;
						// With the default limits X only wraps once past ±360 while Y is held to
						// ±20 degrees; for example rotationY 18 plus a delta of 5 gives 23,
						// clamped to 20.
						this.rotationX = this.ClampAngle(this.rotationX, this.minimumX, this.maximumX);
						this.rotationY = this.ClampAngle(this.rotationY, this.minimumY, this.maximumY);
						Quaternion xQuaternion = Quaternion.AngleAxis(this.rotationX, Vector3.up);
						Quaternion yQuaternion = Quaternion.AngleAxis(this.rotationY, -Vector3.right);
						// Yaw about the up axis is applied first, then pitch about the negated
						// right axis, both relative to the starting orientation.
						transform.localRotation = this.originalRotation * xQuaternion * yQuaternion;
						Quaternion localRotation = transform.localRotation;
						localRotation.z = 0f;
						transform.localRotation = localRotation;
					}
					else if (this.axes == RotationAxes.MouseX)
					{
						this.rotationX += Input.GetAxis("Mouse X") * MouseLock.sensitivityX;
						Quaternion xQuaternion = Quaternion.AngleAxis(this.rotationX, Vector3.up);
						transform.localRotation = this.originalRotation * xQuaternion;
						Quaternion localRotation = transform.localRotation;
						localRotation.z = 0f;
						transform.localRotation = localRotation;
					}
					else
					{
						this.rotationY += Input.GetAxis("Mouse Y") * MouseLock.sensitivityY;
						this.rotationY = this.ClampAngle(this.rotationY, this.minimumY, this.maximumY);
						// Negating the angle about right gives the same pitch direction as the
						// positive angle about negated right in the combined branch.
						Quaternion yQuaternion = Quaternion.AngleAxis(-this.rotationY, Vector3.right);
						transform.localRotation = this.originalRotation * yQuaternion;
						Quaternion localRotation = transform.localRotation;
						localRotation.z = 0f;
						transform.localRotation = localRotation;
					}
				}
			}
			else
			{
				// Every touch inside the region adds its own pixel delta, so two fingers dragging
				// together turn the object by the sum of their movements.
				for (int i = 0; i < Input.touches.Length; i++)
				{
					if (this.rectRotate.Contains(Input.touches[i].position))
					{
						if (this.axes == RotationAxes.MouseXAndY)
						{
							this.rotationX += Input.touches[i].deltaPosition.x * MouseLock.sensitivityX;
							this.rotationY += Input.touches[i].deltaPosition.y * MouseLock.sensitivityY;
							this.rotationX = this.ClampAngle(this.rotationX, this.minimumX, this.maximumX);
							this.rotationY = this.ClampAngle(this.rotationY, this.minimumY, this.maximumY);
							Quaternion xQuaternion = Quaternion.AngleAxis(this.rotationX, Vector3.up);
							Quaternion yQuaternion = Quaternion.AngleAxis(this.rotationY, -Vector3.right);
							transform.localRotation = this.originalRotation * xQuaternion * yQuaternion;
							Quaternion localRotation = transform.localRotation;
							localRotation.z = 0f;
							transform.localRotation = localRotation;
						}
						else if (this.axes == RotationAxes.MouseX)
						{
							this.rotationX += Input.touches[i].deltaPosition.x * MouseLock.sensitivityX;
							this.rotationX = this.ClampAngle(this.rotationX, this.minimumX, this.maximumX);
							Quaternion xQuaternion = Quaternion.AngleAxis(this.rotationX, Vector3.up);
							transform.localRotation = this.originalRotation * xQuaternion;
							Quaternion localRotation = transform.localRotation;
							localRotation.z = 0f;
							transform.localRotation = localRotation;
						}
						else
						{
							this.rotationY += Input.touches[i].deltaPosition.y * MouseLock.sensitivityY;
							this.rotationY = this.ClampAngle(this.rotationY, this.minimumY, this.maximumY);
							Quaternion yQuaternion = Quaternion.AngleAxis(-this.rotationY, Vector3.right);
							transform.localRotation = this.originalRotation * yQuaternion;
							Quaternion localRotation = transform.localRotation;
							localRotation.z = 0f;
							transform.localRotation = localRotation;
						}
					}
				}
			}
		}
		// Runs outside the pause check, so this runs every frame regardless of pause or input.
		Quaternion upright = transform.localRotation;
		upright.z = 0f;
		transform.localRotation = upright;
	}

	public virtual void Start()
	{
		// The rect starts at the bottom-left in screen pixels and is computed once; on a 1000
		// pixel wide screen it spans 0 to 850, leaving the right 150 pixels unused, and later
		// screen resizes do not change it.
		this.rectRotate = new Rect(0f, 0f, Screen.width - Screen.width * 0.15f, Screen.height);
		// Freezing rotation keeps physics from turning the body and fighting the rotation set
		// here.
		if (rigidbody)
		{
			rigidbody.freezeRotation = true;
		}
		this.originalRotation = transform.localRotation;
	}

	/// <summary>
	/// Wraps at most one turn only when the angle goes beyond ±360, then clamps; 370 becomes 10,
	/// while 730 becomes 370 and is clamped to max.
	/// </summary>
	public virtual float ClampAngle(float angle, float min, float max)
	{
		if (angle < -360f)
		{
			angle += 360f;
		}
		if (angle > 360f)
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
	/// Static and non-serialized, so the value is shared by all instances and not saved with the
	/// component.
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
