using UnityEngine;
using System;

/// <summary>
/// Outlines a polygon for whatever purposes are needed.
/// Note that this script is in development.
/// </summary>
public class PolygonEdgeHighlight : MonoBehaviour
{
	public float lineWidth = 0.1f;
	[Tooltip ("If you have a lot of lines, they might be pushed to the same height, so you may need to offset each line slightly.")]
	public float lineOffset = 0;
	public bool preferMesh = false;
	public bool generateAtStart = false;
	[HideInInspector]public bool generated = false;
	[Tooltip ("E.g. Max number of lines. Should be at least 3 since it's a polygon.")]
	public int maxLines = 100;
	
	private Transform myTransform;
	private MeshRenderer myRenderer;
	private Vector3[] verts;
	private Vector2[] uvs;
	private Vector3[] normals;
	private int[] tris;
	private Vector2[] polyPoints;
	private Vector3[] meshPoints;

	void Awake ()
	{
	}

	public void setRendererActive (bool active)
	{

	}

	/// <summary>
	/// Rotates (x, y) counter-clockwise by a radians, in place. (1, 0) with a = π/2 becomes (0, 1),
	/// up to rounding.
	/// </summary>
	private static void rotate (ref double x, ref double y, double a)
	{
		// rotate point
		double nx = x * Math.Cos (a) - y * Math.Sin (a);
		double ny = x * Math.Sin (a) + y * Math.Cos (a);

		x = nx;
		y = ny;
	}

	/// <summary>
	/// The same rotation, but the result is placed on the XZ plane as (nx, 0, ny) with Y set to 0.
	/// </summary>
	private static Vector3 rotated (double x, double y, double a)
	{
		// rotate point
		double nx = x * Math.Cos (a) - y * Math.Sin (a);
		double ny = x * Math.Sin (a) + y * Math.Cos (a);

		// Return vector 3 point.
		return new Vector3 ((float)nx, 0, (float)ny);
	}

	private void getPoint (int i, ref double x, ref double y)
	{
	}
	private int getNumPoints ()
	{
		return 0;
	}

	// Check to see which way we should retrieve the points, no point in doing both.
	private void getPointsBasedOnPreference ()
	{
	}

	public void generate ()
	{
	}
}
