/*
 * Builds a 20-node spline that follows nodes already in the scene named path_node_0 to
 * path_node_19. Each new node is named b_ plus its partner's name and placed at the partner's
 * position, offset by this object's position. Each node is added by its own coroutine after 0.01
 * s. Start waits 1 s so they finish before the mesh is rebuilt with 20 × 5 = 100 segments.
 */
using System;
using System.Collections;
using UnityEngine;

[System.Serializable]
public class SecondSpline : UnityEngine.MonoBehaviour
{
	public Spline spline_path;

	public SplineMesh spline_path_mesh;

	public GameObject spline_path_gameObject;

	public int spline_smoothness;

	public int punkty;

	public SecondSpline()
	{
	}

	public virtual IEnumerator Start()
	{
		punkty = 20;
		int i = 0;
		while (i < punkty)
		{
			StartCoroutine_Auto(nowy_punkt(i));
			i++;
		}
		yield return new WaitForSeconds(1f);
		spline_smoothness = 5;
		spline_path_mesh.segmentCount = punkty * spline_smoothness;
		spline_path.UpdateSpline();
		spline_path_mesh.UpdateMesh();
	}

	public virtual IEnumerator nowy_punkt(int i)
	{
		yield return new WaitForSeconds(0.01f);
		string nazwa = "path_node_" + i;
		spline_path.AddSplineNode().name = "b_" + nazwa;
		GameObject obj = GameObject.Find("b_" + nazwa);
		obj.transform.parent = spline_path_gameObject.transform;
		Vector3 position = GameObject.Find(nazwa).transform.position;
		position += transform.position;
		obj.transform.position = position;
	}

	public virtual void Main()
	{
	}
}
