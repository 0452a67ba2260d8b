/*
 * Shows the tutorial's character choice: Awake loads unit data, builds the selection UI and fills
 * four slots with level-1 units made from the initial data of IDs 1 to 4, each wired to
 * ClickOkBtn. Confirming a choice in the dialog re-enables the buttons and sends a player-insert
 * request with the tutorial player's name.
 */
using UnityEngine;
using SydeRel;

public class Tutorial_CharaSelectScene : MonoBehaviour {
	
	private const int CHARA_NUM = 4;

	private static Tutorial_CharaSelectScene mInstance;
	public static Tutorial_CharaSelectScene Instance
	{
		get { return mInstance; }
	}

	private GameObject[]	mCharaObj;
	private uint[]			mCharaID;

	void Awake()
	{
		mInstance = this;
		
		SingletonTemplate<UnitDataManager>.Instance.Load();

		GameObject uiRoot = FTBSUtility.FindObject(gameObject, "UIRoot");
		GameObject uiObj  = FTBSUtility.createUIGameObject(uiRoot, "AssetBundleData/Scene/Home/Prefab/UI/TutorialUI/TutorialUI_CharaSelect.prefab");

		mCharaObj = new GameObject[CHARA_NUM];
		mCharaID = new uint[CHARA_NUM];
		
		mCharaObj.Length.Times((i) =>
		{
			var obj = FTBSUtility.FindObject(uiObj, TutorialUI_CharaSelectObjName.Get_CharaObj_X(i));
			mCharaObj[i] = FTBSUtility.FindObject(obj, "TutorialUI_CharaSelectItem");
			var itemCS = mCharaObj[i].AddComponent<Tutorial_CharaSelectSceneItem>();

			// Slot i shows the initial unit registered under i + 1, and its unit ID is kept in
			// mCharaID for ClickOkBtn to use.
			MasterUnitInitinalData charaData = SingletonTemplate<UnitDataManager>.Instance.GetUnitInitialData((uint)(i + 1));
			
			mCharaID[i] = charaData.mUnitId;
			var unitData = UnitDataManager.CreateUnitData(mCharaID[i], 1, 1, 0, null);

			itemCS.SetData (unitData, i, ClickOkBtn);
		});
	}

	/// <summary>
	/// The confirmation text puts the unit name into the TUTORIAL_CHARA_SELECT_CONF string.
	/// </summary>
	public void ClickOkBtn(int index)
	{
		var msgBox = new SystemWindow();
		var charaData = UnitDataManager.CreateUnitData(mCharaID[index], 1, 1, 0, null);
		var bodyStr = string.Format(SingletonTemplate<StringManager>.Instance.GetString("TUTORIAL_CHARA_SELECT_CONF"), charaData.Name);
		msgBox.Open(string.Empty, bodyStr, () =>
		{
			UIButtonOnClick.SetAllActive(true);

			// The request sends the slot number index + 1, not the unit ID held in mCharaID.
			CSingletonMonoBehaviour<NetworkManager>.Instance.Protocol.send_player_insert(SingletonTemplate<TutorialManager>.Instance.player_name, (uint)(index+1));
			
			return true;
		}, () =>
		{
			return true;
		});
	}
}
