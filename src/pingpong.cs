/*
 * Loops the object's alpha toward 0.5 and back each second, ignoring timescale so the loop keeps
 * running while the game is paused.
 */
using UnityEngine;

public class pingpong : MonoBehaviour {

	public void Start () {
  iTween.FadeTo(gameObject, iTween.Hash("amount",0.5f,
                                       "time", 1,
                                       "loopType", "pingPong",
                                       "ignoretimescale",true)
                               );
	}
	

}
