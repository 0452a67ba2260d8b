/*
 * Holds one download's WWW handle and the AssetBundle taken from it. dispose frees and clears only
 * the WWW and leaves assetBundle set.
 */
using UnityEngine;

namespace SydeRel {
        public class CFileAccess {
		public WWW www;
		public AssetBundle assetBundle;

		/*
		 * Constructor.
		 */
		public CFileAccess() {
			www = null;
			assetBundle = null;
		}
		/*
		 * Dispose.
		 */
		public void dispose() {
			if (www != null) {
				www.Dispose();
				www = null;
			}
		}
	}
}
