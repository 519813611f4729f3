using UnityEngine;
using System.Collections;

/// <summary>
/// A click closes the notification: it fades the panel out, then disables it.
/// </summary>
public class notifyClick : MonoBehaviour {

public notify notify;
public GameObject notifypanel;

	public void Start () {

	}
	
	public IEnumerator OnClick () {
	TweenAlpha.Begin(notifypanel,0.5f,0);
	yield return new WaitForSeconds(0.5f);
	notifypanel.GetComponent<UIPanel>().enabled=false;
	}
	

}
