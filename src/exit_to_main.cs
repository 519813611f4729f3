using UnityEngine;

[System.Serializable]
public class exit_to_main : MonoBehaviour {
	
	public mainSteering mainSteering;
	
	//wyjście do menu, czyli się tak po prostu zatrzyma i zaraportuje wynik aktualny :P
	public virtual void OnClick () {
		StartCoroutine(this.mainSteering.wyjscie_do_menu());
	}
	
	public virtual void Main() {
	}
	
}
