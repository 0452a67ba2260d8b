using UnityEngine;

namespace Beltelio.Lobi.SDK {
	/// <summary>
	/// Lobi rec API bridge.
	/// </summary>
	public class LobiRecAPIBridge {
	}

}
