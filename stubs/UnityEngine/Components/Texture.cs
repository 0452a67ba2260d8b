// Stands in for the Unity engine: Texture and Texture2D, pixel images kept in memory.
namespace UnityEngine
{
	public class Texture : Object
	{
		public int width { get; internal set; }
		public int height { get; internal set; }
		public TextureWrapMode wrapMode { get; set; }
	}

	public class Texture2D : Texture
	{
		private Color[] mPixels;

		/// <summary>A blank image, as a placeholder for a missing one.</summary>
		private Texture2D() : this(2, 2) {}

		public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true) {}

		public Texture2D(int width, int height, TextureFormat format, bool mipmap)
		{
			this.width = width;
			this.height = height;
			this.format = format;
			mPixels = new Color[width * height];
		}

		public TextureFormat format { get; private set; }

		public void SetPixel(int x, int y, Color color)
		{
			if (x >= 0 && y >= 0 && x < width && y < height) {
				mPixels[y * width + x] = color;
			}
		}

		/// <summary>Coordinates outside the image clamp to its edge.</summary>
		public Color GetPixel(int x, int y)
		{
			x = Mathf.Clamp(x, 0, width - 1);
			y = Mathf.Clamp(y, 0, height - 1);
			return mPixels[y * width + x];
		}

		/// <summary>Uploads the pixels to the graphics card; there is none.</summary>
		public void Apply()
		{
		}
	}

	public class Sprite : Object
	{
	}

	public class Font : Object
	{
	}
}
