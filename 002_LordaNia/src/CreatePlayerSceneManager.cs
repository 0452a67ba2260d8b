/*
 * Loads the player creation UI prefab from an asset bundle on Awake and, once it is loaded, places
 * an instance under the scene's UIRoot object.
 */
using UnityEngine;
using SydeRel;

public class CreatePlayerSceneManager : MonoBehaviour {
	private GameObject mCreatePlayerScenePrefab;
	
	private GameObject mUIRoot;
		
	// Use this for initialization
	void Awake () {
		mUIRoot = GameObject.Find("UIRoot");
		CSingletonMonoBehaviour<AssetLoadManager>.Instance.GetResourceFromAssetbundle(
			"AssetBundleData/Common/Async/Title/Prefab/UI/CreatePlayerUI/CreatePlayerUI.prefab",
			typeof(GameObject),
			(obj)=>{
				mCreatePlayerScenePrefab = obj as GameObject;
				GameObject new_obj = GameObject.Instantiate(mCreatePlayerScenePrefab) as GameObject;
				new_obj.transform.parent = mUIRoot.transform;
				// Assigning parent keeps the world scale, so the local scale is reset to one
				// afterwards.
				new_obj.transform.localScale = Vector3.one;
			}
		);
	}
	// Update is called once per frame
	void Update () {
	
	}
}
