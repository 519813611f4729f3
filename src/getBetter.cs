/*
 * Posts the device's OS, unique identifier, model, name, memory size, processor and local time as
 * a form to the URL set in the constructor. It marks the device as registered in PlayerPrefs once
 * the request returns without an error.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class getBetter : MonoBehaviour {
	
	public mainSteering mainSteering;
	public string URL;
	
	public getBetter () {
		this.URL = "https://stats.example/getBetter.php";
	}
	
	public virtual IEnumerator GetBetter () {
		WWWForm form = new WWWForm();
		form.AddField("os", SystemInfo.operatingSystem);
		form.AddField("uid", SystemInfo.deviceUniqueIdentifier);
		form.AddField("model", SystemInfo.deviceModel);
		form.AddField("name", SystemInfo.deviceName);
		form.AddField("ram", SystemInfo.systemMemorySize);
		form.AddField("processor", SystemInfo.processorType);
		form.AddField("time", System.DateTime.Now.ToString());
		var w = new WWW(this.URL, form);
		// Yielding the WWW object suspends the coroutine until the request completes or fails.
		yield return w;
		if(w.error != null) {
			print("sztynks");
			print(w.error);
			w.Dispose();
		}
		else {
			print(w.text);
			w.Dispose();
			// isRegistered is written only on success, so a failed post leaves it unchanged.
			PlayerPrefs.SetInt("isRegistered", 1);
		}
	}
	
	public virtual void Main() {
	}
	
}
