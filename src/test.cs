/*
 * On Start, if isRegistered is 0, sends this device's OS, unique id, model, name, memory size,
 * processor and local time to the server. Only a reply without an error sets isRegistered to 1, so
 * a failed post is tried again on the next Start.
 */
using UnityEngine;
using System.Collections;
using System;

public class test : MonoBehaviour {

public mainSteering mainSteering;
public string URL;

	public test ()
	{
		URL="https://game-server.example/welcome.php";
	}

	public IEnumerator Login () {
	
	if(PlayerPrefs.GetInt("isRegistered")==0)
	{
    WWWForm form = new WWWForm();
    form.AddField("os",SystemInfo.operatingSystem);
    form.AddField("uid",SystemInfo.deviceUniqueIdentifier);
    form.AddField("model",SystemInfo.deviceModel);
    form.AddField("name",SystemInfo.deviceName);
    form.AddField("ram",SystemInfo.systemMemorySize);
	form.AddField("processor",SystemInfo.processorType);
	form.AddField("time",System.DateTime.Now.ToString());
	     
    WWW w = new WWW(URL,form);
    
	yield return w;
    
	if(w.error!=null) {
	print("sztynks");
	print(w.error);
	w.Dispose();
	}
	else{
	print(w.text);
  	w.Dispose();
  	PlayerPrefs.SetInt("isRegistered",1);
  
  }
  }
	}
	
	public void Start () {
	StartCoroutine(Login());
	}
	

}
