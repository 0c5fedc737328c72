/*
 * Gives a mesh planar-projected texture coordinates when the object starts. Start reads the
 * MeshFilter's mesh, tests each triangle for an axis on which all three corners share one
 * coordinate, and projects that triangle's vertices onto the two remaining axes through one of
 * three helpers. Each helper looks up vertex tris[i] and divides two of its coordinates by scale,
 * giving a UV pair.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class GridUV : MonoBehaviour
{
	/// <summary>
	/// Divisor for every projected coordinate; the constructor sets it to 1, so UVs equal the
	/// mesh's local coordinates.
	/// </summary>
	private int scale;

	public GridUV()
	{
		scale = 1;
	}

	/// <summary>
	/// Chosen when x and z both vary; returns (z, x) / scale for the vertex that tris[i] points to.
	/// </summary>
	public Vector2 noYUV(object tris, object i, object vertices)
	{
		return new Vector2(RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Division", UnityRuntimeServices.GetProperty(RuntimeServices.GetSlice(vertices, string.Empty, new object[1] { RuntimeServices.GetSlice(tris, string.Empty, new object[1] { i }) }), "z"), scale)), RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Division", UnityRuntimeServices.GetProperty(RuntimeServices.GetSlice(vertices, string.Empty, new object[1] { RuntimeServices.GetSlice(tris, string.Empty, new object[1] { i }) }), "x"), scale)));
	}

	/// <summary>
	/// Returns (z, y) / scale for vertex tris[i], for triangles lying in a constant-x plane.
	/// </summary>
	public Vector2 noXUV(object tris, object i, object vertices)
	{
		return new Vector2(RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Division", UnityRuntimeServices.GetProperty(RuntimeServices.GetSlice(vertices, string.Empty, new object[1] { RuntimeServices.GetSlice(tris, string.Empty, new object[1] { i }) }), "z"), scale)), RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Division", UnityRuntimeServices.GetProperty(RuntimeServices.GetSlice(vertices, string.Empty, new object[1] { RuntimeServices.GetSlice(tris, string.Empty, new object[1] { i }) }), "y"), scale)));
	}

	/// <summary>
	/// Returns (y, x) / scale for vertex tris[i], for triangles lying in a constant-z plane.
	/// </summary>
	public Vector2 noZUV(object tris, object i, object vertices)
	{
		return new Vector2(RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Division", UnityRuntimeServices.GetProperty(RuntimeServices.GetSlice(vertices, string.Empty, new object[1] { RuntimeServices.GetSlice(tris, string.Empty, new object[1] { i }) }), "y"), scale)), RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Division", UnityRuntimeServices.GetProperty(RuntimeServices.GetSlice(vertices, string.Empty, new object[1] { RuntimeServices.GetSlice(tris, string.Empty, new object[1] { i }) }), "x"), scale)));
	}

	public virtual void Start()
	{
		Mesh mesh = ((MeshFilter)GetComponent(typeof(MeshFilter))).mesh;
		Vector3[] vertices = mesh.vertices;
		// One UV per vertex; a vertex shared by several triangles keeps whichever value the last
		// of them writes.
		Vector2[] uvs = new Vector2[vertices.Length];
		int[] triangles = mesh.triangles;
		for (int i = 0; i < triangles.Length; i += 3)
		{
			Vector3 vertexA = vertices[triangles[i]];
			Vector3 vertexB = vertices[triangles[i + 1]];
			Vector3 vertexC = vertices[triangles[i + 2]];
			// An axis varies if corner A differs from B or from C on it.
			bool xCheck = vertexA.x != vertexB.x;
			if (!xCheck)
			{
				xCheck = vertexA.x != vertexC.x;
			}
			bool xVaries = xCheck;
			bool yCheck = vertexA.y != vertexB.y;
			if (!yCheck)
			{
				yCheck = vertexA.y != vertexC.y;
			}
			bool yVaries = yCheck;
			bool zCheck = vertexA.z != vertexB.z;
			if (!zCheck)
			{
				zCheck = vertexA.z != vertexC.z;
			}
			bool zVaries = zCheck;
			// Constant x is tested before constant z; corners (2,0,4), (2,3,4), (2,3,6) have
			// constant x, so (2,3,6) maps to (6,3).
			if (!xVaries)
			{
				uvs[triangles[i]] = noXUV(triangles, i, vertices);
				uvs[triangles[i + 1]] = noXUV(triangles, i + 1, vertices);
				uvs[triangles[i + 2]] = noXUV(triangles, i + 2, vertices);
			}
			else if (!zVaries)
			{
				uvs[triangles[i]] = noZUV(triangles, i, vertices);
				uvs[triangles[i + 1]] = noZUV(triangles, i + 1, vertices);
				uvs[triangles[i + 2]] = noZUV(triangles, i + 2, vertices);
			}
			else
			{
				uvs[triangles[i]] = noYUV(triangles, i, vertices);
				uvs[triangles[i + 1]] = noYUV(triangles, i + 1, vertices);
				uvs[triangles[i + 2]] = noYUV(triangles, i + 2, vertices);
			}
		}
		// The finished array has the same length as vertices, as mesh.uv needs.
		mesh.uv = uvs;
	}

	public virtual void Main()
	{
	}
}
