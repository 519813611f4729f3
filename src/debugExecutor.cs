/*
 * Turns items chosen in a debug selection list into game actions. pause and play set
 * Time.timeScale to 0 or 1, and the other items start mainSteering coroutines on this component.
 */
using UnityEngine;

[System.Serializable]
public class debugExecutor : MonoBehaviour {
	public mainSteering mainSteering;
	//komenda z UICombo wyslana 
	public virtual void OnSelectionChange (string item) {
		Debug.Log(item);
		switch (item) {
			case "pause":
				Time.timeScale = 0f;
				break;
				
			case "play":
				Time.timeScale = 1f;
				break;
				
			case "slowmo":
				StartCoroutine(mainSteering.SlowMotion());
				break;
				
			case "invul":
				StartCoroutine(mainSteering.Immune());
				break;
				
			// Event numbers follow the case labels: canyon 0, falling 1, darkness 2, earthquake 3,
			// caminvert 4 and growing 5. Any other item is only logged.
			case "caminvert":
				StartCoroutine(mainSteering.EventAnnounce(4));
				break;
				
			case "falling":
				StartCoroutine(mainSteering.EventAnnounce(1));
				break;
				
			case "earthquake":
				StartCoroutine(mainSteering.EventAnnounce(3));
				break;
				
			case "darkness":
				StartCoroutine(mainSteering.EventAnnounce(2));
				break;
				
			case "canyon":
				StartCoroutine(mainSteering.EventAnnounce(0));
				break;
				
			case "growing":
				StartCoroutine(mainSteering.EventAnnounce(5));
				break;
		}
	}
	
	public virtual void Main() {
	}
	
}
