using UnityEngine;

public class start : MonoBehaviour {

public GameObject menu;
public mainSteering mainSteering;

	/// <summary>
	/// Starts the run.
	/// </summary>
	public void OnClick () {
	StartCoroutine(mainSteering.StartGry());
	}
	
}
