using UnityEngine;

namespace Kayac.Lobi.SDK {
	/// <summary>
	/// Lobi rec API bridge.
	/// </summary>
	public class LobiRecAPIBridge {
	}

}
