// Stands in for the Unity engine: Renderer and its kinds, MeshFilter and Mesh. They keep what is set; nothing is drawn.
using System.Linq;

namespace UnityEngine
{
	public class Renderer : Component
	{
		private Material[] mShared = { new Material(Shader.Find("Diffuse")) };
		private bool[] mInstanced = { false };

		public bool enabled { get; set; } = true;

		public Material sharedMaterial
		{
			get { return mShared.Length > 0 ? mShared[0] : null; }
			set { sharedMaterials = new[] { value }.Concat(mShared.Skip(1)).ToArray(); }
		}

		public Material[] sharedMaterials
		{
			get { return (Material[])mShared.Clone(); }
			set {
				mShared = (Material[])value.Clone();
				mInstanced = new bool[mShared.Length];
			}
		}

		/// <summary>This renderer's own copy of its first material, made on first use.</summary>
		public Material material
		{
			get { return materials.FirstOrDefault(); }
			set { sharedMaterial = value; }
		}

		/// <summary>This renderer's own copies of its materials, made on first use.</summary>
		public Material[] materials
		{
			get {
				for (int i = 0; i < mShared.Length; i++) {
					if (!mInstanced[i] && mShared[i] != null) {
						mShared[i] = new Material(mShared[i]) { name = mShared[i].name + " (Instance)" };
						mInstanced[i] = true;
					}
				}
				return (Material[])mShared.Clone();
			}
			set { sharedMaterials = value; }
		}

		/// <summary>An empty box at the object's position (meshes have no vertices here).</summary>
		public Bounds bounds
		{
			get { return new Bounds(transform.position, Vector3.zero); }
		}
	}

	public class MeshRenderer : Renderer
	{
	}

	public class SkinnedMeshRenderer : Renderer
	{
		public Mesh sharedMesh { get; set; } = new Mesh();
	}

	public class LineRenderer : Renderer
	{
		private Vector3[] mPositions = new Vector3[0];

		public void SetVertexCount(int count)
		{
			System.Array.Resize(ref mPositions, count);
		}

		public void SetPosition(int index, Vector3 position)
		{
			mPositions[index] = position;
		}
	}

	public class MeshFilter : Component
	{
		public Mesh sharedMesh { get; set; } = new Mesh();
	}

	public class Mesh : Object
	{
		public int[] triangles { get; set; } = new int[0];
	}
}
