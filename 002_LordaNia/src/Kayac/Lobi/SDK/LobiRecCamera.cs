/*
 * Calls LobiRec.CameraPreRender before each render of the attached camera.
 */
using UnityEngine;

namespace Kayac.Lobi.SDK {

	public class LobiRecCamera : MonoBehaviour {
		
		public LobiRecCamera() {}
		
		void OnPreRender() {
			LobiRec.CameraPreRender();
		}
	}

}
