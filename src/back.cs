/*
 * Fades the camera out, resets Time.timeScale to 1 so the scaled half-second wait can run, then
 * loads the "gra" scene.
 */
using UnityEngine;
using System.Collections;

public class back : MonoBehaviour {

	public IEnumerator OnClick () {
    iTween.CameraFadeAdd();
	iTween.CameraFadeTo(iTween.Hash( "amount", 1, "time", 0.5f));	
	Time.timeScale = 1;
	yield return new WaitForSeconds(0.5f);
	Application.LoadLevel("gra");
	}
}
