/*
 * Shows this notice only when PlayerPrefs holds 0, or nothing, under key, and then stores 1 there.
 * Otherwise the object is destroyed on start.
 */
using UnityEngine;

[System.Serializable]
public class firstTimeNotif : MonoBehaviour {
	
	public string key;
	public float czas;
	
	public virtual void Start () {
		if(PlayerPrefs.GetInt(this.key) == 0) {
			this.Show();
			PlayerPrefs.SetInt(this.key, 1);
		}
		else {
			Object.Destroy(this.gameObject);
		}
	}
	
	public virtual void Show () {
		StartCoroutine(PingPongTween.AlphaTween(this.gameObject, 1f, 4f, 1f, 0));
	}
	
	public virtual void Main() {
	}
	
}
