/*
 * Enables the panel, snaps it to a fixed rotation, and fades it in while rotating it linearly
 * toward to over 4 seconds; it fades out from 2 seconds and is disabled at 3.
 */
using UnityEngine;
using System.Collections;

public class tweener : MonoBehaviour {

public Vector3 to;

	public IEnumerator Tweenuj () {
	GetComponent<UIPanel>().enabled=true;
	
	transform.rotation= Quaternion.Euler(19,340,355);
	

	TweenAlpha.Begin(gameObject,1,1);
	
	
  iTween.RotateTo(gameObject, iTween.Hash("time",4,
  "rotation",to,
  "easetype", "linear"));


    yield return new WaitForSeconds(2);
	TweenAlpha.Begin(gameObject,1,0);
	
    yield return new WaitForSeconds(1);
	
	GetComponent<UIPanel>().enabled=false;
	}

}
