using UnityEngine;

public class start : MonoBehaviour {

public GameObject menu;
public mainSteering mainSteering;

	/// <summary>
	/// Clicking does nothing.
	/// </summary>
	public void OnClick () {
	}
	
}
