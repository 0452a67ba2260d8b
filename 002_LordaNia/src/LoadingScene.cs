/*
 * Swaps asset bundles between the home and battle sets. When loading ends, it loads the scene
 * named in the static mNextSceneName and clears the name.
 */
using UnityEngine;

/// <summary>
/// ローディングシーン
/// </summary>
public class LoadingScene : MonoBehaviour
{
	/// <summary>
	/// Set before this scene starts, and read and possibly replaced by LoadAssetData.
	/// </summary>
	public static string mNextSceneName = string.Empty;
	
	void Start()
	{
        SydeRel.CSoundManager.Stop();
        LoadAssetData();
	}

	void Update()
	{
	
	}

	private void LoadAssetData()
	{
		// Outside the tutorial, a QuestScene target is replaced by LoginBonusScene. In both cases
		// the battle bundles are unloaded and the home ones loaded.
		if( mNextSceneName == "QuestScene" )
		{
			if ( !TutorialManager.Instance.IsTutorial )
			{
				mNextSceneName = "LoginBonusScene";
			}

			SydeRel.CSingletonMonoBehaviour<AssetLoadManager>.Instance.UnloadAssetbundle_SceneBattle();
			SydeRel.CSingletonMonoBehaviour<AssetLoadManager>.Instance.LoadAssetbundle_SceneHome( LoadEnd );
		}
		else if( mNextSceneName == "BattleScene" )
		{
			SydeRel.CSingletonMonoBehaviour<AssetLoadManager>.Instance.UnloadAssetbundle_SceneHome();
			SydeRel.CSingletonMonoBehaviour<AssetLoadManager>.Instance.LoadAssetbundle_SceneBattle( LoadEnd );
		}

		// Runs right after the load starts, without waiting for LoadEnd.
		SydeRel.CSingletonMonoBehaviour<AssetLoadManager>.Instance.UnloadAssetbundle_Async();
	}

	private void LoadEnd()
	{
		AppManager.LoadLevel( mNextSceneName, null, true );

		// The name is cleared so that the next load starts empty.
		mNextSceneName = string.Empty;
	}
}
