/*
 * Looks up a shader by name; null when none matches.
 */
using UnityEngine;

namespace SydeRel
{
	public static class ShaderUtils
	{
		public static Shader FindWithLog(string name)
		{
			Shader shader = Shader.Find(name);

			return shader;
		}
	}
}
