/*
 * Gives a UISprite an atlas at runtime when it has none. It loads a GameObject through
 * FTBSUtility.getResource and uses its UIAtlas. It runs in both Awake and Start, so SetData values
 * set between the two still take effect.
 */
using UnityEngine;

public class UIAtlasReplace : MonoBehaviour {

	public string mAssetAtlasPath;
	public string mSpriteName;
	private UISprite mSpr;


	public void SetData(string path, string sprName) {
		// The Resources folder prefix is stripped, because resource paths are relative to that
		// folder.
		mAssetAtlasPath =  path.Replace("Assets/Resources/", string.Empty);
		mSpriteName = sprName;
	}

	void Awake() {
		mSpr = GetComponent<UISprite>();
		SetAtlas();
	}

	// Use this for initialization
	void Start () {
		SetAtlas ();
	}


	private void SetAtlas() {
		if (mSpr != null 
		    && mSpr.atlas == null 
		    && !string.IsNullOrEmpty(mAssetAtlasPath)) {

			string path =  mAssetAtlasPath;

			GameObject atlasObj =
				(GameObject)FTBSUtility.getResource(path, typeof(GameObject));
			if (atlasObj != null) {
				UIAtlas allItemAtlas = atlasObj.GetComponent<UIAtlas>();
				if (allItemAtlas != null) {
					mSpr.atlas = allItemAtlas;
					mSpr.spriteName = mSpriteName;
				}
			}
		}
		
	}
}
