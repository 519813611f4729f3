/*
 * Uses the same tilt easing as UI_rotation but on local rotation with a stronger roll: dir 0.25
 * gives yaw -3.75° and roll -22.5°.
 */
using System;
using UnityEngine;

[System.Serializable]
public class camera_rotation : UnityEngine.MonoBehaviour
{
	public float dir;

	public Quaternion target;

	public mainSteering mainSteering;

	public camera_rotation()
	{
	}

	public virtual void FixedUpdate()
	{
		dir = Mathf.Clamp(Input.acceleration.x, -0.25f, 0.25f);
		target = Quaternion.Euler(mainSteering.angle / 2, dir * -15, dir * -90);
		transform.localRotation = Quaternion.Lerp(transform.localRotation, target, Time.deltaTime * 2);
	}

	public virtual void Main()
	{
	}
}
