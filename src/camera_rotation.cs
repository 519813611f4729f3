using System;
using UnityEngine;

[System.Serializable]
public class camera_rotation : UnityEngine.MonoBehaviour
{
	public float dir;

	public object target;

	public mainSteering mainSteering;

	public camera_rotation()
	{
	}

	public virtual void FixedUpdate()
	{
		// With tilt clamped to ±0.25, roll stays within 22.5° and yaw within 3.75°.
		dir = Mathf.Clamp(Input.acceleration.x, -0.25f, 0.25f);
		target = (object)Quaternion.Euler(mainSteering.angle / 2, dir * -15, dir * -90);
		((Component)this).transform.localRotation = Quaternion.Lerp(((Component)this).transform.localRotation, (Quaternion)target, Time.deltaTime * 2);
	}

	public virtual void Main()
	{
	}
}
