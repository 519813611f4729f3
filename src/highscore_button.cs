using UnityEngine;

/// <summary>
/// Shows the highscore panels by name. The objects "highscore_panel" and "hajskory" must exist in
/// the scene.
/// </summary>
[System.Serializable]
public class highscore_button : MonoBehaviour {
	
	//btn naciskany aktywuje panel z najlepszym wynikiem, nie inaczej...
	public virtual void OnClick () {
		((UIPanelAlpha)GameObject.Find("highscore_panel").GetComponent(typeof(UIPanelAlpha))).alpha = 1;
		((UIPanelAlpha)GameObject.Find("hajskory").GetComponent(typeof(UIPanelAlpha))).alpha = 1;
	}
	
	public virtual void Main() {
	}
	
}
