// Stands in for the CRIWARE SDK: the component holding the library's start-up settings.
using UnityEngine;

public class CriWareInitializer : MonoBehaviour
{
	public CriAtomConfig atomConfig = new CriAtomConfig();
}

public class CriAtomConfig
{
	/// <summary>
	/// 0 leaves the device's own rate.
	/// </summary>
	public int outputSamplingRate = 0;
}
