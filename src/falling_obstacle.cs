/*
 * Gives a newly spawned obstacle a random square footprint and height. It then tips the obstacle
 * to 90 degrees on z at a pace tied to the vehicle's fwd_speed, and destroys it after six seconds.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class falling_obstacle : MonoBehaviour {
	public int losowana;
	public mainSteering mainSteering;

	// Use this for initialization
	public virtual void Start () {
		this.mainSteering = (mainSteering)GameObject.Find("vehicle").GetComponent("mainSteering");
		this.losowana = Random.Range(10,30);
		this.transform.localScale = new Vector3(this.losowana,Random.Range(50,250),this.losowana);
		// The tip time works out to 320 / fwd_speed. For example, at 40 it takes 8 s, longer than
		// the object's six-second life.
		iTween.RotateTo(this.gameObject, new Hashtable() {
				{"z", 90},
				{"time", 10f / this.mainSteering.fwd_speed * 32},
				{"easetype", "easeInQuart"}
			});
		Object.Destroy(this.gameObject, 6);
	}
	
	public virtual void Main() {
	}
	
}
