/*
 * Moves this sprite to a new random height and vertical scale once a second. On about one fixed
 * step in ten, it also flashes the sprite at low alpha for a moment. Changes is driven by
 * InvokeRepeating and is rescheduled on every enable, so the drift starts again after
 * reactivation.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class disortion_slowmotion : MonoBehaviour {
	public float height;
	public float y_pos;
	public float up_limit;
	public float down_limit;
	public float height_min;
	public float height_max;
	// Use this for initialization
	public virtual void Start () {
		Debug.Log("Startuje");
		// OnEnable has already scheduled Changes; it is scheduled once again here, so only one
		// repeating schedule stays.
		CancelInvoke("Changes");
		InvokeRepeating("Changes", 1f, 1f);
	}
	
	public virtual void OnEnable () {
		Debug.Log("enaplet");
		CancelInvoke("Changes");
		// Cancelling first keeps repeated enabling from stacking extra repeating calls.
		InvokeRepeating("Changes", 1f, 1f);
	}
	
	public virtual void FixedUpdate () {
		if(Random.Range(0,10) == 0) {
			StartCoroutine(Pokazsie());
		}
	}
	
	public virtual void Changes () {
		// The float Range includes both ends, so y_pos and height may equal their limits.
		this.y_pos = Random.Range(up_limit,down_limit);
		this.height = Random.Range(height_min,height_max);
		// The tween lasts as long as the one-second repeat interval, so each move ends as the next
		// begins. x and z stay unchanged.
		TweenPosition.Begin(this.gameObject, 1, new Vector3(this.transform.localPosition.x,this.y_pos,this.transform.localPosition.z));
		TweenScale.Begin(this.gameObject, 1, new Vector3(this.transform.localScale.x,this.height,this.transform.localScale.z));
	}
	
	public virtual IEnumerator Pokazsie () {
		((UISprite)this.gameObject.GetComponent(typeof(UISprite))).alpha = Random.Range(0.1f,0.25f);
		yield return new WaitForSeconds(Random.Range(0.1f,0.55f));
		((UISprite)this.gameObject.GetComponent(typeof(UISprite))).alpha = 0f;
	}
	
	public virtual void Main() {
	}
	
}
