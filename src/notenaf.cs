/*
 * Plays a short glitchy popup on its own GameObject: it fades in, jumps through random scales and
 * positions, fades out, then resets its three labels to "upgrade bought". Buttons start Plej
 * through their own StartCoroutine, and labels.fading sets "not enough money" text before starting
 * it.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class notenaf : MonoBehaviour {
	public UILabel label_1 ;
	public UILabel label_2 ;
	public UILabel label_3 ;
	/// <summary>
	/// Takes 1.10 to 1.34 s of scaled time: two random pauses of 0.08 to 0.2 s and four of 0.06 s,
	/// then a 0.5 s hold and a 0.2 s fade.
	/// </summary>
	public virtual IEnumerator Plej () {
	TweenAlpha.Begin(gameObject, 0.2f, 0.9f); //fadeuj
    yield return new WaitForSeconds (Losowanie(0.08f,0.2f));
	transform.localScale = new Vector3 (0.5f,0.5f,0.5f);
    transform.localPosition= new Vector3(Losowanie(100,200),Losowanie(0,-50),transform.localPosition.z);
	yield return new WaitForSeconds (0.06f);
		
	transform.localScale = new Vector3 (1.5f,Losowanie(1.2f,1.6f),1.5f);
    transform.localPosition= new Vector3(Losowanie(500,300),Losowanie(-250,400),transform.localPosition.z);
	yield return new WaitForSeconds (0.06f);
		
	transform.localPosition= new Vector3(28,-100,transform.localPosition.z);
	transform.localScale = new Vector3 (Losowanie(0.4f,0.6f),Losowanie(0.4f,0.6f),Losowanie(0.4f,0.6f));
	yield return new WaitForSeconds (0.06f);
	transform.localScale = Vector3.one;
	transform.localPosition= new Vector3(Losowanie(-100,100),Losowanie(-100,100),transform.localPosition.z);
	
	yield return new WaitForSeconds (0.06f);
	transform.localScale = new Vector3 (Losowanie(0.8f,1.2f),Losowanie(0.8f,1.2f),Losowanie(0.8f,1.2f));
	transform.localPosition= new Vector3(Losowanie(-100,300),Losowanie(-100,100),transform.localPosition.z);
		
	yield return new WaitForSeconds (Losowanie(0.08f,0.2f));
	transform.localScale = Vector3.one;
	transform.localPosition= new Vector3(Losowanie(-100,300),Losowanie(-100,10),transform.localPosition.z);	
		
	yield return new WaitForSeconds (0.5f);
	TweenAlpha.Begin(gameObject, 0.2f, 0); //fadeout	
	yield return new WaitForSeconds (0.2f);
		
	// The text is reset last, so the next popup says "upgrade bought" unless fading overwrites it
	// first.
	label_1.text="upgrade";
	label_2.text="bought";
	label_3.text=string.Empty;
		
	}  

      /// <summary>
      /// Int arguments convert to float, so Random.Range's float overload is used and its max is
      /// inclusive.
      /// </summary>
      public virtual float Losowanie ( float od,  float azdo) {
        return Random.Range(od,azdo);
		}

  public virtual void Main () {} 
}
