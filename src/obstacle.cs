/*
 * Scales the obstacle randomly, with a square base of 10 to 29 and a height of 50 to 249, and
 * destroys it after 9 seconds.
 */
using UnityEngine;

public class obstacle : MonoBehaviour {

public int losowana;

public GameObject vehicle;



	public void Start () {

	losowana=Random.Range(10,30);
	transform.localScale = new Vector3(losowana, Random.Range(50,250), losowana);
    Object.Destroy(gameObject,9);

	}
	

}
