// Stand-in for the Unity engine: only the types and members that GridUV, the example and the tests use.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public class Mesh
	{
		/// <summary>
		/// Plain fields here, unlike Unity's Mesh properties, which return copies on read and check
		/// triangle indices on assignment.
		/// </summary>
		public Vector3[] vertices;
		public int[] triangles;
		public Vector2[] uv;
	}

	public class GameObject
	{
		private List<Component> components = new List<Component>();

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public Component GetComponent(Type type)
		{
			return components.Find(type.IsInstanceOfType);
		}
	}

	public class Component
	{
		public GameObject gameObject;

		public Component GetComponent(Type type)
		{
			return gameObject.GetComponent(type);
		}
	}

	public class MeshFilter : Component
	{
		public Mesh mesh;
	}

	public class MonoBehaviour : Component
	{
	}
}
