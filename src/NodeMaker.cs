/*
 * At Start, builds two parallel splines of 20 nodes each. Each node sits 50 units further along z,
 * with random sideways and vertical spread. Each spline's mesh segment count is then set, and each
 * spline is rebuilt before its mesh. Nodes are created through the spline, then found by their
 * generated names and reparented, so those names must be unique in the scene. Each node on the
 * second spline copies its partner's position plus a small jitter.
 */
using System;
using UnityEngine;

[System.Serializable]
public class NodeMaker : UnityEngine.MonoBehaviour
{
	public Spline spline_path;

	public SplineMesh spline_path_mesh;

	public GameObject spline_path_gameObject;

	public Spline splineB_path;

	public SplineMesh splineB_path_mesh;

	public GameObject splineB_path_gameObject;

	public int spline_smoothness;

	public int punkty;

	public NodeMaker()
	{
	}

	public virtual void Start()
	{
		int i = 0;
		punkty = 20;
		while (i < punkty)
		{
			nowy_punkt(i);
			i++;
		}
		spline_smoothness = 10;
		// 20 nodes times smoothness 10 gives 200 mesh segments; the spline is updated first so the
		// mesh samples the new nodes.
		spline_path_mesh.segmentCount = punkty * spline_smoothness;
		spline_path.UpdateSpline();
		spline_path_mesh.UpdateMesh();
		splineB_path_mesh.segmentCount = punkty * spline_smoothness;
		splineB_path.UpdateSpline();
		splineB_path_mesh.UpdateMesh();
	}

	public virtual void nowy_punkt(int i)
	{
		float odstep = 50f;
		float rozrzut = 5f;
		string nazwa = "path_node_" + i;
		string nazwaB = "path_node_b" + i;
		spline_path.AddSplineNode().name = nazwa;
		splineB_path.AddSplineNode().name = nazwaB;
		GameObject wezel = GameObject.Find(nazwa);
		GameObject wezelB = GameObject.Find(nazwaB);
		wezel.transform.parent = spline_path_gameObject.transform;
		wezelB.transform.parent = splineB_path_gameObject.transform;
		// With i = 3 the node lands at z = 150, x somewhere in -55..55 and y in -5..5. The offsets
		// are added to transform.position in world axes, so the object's rotation does not turn
		// the path.
		Vector3 pozycja = new Vector3(UnityEngine.Random.Range(-rozrzut - 50f, rozrzut + 50f), UnityEngine.Random.Range(-rozrzut, rozrzut), odstep * i);
		pozycja += transform.position;
		wezel.transform.position = pozycja;
		wezelB.transform.position = pozycja;
		// The jitter range is -0.5..0.15 on x and -0.5..0.5 on y and z.
		wezelB.transform.position = wezelB.transform.position + new Vector3(UnityEngine.Random.Range(-0.5f, 0.15f), UnityEngine.Random.Range(-0.5f, 0.5f), UnityEngine.Random.Range(-0.5f, 0.5f));
	}

	public virtual void Main()
	{
	}
}
