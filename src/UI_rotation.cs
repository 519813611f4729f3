/*
 * Each physics step eases this object toward a tilt built from the clamped sideways device tilt
 * and half the steering angle, at a factor of Time.deltaTime × 2.
 */
using System;
using UnityEngine;

[System.Serializable]
public class UI_rotation : UnityEngine.MonoBehaviour
{
	public float dir;

	public Quaternion target;

	public mainSteering mainSteering;

	public UI_rotation()
	{
	}

	public virtual void FixedUpdate()
	{
		dir = Mathf.Clamp(Input.acceleration.x, -0.25f, 0.25f);
		// dir 0.25 gives yaw -5° and roll -2.5°; a steering angle of 30 gives pitch 15°.
		target = Quaternion.Euler(mainSteering.angle / 2, dir * -20, dir * -10);
		transform.rotation = Quaternion.Lerp(transform.rotation, target, Time.deltaTime * 2);
	}

	public virtual void Main()
	{
	}
}
