/*
 * Lays out a 5 by 25 grid of plane copies, one per frame, spaced 2500 apart, from x=-5000 to 5000
 * and z=0 to 60000.
 */
using UnityEngine;
using System.Collections;

public class plane_creator : MonoBehaviour {

public GameObject plane;

public int i;
public int j;
public int step;

	public plane_creator () {
	step=2500;

	}

	public void Start () {
StartCoroutine(Zbuduj());
	}
	
	public IEnumerator Zbuduj () {
	while(i<25)
	{
		j=0;
		while(j<5)
		{
		Instantiate(plane,new Vector3((step*(j-2)),-1,(i*step)),Quaternion.identity);
		j++;
		yield return null;
		}

i++;
	}

	}

}
