using UnityEngine;
using System.Collections;

/// <summary>
/// State 1 means distances are shown, state 2 means scores; Change ignores a source that matches
/// the current state.
/// </summary>
public class panelSelector : MonoBehaviour {

public int state;
public float x1;
public float x2;

public GameObject box;
public GameObject scores;
public GameObject distances;

	public IEnumerator Change (int source) {
	if(source==1 && state==2)
	{
	// Slides the box to x1 and swaps the fades; the scores panel is disabled only after its 0.5
	// second fade ends, unless scores were chosen again meanwhile.
	TweenPosition.Begin(box,0.5f,new Vector3(x1,box.transform.localPosition.y,box.transform.localPosition.z));
	TweenAlpha.Begin(scores,0.5f,0);
    	
    distances.GetComponent<UIPanel>().enabled=true;		
	TweenAlpha.Begin(distances,0.5f,1);
	
	state=1;
    yield return new WaitForSeconds(0.5f);
	if(state==1) scores.GetComponent<UIPanel>().enabled=false;
	}
	
	if(source==2 && state==1)
	{
	// Mirror of the first branch: the box moves to x2 and distances is disabled once faded.
	TweenPosition.Begin(box,0.5f,new Vector3(x2,box.transform.localPosition.y,box.transform.localPosition.z));

	scores.GetComponent<UIPanel>().enabled=true;
	TweenAlpha.Begin(scores,0.5f,1);
	
	TweenAlpha.Begin(distances,0.5f,0);

	state=2;
    yield return new WaitForSeconds(0.5f);	
	if(state==2) distances.GetComponent<UIPanel>().enabled=false;
	}
	}

	public void Start () {
	state=1;
	}
	

}
