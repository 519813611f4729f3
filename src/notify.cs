/*
 * Polls a server for notifications by id 0 to 2 and loads the first one that replies and is not
 * yet marked seen in PlayerPrefs. On a hit, GetFeeds starts Load, which posts that id and hands
 * the reply to convert; it then sets notification_i to 1 and stops polling. ShowNotif fills the
 * labels and fades in the panel only while mainSteering.playing is 0.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Notif{
	public string title;
	public string desc;
	public string action;
	public string instruction;
	public int id;
	/// <summary>
	/// Text fields start empty rather than null.
	/// </summary>
	public Notif()
	{
	title= string.Empty;
    desc= string.Empty;
    action= string.Empty;
    instruction= string.Empty;
	}	
}

public partial class notify : MonoBehaviour {

public mainSteering mainSteering;
public string URL;
public string title;
public string desc;
public string action;
public string instruction;
public int[] stops;
public Notif[] Notyfikacje;
public GameObject notif_panel;
public UILabel title_label;
public UILabel desc_label;
public UILabel action_label;

	public notify ()
	{
		URL="http://game-server.example/getNotifs.php";
	}

	public void Start () {
	StartCoroutine(GetFeeds());
	
	}
	
	public IEnumerator GetFeeds () {
 int i=0;
 WWWForm form = new WWWForm();
 WWW w=null;
 while (i<3) {
	form.AddField("id",i);	
	w = new WWW(URL,form);
	yield return w;
	// A reply of one character or less counts as no notification for this id.
	if(w.text.Length>1)
	{
	if(PlayerPrefs.GetInt("notification_"+i)==0)
	{
	Debug.Log(w.text);
	StartCoroutine(Load(i));
	
	form.AddField("id",i);	
	w.Dispose();
	w = new WWW(URL,form);
	yield return w;
	w.Dispose();
	 
	PlayerPrefs.SetInt("notification_"+i,1);
	break;
	}
	}
	
	w.Dispose();
	i++;
 }
Debug.Log("End of feeds");
	}
	
	public IEnumerator Load (int id) {
    WWWForm form = new WWWForm();
    form.AddField("id",id);
	WWW w = new WWW(URL,form);
	    yield return w;
    
	if(w.error!=null) { print(w.error); w.Dispose(); }
	else{
  convert(w.text,id);
  w.Dispose();
  
  }
	}

	public void ShowNotif () {
	if(mainSteering.playing==0)
	{
	notif_panel.GetComponent<UIPanel>().enabled=true;
	TweenAlpha.Begin(notif_panel,1,1f);
	title_label.text=title;
	desc_label.text=desc;
	}
	}

}
