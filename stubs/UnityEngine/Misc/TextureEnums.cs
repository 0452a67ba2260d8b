// Stands in for the Unity engine: the texture format and wrap mode enums.
namespace UnityEngine
{
	public enum TextureFormat
	{
		RGBA32 = 4,
	}

	public enum TextureWrapMode
	{
		Repeat,
		Clamp,
	}
}
