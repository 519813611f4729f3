/*
 * When clicked, asks the linked panelSelector to change using this object's source number.
 */
using UnityEngine;

[System.Serializable]
public class klikacz : MonoBehaviour {
	public panelSelector panelSelector;
	public int source;
	
	public virtual void OnClick () {
		StartCoroutine(this.panelSelector.Change(this.source));
	}
	
	public virtual void Main() {
	}
	
}
