// Stand-in for the Spline and SplineMesh components: a spline's nodes are the objects under it,
// taken in order; the mesh computes segmentCount + 1 points along them.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class Spline : MonoBehaviour
{
	internal List<Transform> nodes = new List<Transform>();

	public Object AddSplineNode()
	{
		var node = new GameObject("SplineNode");
		node.transform.parent = transform;
		return node;
	}

	public void UpdateSpline() => nodes = transform.children.ToList();
}

public class SplineMesh : MonoBehaviour
{
	public Spline spline;
	public int segmentCount;
	internal Vector3[] points = new Vector3[0];

	public void UpdateMesh()
	{
		var nodes = spline.nodes.Where(n => n).Select(n => n.position).ToList();
		points = new Vector3[segmentCount + 1];
		if (nodes.Count == 0) return;
		for (int i = 0; i <= segmentCount; i++)
		{
			float at = segmentCount == 0 ? 0 : (float)i / segmentCount * (nodes.Count - 1);
			int k = System.Math.Min((int)at, nodes.Count - 1);
			points[i] = k + 1 < nodes.Count ? Vector3.Lerp(nodes[k], nodes[k + 1], at - k) : nodes[k];
		}
	}
}
