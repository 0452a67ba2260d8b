// Stands in for the CRIWARE SDK: where installed (downloaded) files go.
using UnityEngine;

public static class CriWare
{
	public static string installTargetPath
	{
		get { return Application.persistentDataPath; }
	}
}
