/*
 * A click starts mainSteering's Resume coroutine on this component.
 */
using UnityEngine;

public class resume : MonoBehaviour {

public mainSteering mainSteering;

	public void OnClick () {
	StartCoroutine(mainSteering.Resume());

	}
	
}
