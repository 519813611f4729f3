/*
 * Gives a new obstacle a random width of 10 to 29 and a height of 50 to 249. It raises the
 * obstacle to y = 10 over two seconds and destroys it after six.
 */
using UnityEngine;

[System.Serializable]
public class growing_obstacle : MonoBehaviour {
	public int losowana;
	public GameObject vehicle;
	// Use this for initialization
	public virtual void Start () {
		
		
		this.losowana = Random.Range(10,30);
		this.transform.localScale = new Vector3(this.losowana,Random.Range(50,250),this.losowana);
		TweenPosition.Begin(this.gameObject, 2f, new Vector3(this.transform.position.x,10,this.transform.position.z));
		
		Object.Destroy(this.gameObject, 6);
	}
	
	public virtual void Main() {
	}
	
}
