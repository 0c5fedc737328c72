// Does the engine's part: reads a triangulated OBJ file, puts its mesh on a GameObject with GridUV,
// calls Start() and prints each vertex with its UV.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;

CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
List<Vector3> vertices = new List<Vector3>();
List<int> triangles = new List<int>();
foreach (string line in File.ReadLines(args[0]))
{
	string[] parts = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	if (parts.Length > 3 && parts[0] == "v")
	{
		vertices.Add(new Vector3(float.Parse(parts[1]), float.Parse(parts[2]), float.Parse(parts[3])));
	}
	else if (parts.Length > 3 && parts[0] == "f")
	{
		for (int i = 1; i < 4; i++)
		{
			triangles.Add(int.Parse(parts[i].Split('/')[0]) - 1);
		}
	}
}
Mesh mesh = new Mesh();
mesh.vertices = vertices.ToArray();
mesh.triangles = triangles.ToArray();
GameObject gameObject = new GameObject();
gameObject.AddComponent<MeshFilter>().mesh = mesh;
gameObject.AddComponent<GridUV>().Start();
for (int i = 0; i < mesh.vertices.Length; i++)
{
	Vector3 v = mesh.vertices[i];
	Vector2 uv = mesh.uv[i];
	Console.WriteLine($"{i + 1}: ({v.x}, {v.y}, {v.z}) uv ({uv.x}, {uv.y})");
}
