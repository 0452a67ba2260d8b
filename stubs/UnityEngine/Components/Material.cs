// Stands in for the Unity engine: Shader and Material, the named properties a renderer draws with.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Shader : Object
	{
		private Shader(string name)
		{
			this.name = name;
		}

		public static Shader Find(string name)
		{
			return string.IsNullOrEmpty(name) ? null : new Shader(name);
		}
	}

	public class Material : Object
	{
		private readonly Dictionary<string, object> mProperties = new Dictionary<string, object>();
		private int mRenderQueue = -1;

		private Material() : this(Shader.Find("Diffuse")) {}

		public Material(Shader shader)
		{
			this.shader = shader;
			name = string.Empty;
		}

		public Material(Material source)
		{
			shader = source.shader;
			name = source.name;
			mRenderQueue = source.mRenderQueue;
			mProperties = new Dictionary<string, object>(source.mProperties);
		}

		public Shader shader { get; set; }

		/// <summary>The shader's queue (2000) until one is set.</summary>
		public int renderQueue
		{
			get { return mRenderQueue < 0 ? 2000 : mRenderQueue; }
			set { mRenderQueue = value; }
		}

		public Color color
		{
			get { return GetColor("_Color"); }
			set { SetColor("_Color", value); }
		}

		public Texture mainTexture
		{
			get { object t; return mProperties.TryGetValue("_MainTex", out t) ? (Texture)t : null; }
			set { mProperties["_MainTex"] = value; }
		}

		public Vector2 mainTextureOffset
		{
			get { object o; return mProperties.TryGetValue("_MainTex_Offset", out o) ? (Vector2)o : Vector2.zero; }
			set { mProperties["_MainTex_Offset"] = value; }
		}

		/// <summary>The main colour and texture always exist; other properties once set.</summary>
		public bool HasProperty(string propertyName)
		{
			return propertyName == "_Color" || propertyName == "_MainTex" || mProperties.ContainsKey(propertyName);
		}

		public void SetColor(string propertyName, Color color)
		{
			mProperties[propertyName] = color;
		}

		/// <summary>White for the main colour until set, else black.</summary>
		public Color GetColor(string propertyName)
		{
			object c;
			if (mProperties.TryGetValue(propertyName, out c)) {
				return (Color)c;
			}
			return propertyName == "_Color" ? Color.white : Color.black;
		}
	}
}
