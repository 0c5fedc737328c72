using UnityEngine;
using Xunit;

public class GridUVTests
{
	[Fact]
	public void StartProjectsEachTriangleOntoItsPlane()
	{
		Mesh mesh = new Mesh();
		mesh.vertices = new Vector3[]
		{
			// constant x, projected to (z, y)
			new Vector3(1, 2, 3), new Vector3(1, 5, 7),
			// shared with the constant-z triangle after it, so it keeps (y, x)
			new Vector3(1, 4, 9),
			// constant z, projected to (y, x)
			new Vector3(6, 8, 9), new Vector3(2.5f, 3, 9),
			// sloped; only the third vertex varies in x and z: (z, x)
			new Vector3(3, 1, 2), new Vector3(3, 7, 2), new Vector3(5, 6, 8)
		};
		mesh.triangles = new int[] { 0, 1, 2, 2, 3, 4, 5, 6, 7 };
		GameObject gameObject = new GameObject();
		gameObject.AddComponent<MeshFilter>().mesh = mesh;
		gameObject.AddComponent<GridUV>().Start();
		Assert.Equal(new Vector2[]
		{
			new Vector2(3, 2), new Vector2(7, 5), new Vector2(4, 1), new Vector2(8, 6),
			new Vector2(3, 2.5f), new Vector2(2, 3), new Vector2(2, 3), new Vector2(8, 5)
		}, mesh.uv);
	}

	[Fact]
	public void ProjectionReadsTheVertexThatTrisPointsTo()
	{
		GridUV gridUV = new GameObject().AddComponent<GridUV>();
		Vector3[] vertices = new Vector3[] { new Vector3(0, 0, 0), new Vector3(2, 5, 4) };
		Assert.Equal(new Vector2(4, 2), gridUV.noYUV(new int[] { 1, 0 }, 0, vertices));
	}
}
