// Stands in for the LWF animation player: its renderer factories and resource cache. Textures are loaded and kept in materials; nothing is drawn.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace LWF
{
	public class RendererFactoryArguments
	{
		public Data data;
		public GameObject gameObject;
		public float zOffset;
		public float zRate;
		public int renderQueueOffset;
		public bool useAdditionalColor;
		public Camera camera;
		public string texturePrefix;
		public string fontPrefix;
		public Func<string, Texture2D> textureLoader;
		public Action<Texture2D> textureUnloader;

		public RendererFactoryArguments(Data data, GameObject gameObject, float zOffset, float zRate, int renderQueueOffset, bool useAdditionalColor,
			Camera camera, string texturePrefix, string fontPrefix, Func<string, Texture2D> textureLoader, Action<Texture2D> textureUnloader)
		{
			this.data = data;
			this.gameObject = gameObject;
			this.zOffset = zOffset;
			this.zRate = zRate;
			this.renderQueueOffset = renderQueueOffset;
			this.useAdditionalColor = useAdditionalColor;
			this.camera = camera;
			this.texturePrefix = texturePrefix;
			this.fontPrefix = fontPrefix;
			this.textureLoader = textureLoader;
			this.textureUnloader = textureUnloader;
		}
	}
}

namespace LWF.UnityRenderer
{
	public class CacheItem<T>
	{
		private readonly T mEntity;

		public CacheItem(T entity)
		{
			mEntity = entity;
		}

		public T Entity()
		{
			return mEntity;
		}
	}

	public class TextureContext
	{
		public Material material;
	}

	public class ResourceCache
	{
		private static readonly ResourceCache sInstance = new ResourceCache();
		private readonly Dictionary<string, Data> mData = new Dictionary<string, Data>();

		public Dictionary<string, CacheItem<TextureContext>> textureCache = new Dictionary<string, CacheItem<TextureContext>>();

		public static ResourceCache SharedInstance()
		{
			return sInstance;
		}

		/// <summary>The animation's data, read once through the loader (by default from Resources) and kept.</summary>
		public Data LoadLWFData(string lwfName, Func<string, byte[]> loader)
		{
			Data data;
			if (!mData.TryGetValue(lwfName, out data)) {
				byte[] bytes;
				if (loader != null) {
					bytes = loader(lwfName);
				}
				else {
					TextAsset asset = Resources.Load(lwfName) as TextAsset;
					bytes = asset == null ? null : asset.bytes;
				}
				mData[lwfName] = data = new Data(lwfName, bytes);
			}
			return data;
		}
	}

	/// <summary>Loads each texture of the animation into a material of the cache, under "&lt;name&gt;/&lt;prefix&gt;&lt;file&gt;.png".</summary>
	public class Factory : IRendererFactory
	{
		public Factory(RendererFactoryArguments a)
		{
			texturePrefix = a.texturePrefix ?? string.Empty;
			var cache = ResourceCache.SharedInstance().textureCache;
			foreach (Format.Texture t in a.data.textures) {
				string key = a.data.name + "/" + texturePrefix + t.filename + ".png";
				if (cache.ContainsKey(key)) {
					continue;
				}
				var material = new Material(Shader.Find("LWF"));
				// With no textureLoader, this stub leaves the material without a texture, where
				// LWF itself would load the texture from Resources.
				material.mainTexture = a.textureLoader != null ? a.textureLoader(texturePrefix + t.filename + ".png") : null;
				cache[key] = new CacheItem<TextureContext>(new TextureContext { material = material });
				firstMaterial = firstMaterial ?? material;
			}
			if (firstMaterial == null) {
				firstMaterial = cache[a.data.name + "/" + texturePrefix + a.data.textures[0].filename + ".png"].Entity().material;
			}
		}

		public string texturePrefix { get; private set; }

		internal Material firstMaterial { get; private set; }
	}
}

namespace LWF.CombinedMeshRenderer
{
	/// <summary>Draws the whole animation as one mesh, on a renderer of the animation's object.</summary>
	public class Factory : UnityRenderer.Factory
	{
		public Factory(Data data, GameObject gameObject, float zOffset, float zRate, int renderQueueOffset, bool useAdditionalColor,
			Camera camera, string texturePrefix, string fontPrefix, Func<string, Texture2D> textureLoader, Action<Texture2D> textureUnloader)
			: base(new RendererFactoryArguments(data, gameObject, zOffset, zRate, renderQueueOffset, useAdditionalColor, camera, texturePrefix, fontPrefix, textureLoader, textureUnloader))
		{
			meshRenderer = gameObject.AddComponent<MeshRenderer>();
			meshRenderer.sharedMaterial = firstMaterial;
		}

		public MeshRenderer meshRenderer { get; private set; }
	}
}

namespace LWF.DrawMeshRenderer
{
	/// <summary>Draws each part of the animation with its own mesh.</summary>
	public class Factory : UnityRenderer.Factory
	{
		public Factory(Data data, GameObject gameObject, float zOffset, float zRate, int renderQueueOffset, bool useAdditionalColor,
			Camera camera, string texturePrefix, string fontPrefix, Func<string, Texture2D> textureLoader, Action<Texture2D> textureUnloader)
			: base(new RendererFactoryArguments(data, gameObject, zOffset, zRate, renderQueueOffset, useAdditionalColor, camera, texturePrefix, fontPrefix, textureLoader, textureUnloader))
		{
		}
	}
}
