/*
 * Sets the alpha of both linked about panels to zero when clicked, hiding the about screen.
 */
using UnityEngine;

[System.Serializable]
public class backFromAbout : MonoBehaviour {
	
	public UIPanel aboutPanel;
	public UIPanel aboutPanelDraggable;
	
	public virtual void OnClick () {
		this.aboutPanel.alpha = 0f;
		this.aboutPanelDraggable.alpha = 0f;
	}
	
	public virtual void Main() {
	}
	
}
