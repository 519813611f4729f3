// Stand-in for the RewindManager component: each fixed step it records MyRewindFloat and its
// object's position; once StartRewind is called it plays the record backwards, RewindSpeed records
// a step, writing them back, until StopRewind.
using System.Collections.Generic;
using UnityEngine;

public class RewindManager : MonoBehaviour
{
	public float[] MyRewindFloat = new float[5];
	public bool RewindStarted;
	public float RewindSpeed = 1;
	readonly List<(float[] values, Vector3 position)> record = new List<(float[], Vector3)>();
	float cursor;

	public void StartRewind()
	{
		RewindStarted = true;
		cursor = record.Count - 1;
	}

	public void StopRewind() => RewindStarted = false;

	public void FixedUpdate()
	{
		if (!RewindStarted)
		{
			record.Add(((float[])MyRewindFloat.Clone(), transform.position));
			if (record.Count > 1000) record.RemoveAt(0);
			return;
		}
		if (record.Count == 0) return;
		cursor = System.Math.Max(0, cursor - RewindSpeed);
		int at = (int)cursor;
		record[at].values.CopyTo(MyRewindFloat, 0);
		transform.position = record[at].position;
		record.RemoveRange(at + 1, record.Count - at - 1);
	}
}
