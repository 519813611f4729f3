using UnityEngine;

[System.Serializable]
public class reset : MonoBehaviour {
	
	//wlasnie i to jest przycisk restartujący, przechodzi do głównego scenu z animacją i cyk...
	public mainSteering mainSteering;
	
	/// <summary>
	/// Restart runs as a coroutine on mainSteering.
	/// </summary>
	public virtual void OnClick () {
		StartCoroutine(this.mainSteering.Restart());
	}
	
	public virtual void Main() {
	}
	
}
