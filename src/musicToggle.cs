/*
 * Flips the saved music_on flag; Refresh applies it by setting AudioCamera's volume to 1 and
 * playing, or to 0, and tinting the music sprite white or grey.
 */
using UnityEngine;

public class musicToggle : MonoBehaviour {

public GameObject music;
public GameObject dzwieki;

	public void Start () {
	music = GameObject.Find("music");
	dzwieki= GameObject.Find("AudioCamera");
Refresh();
	}
	
	public void OnClick () {
	if(PlayerPrefs.GetInt("music_on")==1)
	PlayerPrefs.SetInt("music_on",0);
	else
	PlayerPrefs.SetInt("music_on",1);
	Refresh();
	}
	
	public void Refresh () {
	
	if(PlayerPrefs.GetInt("music_on")==1)
	{
	dzwieki.audio.volume=1;
	music.GetComponent<UISprite>().color = Color.white;
	dzwieki.audio.Play();
	}
	else
	{
	dzwieki.audio.volume=0;
	music.GetComponent<UISprite>().color = Color.grey;	
	}
	}
}
