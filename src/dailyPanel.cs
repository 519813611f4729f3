/*
 * Keeps references to a background and a panel object, and resets state to zero on start.
 */
using UnityEngine;

[System.Serializable]
public class dailyPanel : MonoBehaviour {
	public int state;
	public GameObject background;
	public GameObject panel;
	
	// Use this for initialization
	public virtual void Start () {
		this.state = 0;
	}
	
	public virtual void Main() {
	}
	
}
