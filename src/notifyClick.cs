using UnityEngine;
using System.Collections;

/// <summary>
/// OnClick is an empty coroutine, so clicks on this object have no effect.
/// </summary>
public class notifyClick : MonoBehaviour {

public notify notify;
public GameObject notifypanel;

	public void Start () {

	}
	
	public IEnumerator OnClick () {
	yield break;
	}
	

}
