// Stand-in for the community cubic Bezier helper: a curve through four control points that prefab data sets.
using System;
using UnityEngine;

[Serializable]
public class Bezier
{
	public Vector3 p0;
	public Vector3 p1;
	public Vector3 p2;
	public Vector3 p3;

	public Bezier()
	{
	}

	public Bezier(Vector3 p0, Vector3 p1, Vector3 p2, Vector3 p3)
	{
		this.p0 = p0;
		this.p1 = p1;
		this.p2 = p2;
		this.p3 = p3;
	}

	/// <summary>The point at t from 0 (p0) to 1 (p3).</summary>
	public Vector3 GetPointAtTime(float t)
	{
		float u = 1f - t;
		return u * u * u * p0 + 3f * u * u * t * p1 + 3f * u * t * t * p2 + t * t * t * p3;
	}
}
