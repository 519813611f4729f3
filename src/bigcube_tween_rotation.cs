/*
 * At Start, finds the vehicle's mainSteering and uses iTween to rotate this object's z angle to 0
 * linearly over 10 / fwd_speed × 32 seconds. It shakes the camera 0.2 s before that rotation ends.
 */
using System;
using System.Collections;
using UnityEngine;

[System.Serializable]
public class bigcube_tween_rotation : UnityEngine.MonoBehaviour
{
	public mainSteering mainSteering;

	public bigcube_tween_rotation()
	{
	}

	public virtual IEnumerator Start()
	{
		mainSteering = (mainSteering)GameObject.Find("vehicle").GetComponent("mainSteering");
		Debug.Log(10f / mainSteering.fwd_speed * 32);
		// fwd_speed 20 gives a 16 s rotation, with the shake at 15.8 s.
		iTween.RotateTo(gameObject, iTween.Hash("z", 0, "time", 10f / mainSteering.fwd_speed * 32, "easetype", "linear"));
		yield return new WaitForSeconds((float)(10f / mainSteering.fwd_speed * 32 - 0.2f));
		ThinksquirrelSoftware.Utilities.CameraShake.Shake();
	}

	public virtual void Main()
	{
	}
}
