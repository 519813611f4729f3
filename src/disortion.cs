/*
 * Makes random glitch flashes on each physics step. There are three kinds: a faint stripe from
 * this object's sprite at a random height, a brief jump in position and scale of voxel_rush, or a
 * fade in and out of the red and blue voxel objects. FixedUpdate rolls the chances and starts at
 * most one coroutine per step. Each coroutine ends by restoring what it changed.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class disortion : MonoBehaviour {
	
	public GameObject voxel_rush;
	public Vector3 pos;
	public Vector3 size;
	public GameObject red_voxel;
	public GameObject blue_voxel;
	
	public virtual IEnumerator DisortionStripes () {
		((UISprite)this.gameObject.GetComponent(typeof(UISprite))).alpha = Random.Range(0.05f,0.25f);
		Vector3 changedPos = this.gameObject.transform.localPosition;
		// The integer ranges exclude the maximum, so y lands in -200..199 and, below, the height
		// scale lands in 10..59.
		changedPos.y = Random.Range(-200,200);
		this.gameObject.transform.localPosition = changedPos;
		Vector3 changedScale = this.gameObject.transform.localScale;
		changedScale.y = Random.Range(10,60);
		this.gameObject.transform.localScale = changedScale;
		yield return new WaitForSeconds(Random.Range(0.05f,0.15f));
		((UISprite)this.gameObject.GetComponent(typeof(UISprite))).alpha = 0;
	}
	
	public virtual IEnumerator DisortionText () {
		this.pos = new Vector3(0f,18.5f,0f);
		this.size = new Vector3(75f,75f,1f);
		this.voxel_rush.transform.localPosition = new Vector3(Random.Range(-100,100),Random.Range(-100,100),0f);
		this.voxel_rush.transform.localScale = new Vector3(Random.Range(120,200),Random.Range(120,200),1f);
		yield return new WaitForSeconds(Random.Range(0.05f,0.1f));
		this.voxel_rush.transform.localPosition = new Vector3(Random.Range(-100,100),Random.Range(-100,100),0f);
		this.voxel_rush.transform.localScale = new Vector3(Random.Range(120,200),Random.Range(120,200),1f);
		yield return new WaitForSeconds(Random.Range(0.05f,0.1f));
		// Returns voxel_rush to the fixed rest place and size kept in pos and size, undoing both
		// random jumps.
		this.voxel_rush.transform.localPosition = this.pos;
		this.voxel_rush.transform.localScale = this.size;
	}
	
	public virtual IEnumerator Text3D () {
		float rng = Random.Range(0.2f,0.95f);
		TweenAlpha.Begin(this.red_voxel, 0.5f, 1f);
		TweenAlpha.Begin(this.blue_voxel, 0.5f, 1f);
		// The integer overload of Range(1,2) always yields 1, so the voxels stay fully shown for
		// one second before fading out.
		yield return new WaitForSeconds(Random.Range(1,2));
		TweenAlpha.Begin(this.red_voxel, 1f, 0f);
		TweenAlpha.Begin(this.blue_voxel, 1f, 0f);
	}
	
	public virtual void FixedUpdate () {
		// Integer Range excludes 50, so the stripe chance is 1 in 50 per step. Only when that roll
		// fails is the 1-in-200 text jump rolled, then the 1-in-100 3D text fade. Each of these is
		// skipped if its object is unset.
		if(Random.Range(0,50) < 1) {
			StartCoroutine(DisortionStripes());
		}
		else {
			if(Random.Range(0,200) == 49) {
				if(!(this.voxel_rush == null)) {
					StartCoroutine(DisortionText());
				}
			}
			else {
				if(Random.Range(0,100) == 50 && !(this.blue_voxel == null)) {
					StartCoroutine(Text3D());
				}
			}
		}
	}
	
	public virtual void Main() {
	}
	
}
